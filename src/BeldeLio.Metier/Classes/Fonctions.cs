using BeldeLio.Data.Classes;

namespace BeldeLio.Metier.Classes
{
	/// <summary>
	/// Static helper; InternetEstDispo writes a shared connectivity flag that other code reads.
	/// </summary>
	public class Fonctions
	{
		#region Méthodes "Utiles"
		/// <summary>
		/// Indique si la connexion internet est disponible.
		/// </summary>
		/// <param name="__dispo">If set to <c>true</c> __dispo.</param>
		public static void InternetEstDispo(bool __dispo)
		{
			Connectivite.CONNEXION_INTERNET_WIFI = __dispo;
		}
		#endregion
	}
}
