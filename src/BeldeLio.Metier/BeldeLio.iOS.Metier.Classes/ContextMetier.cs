using System;
using BeldeLio.Core.Utilisateur;

namespace BeldeLio.iOS.Metier.Classes
{
	/// <summary>
	/// ContextMetier
	/// </summary>
	public class ContextMetier
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public ContextMetier()
		{
		}

		//// PARAMETRES APPLICATION ////
		/// <summary>
		/// Booleen permettant de savoir s'il faut actualiser les vidéos de la liste lors de l'affichage
		/// </summary>
		public static bool FlagListeVideosAActualiser = true;

		/// <summary>
		/// Version de l'application
		/// </summary>
		public static decimal VersionApplication = 0.0m;

		/// <summary>
		/// Informe l'application s'il faut la mettre à jour
		/// </summary>
		public static bool MettreAJourApplication = false;

		/// <summary>
		/// Url qui sera présente à la sortie du player baladeur
		/// </summary>
		public static string UrlPlayerVideo = "http://www.videoportal.example/Details?logo=none&id=";

		/// <summary>
		/// Url qui sera retourné à partir du player depuis le player
		/// </summary>
		public static string UrlPlayerVideoAPartager = "http://www.videoportal.example/Details?id=";

		/// <summary>
		/// Nombre de Videos qu'un utilisateur peut enregistrer au maximum
		/// </summary>
		public static int NombreDeVideosEnregistrables = 50;

		/// <summary>
		/// Cle d'API Vimeo pour BeldeLio
		/// </summary>
		public static string VimeoConsumerKey = "VIMEO_CONSUMER_KEY";

		/// <summary>
		/// Cle secete APD Vimeo pour BeldeLio
		/// </summary>
		public static string VimeoConsumerSecret = "VIMEO_CONSUMER_SECRET";

		/// <summary>
		/// Id Facebook pour BeldeLio
		/// </summary>
		public static string FacebookAppId = "FACEBOOK_APP_ID";

		/// <summary>
		/// DisplayName de l'application pour Facebook
		/// </summary>
		public static string FacebookAppDisplayName = "BeldeLio";

		/// <summary>
		/// Twitter Consumer Key
		/// </summary>
		public static string TwitterConsumerKey = "TWITTER_CONSUMER_KEY";

		/// <summary>
		/// Twitter Consumer Secret
		/// </summary>
		public static string TwitterConsumerSecret = "TWITTER_CONSUMER_SECRET";

		/// <summary>
		/// Url du store pour l'application BeldeLio
		/// </summary>
		public static string UrlBeldeLioAppStore = "https://itunes.apple.com";

		/// <summary>
		/// Nombre de vidéos envoyées par l'utilisateur
		/// </summary>
		public static int NombreVideosEnvoyees = 0;

		/// <summary>
		/// Titre qui est présent sur les vidéos du player
		/// </summary>
		public static string TitreVideo = "BeldeLio.com";

		/// <summary>
		/// Url d'une image d'un pitch du site
		/// </summary>
		public static string UrlImagePitch = "http://www.videoportal.example/Image?id=";

		/// <summary>
		/// Url site BeldeLio
		/// </summary>
		public static string UrlSiteBeldeLio = "http://videoportal.example";

		/// <summary>
		/// Nom de fichier utilisé pour les images
		/// </summary>
		public static string ExtensionTypeImage = "BeldeLio.jpg";

		/// <summary>
		/// Url lien note avec PE vidéo
		/// </summary>
		public static string UrlLienPeNet = "http://notes.example/";
	}   
}
