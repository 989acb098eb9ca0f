// Stand-in of the Vimeo.API reply types: an upload ticket, a video and a list of videos.
using System.Collections.Generic;

namespace Vimeo.API
{
    public class Ticket
    {
        public string id;

        public string endpoint;
    }

    public class Video
    {
        public string id;

        public string title;

        public List<string> tags = new List<string>();
    }

    public class Videos : List<Video>
    {
    }
}
