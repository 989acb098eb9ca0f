/*
 * Uploads a video stream to Vimeo through a VimeoClient and reads video info back. Envoyer checks
 * the upload quota, gets a streaming ticket, sends the bytes with an HTTP PUT in UploadFichier,
 * completes the upload, then tags and titles the video. Each block written during the transfer
 * starts a new thread that raises OnByteEnvoye with the running byte count. A static volatile
 * flag, shared by all instances, lets another thread stop an upload between steps. Dispose drops
 * the client reference, which Envoyer checks before any remote call.
 */
using System;
using System.Collections.Generic;
using Vimeo.API;
using BeldeLio.Core.Videos;
using System.IO;
using System.Net;
using BeldeLio.VimeoAPI.Videos;
using System.Threading;

namespace BeldeLio.VimeoAPI.Videos
{
    public class VideoVimeo : IVideoVimeo, IDisposable
    {
        /// <summary>
        /// Set to null by Dispose; only Envoyer tests it for null before using it.
        /// </summary>
        VimeoClient _vimeoClient;
        /// <summary>
        /// Raised on a separate thread with the running byte count boxed as the sender and null
        /// event args, so handlers cast sender to int and may run concurrently and out of order.
        /// </summary>
        public event EventHandler OnByteEnvoye;
        /// <summary>
        /// Static, so a stop request made through any instance affects uploads on every instance;
        /// volatile so the upload thread sees the change without a lock.
        /// </summary>
        private static volatile bool _flagThreadDoitSArreter;
        /// <summary>
        /// Holds only the most recently started progress thread; each report replaces it, so
        /// earlier threads are not tracked.
        /// </summary>
        Thread _threadAvancementEnvoiVideo;

        #region Constructeur

        public VideoVimeo()
        {
            _vimeoClient = new VimeoClient("YOUR_VIMEO_CONSUMER_KEY", "YOUR_VIMEO_CONSUMER_SECRET", "delete");
        }

        #endregion

        /// <summary>
        /// The flag is never cleared here, so once it is set to true every later Envoyer call
        /// returns ArretThread until false is passed back in.
        /// </summary>
        public void ThreadDoitSArreter(bool __flag)
        {
            VideoVimeo._flagThreadDoitSArreter = __flag;
        }

        /// <summary>
        /// The cancel flag is checked again before each remote step, and each exit maps to one
        /// return code. UrlVimeo and TailleEnvoye are set on the video only when the transfer
        /// completes. If the client was disposed, nothing is sent and Defaut is returned.
        /// </summary>
        public EnumRetourEnvoiVideo Envoyer(Stream __streamVideo, ref VideoMobile __videoMobile)
        {
            EnumRetourEnvoiVideo reponse = EnumRetourEnvoiVideo.Defaut;

            if (!VideoVimeo._flagThreadDoitSArreter)
            {
                if (_vimeoClient != null)
                {
                    // The quota is fetched before the ticket so that a video larger than the free
                    // space gets QuotaAtteint without an upload being opened.
                    VimeoClient.vimeo_videos_upload_getQuotaResponse quota = _vimeoClient.vimeo_videos_upload_getQuota();
                    if (!VideoVimeo._flagThreadDoitSArreter)
                    {
                        if (quota != null)
                        {
                            // The two numbers are compared as they are: 50,000,000 free against a
                            // 60,000,000-byte stream gives QuotaAtteint, and equal values are
                            // accepted.
                            if (quota.free >= __streamVideo.Length)
                            {
                                if (!VideoVimeo._flagThreadDoitSArreter)
                                {
                                    // The ticket supplies the endpoint the PUT is sent to and the
                                    // id that completion needs.
                                    Ticket ticket = _vimeoClient.vimeo_videos_upload_getTicket(String.Empty, "streaming");
                                    if (ticket != null)
                                    {
                                        if (!VideoVimeo._flagThreadDoitSArreter)
                                        {
                                            // Length is read before the upload because
                                            // UploadFichier disposes the stream through its
                                            // BinaryReader, after which Length can no longer be
                                            // read; the caller's stream is closed once this point
                                            // is passed.
                                            long tailleVideo = __streamVideo.Length;
                                            int nbrByteTransfere = 0;
                                            // Upload errors are swallowed here, so a failed
                                            // transfer shows up as an empty URL from the
                                            // completion call and yields Erreur.
                                            try
                                            {
                                                UploadFichier(__streamVideo, ticket.endpoint, ref nbrByteTransfere);
                                            }
                                            catch (Exception)
                                            {
                                            }

                                            string url = String.Empty;
                                            if (!VideoVimeo._flagThreadDoitSArreter)
                                            {
                                                // Completion is reached only if the stop flag stayed
                                                // clear through the transfer; the returned value is
                                                // what gets stored in UrlVimeo.
                                                url = _vimeoClient.vimeo_videos_upload_complete("teste.mp4", ticket.id);
                                                if (!String.IsNullOrEmpty(url))
                                                {
                                                    // Tranfert terminée
                                                    __videoMobile.UrlVimeo = url;
                                                    __videoMobile.TailleEnvoye = tailleVideo;
                                                    // Tagging must follow the UrlVimeo assignment
                                                    // because it uses that value; an exception from
                                                    // tagging is not caught and leaves Envoyer.
                                                    EnvoiTagUtilisateur(__videoMobile);
                                                    // Waits for the last progress-report thread started
                                                    // during the upload (none for an empty stream).
                                                    _threadAvancementEnvoiVideo?.Join();
                                                    // Cleared so that a later Envoyer does not join a
                                                    // thread left over from this upload.
                                                    _threadAvancementEnvoiVideo = null;
                                                    reponse = EnumRetourEnvoiVideo.EnvoiTermine;
                                                }
                                                else
                                                    reponse = EnumRetourEnvoiVideo.Erreur;
                                            }
                                            else
                                                reponse = EnumRetourEnvoiVideo.ArretThread;
                                        }
                                        else
                                            reponse = EnumRetourEnvoiVideo.ArretThread;
                                    }
                                    else
                                        reponse = EnumRetourEnvoiVideo.Erreur;
                                }
                                else
                                    reponse = EnumRetourEnvoiVideo.ArretThread;
                            }
                            else // Plus de place disponible
                                reponse = EnumRetourEnvoiVideo.QuotaAtteint;
                        }
                        else
                            reponse = EnumRetourEnvoiVideo.Erreur;
                    }
                    else
                        reponse = EnumRetourEnvoiVideo.ArretThread;
                }
            }
            else
                reponse = EnumRetourEnvoiVideo.ArretThread;

            return reponse;
        }



