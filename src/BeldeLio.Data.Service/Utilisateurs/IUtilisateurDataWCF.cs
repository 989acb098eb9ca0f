/*
 * Declares an event-based layer over the user operations. Each operation has a start method named
 * with Async, and most have a handler that takes the matching completed-event arguments and an
 * event to announce completion. Creation has a start method and an event but no handler here.
 */
using BeldeLio.Data.Service.ServiceBeldeLioSOAP;

namespace BeldeLio.Data.Service.Utilisateurs
{
    public interface IUtilisateurDataWCF
    {
        event System.EventHandler OnGetUtilisateurByEmailEtMdpCompleted;

        void GetUtilisateurByEmailEtMdpAsync(string __email, string __mdp);

        /// <summary>
        /// Has the shape of an EventHandler for GetUtilisateurByEmailEtMdpCompletedEventArgs, so an
        /// implementation can attach it directly to a completion event of that type.
        /// </summary>
        void GetUtilisateurByEmailEtMdpCompleted(object sender, GetUtilisateurByEmailEtMdpCompletedEventArgs e);


        event System.EventHandler OnGetUtilisateurByFacebookIdCompleted;

        void GetUtilisateurByFacebookIdAsync(string __facebookId);

        void GetUtilisateurByFacebookIdCompleted(object sender, GetUtilisateurByFacebookIdCompletedEventArgs e);


        event System.EventHandler OnEnvoiEmailCompleted;

        void EnvoiEmailAsync(string __email);

        void EnvoiEmailCompleted(object sender, EnvoiEmailCompletedEventArgs e);

        event System.EventHandler OnSaveUtilisateurCompleted;

        /// <summary>
        /// Save, Delete and Creation each take a whole Utilisateur, not an id.
        /// </summary>
        void SaveUtilisateurAsync(SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur);

        void SaveUtilisateurCompleted(object sender, SaveUtilisateurCompletedEventArgs e);


        event System.EventHandler OnDeleteUtilisateurCompleted;

        void DeleteUtilisateurAsync(SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur);

        void DeleteUtilisateurCompleted(object sender, DeleteUtilisateurCompletedEventArgs e);

        event System.EventHandler OnCreationUtilisateurCompleted;

        void CreationUtilisateurAsync(SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur);
    }
}
