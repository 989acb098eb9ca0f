using System;
using BeldeLio.Core.Utilisateur;
using BeldeLio.Data.Service;
using BeldeLio.Data.Service.Utilisateurs;
using BeldeLio.SrvMetier.Core.Utilisateurs;
using BeldeLio.Data.SQLite;
using BeldeLio.Data.SQLite.Utilisateurs;
using BeldeLio.Data.Classes;
using System.Collections.Generic;
using BeldeLio.iOS.Data.Utilisateurs;
using BeldeLio.Data;

namespace BeldeLio.Data.Utilisateurs
{
	/// <summary>
	/// Online calls are asynchronous and report through events whose sender is either an Exception
	/// or the result.
	/// </summary>
	public class UtilisateurData : IUtilisateurData
	{
		#region Declarations
		
		event EventHandler OnSaveUtilisateurCompletedInternal;
		
		event EventHandler OnCreationUtilisateurCompletedInternal;
		
		event EventHandler OnGetUtilisateurByEmailEtMdpCompletedInternal;
			
		event EventHandler OnGetUtilisateurByFacebookIdCompletedInternal;
			
		event EventHandler OnEnvoiEmailCompletedInternal;
		
		/// <summary>
		/// Carries the "remember me" choice from a request to its completion handler; concurrent
		/// requests on one instance share it.
		/// </summary>
		private Boolean _chkSeSouvenirUtilisateurEnCours=false;
		#endregion
		#region Données mobile
		
		/// <summary>
		/// Retourne un utilisateur deconnecte
		/// </summary>
		/// <returns>Utilisateur</returns>
		public UtilisateurMobile GetUtilisateurDeconnecte(UtilisateurMobile __utilisateur)
		{
			// The SQLite accessor is disposed after each call, so no connection is kept between
			// calls.
			using(IUtilisateurDataSQLite __iUtilisateurDataSQLite = FactoryDataSQLite.CreateUtilisateurDataSQLite())
			{
				return __iUtilisateurDataSQLite.GetUtilisateurDeconnecte(__utilisateur);
			}
		}
		
		
		/// <summary>
		/// Retourne un utilisateur se souvenir
		/// </summary>
		/// <returns>Utilisateur</returns>
		public UtilisateurMobile GetUtilisateurSeSouvenir()
		{
			using(IUtilisateurDataSQLite __iUtilisateurDataSQLite = FactoryDataSQLite.CreateUtilisateurDataSQLite())
			{
				return __iUtilisateurDataSQLite.GetUtilisateurSeSouvenir();
			}
		}
		
		/// <summary>
		/// Save un utilisateur sql lite
		/// </summary>
		public void SaveUtilisateurMobile(UtilisateurMobile __utilisateur)
		{
			using(IUtilisateurDataSQLite __iUtilisateurDataSQLite = FactoryDataSQLite.CreateUtilisateurDataSQLite())
			{
				__iUtilisateurDataSQLite.Save(__utilisateur);
			}
		}
		
		
		/// <summary>
		/// Sauvegarde l'utilisateur mobile.
		/// </summary>
		/// <returns>The utilisateur mobile.</returns>
		/// <param name="__utilisateur">utilisateur</param>
		private UtilisateurMobile SaveUtilisateurMobile(Utilisateur __utilisateur)
		{
			// Converts the server user, reuses the local row ID if that user is already cached,
			// then saves it, so the save updates rather than duplicates.
			using(IUtilisateurDataSQLite __iUtilisateurDataSQLite = FactoryDataSQLite.CreateUtilisateurDataSQLite())
			{
				UtilisateurMobile __utilisateurMobile = ConvertisseursUtilisateurMobile.ConvertionUtilisateurEnUtilisateurMobile(__utilisateur);
				
				//Verification si l'utilisateur est déjà dans la base de donnée
				List<UtilisateurMobile> __listeCompteUtilisateurs = __iUtilisateurDataSQLite.GetItems();
				if(__listeCompteUtilisateurs.Count >0)
				{
					foreach(UtilisateurMobile __utilisateurListe in __listeCompteUtilisateurs)
					{
						// Matches on the server UtilisateurId, not on the local ID.
						if (__utilisateurListe.UtilisateurId == __utilisateur.UtilisateurId)
						{
							__utilisateurMobile.ID = __utilisateurListe.ID;
							break;
						}
					}
				}
				// Converters always set this flag to false, so it is taken from the state of the
				// pending request.
				__utilisateurMobile.SeSouvenirChecke = this._chkSeSouvenirUtilisateurEnCours;
				__iUtilisateurDataSQLite.Save(__utilisateurMobile);
				return __utilisateurMobile;
			}
		}
		