        /// <summary>
        /// Sends the video to the ticket endpoint as the body of a PUT, adding each block's size to
        /// the caller's counter. Disposing the BinaryReader also closes the caller's stream.
        /// </summary>
        private void UploadFichier(Stream __streamVideo, string __uri, ref int __nbrByteTransfere)
        {
            int totalByte = (int)(__streamVideo.Length);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(__uri);
            request.Method = "PUT";
            request.ContentType = "video/mp4";
            request.ContentLength = totalByte;
            // Both timeouts are in milliseconds: 1,000,000 ms is about 16.7 minutes.
            request.Timeout = 1000000;
            request.ReadWriteTimeout = 1000000;
            

            using (BinaryReader reader = new BinaryReader(__streamVideo))
            {
                // The using block closes the request stream before the response is requested.
                using (Stream writer = request.GetRequestStream())
                    {
                        int bufferLength = 1024 * 10;
                        byte[] buffer = new byte[bufferLength];

                        int count;

                        // Each 10 KB block written triggers a progress report of the bytes written so far.
                        while ((count = reader.Read(buffer, 0, bufferLength)) > 0)
                        {
                            writer.Write(buffer, 0, count);
                            __nbrByteTransfere += count;
                            // For a 25,000-byte stream read in full blocks, the reports are
                            // 10,240, 20,480 and 25,000, each on its own thread.
                            AvancementTransfert(__nbrByteTransfere);
                        }
                    }
            }
            // The PUT only finishes when the response is read. If the upload was cancelled, the
            // request is aborted instead.
            if (!VideoVimeo._flagThreadDoitSArreter)
            {
                // A non-success status makes GetResponse throw a WebException, so the body read
                // below is reached only on success.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream sw = response.GetResponseStream();
                StreamReader sr = new StreamReader(sw);
                string lireFlux = sr.ReadToEnd();
                // Closing the response gives its connection back: the client holds two per host.
                response.Close();
            }
            else
                request.Abort();
        }

