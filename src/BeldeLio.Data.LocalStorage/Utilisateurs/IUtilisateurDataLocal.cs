/*
 * Declares no members, so implementing it requires nothing of a class.
 */
namespace BeldeLio.Data.LocalStorage.Utilisateurs
{
    public interface IUtilisateurDataLocal
    {
    }
}
