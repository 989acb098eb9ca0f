using Android.App;
using Java.Interop;
using System.Collections.Generic;
using System.Threading;
using System;
using BeldeLio.Core.Videos;
using BeldeLio.Metier;
using Java.Net;
using Android.Content;
using System.ComponentModel;
using BeldeLio.Core.Traductions;
using BeldeLio.Metier.Videos;

namespace BeldeLio.Android.UI.Classes
{
	/// <summary>
	/// Classe regroupant l'ensemble des méthodes que nous utiliserons pour la gestions des vidéos.
	/// </summary>
	public class Video
	{
		#region Variables et Propriétés

		/// <summary>
		/// Flag indiquant si le thread d'envoi des vidéos en local au serveur
		/// est en cours d'exécution
		/// </summary>
		public static bool FlagThreadEnvoiVideosEnCours = false;

		/// <summary>
		/// Flag indiquant que le thread d'envoi des vidéos a été relancé
		/// suite à une demande d'envoi pendant que le thread tournait déjà.
		/// </summary>
		public static bool FlagThreadEnvoiVideosARelancer = false;

		/// <summary>
		/// Flag indiquant que le renvoi des vidéos en local est demandé.
		/// </summary>
		public static bool FlagThreadRenvoiVideosARelancer = false;

		/// <summary>
		/// Flag indiquant si le thread d'envoi des vidéos doit s'arreter
		/// </summary>
		static volatile bool _flagThreadDoitSArreter = false;

		/// <summary>
		/// Thread que nous utiliserons en enregistrement vidéo
		/// </summary>
		public static Thread ThreadEnvoiVideos;

		/// <summary>
		/// Thread d'envoi des vidéos au serveur.
		/// </summary>
		public static BackgroundWorker _bwEnvoiVideos = new BackgroundWorker();

		/// <summary>
		/// Contient la vidéo à envoyer.
		/// </summary>
		static VideoMobile _videoAEnvoyer;

		/// <summary>
		/// Evenement permettant de suivre la récupération des vidéos sur le serveur
		/// via un worker
		/// </summary>
		public event EventHandler OnGetVideos;

		/// <summary>
		/// Evénement lançé après l'envoi de chaque portion de la vidéo
		/// </summary>
		public static event EventHandler OnByteVideoEnvoye;

		/// <summary>
		/// Evénement lançé après l'envoi complet de la vidéo
		/// </summary>
		public static event EventHandler OnVideoEnvoye;

		#endregion
		#region Méthodes

		/// <summary>
		/// Méthode permettant de créer le dossier d'enregistrement des vidéos
		/// si il n'existe pas.
		/// </summary>
		public static void CreationDossier()
		{
			// Each helper creates its own IVideoMetier and disposes it when the block ends, so no
			// business object is shared between calls or threads.
			using (IVideoMetier videoMetier = FactoryMetier.CreateVideoMetier())
			{
				videoMetier.CreationDossier(ContextApplication.UrlDossierSauvegardeVideo);
			}
		}

		/// <summary>
		/// Méthode permettant d'envoyer une vidéo au serveur
		/// </summary>
		/// <param name="__context">Contexte utilisé pour vérifier la disponibilité d'internet</param>
		/// <param name="__videoMobile">Vidéo à envoyer</param>
		/// <param name="_envoyeParThread">Indique si l'envoi est relancé par le thread d'envoi</param>
		public static void Envoyer(Context __context, VideoMobile __videoMobile, bool _envoyeParThread)
		{
			//on autorise les threads d'envoi des vidéos
			ThreadDoitSArreter(false);

			// With no connection the video is only kept locally; the upload is attempted only when
			// InternetEstDispo reports a connection.
			if (Outils.InternetEstDispo(__context))
			{
				//envoi du fichier vidéo
				LancementThreadEnvoi(__videoMobile);
			}
			else
			{
				// Première fois qu'on enregistre la vidéo en cours
				if (!_envoyeParThread && __videoMobile != null)
				{
					// Only a first save by the caller writes the local copy; a retry from the send
					// thread passes true so the same video is not saved twice.
					SauvegarderVideoLocal(__videoMobile);
					// The video is the one the resend thread sends once the network is back.
					_videoAEnvoyer = __videoMobile;
				}

				GestionRenvoiVideos();
			}
		}