		public void DeleteLogique()
		{
			using(IUtilisateurDataSQLite __iUtilisateurDataSQLite = FactoryDataSQLite.CreateUtilisateurDataSQLite())
			{
				__iUtilisateurDataSQLite.DeleteLogique();
			}
		}

		#endregion
		
		 #region Events
        /// <summary>
        /// Enregistre le compte utilisateur.
        /// </summary>
        public event EventHandler OnSaveUtilisateurCompleted
        {
            add
            {
                OnSaveUtilisateurCompletedInternal += value;
            }
            remove
            {
                OnSaveUtilisateurCompletedInternal -= value;
            }
        }
        #endregion
		
		#region Confirmation modification utilisateur

		/// <summary>
		/// Enregistre le compte utilisteur.
		/// </summary>
		/// <param name="__utilisateurMobile">compte utilisateur .</param>
		public void SaveUtilisateur(UtilisateurMobile __utilisateurMobile)
		{
			// Offline, nothing happens and no event is raised.
			IUtilisateurDataWCF iUtilisateurDataWCF = FactoryDataWCF.CreateUtilisateurDataWCF();
			// verification de la connexion 
			if(Connectivite.ConnexionInternetEtablie())
			{
				iUtilisateurDataWCF.OnSaveUtilisateurCompleted += new EventHandler(SaveUtilisateurCompleted);
				
				// convertir le modele mobile en modele serveur 
				_chkSeSouvenirUtilisateurEnCours = __utilisateurMobile.SeSouvenirChecke;
				// The flag must be stored before the async call so the completion handler can read
				// it.
				iUtilisateurDataWCF.SaveUtilisateurAsync(ConvertisseursUtilisateurMobile.ConvertionUtilisateurMobileEnUtilisateur(__utilisateurMobile));
			}
		}

		/// <summary>
		/// Sauvegarde d'un utilisateur est complété
		/// </summary>
		/// <param name="sender">Utilisateur serveur</param>
		/// <param name="e">Paramètre d'events</param>
		public void SaveUtilisateurCompleted(object sender,  EventArgs e)
		{
			if (sender is Exception)
			{
				// retourne l'exception
				if (OnSaveUtilisateurCompletedInternal != null)
					OnSaveUtilisateurCompletedInternal.Invoke(sender, e);
			}
			else
			{
				Utilisateur __utilisateur = sender as Utilisateur;
				// Any successful save is written to the local cache before subscribers are
				// notified.
				UtilisateurMobile __utilisateurMobile = SaveUtilisateurMobile(__utilisateur);
				// set le check à true si le compte est modifié
				__utilisateurMobile.SeSouvenirChecke = this._chkSeSouvenirUtilisateurEnCours;
				if (OnSaveUtilisateurCompletedInternal != null)
					OnSaveUtilisateurCompletedInternal.Invoke(__utilisateurMobile, e);	
			}
		}

		#endregion

        public event EventHandler OnCreationUtilisateurCompleted
        {
            add
            {
				OnCreationUtilisateurCompletedInternal += value;
            }
            remove
            {
				OnCreationUtilisateurCompletedInternal -= value;
            }
        }
		
        /// <summary>
        /// Créer un compte utilisateur
        /// </summary>
        /// <param name="__utilisateurMobile">compte à créer</param>
        public void CreationUtilisateur(UtilisateurMobile __utilisateurMobile)
        {
            IUtilisateurDataWCF iUtilisateurDataWCF = FactoryDataWCF.CreateUtilisateurDataWCF();
            if (Connectivite.ConnexionInternetEtablie())
            {
				// Creating an account always marks the user to be remembered.
				_chkSeSouvenirUtilisateurEnCours = true;
                iUtilisateurDataWCF.OnCreationUtilisateurCompleted += new EventHandler(CreationUtilisateurCompleted);
                iUtilisateurDataWCF.CreationUtilisateurAsync(ConvertisseursUtilisateurMobile.ConvertionUtilisateurMobileEnUtilisateur(__utilisateurMobile));
            }
        }

