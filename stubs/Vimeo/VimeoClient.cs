// Stand-in of Vimeo.API.VimeoClient: hosts the upload endpoint in-process on 127.0.0.1 and keeps the videos in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

namespace Vimeo.API
{
    public class VimeoClient
    {
        public class vimeo_videos_upload_getQuotaResponse
        {
            public long free;
        }

        // One host and one store per process, shared by every client.
        private static readonly object _lock = new object();
        private static HttpListener _listener;
        private static int _lastId = 1000;
        private static readonly Dictionary<string, byte[]> _received = new Dictionary<string, byte[]>();
        private static readonly Dictionary<string, Video> _videos = new Dictionary<string, Video>();
        private static readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>();

        // Any key is accepted: this is a stand-in of the host, not a licence check.
        public VimeoClient(string consumerKey, string consumerSecret, string permission)
        {
            lock (_lock)
            {
                if (_listener != null)
                    return;
                _listener = new HttpListener();
                _listener.Prefixes.Add(Address());
                _listener.Start();
                new Thread(Listen) { IsBackground = true }.Start();
            }
        }

        // Port from BELDELIO_VIMEO_PORT (default 8732); the total quota in bytes from BELDELIO_VIMEO_QUOTA (default 500 MB).
        private static string Address()
        {
            return "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("BELDELIO_VIMEO_PORT") ?? "8732") + "/";
        }

        private static void Listen()
        {
            while (true)
            {
                HttpListenerContext context = _listener.GetContext();
                string ticketId = context.Request.Url.AbsolutePath.Trim('/');
                MemoryStream body = new MemoryStream();
                try
                {
                    context.Request.InputStream.CopyTo(body);
                    lock (_lock)
                    {
                        bool known = context.Request.HttpMethod == "PUT" && _received.ContainsKey(ticketId);
                        if (known)
                            _received[ticketId] = body.ToArray();
                        context.Response.StatusCode = known ? 200 : 404;
                    }
                    context.Response.Close();
                }
                catch (Exception)
                {
                    // An upload cut off by the client leaves nothing received on its ticket.
                }
            }
        }

        /// <summary>
        /// The free quota is computed locally as the total minus the bytes of the files kept here,
        /// whereas the library asks the Vimeo API for it.
        /// </summary>
        public vimeo_videos_upload_getQuotaResponse vimeo_videos_upload_getQuota()
        {
            long total = Convert.ToInt64(Environment.GetEnvironmentVariable("BELDELIO_VIMEO_QUOTA") ?? "524288000");
            lock (_lock)
                return new vimeo_videos_upload_getQuotaResponse { free = total - _files.Values.Sum(f => (long)f.Length) };
        }

        /// <summary>
        /// video_id and mode are ignored here and every call makes a new ticket, whereas the
        /// library sends them to the Vimeo API with the ticket request.
        /// </summary>
        public Ticket vimeo_videos_upload_getTicket(string video_id, string mode)
        {
            lock (_lock)
            {
                string id = (++_lastId).ToString();
                _received[id] = null;
                return new Ticket { id = id, endpoint = Address() + id };
            }
        }

        // Returns the new video's id, or null when the ticket received no file.
        public string vimeo_videos_upload_complete(string filename, string ticket_id)
        {
            lock (_lock)
            {
                byte[] file;
                if (!_received.TryGetValue(ticket_id, out file) || file == null || file.Length == 0)
                    return null;
                _received.Remove(ticket_id);
                string id = (++_lastId).ToString();
                _videos[id] = new Video { id = id, title = filename };
                _files[id] = file;
                return id;
            }
        }

        public bool vimeo_videos_addTags(string tags, string video_id)
        {
            lock (_lock)
            {
                Video video = vimeo_videos_getInfo(video_id);
                if (video != null)
                    video.tags.AddRange(tags.Split(','));
                return video != null;
            }
        }

        public bool vimeo_videos_setTitle(string video_id, string title)
        {
            lock (_lock)
            {
                Video video = vimeo_videos_getInfo(video_id);
                if (video != null)
                    video.title = title;
                return video != null;
            }
        }

        public Video vimeo_videos_getInfo(string video_id)
        {
            Video video;
            lock (_lock)
                return _videos.TryGetValue(video_id, out video) ? video : null;
        }

        public bool vimeo_videos_delete(string video_id)
        {
            lock (_lock)
            {
                _files.Remove(video_id);
                return _videos.Remove(video_id);
            }
        }
    }
}