		/// <summary>
		/// Méthode permettant de lancer le thread d'envoi des vidéos en local au serveur.
		/// </summary>
		/// <param name="__videoMobile"></param>
		private static void LancementThreadEnvoi(VideoMobile __videoMobile)
		{
			// A null argument keeps the previously stored video, so a relaunch without a video
			// retries the last one.
			if (__videoMobile != null)
			{
				//on met à jour la vidéo à envoyer
				_videoAEnvoyer = __videoMobile;
			}

			FlagThreadEnvoiVideosEnCours = true;
			// The send runs on the caller's thread here, not on the BackgroundWorker, so the
			// caller waits until the upload returns, and the flag is cleared then.
			TraitementEnvoi(false);
			FlagThreadEnvoiVideosEnCours = false;
		}

		/// <summary>
		/// Handler du thread d'envoi des vidéos à la fin du traitement
		/// </summary>
		static void _bwEnvoiVideos_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			//on arrete le worker
			_bwEnvoiVideos.DoWork -= new DoWorkEventHandler(_bwEnvoiVideos_DoWork);

			// Clearing the flag after the work ends lets a later send start; the handlers are
			// removed so a reused worker does not fire them twice.
			FlagThreadEnvoiVideosEnCours = false;

			_bwEnvoiVideos.RunWorkerCompleted -= _bwEnvoiVideos_RunWorkerCompleted;
		}

