using System;


using BeldeLio.Core.Utilisateur;
using BeldeLio.Data;
using BeldeLio.Data.Utilisateurs;

using BeldeLio.iOS.Metier.Classes;

namespace BeldeLio.Metier.Utilisateurs
{
	/// <summary>
	/// Implémentation des méthodes de l'interface IUtilisateurMetier
	/// Pour les utilisateurs
	/// </summary>
	public class UtilisateurMetier : IUtilisateurMetier
	{
		public UtilisateurMetier ()
		{
		}
		
		#region Implémentation de l'interface

		#region GetUtilisateurByEmailEtMdp

		#region EventHandler

		/// <summary>
		/// Raised with the data layer's sender, which carries the result or an error.
		/// </summary>
		public event EventHandler OnGetUtilisateurByEmailEtMdpCompleted;
		#endregion
		
		/// <summary>
		/// Fonction qui permet de récupérer un utilisateur grace à son login et son mot de passe
		/// </summary>
		/// <returns>Un object UtilisateurMobile </returns>
		/// <param name="__utilisateurMobile">Utilisateur mobile.</param>
		public UtilisateurMobile GetUtilisateurByEmailEtMdp(UtilisateurMobile __utilisateurMobile)
		{
			//Instanciation de la data utilisateur
			IUtilisateurData utilisateurData = FactoryData.CreateUtilisateurData();

			//Informe la data du retour de la méthode 
			utilisateurData.OnGetUtilisateurByEmailEtMdpCompleted += GetUtilisateurByEmailEtMdpCompleted;

			//Récupère les informations de l'utilisateur avec son login et son mot de passe
			UtilisateurMobile utilisateurEmailEtMdp = utilisateurData.GetUtilisateurByEmailEtMdp(__utilisateurMobile);

			// When the result is immediate, the handler is detached so it cannot fire later; a
			// null result leaves it attached to wait for the callback.
			if (utilisateurEmailEtMdp != null) 
			{
				//Reset de l'évènement
				utilisateurData.OnGetUtilisateurByEmailEtMdpCompleted -= GetUtilisateurByEmailEtMdpCompleted;
			}

			return utilisateurEmailEtMdp;
		}

		/// <summary>
		/// Relays the data-layer callback unchanged to this object's subscribers.
		/// </summary>
		public void GetUtilisateurByEmailEtMdpCompleted(object sender, EventArgs e)
		{
			//Lancement de l'évènement
			if (OnGetUtilisateurByEmailEtMdpCompleted != null) 
			{
				OnGetUtilisateurByEmailEtMdpCompleted(sender, e);
			}
		}
		#endregion

		#region GetUtilisateurByFacebookId

		#region EventHandler

		public event EventHandler OnGetUtilisateurByFacebookIdCompleted;
		#endregion

		/// <summary>
		/// Fonction qui permet de récupérer un utilisateur grace à son facebookId
		/// </summary>
		/// <returns>Un object UtilisateurMobile </returns>
		/// <param name="__facebookId">Facebook id.</param>
		public UtilisateurMobile GetUtilisateurByFacebookId(string __facebookId)
		{
			//Instanciation de la data utilisateur
			IUtilisateurData utilisateurData = FactoryData.CreateUtilisateurData();

			//Informe la data du retour de la méthode 
			utilisateurData.OnGetUtilisateurByFacebookIdCompleted += GetUtilisateurByFacebookIdCompleted;
			
			//Récupère les informations de l'utilisateur avec son facebookId
			UtilisateurMobile utilisateurFacebookId = utilisateurData.GetUtilisateurByFacebookId(__facebookId);
			
			// As with the email login, the handler stays attached only while the result is
			// pending.
			if (utilisateurFacebookId != null) 
			{
				//Reset de l'évènement
				utilisateurData.OnGetUtilisateurByFacebookIdCompleted -= GetUtilisateurByFacebookIdCompleted;
			}
			
			return utilisateurFacebookId;
		}

		public void GetUtilisateurByFacebookIdCompleted(object sender, EventArgs e)
		{
			//Lancement de l'évènement
			if (OnGetUtilisateurByFacebookIdCompleted != null) 
			{
				OnGetUtilisateurByFacebookIdCompleted(sender, e);
			}
		}
		#endregion

		#region GetUtilisateurSeSouvenir
		/// <summary>
		/// Synchronous call; no event is involved.
		/// </summary>
		public UtilisateurMobile GetUtilisateurSeSouvenir()
		{
			//Instanciation de la data utilisateur
			IUtilisateurData utilisateurData = FactoryData.CreateUtilisateurData();
			
			//Récupère les informations de l'utilisateur qui ce souvient
			UtilisateurMobile utilisateurSeSouvenir = utilisateurData.GetUtilisateurSeSouvenir();
			
			return utilisateurSeSouvenir;
		}
		#endregion

