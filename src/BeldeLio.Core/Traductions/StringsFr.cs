/*
 * French user-facing texts, held as public static string fields and grouped by screen or purpose.
 * Several are composite format strings with {0} or {1} placeholders that are meant for
 * string.Format. None of the fields is readonly or const, so any code can reassign one at runtime
 * and every later reader sees the new text. Callers read the fields through the type and do not
 * need an instance.
 */
namespace BeldeLio.Core.Traductions
{
    using System;


    /// <summary>
    /// Has no instance state; all static initializers run before the type's first use, so every
    /// text is ready by the time a field is read.
    /// </summary>
    public class StringsFr
    {
        /// <summary>
        /// An empty public constructor; an instance exposes nothing, because every text is static.
        /// </summary>
        public StringsFr()
        {
        }
        
        // messages d'erreur

        public static string VERSION_PAS_A_JOUR = "Il faut que tu mettes à jour ta version de BeldeLio pour pouvoir l'utiliser";

        /// <summary>
        /// Paired with PRENOM_VIDE, one message for each of the two name fields, like Nom and
        /// Prenom on UtilisateurMobile.
        /// </summary>
        public static string NOM_VIDE = "Il faut saisir un nom";

        public static string PRENOM_VIDE = "Il faut saisir un prénom";

        public static string EMAIL_NON_VALIDE = "Ton email n'est pas valide";

        public static string MOT_DE_PASSE_VIDE = "Ton mot de passe est vide";

        public static string MOT_DE_PASSE_CONFIRMATION_VIDE = "Tu dois confirmer ton mot de passe";

        /// <summary>
        /// Unlike the two emptiness messages above, this one covers two password entries that are
        /// both present but differ.
        /// </summary>
        public static string MOTS_DE_PASSE_NE_CORRESPONENT_PAS = "tes mots de passe ne correspondent pas, essaye encore";

        /// <summary>
        /// Covers a wrong user name or password together, while LOGIN_NON_VALIDE below names only
        /// the user name.
        /// </summary>
        public static string LOGIN_MOT_DE_PASSE_NON_VALIDE = "Le nom d'utilisateur ou le mot de passe saisi est incorrect";

        public static string LOGIN_NON_VALIDE = "Le nom d'utilisateur saisi est incorrect";

        public static string CORRECTION_SAISIE = "Il faut corriger ta saisie";

        // message d'information
        
        public static string MOT_DE_PASSE_ENVOYE = "Ton mot de passe t'a été envoyé";

        // bouton

        public static string MOT_DE_PASSE_QUESTION = "Mot de passe ?";

        public static string CONNEXION = "Connexion";

        public static string CONNEXION_BELDELIO = "Connexion BeldeLio";

        public static string CREATION = "Création";

        public static string OU = "ou";
        
        public static string RECUPERATION_MOT_DE_PASSE = "Récupération mot de passe";

        // page connection

        public static string PAS_DE_CONNEXION_PAR_FACEBOOK = "Nous n'avons pas pu te connecter à BeldeLio grace à ton compte Facebook";
        
        public static string DECONNEXION_EFFECTUE = "Tu viens de te deconnecter de ton compte BeldeLio";

        public static string RECHARGEMENT_ENREGISTREUR = "Rechargement de la camera en cours";

        // Pop up dans enregistrement

        public static string REFAIRE_VIDEO = "Souhaites tu vraiment effacer cette vidéo et en enregistrer une nouvelle";

        public static string SUPPRESSION_VIDEO_SORTIE_FENETRE = "Si tu sors de cette fenetre, ta vidéo sera supprimée";

        public static string PAS_ASSEZ_PLACE_SUR_DISQUE = "Tu n'as pas assez de place sur ton disque pour enregistrer un Pitch";

        /// <summary>
        /// Gives one reason online pitchs are unavailable, no network;
        /// PAS_D_UTILISATEUR_PAGE_MES_PITCHS gives the other, no signed-in user.
        /// </summary>
        public static string PAS_DE_NET_PAGE_MES_PITCHS = "tu n'es pas connecté à internet, tu n'as donc pas accès à tes Pitchs en ligne";

        public static string PAS_DE_PITCHS = "Tu n'as actuellement aucun Pitch enregistré";

        public static string PAS_D_UTILISATEUR_PAGE_MES_PITCHS = "Tu dois te connecter à BeldeLio pour avoir accès à tes Pitchs en ligne";

        // page mes pitchs erreur

        public static string TROP_DE_CHARACTERES_DESCRIPTION_PITCH = "Ta description ne peut dépasser 140 charactères";

        /// <summary>
        /// Refuses to share while an upload is unfinished, the state EnumRetourEnvoiVideo calls
        /// EnvoiEnCours.
        /// </summary>
        public static string PAS_DE_PARTAGE_VIDEO_NON_ENVOYE = "Tu ne Peux pas partager cette vidéo car son envoie n'est pas terminé";

