using BeldeLio.Metier.Parametres;
using BeldeLio.Metier.Utilisateurs;
using BeldeLio.Metier.Videos;

namespace BeldeLio.Metier
{
	/// <summary>
	/// Classe permettant la création et récupération des fonctions pour les IMetier
	/// </summary>
	public class FactoryMetier
	{ 


		/// <summary>
		/// Méthode permettant de crée l'interface IVideoMetier
		/// et donc de retourner la classe associé VideoMetier
		/// </summary>
		/// <returns>
		/// Retourn un objet qui hérite de IVideoMetier
		/// </returns>
		public static IVideoMetier CreateVideoMetier()
		{
			// Each call returns a new instance, so event subscriptions do not carry over between
			// calls.
			return new VideoMetier();
		}

		/// <summary>
		/// Méthode permettant de crée l'interface IUtilisateurMetier
		/// et donc de retourner la classe associé UtilisateurMetier
		/// </summary>
		/// <returns>
		/// Retourn un objet qui hérite de IUtilisateurMetier
		/// </returns>
		public static IUtilisateurMetier CreateUtilisateurMetier()
		{
			// Callers get the interface only and can swap the implementation here without changing
			// other code.
			return new UtilisateurMetier ();
		}

		/// <summary>
		/// Méthode permettant de crée l'interface IParametreMetier
		/// et donc de retourner la classe associé ParametreMetier
		/// </summary>
		/// <returns>
		/// Retourn un objet qui hérite de IParametreMetier
		/// </returns>
		public static IParametreMetier CreateParametreMetier()
		{
			// Every call yields a fresh ParametreMetier with no subscribers on its completion
			// event.
			return new ParametreMetier();
		}

		/// <summary>
		/// Méthode permettant de crée l'interface ICompteUtilisateurMetier
		/// et donc de retourner la classe associé CompteUtilisateurMetier
		/// </summary>
		/// <returns>
		/// Retourn un objet qui hérite de ICompteUtilisateurMetier
		/// </returns>
		public static ICompteUtilisateurMetier CreateCompteUtilisateurMetier()
		{
			// Returns a new account object with no state of its own.
			return new CompteUtilisateurMetier ();
		}
	}
}