		/// <summary>
		/// Handler du thread d'envoi des vidéos
		/// </summary>
		static void _bwEnvoiVideos_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker path uses the same send routine as a direct send and relies on the stored
			// video rather than an argument.
			FlagThreadEnvoiVideosEnCours = true;
			TraitementEnvoi(false);
		}

		/// <summary>
		/// Méthode contenant le code pour l'envoi d'une vidéo au serveur.
		/// </summary>
		static void TraitementEnvoi(bool __flagVideoEnregistreePendantUnEnvoi)
		{
			// With no stored video the method does nothing, so no upload is attempted and no event
			// is raised.
			if (_videoAEnvoyer != null)
			{
				EnumRetourEnvoiVideo retourEnvoiVideo;

				using (IVideoMetier videoMetier = FactoryMetier.CreateVideoMetier())
				{
					// The handlers are attached to a fresh business object on every send, so they
					// never stack up across sends; the object is disposed right after the upload.
					videoMetier.OnByteVideoEnvoye += new EventHandler(videoMetier_OnByteVideoEnvoye);
					videoMetier.OnVideoEnvoye += new EventHandler(videoMetier_OnVideoEnvoye);

					retourEnvoiVideo = videoMetier.EnvoyerVideoEnregistre(_videoAEnvoyer);
				}

				// Only no network is retried; success and an error are both final and go to the
				// notification step. A reached quota is final too: its dialog says to share again later.
				if (retourEnvoiVideo == EnumRetourEnvoiVideo.PasDeNet)
				{
					GestionRenvoiVideos();
				}

				else if (retourEnvoiVideo == EnumRetourEnvoiVideo.EnvoiTermine || retourEnvoiVideo == EnumRetourEnvoiVideo.Erreur)
				{
					EnvoiNotificationVimeo(retourEnvoiVideo);
				}
			}
		}

		/// <summary>
		/// Relays the business layer's event to the static subscribers; the null check avoids an
		/// exception when nobody listens.
		/// </summary>
		static void videoMetier_OnVideoEnvoye(object sender, EventArgs e)
		{
			if (OnVideoEnvoye != null)
			{
				OnVideoEnvoye(sender, e);
			}
		}

		static void videoMetier_OnByteVideoEnvoye(object sender, EventArgs e)
		{
			if (OnByteVideoEnvoye != null)
			{
				OnByteVideoEnvoye(sender, e);
			}
		}

		/// <summary>
		/// Méthode permettant de gérer le renvoi des vidéos lors de la connexion à internet
		/// </summary>
		static void GestionRenvoiVideos()
		{
			// Called when the network is missing. One resend thread at a time: it checks every second
			// until the network is back, then sends the waiting video through Envoyer as the send thread.
			if (FlagThreadRenvoiVideosARelancer)
			{
				return;
			}
			FlagThreadRenvoiVideosARelancer = true;

			ThreadEnvoiVideos = new Thread(() =>
			{
				Context context = global::Android.App.Application.Context;
				while (!Outils.InternetEstDispo(context))
				{
					Thread.Sleep(1000);
				}
				FlagThreadRenvoiVideosARelancer = false;
				Envoyer(context, null, true);
			}) { IsBackground = true };
			ThreadEnvoiVideos.Start();
		}

		private static VideoMobile SauvegarderVideoLocal(VideoMobile __videoMobile)
		{
			using (IVideoMetier videoMetier = FactoryMetier.CreateVideoMetier())
			{

				// The stored copy is built from the video's own file and image paths plus the
				// current save folder and user id, so both must already be set.
				return videoMetier.SauvegardeVideoLocal(__videoMobile.UrlInterne, __videoMobile.ImagePath, ContextApplication.UrlDossierSauvegardeVideo, ContextApplication.IdUtilisateurEnCours);
			}
		}

		public static void SupprimerVideoLocal(string __urlVideo)
		{
			using (IVideoMetier videoMetier = FactoryMetier.CreateVideoMetier())
			{
				videoMetier.SupprimerVideoLocal(__urlVideo); 
			}
		}

		public static void SupprimerCaptureEcranLocal(string __urlImage)
		{
			using (IVideoMetier videoMetier = FactoryMetier.CreateVideoMetier())
			{
				videoMetier.SupprimerImageVideo(__urlImage); 
			}
		}

		public static VideoMobile SauvegardeCompleteLocalVideoMobile(VideoMobile __videoMobile)
		{
			// The paths come from the last recording, so this must run after CameraFragment has
			// set them for the same video.
			__videoMobile.UrlInterne = ContextApplication.AbsoluteStringUrlVideo;
			__videoMobile.ImagePath = ContextApplication.AbsoluteStringUrlCaptureEcran;

			using (IVideoMetier videoMetier = FactoryMetier.CreateVideoMetier())
			{
				return videoMetier.SauvegardeCompleteLocalVideoMobile(__videoMobile, ContextApplication.UrlDossierSauvegardeVideo, ContextApplication.IdUtilisateurEnCours);
			}
		}

		/// <summary>
		/// Méthode utilisée pour supprimer les traces d'une video dans le cadre de la sauvegarde automatique
		/// </summary>
		/// <param name="__videoMobile">Contient la vidéo dont nous souhaitons supprimer les images et la vidéo en local</param>
		public static void SuppressionVideoMobileLocalComplete(VideoMobile __videoMobile)
		{
			using (IVideoMetier videoMetier = FactoryMetier.CreateVideoMetier())
			{
				videoMetier.SuppressionVideoMobileLocalComplete(__videoMobile);
			}
		}

		/// <summary>
		/// Méthode permmettant de récupérer une vidéo se trouvant en interne à partir de son ID
		/// </summary>
		/// <param name="__ID">Contient l'ID de la vidéo stockée en interne à récupérer</param>
		/// <returns>Retourne la vidéo contenue en interne</returns>
		public static VideoMobile GetVideoInterne(int __ID)
		{
			using (IVideoMetier videoMetier = FactoryMetier.CreateVideoMetier())
			{
				return videoMetier.GetVideoInterne(__ID); 
			}
		}

		public List<VideoMobile> GetVideos()
		{
			using (IVideoMetier videoMetier = FactoryMetier.CreateVideoMetier())
			{
				videoMetier.OnGetVideos += new EventHandler(videoMetier_OnGetVideos);
				// The handler is attached before the fetch so progress events raised during
				// GetVideos reach this instance's OnGetVideos.
				return videoMetier.GetVideos(ContextApplication.IdUtilisateurEnCours, ContextApplication.UrlDossierSauvegardeVideo, ContextApplication.ExtensionTypeVideo);
			}
		}

		public void videoMetier_OnGetVideos(object sender, EventArgs e)
		{
			if (OnGetVideos != null)
			{
				OnGetVideos(sender, e);
			}
		}

		private static void EnvoiNotificationVimeo(EnumRetourEnvoiVideo __retourEnvoiVideo)
		{
			// Tells the user the upload's result: ready to share, or to be sent again.
			string message = __retourEnvoiVideo == EnumRetourEnvoiVideo.EnvoiTermine ? StringsFr.VIDEO_PRET_POUR_PARTAGE : StringsFr.ERREUR_DURANT_ENVOI;
			global::Android.Widget.Toast.MakeText(global::Android.App.Application.Context, message, global::Android.Widget.ToastLength.Long).Show();
		}

		/// <summary>
		/// Méthode permettant de gérer la suppression du thread d'envoi des vidéos
		/// dans le cas où l'écran de visu est actif et le foundIDPlayer n'a pas encore
		/// été trouvé.
		/// </summary>
		/// <param name="__flag">Flag : TRUE -> On demande l'arrêt du thread, FALSE : On demande le DÉmarrage du thread</param>
		public static void ThreadDoitSArreter(bool __flag)
		{
			// The local flag and the business layer's flag are set together so both sides agree on
			// whether sending may continue.
			_flagThreadDoitSArreter = __flag;

			using (IVideoMetier videoMetier = FactoryMetier.CreateVideoMetier())
			{
				videoMetier.ThreadDoitSArreter(__flag); 
			}
		}

		#endregion
	}
}