		#region Delete
		/// <summary>
		/// Logically deletes the local user and then marks the video list for refresh on its next
		/// display.
		/// </summary>
		public void Delete()
		{
			//Instanciation de la data utilisateur
			IUtilisateurData utilisateurData = FactoryData.CreateUtilisateurData();

			//Suppression de l'utilisateur en local
			utilisateurData.DeleteLogique();

			//Le paramètre devient à Vrai pour actualiser les vidéos
			ContextMetier.FlagListeVideosAActualiser = true;
		}

		#endregion

		#region EnvoiEmail

		#region EventHandler

		public event EventHandler OnEnvoiEmailCompleted;
		#endregion
		
		/// <summary>
		/// Fonction qui permet de d'envoyer un mot de passe à un utilisateur par email
		/// </summary>
		/// <returns><c>true</c> si l'envoi de l'email a été lancé; sinon, <c>false</c>.</returns>
		/// <param name="__login">Login.</param>
		public bool EnvoiEmail(string __login)
		{			
			//Instanciation de la data utilisateur
			IUtilisateurData utilisateurData = FactoryData.CreateUtilisateurData();
			
			//Informe la data du retour de la méthode 
			utilisateurData.OnEnvoiEmailCompleted += EnvoiEmailCompleted;
			
			//Envoi le mot de passe de l'utilisateur par mail
			bool envoiEmail = utilisateurData.EnvoiEmail(__login);

			// The handler stays attached only when sending has started (true); on false, no
			// callback follows and it is detached.
			if (envoiEmail == false) 
			{
				//Reset de l'évènement
				utilisateurData.OnEnvoiEmailCompleted -= EnvoiEmailCompleted;
			}

			return envoiEmail;
		}

		public void EnvoiEmailCompleted(object sender, EventArgs e)
		{
			//Lancement de l'évènement
			if (OnEnvoiEmailCompleted != null) 
			{
				OnEnvoiEmailCompleted(sender, e);
			}
		}
		#endregion

		#region SaveUtilisateur

		#region EventHandler

		/// <summary>
		/// Raised once per completion of the data-layer save.
		/// </summary>
		public event EventHandler OnSaveUtilisateurCompleted;
		#endregion
		
		/// <summary>
		/// Fonction qui permet de sauvegarder un utilisateur
		/// </summary>
		/// <param name="__utilisateurMobile">Utilisateur mobile.</param>
		public void SaveUtilisateur(UtilisateurMobile __utilisateurMobile)
		{
			//Instanciation de la data utilisateur
			IUtilisateurData utilisateurData = FactoryData.CreateUtilisateurData();
			
			//Informe la data du retour de la méthode 
			utilisateurData.OnSaveUtilisateurCompleted += SaveUtilisateurCompleted;
			
			//Sauvegarde de l'utilisateur
			utilisateurData.SaveUtilisateur(__utilisateurMobile);
		}
		
		/// <summary>
		/// The handler is never detached, but the data object is local to the call, so it goes when
		/// that object does.
		/// </summary>
		public void SaveUtilisateurCompleted(object sender, EventArgs e)
		{
			//Lancement de l'évènement
			if (OnSaveUtilisateurCompleted != null) 
			{
				OnSaveUtilisateurCompleted(sender, e);
			}
		}
		#endregion
		
		#region CreationUtilisateur
		
		#region EventHandler
		public event EventHandler OnCreationUtilisateurCompleted;
		#endregion
		
		/// <summary>
		/// Fonction qui permet créer un utilisateur
		/// </summary>
		/// <param name="__utilisateurMobile">Utilisateur mobile.</param>
		public void CreationUtilisateur(UtilisateurMobile __utilisateurMobile)
		{
			//Instanciation de la data utilisateur
			IUtilisateurData utilisateurData = FactoryData.CreateUtilisateurData();
			
			//Informe la data du retour de la méthode 
			utilisateurData.OnCreationUtilisateurCompleted += CreationUtilisateurCompleted;
			
			//Création d'un nouvel utilisateur
			utilisateurData.CreationUtilisateur(__utilisateurMobile);
		}
		
		/// <summary>
		/// Forwards the data layer's sender and args to the subscribers as they are.
		/// </summary>
		public void CreationUtilisateurCompleted(object sender, EventArgs e)
		{
			//Lancement de l'évènement
			if (OnCreationUtilisateurCompleted != null) 
			{
				OnCreationUtilisateurCompleted(sender, e);
			}
		}
		#endregion

		#endregion
	}
}
