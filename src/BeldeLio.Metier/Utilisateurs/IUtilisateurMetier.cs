/*
 * Declares the user-side business contract: reading the remembered user, deleting, looking a user
 * up by email and password or by Facebook id, sending a password email, saving an existing user
 * and creating one. Most operations come as a trio of a request method, a public event and a
 * Completed method with the (sender, EventArgs) handler shape. That shape lets an implementation
 * hook the Completed method to a lower layer and relay the result through the event.
 */
using System;

using BeldeLio.Metier.Utilisateurs;
using BeldeLio.Data.Classes;
using BeldeLio.Core.Utilisateur;
using BeldeLio.Data.Utilisateurs;

namespace BeldeLio.Metier.Utilisateurs
{
    public interface IUtilisateurMetier
    {
        #region Methodes récupération via SE SOUVENIR.

        UtilisateurMobile GetUtilisateurSeSouvenir();

        void Delete();
        #endregion

        #region Methode récupération utilisateur email et mdp

        // Event public event.
        event EventHandler OnGetUtilisateurByEmailEtMdpCompleted;

        /// <summary>
        /// Takes a UtilisateurMobile carrying the lookup data and returns one, and is declared
        /// beside an event for callers that wait on completion.
        /// </summary>
        UtilisateurMobile GetUtilisateurByEmailEtMdp(UtilisateurMobile __utilisateurMobile);

        void GetUtilisateurByEmailEtMdpCompleted(Object sender, EventArgs e);
        #endregion

        #region Methode récupération utilisateur par Facebook Id

        // Event public event.
        event EventHandler OnGetUtilisateurByFacebookIdCompleted;

        UtilisateurMobile GetUtilisateurByFacebookId(String __facebookId);

        void GetUtilisateurByFacebookIdCompleted(Object sender, EventArgs e);
        #endregion

        #region Methode récuperation mot de passe - envoi Email

        // Event public event.
        event EventHandler OnEnvoiEmailCompleted;

        /// <summary>
        /// The only request method here that returns a bool; its argument is a login string.
        /// </summary>
        bool EnvoiEmail(String __login);

        void EnvoiEmailCompleted(Object sender, EventArgs e);

        #endregion

        #region Methodes Sauvegarde Utilisateur quand déjà existant en SQLite

        // Event public event et privé.
        event EventHandler OnSaveUtilisateurCompleted;

        void SaveUtilisateur(UtilisateurMobile __utilisateurMobile);

        void SaveUtilisateurCompleted(Object sender, EventArgs e);
        #endregion

        #region Methode creation d'un utilisateur

        // Event public event et privé.
        event EventHandler OnCreationUtilisateurCompleted;

        void CreationUtilisateur(UtilisateurMobile __utilisateurMobile);

        void CreationUtilisateurCompleted(Object sender, EventArgs e);
        #endregion
    }
}
