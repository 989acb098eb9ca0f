/*
 * Process-wide static values shared by the activities and fragments. Constante holds reference
 * values plus the screen width, height and xdpi that BeldeLioActivityBase.OnCreate writes, and
 * three more classes hold decimal constants. ContextApplication keeps storage paths, time and
 * length limits, flags and the fragment type chosen from the drawer menu. Every field that is not
 * const is public and writable, so any code can change it, and the change is seen everywhere in
 * the process.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BeldeLio.Android.UI;
using BeldeLio.Android.UI.Fragments;
using BeldeLio.Core.Traductions;
using BeldeLio.Android.UI.Classes;
using BeldeLio.UI.Android.Classes;
using Java.IO;
using System.IO;
using BeldeLio.Core.Videos;
using BeldeLio.iOS.Metier.Classes;
using Path = System.IO.Path;

namespace BeldeLio.Android.UI.Classes
{
	public class Constante
	{
		public static decimal LARGEUR_ECRAN_DE_BASE = 480;
		public static decimal METRICS_DENSITY_XDPI_DE_BASE = 254;

		public static decimal RAPPORT_HAUTEUR_ECRAN_SIZE_TEXT_BANDEAU = 44.4444444444444m;
		public static decimal RAPPORT_HAUTEUR_ECRAN_SIZE_TEXT_VIGNETTE = 44.4444444444444m;

		/// <summary>
		/// These stay zero until the first BeldeLioActivityBase.OnCreate fills them, and each later
		/// one overwrites them.
		/// </summary>
		public static decimal LARGEUR_ECRAN;
		public static decimal HAUTEUR_ECRAN;
		public static float METRICS_DENSITY_XDPI;
	}

	public class ConstanteNouveauPitch 
 	{
		public static decimal RAPPORT_LARGEUR_HAUTEUR_LAYOUT_BOUTON_HAUT = 7.01538461538462m;
		public static decimal RAPPORT_LARGEUR_ECRAN_LARGEUR_BANDEAU_LAYOUT_BOUTON_HAUT = 1.07294117647059m;

		public static decimal RAPPORT_LARGEUR_HAUTEUR_LAYOUT_BOUTON_BAS = 7.01538461538462m;
		public static decimal RAPPORT_LARGEUR_ECRAN_LARGEUR_BANDEAU_LAYOUT_BOUTON_BAS = 1;

		public static decimal RAPPORT_LARGEUR_HAUTEUR_IMAGE_DECOMPTE = 0.769230769230769m;
		public static decimal RAPPORT_LARGEUR_ECRAN_LARGEUR_IMAGE_DECOMPTE = 1.66666666666667m;
	}

	public class ConstanteMesPitchs
	{
		public static decimal RAPPORT_LARGEUR_HAUTEUR_BOUTON_NOUVEAU_PITCH = 1;
		public static decimal RAPPORT_LARGEUR_ECRAN_LARGEUR_BOUTON_NOUVEAU_PITCH = 4.56m;

		public static decimal RAPPORT_LARGEUR_HAUTEUR_IMAGE_CHARGEMENT = 3.21854304635762m;
		public static decimal RAPPORT_LARGEUR_ECRAN_LARGEUR_IMAGE_CHARGEMENT = 1.824m;

		public static decimal RAPPORT_LARGEUR_HAUTEUR_CELLULE = 1.52m;
		public static decimal RAPPORT_LARGEUR_ECRAN_LARGEUR_CELLULE = 1;
	}

	public static class ConstanteTaillePolice
	{
		public static decimal TEXTE_DECOMPTE = 0.23m;
		public static decimal TEXTE_BOUTON = 0.14m;
		public static decimal LOG_IN = 0.112m;
		public static decimal EMAIL = 0.112m;
		public static decimal NOM_ARTISAN_LISTE_ARTISAN = 0.115m;
		public static decimal NOM_ARTISAN_ACCUEIL_ARTISAN = 0.09m;
		public static decimal EURO_ACCUEIL_ARTISAN = 0.16m;
		public static decimal CHIFFRE_ACCUEIL_ARTISAN = 0.09m;
		public static decimal TEXTE_ACCUEIL_ARTISAN = 0.07m;
		public static decimal DONNEES_ACTUALISEES = 0.07m;
		public static decimal MONTANT_LISTE_IMPAYES = 0.125m;
		public static decimal NOM_CLIENT_LISTE_IMPAYES = 0.1m;
	}

    public class ContextApplication
    {
		public const string NomDossierApplication = "BeldeLio";

		/// <summary>
		/// Path.Combine restarts at any rooted part, and the external storage path is absolute, so
		/// the result is that path plus /BeldeLio/. For example, /storage/emulated/0 gives
		/// /storage/emulated/0/BeldeLio/. The value is computed once, when the class is first used.
		/// </summary>
		public static string UrlDossierSauvegardeVideo = Path.Combine(@"/mnt", global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, NomDossierApplication) + "/";
		public static string ExtensionTypeVideo = "BeldeLio.mov";
		public static string ExtensionTypeImage = "BeldeLio.jpg";

		/// <summary>
		/// const values are copied into each compiled caller, so changing them means rebuilding
		/// every project that uses them.
		/// </summary>
		public const int TempsMaximumEnregistrement = 42;
        public const int TempsDecompteEnregistrement = 3;

		public const int NombreCharacteresDescriptionPitch = 140;

        public static int IdUtilisateurEnCours = 0;

		public static string AbsoluteStringUrlVideo;
		public static string AbsoluteStringUrlCaptureEcran;
		public static string AbsoluteStringUrlElementsLocaux;

		/// <summary>
		/// Cleared by the first BeldeLioActivityBase constructor. Being static, it returns to true
		/// only when the process restarts.
		/// </summary>
		public static bool FlagPremierLancement = true;

		/// <summary>
		/// While this is false, every BeldeLioActivityBase.OnCreate calls
		/// Outils.InitialisationApplication.
		/// </summary>
		public static bool FlagReceptionParametrageApplicationReussie = false;

        public static bool StartActivityForResult = false;

		public static OutilsMenu.enumNomFenetre FenetreAAfficher = OutilsMenu.enumNomFenetre.Aucune;
		public static OutilsMenu.enumNomFenetre FenetreRetour = OutilsMenu.enumNomFenetre.Aucune;
		public static bool FlagRetourSurFenetrePrecedente = false;

		public static string EmailRenseigne = string.Empty;

		/// <summary>
		/// Définition de l'activité à afficher.
		/// </summary>
		public static Type ActivityAAfficher;
		/// <summary>
		/// Définition du fragment à naviguer.
		/// </summary>
		public static Type FragmentAAfficher;
	
        /// <summary>
        /// Activité pour la fonction StartActivityForResult (ex : MainActivity).
        /// </summary>
        public static Type StartActivityForResultCallBackActivity;
        /// <summary>
        /// Fragment pour la fonction StartActivityForResult.
        /// </summary>
        public static Type StartActivityForResultCallBackFragment;

		public static VideoMobile VideoMobile;
    }
}
