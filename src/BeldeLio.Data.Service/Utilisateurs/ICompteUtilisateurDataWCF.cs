/*
 * A public interface with no members; implementing it requires nothing.
 */
namespace BeldeLio.Data.Service.Utilisateurs
{
    public interface ICompteUtilisateurDataWCF
    {
    }
}
