/*
 * Declares an event-based layer over the video operations. Each one has an Async start method, a
 * handler for the matching completed-event arguments, and an EventHandler event to announce
 * completion.
 */
using BeldeLio.Data.Service.ServiceBeldeLioSOAP;

namespace BeldeLio.Data.Service.Videos
{
    public interface IVideoDataWCF
    {
        event System.EventHandler OnGetVideosByUtilisateurIdCompleted;

        void GetVideosByUtilisateurIdAsync(int __UtilisateurId);

        void GetVideosByUtilisateurIdCompleted(object sender, GetVideosByUtilisateurIdCompletedEventArgs e);

        event System.EventHandler OnNombreVideosModifieCompleted;

        /// <summary>
        /// The arguments match those of BeginNombreVideosModifie in the service contract.
        /// </summary>
        void NombreVideosModifieAsync(int __utilisateurId, int __nombreVideos);

        void NombreVideosModifieCompleted(object sender, NombreVideosModifieCompletedEventArgs e);

        event System.EventHandler OnSaveVideoCompleted;

        void SaveVideoAsync(SrvMetier.Core.Videos.Video __Video);

        void SaveVideoCompleted(object sender, SaveVideoCompletedEventArgs e);

        event System.EventHandler OnDeleteVideoCompleted;

        void DeleteVideoAsync(SrvMetier.Core.Videos.Video __Video);

        void DeleteVideoCompleted(object sender, DeleteVideoCompletedEventArgs e);
    }
}
