using BeldeLio.Core.Videos;

namespace BeldeLio.Data.SQLite.Videos
{
    public class VideoDataSQLite : DataSQLiteBase<VideoMobile>, IVideoDataSQLite
    {
        public VideoMobile[] GetVideosInternes(int __utilisateurId)
        {
            return _connexion.Table<VideoMobile>().Where(v => v.UtilisateurId == __utilisateurId && v.EtatVideo != EnumRetourEnvoiVideo.EnvoiTermine).ToArray();
        }

        public VideoMobile[] GetVideosEnvoiEnCours(int __utilisateurId)
        {
            return _connexion.Table<VideoMobile>().Where(v => v.UtilisateurId == __utilisateurId && v.EtatVideo == EnumRetourEnvoiVideo.EnvoiEnCours).ToArray();
        }

        public VideoMobile[] GetVideosEnvoyees(int __utilisateurId)
        {
            return _connexion.Table<VideoMobile>().Where(v => v.UtilisateurId == __utilisateurId && v.EtatVideo == EnumRetourEnvoiVideo.EnvoiTermine).ToArray();
        }

        public int GetNombreVideos(int __utilisateurId)
        {
            return _connexion.Table<VideoMobile>().Where(v => v.UtilisateurId == __utilisateurId && v.EtatVideo == EnumRetourEnvoiVideo.EnvoiTermine).Count();
        }

        public void PassageVideoEnvoiEnCoursVersEnAttente()
        {
            _connexion.Execute("UPDATE VideoMobile SET EtatVideo = ? WHERE EtatVideo = ?", EnumRetourEnvoiVideo.VideoEnAttente, EnumRetourEnvoiVideo.EnvoiEnCours);
        }

        public void Save2(VideoMobile __videoMobile)
        {
            Save(__videoMobile);
        }
    }
}
