using System;
using BeldeLio.Core.Videos;

namespace BeldeLio.Data.SQLite.Videos
{
    public interface IVideoDataSQLite : IDisposable
    {
        /// <summary>
        /// Null when no video has that ID.
        /// </summary>
        VideoMobile Get(int __ID);
        /// <summary>
        /// The user's videos not yet sent (every state but EnvoiTermine).
        /// </summary>
        VideoMobile[] GetVideosInternes(int __utilisateurId);
        VideoMobile[] GetVideosEnvoiEnCours(int __utilisateurId);
        VideoMobile[] GetVideosEnvoyees(int __utilisateurId);
        /// <summary>
        /// The number of the user's sent videos, compared with the server's.
        /// </summary>
        int GetNombreVideos(int __utilisateurId);
        void PassageVideoEnvoiEnCoursVersEnAttente();
        /// <summary>
        /// Inserts a new video, updates it otherwise.
        /// </summary>
        void SaveParUrlVimeo(VideoMobile __videoMobile);
        void Delete(VideoMobile __videoMobile);
        void DeleteAllItems();
    }
}
