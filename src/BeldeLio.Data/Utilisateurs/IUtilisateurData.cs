/*
 * Declares user data operations in two groups: local ones for the remembered or signed-out user
 * and a logical delete, then server-facing ones. Each server-facing one is grouped as an
 * On...Completed event, a call and a matching handler with the EventHandler signature.
 */
using System;
using BeldeLio.Core.Utilisateur;

namespace BeldeLio.Data.Utilisateurs
{
    public interface IUtilisateurData
    {
        UtilisateurMobile GetUtilisateurDeconnecte(UtilisateurMobile __utilisateur);
        UtilisateurMobile GetUtilisateurSeSouvenir();
        void SaveUtilisateurMobile(UtilisateurMobile __utilisateur);
        void DeleteLogique();

        /// <summary>
        /// GetUtilisateurByEmailEtMdp, GetUtilisateurByFacebookId and EnvoiEmail return a value
        /// directly as well as having an event, whereas SaveUtilisateur and CreationUtilisateur
        /// return void, so their outcome can reach the caller only through their completion events.
        /// </summary>
        event EventHandler OnGetUtilisateurByEmailEtMdpCompleted;
        UtilisateurMobile GetUtilisateurByEmailEtMdp(UtilisateurMobile __utilisateurMobile);
        void GetUtilisateurByEmailEtMdpCompleted(object sender, EventArgs e);
        event EventHandler OnGetUtilisateurByFacebookIdCompleted;
        UtilisateurMobile GetUtilisateurByFacebookId(String __facebookId);
        void GetUtilisateurByFacebookIdCompleted(object sender, EventArgs e);
        event EventHandler OnEnvoiEmailCompleted;
        Boolean EnvoiEmail(String __login);
        void EnvoiEmailCompleted(object sender, EventArgs e);
        event EventHandler OnSaveUtilisateurCompleted;
        void SaveUtilisateur(UtilisateurMobile __utilisateurMobile);
        void SaveUtilisateurCompleted(object sender, EventArgs e);
        event EventHandler OnCreationUtilisateurCompleted;
        void CreationUtilisateur(UtilisateurMobile __utilisateurMobile);
        void CreationUtilisateurCompleted(object sender, EventArgs e);
    }
}
