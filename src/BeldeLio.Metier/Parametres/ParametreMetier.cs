using System;
using System.Globalization;
using System.Collections.Generic;

using BeldeLio.Core.Parametres;
using BeldeLio.Core.Utilisateur;
using BeldeLio.Data;
using BeldeLio.Data.Parametres;
using BeldeLio.iOS.Metier.Classes;

namespace BeldeLio.Metier.Parametres
{
	/// <summary>
	/// Classe métier des paramètres de l'application
	/// </summary>
	public class ParametreMetier : IParametreMetier
	{
		#region EventHandler
		/// <summary>
		/// Retour de la méthode GetParametres
		/// </summary>
		public event EventHandler OnGetParametresCompleted;
		#endregion

		#region Méthode de l'Interface
		/// <summary>
		/// Fonction qui permet de récupérer tous les paramètres nécessaires à l'application
		/// </summary>
		public void GetParametres()
		{
			//Instanciation de la data du paramètre mobile
			IParametreData paramMobileData = FactoryData.CreateParametreData ();

			//Evenement du retour du service
			paramMobileData.OnGetParametresCompleted += GetParametresCompleted;

			//Appel de la méthode permettant de récupérer les paramètres
			List<ParametreMobile> listeParametreMobile = paramMobileData.GetParametres();

			// A non-null list means the data came back synchronously (the cache, offline), so the
			// handler is detached and the list is handed to it at once; otherwise the completion
			// event will deliver the values.
			if (listeParametreMobile != null) 
			{
				//Reset de l'évènement
				paramMobileData.OnGetParametresCompleted -= GetParametresCompleted;

				//Appel de la méthode d'intégration des paramètres
				GetParametresCompleted(listeParametreMobile, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Méthode appelé lorsque la Data à fini de récupérer les valeurs en local ou en service 
		/// </summary>
		public void GetParametresCompleted(object sender, EventArgs e)
		{
			//Retour qui permet à laPage d'amie d'informer es valeurs sont correcte en retour
			bool retour = false;

			//Si ce n'est pas une exception que l'on a récupéré
			if (!(sender is Exception)) 
			{
				//Récupère les valeurs de retour
				List<ParametreMobile> listeParametreMobile = sender as List<ParametreMobile>;

				// A null list with no exception still counts as success, so retour becomes true
				// without any values being applied.
				if (listeParametreMobile != null) 
				{
					//Appel de la méthode d'intégration des paramètres
					IntegrationParametres(listeParametreMobile);
				}

				//Flag le retour comme juste
				retour = true;
			}

			//Lancement de l'évènement
			if (OnGetParametresCompleted != null) 
			{
				// Subscribers get the success flag as the sender, not this object.
				OnGetParametresCompleted(retour, e);
			}
		}

		/// <summary>
		/// Applies server values to the static ContextMetier settings. A name that is not in
		/// EnumParametre is skipped.
		/// </summary>
		private void IntegrationParametres(List<ParametreMobile> __listeParametreMobile)
		{
			//Parcour la liste des valeurs de paramètre récupéré, pour attribuer la bonne valeur 
			foreach (ParametreMobile param in __listeParametreMobile) 
			{
				//Récupère l'enum correspondant au paramètre en cours
				EnumParametre paramEnum;
				if (!Enum.TryParse(param.Nom, out paramEnum))
					continue;
				
				//Traite en fonction de l'enum
				decimal versionApp;
				switch (paramEnum) 
				{
					case EnumParametre.VersionApplication:

						// Parsing uses the invariant culture, so "1.5" gives 1.5 whatever the
						// device locale. Unparsable text keeps the previous version.
						if (decimal.TryParse(param.Valeur, NumberStyles.Any, CultureInfo.InvariantCulture, out versionApp)) 
						{
							ContextMetier.VersionApplication = versionApp;
						}
							
						break;

					case EnumParametre.MettreAJourApplication:
						
						// Convert.ToBoolean accepts only "True" or "False" in any case and throws
						// on other text.
						ContextMetier.MettreAJourApplication = Convert.ToBoolean(param.Valeur);

						break;

					case EnumParametre.UrlPlayerVideo:
						ContextMetier.UrlPlayerVideo = param.Valeur;

						break;
						
					case EnumParametre.UrlPlayerVideoAPartager:

						ContextMetier.UrlPlayerVideoAPartager = param.Valeur;

						break;
						
					case EnumParametre.NombreDeVideosEnregistrables:

						// Throws on non-numeric text; a null value gives 0.
						ContextMetier.NombreDeVideosEnregistrables = Convert.ToInt32(param.Valeur);

						break;

					case EnumParametre.VimeoConsumerKey:

						ContextMetier.VimeoConsumerKey = param.Valeur;

						break;

					case EnumParametre.VimeoConsumerSecret:

						ContextMetier.VimeoConsumerSecret = param.Valeur;

						break;

					case EnumParametre.FacebookAppId:
						
						ContextMetier.FacebookAppId = param.Valeur;

						break;

					case EnumParametre.FacebookAppDisplayName:

						ContextMetier.FacebookAppDisplayName = param.Valeur;

						break;

					case EnumParametre.TwitterConsumerKey:

						ContextMetier.TwitterConsumerKey = param.Valeur;

						break;

					case EnumParametre.TwitterConsumerSecret:

						ContextMetier.TwitterConsumerSecret = param.Valeur;

						break;

					case EnumParametre.UrlBeldeLioAppStore:

						ContextMetier.UrlBeldeLioAppStore = param.Valeur;

						break;

					// Known names that have no case here are ignored, and their defaults are kept.
					default:
						break;
				}
			}
		}

		#endregion
	}
}
