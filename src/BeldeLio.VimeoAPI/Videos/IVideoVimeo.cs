using System;
using System.IO;
using BeldeLio.Core.Videos;

namespace BeldeLio.VimeoAPI.Videos
{
    /// <summary>
    /// Upload of a video to Vimeo; progress arrives through OnByteEnvoye with the byte count as
    /// sender.
    /// </summary>
    public interface IVideoVimeo : IDisposable
    {
        event EventHandler OnByteEnvoye;

        void ThreadDoitSArreter(bool __flag);

        EnumRetourEnvoiVideo Envoyer(Stream __streamVideo, ref VideoMobile __videoMobile);

        bool SupprimerVideo(string __idVideo);
    }
}