        /// <summary>
        /// Reads the stream into one array with a single Read call, then writes it to the PUT body
        /// one byte at a time.
        /// </summary>
        private void UploadFichierVersionPrecedente(Stream __streamVideo, string __uri, ref int __nbrByteTransfere)
        {
            int totalByte = (int)__streamVideo.Length;
            byte[] videoEnByte = new byte[totalByte + 16];
            __streamVideo.Read(videoEnByte,0,totalByte);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(__uri);
            request.Method = "PUT";
            request.ContentType = "video/mp4";
            request.ContentLength = totalByte;
            request.Timeout = 1000000;
            request.ReadWriteTimeout = 1000000;
            
            // Transfert vidéo sur Viméo
            Stream writer = request.GetRequestStream();

            // The stop flag is checked once before the loop and again before the response, not
            // during the byte loop.
            if (!VideoVimeo._flagThreadDoitSArreter)
            {
                int numeroBloc = 1;
                int bufferLength = 1024 * 4;
                for (int i = 1; i <= totalByte; i++)
                {
                    try
                    {
                        
                        writer.WriteByte(videoEnByte[i]);
                    }
                    catch (Exception)
                    {
                        // On a write error the stream is flushed and the loop goes on with the
                        // next byte.
                        writer.Flush();
                    }
                    __nbrByteTransfere = __nbrByteTransfere + 1;
                    // A report fires only when the counter hits an exact multiple of 4096: a
                    // 10,000-byte stream reports 4096 and 8192, and the last 1,808 bytes are not
                    // reported.
                    if (__nbrByteTransfere == bufferLength * numeroBloc)
                    {
                        AvancementTransfert(__nbrByteTransfere);
                        numeroBloc++;
                    }
                }
                writer.Flush();

                if (!VideoVimeo._flagThreadDoitSArreter)
                {

                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                    Stream sw = response.GetResponseStream();
                    StreamReader sr = new StreamReader(sw);
                    string lireFlux = sr.ReadToEnd();
                }
            }
            writer.Close();

        }

        /// <summary>
        /// Starts a new thread for every report, so a 1,048,576-byte stream read in full
        /// 10,240-byte blocks starts 103 threads. The count is captured by value, so each thread
        /// reports the total at the moment it was started.
        /// </summary>
        private void AvancementTransfert(int __nbrByteTransfere)
        {
            _threadAvancementEnvoiVideo = new Thread(() => EventOnByteEnvoye(__nbrByteTransfere));
            _threadAvancementEnvoiVideo.Start();
        }
        private void EventOnByteEnvoye(int __nbrByteTransfere)
        {
            if (OnByteEnvoye != null)
                OnByteEnvoye(__nbrByteTransfere, null);
        }


        private void EnvoiTagUtilisateur(VideoMobile __videoMobile)
        {
            // The user's tag is "BeldeLio" followed by the user id, for example "BeldeLio42" for
            // user 42. UrlVimeo holds the value returned by upload completion and serves as the
            // video id.
            _vimeoClient.vimeo_videos_addTags("BeldeLio" + __videoMobile.UtilisateurId, __videoMobile.UrlVimeo);
            // Every video gets the same fixed title.
            _vimeoClient.vimeo_videos_setTitle(__videoMobile.UrlVimeo, "BeldeLio.com");
        }

        /// <summary>
        /// Looks up each video in order and skips those for which RecuperationVideo returns null,
        /// so the result can be shorter than the input. A null list throws when enumerated.
        /// </summary>
        public Vimeo.API.Videos RecuperationVideos(List<VideoMobile> __listeVideos)
        {
            Vimeo.API.Videos listeVideosVimeo = new Vimeo.API.Videos();
            Video videoVimeo;
            
            foreach (VideoMobile videoMobile in __listeVideos)
            {
                videoVimeo = RecuperationVideo(videoMobile);

                if (videoVimeo != null)
                {
                    listeVideosVimeo.Add(videoVimeo);
                }
            }
            return listeVideosVimeo;
        }

        /// <summary>
        /// Returns null without any remote call when the video or its UrlVimeo is missing;
        /// otherwise it returns whatever getInfo returns.
        /// </summary>
        public Video RecuperationVideo(VideoMobile __videoMobile)
        {
            if (__videoMobile != null)
            {
                if (!String.IsNullOrEmpty(__videoMobile.UrlVimeo))
                    return _vimeoClient.vimeo_videos_getInfo(__videoMobile.UrlVimeo);
            }
            return null;
        }
        /// <summary>
        /// Looks up by id alone, with no null or empty check; SupprimerVideo calls it.
        /// </summary>
        private Video RecuperationVideo(string __idVideo)
        {
            return _vimeoClient.vimeo_videos_getInfo(__idVideo);
        }


        #region IDisposable Members

        /// <summary>
        /// Pour retirer de la mémoire l'instance de cette classe
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the managed client reference is dropped; with disposing false nothing happens.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _vimeoClient = null;
            }
        }

        #endregion

        /// <summary>
        /// Returns true without deleting when the lookup returns null; otherwise it returns the
        /// result of the delete call, so each deletion makes two remote calls.
        /// </summary>
        public bool SupprimerVideo(string __idVideo)
        {
            Video video = RecuperationVideo(__idVideo);
            if (video == null || _vimeoClient.vimeo_videos_delete(__idVideo))
                return true;
            else
                return false;
        }
    }
}