        /// <summary>
        /// Création d'un compte utilisateur est complété
        /// </summary>
        /// <param name="sender">Paramètre serveur</param>
        /// <param name="e">Paramètre d'events</param>
        public void CreationUtilisateurCompleted(object sender, EventArgs e)
        {
            if (sender is Exception)
            {
                // retourne l'exception
                if (OnCreationUtilisateurCompletedInternal != null)
                    OnCreationUtilisateurCompletedInternal.Invoke(sender, e);
            }
            else
            {
                Utilisateur __utilisateur = sender as Utilisateur;
				_chkSeSouvenirUtilisateurEnCours = true;

                UtilisateurMobile __utilisateurMobile = null;
                // An UtilisateurId of -1 from the server signals failure; nothing is cached in
                // that case.
                if (__utilisateur.UtilisateurId!=-1)
                {
					// si tout est Ok on sauvegarde l'utilisateur en local
                    __utilisateurMobile = SaveUtilisateurMobile(__utilisateur);
                }
                else
                {
					__utilisateurMobile = new UtilisateurMobile();
					// Subscribers receive a placeholder with only the -1 id set.
					__utilisateurMobile.UtilisateurId = -1;
				}
				
				if (OnCreationUtilisateurCompletedInternal != null)
					OnCreationUtilisateurCompletedInternal.Invoke(__utilisateurMobile, e);
            }
        }
		
		#region Get compte utilisateur by email et Mot de passe
		
		
		/// <summary>
		/// Get compte utilisateur by email et Mot de passe
		/// </summary>
		public event EventHandler OnGetUtilisateurByEmailEtMdpCompleted
        {
            add
            {
				OnGetUtilisateurByEmailEtMdpCompletedInternal += value;
            }
            remove
            {
				OnGetUtilisateurByEmailEtMdpCompletedInternal -= value;
            }
        }
		
		/// <summary>
		/// Get compte utilisateur by email et Mot de passe
		/// </summary>
		/// <param name="__utilisateur">utilisateur portant l'adresse mail et le mot de passe.</param>
		public UtilisateurMobile GetUtilisateurByEmailEtMdp(UtilisateurMobile __utilisateur)
		{
			IUtilisateurDataWCF iUtilisateurDataWCF = FactoryDataWCF.CreateUtilisateurDataWCF();
			UtilisateurMobile __utilisateurMobile = null;
			// verification de la connexion 
			if(Connectivite.ConnexionInternetEtablie())
			{
				iUtilisateurDataWCF.OnGetUtilisateurByEmailEtMdpCompleted += new EventHandler(GetUtilisateurByEmailEtMdpCompleted);
				// Set from the request; the completion handler saves the user with this choice.
				_chkSeSouvenirUtilisateurEnCours = __utilisateur.SeSouvenirChecke;
				iUtilisateurDataWCF.GetUtilisateurByEmailEtMdpAsync(__utilisateur.Email, __utilisateur.MotDePasse);
			}
			else
			{
				// Recherche de l'utilisateur dans la base de données
				__utilisateurMobile = this.GetUtilisateurDeconnecte(__utilisateur);
			}
			
			// Null when online, because the result arrives through
			// OnGetUtilisateurByEmailEtMdpCompleted.
			return __utilisateurMobile;
		}

		/// <summary>
		/// Compltion de la recherche du compte utilisateur by email et Mot de passe
		/// </summary>
		/// <param name="sender">système émeteur.</param>
		/// <param name="e">even args.</param>
		public void GetUtilisateurByEmailEtMdpCompleted(object sender,  EventArgs e)
		{
			if (sender is Exception)
			{
				// retourne l'exception
				if (OnGetUtilisateurByEmailEtMdpCompletedInternal != null)
					OnGetUtilisateurByEmailEtMdpCompletedInternal.Invoke(sender, e);
			}
			else
			{	
				Utilisateur __utilisateur = sender as Utilisateur;
				
				UtilisateurMobile __utilisateurMobile = null;
				// -1 marks an unknown e-mail or password combination.
				if (__utilisateur.UtilisateurId != -1)
				{
					// si tout est Ok on sauvegarde l'utilisateur en local
					__utilisateurMobile = SaveUtilisateurMobile(__utilisateur);
				}
				else
				{
					__utilisateurMobile = new UtilisateurMobile();
					__utilisateurMobile.UtilisateurId = -1;
				}
				if (OnGetUtilisateurByEmailEtMdpCompletedInternal != null)
					OnGetUtilisateurByEmailEtMdpCompletedInternal.Invoke(__utilisateurMobile, e);
			}
		}

		#endregion
		
		#region Get compte utilisateur by facebook id

		/// <summary>
		/// Get compte utilisateur by facebook id
		/// </summary>
		public event EventHandler OnGetUtilisateurByFacebookIdCompleted
        {
            add
            {
				OnGetUtilisateurByFacebookIdCompletedInternal += value;
            }
            remove
            {
				OnGetUtilisateurByFacebookIdCompletedInternal -= value;
            }
        }
		
