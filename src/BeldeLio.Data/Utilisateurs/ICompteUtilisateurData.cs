/*
 * An empty public interface, so any class can implement it without adding members.
 */
namespace BeldeLio.Data.Utilisateurs
{
    public interface ICompteUtilisateurData
    {
    }
}