        /// <summary>
        /// Same upload-in-progress condition as above, blocking deletion instead of sharing.
        /// </summary>
        public static string SUPPRESSION_IMPOSSIBLE_ENVOI_EN_COURS = "Ce Pitch est en cours d'envoi, tu ne peux le supprimer, patiente un peu";
        
        // Page Parametres

        public static string PAS_D_UTILISATEUR_PAGE_PITCH = "Tu dois te connecter à BeldeLio pour pouvoir partager tes pitchs";
        
        // Page visualisation Pitch
            
        public static string VIDEO_PRET_POUR_PARTAGE = "Ton pitch est pret pour etre partager";

        /// <summary>
        /// Composite format string: {0} receives the number of pitchs already shared. Call
        /// string.Format with one argument, or the braces show literally.
        /// </summary>
        public static string QUOTA_VIDEO_ENVOYEE_ATTEINT = "Tu as as déja partagé {0} pitchs, tu ne peux pas en partager plus, il va falloir faire un choix";

        /// <summary>
        /// Joined with Environment.NewLine once, while the static fields initialize, so the break
        /// is the runtime's line separator, "\n" on Android.
        /// </summary>
        public static string COMPTE_TWITTER_NON_PARAMETRE = "Ton compte Twitter n'est pas paramétré, tu ne peux donc pas partagé sur Twitter ton Pitch." + Environment.NewLine + "Il faut que tu ailles dans tes Réglages pour le paramétrer";

        public static string PAS_D_UTILISATEUR_PAGE_VISUALISATION = "Tu dois être connecté à BeldeLio pour partager ton Pitch"; 
        
        // page connection

        public static string CONNEXION_FAITE = "Ta connexion a bien été établie";
        
        /// <summary>
        /// Blocks logout during an upload, in the same way SUPPRESSION_IMPOSSIBLE_ENVOI_EN_COURS
        /// blocks deletion.
        /// </summary>
        public static string DECONNEXION_IMPOSSIBLE_ENVOI_EN_COURS = "Un envoi de Pitch est en cours, tu ne peux pas te deconnecter";
        
        public static string PAS_DE_CONNEXION_INTERNET = "Tu ne disposes pas de connexion internet pour le moment, essaye plus tard";

        /// <summary>
        /// {0} takes the account name; string.Format called with no argument for it throws
        /// FormatException.
        /// </summary>
        public static string CREATION_COMPTE_BELDELIO_EFFECTUE = "Ton compte {0} a bien été créé";
    
        public static string EMAIL_POUR_CREATION_COMPTE_BELDELIO_EXISTE = "Un compte BeldeLio avec cet email existe déjà";

        /// <summary>
        /// Failure counterpart of CREATION_COMPTE_BELDELIO_EFFECTUE, taking the same single {0}
        /// argument.
        /// </summary>
        public static string PAS_DE_CREATION_COMPTE_BELDELIO = "Ton compte {0} n'a pu etre créer, essayes encore";
        
        public static string CREATION_DEPUIS_FACEBOOK = "C'est Ta première connexion avec ton compte Facebook, nous allons te créer un compte BeldeLio";

        // direct services

        public static string ERREUR_DURANT_ENVOI = "Le transfert de ton Pitch ne s'est pas fait correctement, tu dois le faire à nouveau";

        /// <summary>
        /// Unlike PAS_DE_CONNEXION_INTERNET, tells the user the upload is deferred until a
        /// connection returns, the condition EnumRetourEnvoiVideo names PasDeNet.
        /// </summary>
        public static string PAS_DE_CONNEXION_INTERNET_TRANSFERT_VIDEO = "Tu ne disposes pas de connexion internet pour le moment, votre vidéo sera envoyée quand une connexion sera présente";

        public static string VIDEO_EN_COURS_D_ENVOI = "Ta vidéo est en cours d'envoi";


        // message d'information

        public static string DONNEES_ACTUALISEES = "Données actualisées le {0} à {1}";

        /// <summary>
        /// Covers the case with neither saved data nor internet, the opposite of
        /// DONNEES_ACTUALISEES above, which takes two arguments, {0} and {1}.
        /// </summary>
        public static string PAS_DE_DONNEES_ENREGISTREES_NI_INTERNET = "Pas de données disponible, connecte toi à Internet";

        public static string PAS_DE_DATE_VALIDE = "tu n'es pas à jour";

        public static string ERREUR_SERVICE_WCF = "Nous ne pouvons pas remonter d'informations de nos serveurs, réessaye plus tard";

        // Details

        public static string DESCRIPTION = "Description";

