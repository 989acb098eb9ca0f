using BeldeLio.Core.Utilisateur;
using BeldeLio.Data;
using BeldeLio.Data.Utilisateurs;

using BeldeLio.iOS.Metier.Classes;

namespace BeldeLio.Metier.Utilisateurs
{
	/// <summary>
	/// Implémentation des méthodes de l'interface IUtilisateurMetier
	/// Pour les compte des utilisateurs
	/// </summary>
	public class CompteUtilisateurMetier : ICompteUtilisateurMetier
	{
		/// <summary>
		/// Empty; exists only so the factory can create it.
		/// </summary>
		public CompteUtilisateurMetier ()
		{
		}
	}
}
