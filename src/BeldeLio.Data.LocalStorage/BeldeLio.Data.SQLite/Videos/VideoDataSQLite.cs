/*
 * Runs local SQLite queries over VideoMobile rows, filtered by user and upload state (EtatVideo).
 * It also saves server videos, matching them to stored rows by UrlVimeo. Sent videos are listed
 * and counted through one shared query. In-progress uploads can be put back to waiting.
 */
using BeldeLio.Core.Videos;
using SQLite;

namespace BeldeLio.Data.SQLite.Videos
{
    public class VideoDataSQLite : DataSQLiteBase<VideoMobile>, IVideoDataSQLite
    {
        public VideoMobile[] GetVideosInternes(int __utilisateurId)
        {
            // Takes every state except EnvoiTermine, so any video not fully sent appears here.
            return _connexion.Table<VideoMobile>().Where(v => v.UtilisateurId == __utilisateurId && v.EtatVideo != EnumRetourEnvoiVideo.EnvoiTermine).ToArray();
        }

        public VideoMobile[] GetVideosEnvoiEnCours(int __utilisateurId)
        {
            return _connexion.Table<VideoMobile>().Where(v => v.UtilisateurId == __utilisateurId && v.EtatVideo == EnumRetourEnvoiVideo.EnvoiEnCours).ToArray();
        }

        public VideoMobile[] GetVideosEnvoyees(int __utilisateurId)
        {
            return VideosEnvoyees(__utilisateurId).ToArray();
        }

        public int GetNombreVideos(int __utilisateurId)
        {
            // Count runs on the query itself, so only the number is read, not the rows.
            return VideosEnvoyees(__utilisateurId).Count();
        }

        /// <summary>
        /// Shared filter for GetVideosEnvoyees and GetNombreVideos, so the list and the count
        /// always agree.
        /// </summary>
        private TableQuery<VideoMobile> VideosEnvoyees(int __utilisateurId)
        {
            return _connexion.Table<VideoMobile>().Where(v => v.UtilisateurId == __utilisateurId && v.EtatVideo == EnumRetourEnvoiVideo.EnvoiTermine);
        }

        public void PassageVideoEnvoiEnCoursVersEnAttente()
        {
            // The WHERE tests only the state, so in-progress videos of every user are reset.
            _connexion.Execute("UPDATE VideoMobile SET EtatVideo = ? WHERE EtatVideo = ?", EnumRetourEnvoiVideo.VideoEnAttente, EnumRetourEnvoiVideo.EnvoiEnCours);
        }

        /// <summary>
        /// A video from the server (no local ID yet) takes the ID of the stored row with its UrlVimeo, so a
        /// reload of the list updates that row rather than adding it again.
        /// </summary>
        public void SaveParUrlVimeo(VideoMobile __videoMobile)
        {
            string urlVimeo = __videoMobile.UrlVimeo;
            // The lookup runs only when ID is 0 and UrlVimeo is non-empty; for example, ID 0 with
            // a URL already stored under ID 12 is saved as row 12.
            VideoMobile stockee = __videoMobile.ID == 0 && !string.IsNullOrEmpty(urlVimeo) ? _connexion.Table<VideoMobile>().Where(v => v.UrlVimeo == urlVimeo).FirstOrDefault() : null;
            if (stockee != null)
            {
                __videoMobile.ID = stockee.ID;
            }
            Save(__videoMobile);
        }
    }
}