        /// <summary>
        /// First of three state labels (sent, sending, waiting) that read like EnvoiTermine,
        /// EnvoiEnCours and VideoEnAttente in EnumRetourEnvoiVideo.
        /// </summary>
        public static string ETAT_VIDEO_ENVOYE = "Vidéo envoyée";

        public static string ETAT_VIDEO_ENVOI_EN_COURS = "Envoi en cours";

        public static string ETAT_VIDEO_EN_ATTENTE = "Vidéo en attente";

        public static string IMAGE_NON_DISPONIBLE = "Image non disponible";

        public static string LIEN_COPIER_PRESSE_PAPIER = "Le lien de la vidéo a été copié dans le presse-papier";

        public static string SUPPRIMER_VIDEO = "Veux tu vraiment supprimer cette vidéo ?";

        public static string SUPPRESSION_NON_REALISEE = "Ta vidéo n'a pas pu être supprimé, essaye plus tard";
        
        // page connection

        public static string CHARGEMENT = "En cours de chargement ...";

        /// <summary>
        /// Asks whether to save pending changes; the OUI and NON texts below fit as its answers.
        /// </summary>
        public static string MODIFICATION_FAITE = "Tu as effectué des modifications, souhaites tu les enregistrer ?";

        public static string OK = "Ok";

        public static string OUI = "Oui";

        public static string NON = "Non";

        /// <summary>
        /// Same text as the Annuler field at the end of the class; C# names are case-sensitive, so
        /// both fields coexist and can be changed apart.
        /// </summary>
        public static string ANNULER = "Annuler";

        public static string ACTUALISER = "Actualiser";

        // bouton connection

        public static string BOUTON_FACEBOOK_CONNECT = "Connexion Facebook";

        public static string SE_CONNECTER = "se connecter";

        public static string CREER = "Créer";

        public static string ENVOYER = "Envoyer";
        
        // titre bloc
        public static string MON_COMPTE = "Mon compte";
        
        // Bouton 

        public static string ENREGISTRER = "Enregistrer";

        // erreur compte modification

        public static string PAS_DE_MODIFICATION = "Tu n'as effectué aucune modification";
        
        // enregisterment
            
        public static string MODIFICATION_COMPTE_BELDELIO_EFFECTUE = "Ton compte {0} a bien été modifié";

        /// <summary>
        /// {0} is filled with string.Format, matching MODIFICATION_COMPTE_BELDELIO_EFFECTUE.
        /// </summary>
        public static string PAS_DE_MODIFICATION_COMPTE_BELDELIO = "Ton compte {0} n'a pu etre modifier, essaye de nouveau";

        // bouton

        public static string RETOUR_PITCH = "Retour Pitch";

        // titre des menus

        public static string TITRE_PAGE_MES_PITCHS = "Voilà tes Pitchs";

        public static string TITRE_PAGE_CREATION_COMPTE = "Création de compte BeldeLio";

        public static string TITRE_ENREGESITREMENT_MENU = "Nouveau Pitch";
    
        public static string TITRE_COMPTE_MENU = "Compte";
    
        public static string TITRE_PITCHS_MENU = "Mes Pitchs";
            
        // label

        public static string PRENOM = "Prénom";

        public static string NOM = "Nom";

        public static string ADRESSE_EMAIL = "Adresse e-mail";

        /// <summary>
        /// A short field label, unlike the full sentence in EMAIL_NON_VALIDE.
        /// </summary>
        public static string ADRESSE_EMAIL_NON_VALIDE = "Adresse e-mail non valide";

        public static string MOT_DE_PASSE = "Mot de Passe";

        public static string CONFIRMATION_MOT_DE_PASSE = "Confirmation Mot de Passe";
        
        // Envoi messages

        public static string ENVOI_VA_COMMENCER = "L'envoi va commencer ...";
        
        /// <summary>
        /// ENVOI_VA_COMMENCER, ENVOI_EN_COURS and ENVOI_FINALISATION read as successive upload
        /// stages, and PATIENCE can go with any of them.
        /// </summary>
        public static string ENVOI_EN_COURS = "Envoi en cours ...";

        public static string ENVOI_FINALISATION = "Finalisation de l'envoi";
        
        public static string PATIENCE = "veuillez patienter";

        // partage 

        public static string APPLICATION_FACEBOOK_NON_TROUVEE = "Tu n'as pas l'application Facebook sur ton téléphone";

        /// <summary>
        /// Twitter counterpart of APPLICATION_FACEBOOK_NON_TROUVEE.
        /// </summary>
        public static string APPLICATION_TWITTER_NON_TROUVEE = "Tu n'as pas l'application Twitter sur ton téléphone";
        
        // boutons

        public static string SAUVEGARDER = "Sauvegarder";
        
        /// <summary>
        /// Duplicates the text of ANNULER, so changing one leaves the other as it was.
        /// </summary>
        public static string Annuler = "Annuler";
    }    

}
