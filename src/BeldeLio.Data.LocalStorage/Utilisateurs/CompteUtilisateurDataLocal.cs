/*
 * Implements ICompteUtilisateurDataLocal with no fields, holding only an empty constructor.
 */
using BeldeLio.Core.Utilisateur;

namespace BeldeLio.Data.LocalStorage.Utilisateurs
{
    public class CompteUtilisateurDataLocal : ICompteUtilisateurDataLocal
    {
        public CompteUtilisateurDataLocal()
        {

        }
    }
}
