/*
 * Checks an email string against a fixed pattern and returns false when it fails the pattern or is
 * empty; the check is static and keeps no state.
 */
using System;
using System.Text.RegularExpressions;

using BeldeLio.Data.Classes;

namespace BeldeLio.Metier.Classes
{
	public class ValideurDeDonnees
	{
		#region Constante REGEX
		private const string REGEX_EMAIL = @"^[a-zA-Z][\w\.-]*[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$";
		#endregion

		#region Méthodes Valideur
		/// <summary>
		/// Vérifie que l'email est valide
		/// </summary>
		/// <param name="__email">Email.</param>
		public static Boolean Email(string __email)
		{
			Boolean retour = true;

			if(!Regex.IsMatch(__email, REGEX_EMAIL) || __email == string.Empty)
			{
				retour = false;
			}

			return retour;
		}
		#endregion
	}
}
