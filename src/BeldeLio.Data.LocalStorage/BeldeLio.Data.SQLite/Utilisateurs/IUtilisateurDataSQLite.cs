using System;
using System.Collections.Generic;
using BeldeLio.Core.Utilisateur;

namespace BeldeLio.Data.SQLite.Utilisateurs
{
    public interface IUtilisateurDataSQLite : IDisposable
    {
        /// <summary>
        /// The stored user with that e-mail and password, null when none.
        /// </summary>
        UtilisateurMobile GetUtilisateurDeconnecte(UtilisateurMobile __utilisateur);
        /// <summary>
        /// The remembered user, null when none.
        /// </summary>
        UtilisateurMobile GetUtilisateurSeSouvenir();
        void Save(UtilisateurMobile __utilisateur);
        List<UtilisateurMobile> GetItems();
        /// <summary>
        /// Logout: the rows stay, marked Supprime, and no user is remembered afterwards.
        /// </summary>
        void DeleteLogique();
    }
}
