using System;
using BeldeLio.Data;
using BeldeLio.Data.Classes;

namespace BeldeLio.Data.Classes
{
	/// <summary>
	/// Holds the connectivity state as static flags that other code must set; nothing here reads
	/// the device, so every caller sees the same shared values.
	/// </summary>
	public class Connectivite
	{
		public static Boolean CONNEXION_INTERNET_3G;
		public static Boolean CONNEXION_INTERNET_WIFI;
		public static Boolean PARTAGE_DES_DONNEES;
		public static Boolean CONNEXION_GPS;
		
		/// <summary>
		/// Determines whether a connexion internet is possible or not.
		/// </summary>
		/// <returns><c>true</c> if a 3G or WIFI connexion is established; otherwise, <c>false</c>.</returns>
		public static Boolean ConnexionInternetEtablie ()
		{
			// Only 3G or Wi-Fi count as online; data sharing and GPS play no part here.
			return CONNEXION_INTERNET_3G || 
				CONNEXION_INTERNET_WIFI;
			
		}
		
		/// <summary>
		/// Determines whether a localisation is possible or not.
		/// </summary>
		/// <returns><c>true</c> if data sharing or GPS is enabled; otherwise, <c>false</c>.</returns>
		public static Boolean LocalisationEtablie ()
		{
			// Either flag is enough to treat localisation as available.
			return PARTAGE_DES_DONNEES ||
				CONNEXION_GPS;
		}
		

	}
}
