/*
 * Implements ICompteUtilisateurData with no members beyond an empty constructor.
 */
namespace BeldeLio.Data.Utilisateurs
{
	public class CompteUtilisateurData : ICompteUtilisateurData
	{
		public CompteUtilisateurData ()
		{
		}
	}
}
