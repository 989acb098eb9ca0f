namespace BeldeLio.Metier.Utilisateurs
{
	/// <summary>
	/// Empty: nothing calls a member of the account business object yet.
	/// </summary>
	public interface ICompteUtilisateurMetier
	{
	}
}