		/// <summary>
		/// Get compte utilisateur by facebook id
		/// </summary>
		/// <param name="__facebookId">facebook id.</param>
		public UtilisateurMobile GetUtilisateurByFacebookId(string __facebookId)
		{
			IUtilisateurDataWCF iUtilisateurDataWCF = FactoryDataWCF.CreateUtilisateurDataWCF();
			UtilisateurMobile __utilisateurMobile = null;
			// verification de la connexion 
			if(Connectivite.ConnexionInternetEtablie())
			{
				iUtilisateurDataWCF.OnGetUtilisateurByFacebookIdCompleted += new EventHandler(GetUtilisateurByFacebookIdCompleted);
				iUtilisateurDataWCF.GetUtilisateurByFacebookIdAsync(__facebookId);
			}
			// Always null; online, the result comes through the event, and offline nothing is
			// looked up and no event is raised.
			return __utilisateurMobile;
		}

		/// <summary>
		/// Completion the recherche du compte utilisateur by facebook id
		/// </summary>
		/// <param name="sender">système émeteur.</param>
		/// <param name="e">even args.</param>
		public void GetUtilisateurByFacebookIdCompleted(object sender,  EventArgs e)
		{
			if (sender is Exception)
			{
				// retourne l'exception
				if (OnGetUtilisateurByFacebookIdCompletedInternal != null)
					OnGetUtilisateurByFacebookIdCompletedInternal.Invoke(sender, e);
			}
			else
			{	
				Utilisateur __utilisateur = sender as Utilisateur;

				// If the id is -1, only that id is set and nothing is cached.
				UtilisateurMobile __utilisateurMobile = new UtilisateurMobile();
				
				// Verififcation si l'utilisateur est OK
				if (__utilisateur.UtilisateurId==-1)
				{
					__utilisateurMobile.UtilisateurId	=	-1;
				}
				else
				{
					// A successful social-network login is always cached as a remembered user.
					_chkSeSouvenirUtilisateurEnCours = true;
					__utilisateurMobile = SaveUtilisateurMobile(__utilisateur);
				}
					
				if (OnGetUtilisateurByFacebookIdCompletedInternal != null)
					OnGetUtilisateurByFacebookIdCompletedInternal.Invoke(__utilisateurMobile, e);
			}
		}

		#endregion
		
		#region Envoi email oubli mot de passe
		
		/// <summary>
		/// Envoi Nouveau mot de passe par mail.
		/// </summary>
		public event EventHandler OnEnvoiEmailCompleted
		{
			add
			{
				OnEnvoiEmailCompletedInternal += value;
			}
			remove
			{
				OnEnvoiEmailCompletedInternal -= value;
			}
		}
		
		
		/// <summary>
		/// Envoi du mot de passe oublié par mail
		/// </summary>
		/// <param name="__login">login utilisateur.</param>
		/// <returns>booleen</returns>
		public Boolean EnvoiEmail(string __login)
		{
			IUtilisateurDataWCF iUtilisateurDataWCF = FactoryDataWCF.CreateUtilisateurDataWCF();

			Boolean __connexionEtablie = Connectivite.ConnexionInternetEtablie();
			if(__connexionEtablie)
			{
				// A new WCF object is subscribed on each call.
				iUtilisateurDataWCF.OnEnvoiEmailCompleted += new EventHandler(EnvoiEmailCompleted);
				iUtilisateurDataWCF.EnvoiEmailAsync(__login);
			}
			
			// True means the request was sent, not that the e-mail was delivered.
			return __connexionEtablie;
		}

		/// <summary>
		/// Complétion de l'envoi du mail
		/// </summary>
		/// <param name="sender">système émeteur.</param>
		/// <param name="e">even args.</param>
		public void EnvoiEmailCompleted(object sender,  EventArgs e)
		{
			if (sender is Exception)
			{
				// retourne l'exception
				if (OnEnvoiEmailCompletedInternal != null)
					OnEnvoiEmailCompletedInternal.Invoke(sender, e);
			}
			else
			{	
				// A sender that is neither an Exception nor a Boolean raises no event.
				if (sender is Boolean)
				{
					Boolean __envoiOk = (Boolean)sender;
					
					if (OnEnvoiEmailCompletedInternal != null)
						OnEnvoiEmailCompletedInternal.Invoke(__envoiOk, e);
				}						
			}
		}
	}
	
	#endregion
}
