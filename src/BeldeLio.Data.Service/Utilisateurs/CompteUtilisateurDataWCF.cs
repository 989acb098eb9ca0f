/*
 * Implements its interface with an empty constructor and no members, so it never touches the
 * shared client.
 */
using BeldeLio.Data.Service.ServiceBeldeLioSOAP;

namespace BeldeLio.Data.Service.Utilisateurs
{
    public class CompteUtilisateurDataWCF : ICompteUtilisateurDataWCF
    {
        public CompteUtilisateurDataWCF()
        {
            
        }
    }
}
