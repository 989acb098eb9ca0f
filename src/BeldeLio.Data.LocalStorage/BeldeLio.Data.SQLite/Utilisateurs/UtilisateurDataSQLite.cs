/*
 * Queries the locally stored UtilisateurMobile rows: lookup by credentials, lookup of the
 * remembered user, and a logical delete of all users.
 */
using BeldeLio.Core.Utilisateur;

namespace BeldeLio.Data.SQLite.Utilisateurs
{
    public class UtilisateurDataSQLite : DataSQLiteBase<UtilisateurMobile>, IUtilisateurDataSQLite
    {
        public UtilisateurMobile GetUtilisateurDeconnecte(UtilisateurMobile __utilisateur)
        {
            // Both Email and MotDePasse must match; the first match is returned, or null when none
            // matches.
            return _connexion.Table<UtilisateurMobile>().Where(u => u.Email == __utilisateur.Email && u.MotDePasse == __utilisateur.MotDePasse).FirstOrDefault();
        }

        public UtilisateurMobile GetUtilisateurSeSouvenir()
        {
            // A row counts only if it is remembered and not deleted, so after DeleteLogique
            // nothing matches.
            return _connexion.Table<UtilisateurMobile>().Where(u => u.SeSouvenirChecke == true && u.Supprime == false).FirstOrDefault();
        }

        public void DeleteLogique()
        {
            // There is no WHERE clause, so every user row is flagged.
            _connexion.Execute("UPDATE UtilisateurMobile SET Supprime = ?, SeSouvenirChecke = ?", true, false);
        }
    }
}
