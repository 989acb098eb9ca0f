/*
 * Wraps six user calls of the shared SOAP client: two lookups, an email send, a save, a creation
 * and a deletion, each as an Async method paired with a completion handler and a public event. The
 * Async method swaps its handler onto the client and starts the call with this instance as user
 * state. The handler drops replies tagged with another state and unpacks the result. It then
 * raises the event with that result, or an exception, as sender and the completion args as second
 * argument, and detaches itself. Listeners therefore cast sender to Utilisateur, bool or
 * Exception.
 */
using System;

using BeldeLio.Data.Service.ServiceBeldeLioSOAP;
using BeldeLio.SrvMetier.Core.Utilisateurs;

namespace BeldeLio.Data.Service.Utilisateurs
{
    public class UtilisateurDataWCF : IUtilisateurDataWCF
    {
        /// <summary>
        /// Refreshes the static client reference that every method below goes through, so an
        /// instance built after CloseService talks to a newly opened client.
        /// </summary>
        public UtilisateurDataWCF()
        {
            GestionCreationService.ServiceSoapMobile = GestionCreationService.Instance.CreateService();
        }
        #region GET


        /// <summary>
        /// Raised with the found user, null, or an exception as sender.
        /// </summary>
        public event EventHandler OnGetUtilisateurByEmailEtMdpCompleted;

        public void GetUtilisateurByEmailEtMdpAsync(string __email, string __mdp)
        {
            // Detaching before attaching keeps exactly one subscription of this handler on the
            // client, however often the method is called, because delegates to the same method of
            // the same instance compare equal.
            GestionCreationService.ServiceSoapMobile.GetUtilisateurByEmailEtMdpCompleted -= new EventHandler<GetUtilisateurByEmailEtMdpCompletedEventArgs>(GetUtilisateurByEmailEtMdpCompleted);
            GestionCreationService.ServiceSoapMobile.GetUtilisateurByEmailEtMdpCompleted += new EventHandler<GetUtilisateurByEmailEtMdpCompletedEventArgs>(GetUtilisateurByEmailEtMdpCompleted);
            // Email and password are forwarded as given, followed by this instance as user state.
            GestionCreationService.ServiceSoapMobile.GetUtilisateurByEmailEtMdpAsync(__email, __mdp, this);
        }

        /// <summary>
        /// With null args the user-state check is skipped and the listener is still raised, with a
        /// null user.
        /// </summary>
        public void GetUtilisateurByEmailEtMdpCompleted(object sender, GetUtilisateurByEmailEtMdpCompletedEventArgs e)
        {
            // Every wrapper listens on the one shared client: a reply to another wrapper's call
            // (its user state) is left to that wrapper.
            if (e != null && e.UserState != this) return;
            try
            {
                // Stays null unless the reply carries a user, so the listener must handle a null
                // sender.
                Utilisateur __utilisateur = null;
				if (e != null && e.Result != null)
				{
					__utilisateur = e.Result;
				}

				if (OnGetUtilisateurByEmailEtMdpCompleted != null)
				{
					// The listener runs before the handler detaches; with no listener attached,
					// the handler stays subscribed until the next Async call swaps it.
					OnGetUtilisateurByEmailEtMdpCompleted(__utilisateur, e);
					GestionCreationService.ServiceSoapMobile.GetUtilisateurByEmailEtMdpCompleted -= new EventHandler<GetUtilisateurByEmailEtMdpCompletedEventArgs>(GetUtilisateurByEmailEtMdpCompleted);
				}
			}
			catch (Exception ex)
			{
				// Reached when reading the result or the listener itself throws. The exception
				// goes out as sender with the same args, so a listener that throws is invoked a
				// second time.
				if (OnGetUtilisateurByEmailEtMdpCompleted != null)
				{
					OnGetUtilisateurByEmailEtMdpCompleted(ex, e);
					GestionCreationService.ServiceSoapMobile.GetUtilisateurByEmailEtMdpCompleted -= new EventHandler<GetUtilisateurByEmailEtMdpCompletedEventArgs>(GetUtilisateurByEmailEtMdpCompleted);
				}
			}
		}

		public event EventHandler OnGetUtilisateurByFacebookIdCompleted;
		
		public void GetUtilisateurByFacebookIdAsync(
			string __facebookId)
		{
			GestionCreationService.ServiceSoapMobile.GetUtilisateurByFacebookIdCompleted -= new EventHandler<GetUtilisateurByFacebookIdCompletedEventArgs>(GetUtilisateurByFacebookIdCompleted);
			GestionCreationService.ServiceSoapMobile.GetUtilisateurByFacebookIdCompleted += new EventHandler<GetUtilisateurByFacebookIdCompletedEventArgs>(GetUtilisateurByFacebookIdCompleted);
			// The id is forwarded unchanged with this instance as user state; the handler below
			// mirrors the email lookup.
			GestionCreationService.ServiceSoapMobile.GetUtilisateurByFacebookIdAsync(__facebookId, this);
		}
		
		public void GetUtilisateurByFacebookIdCompleted(object sender, GetUtilisateurByFacebookIdCompletedEventArgs e)
		{
			// A reply tagged with another instance returns here and leaves this handler attached.
			if (e != null && e.UserState != this) return;
			try
			{
                Utilisateur __utilisateur = null;
				if (e != null && e.Result != null)
				{
					__utilisateur = e.Result;
				}

				if (OnGetUtilisateurByFacebookIdCompleted != null)
				{
					OnGetUtilisateurByFacebookIdCompleted(__utilisateur, e);
					GestionCreationService.ServiceSoapMobile.GetUtilisateurByFacebookIdCompleted -= new EventHandler<GetUtilisateurByFacebookIdCompletedEventArgs>(GetUtilisateurByFacebookIdCompleted);
				}
			}
			catch (Exception ex)
			{
				if (OnGetUtilisateurByFacebookIdCompleted != null)
				{
					OnGetUtilisateurByFacebookIdCompleted(ex, e);
					GestionCreationService.ServiceSoapMobile.GetUtilisateurByFacebookIdCompleted -= new EventHandler<GetUtilisateurByFacebookIdCompletedEventArgs>(GetUtilisateurByFacebookIdCompleted);
				}
			}
		}


		public event EventHandler OnEnvoiEmailCompleted;

		public void EnvoiEmailAsync(string __email)
		{
			GestionCreationService.ServiceSoapMobile.EnvoiEmailCompleted -= new EventHandler<EnvoiEmailCompletedEventArgs>(EnvoiEmailCompleted);
			GestionCreationService.ServiceSoapMobile.EnvoiEmailCompleted += new EventHandler<EnvoiEmailCompletedEventArgs>(EnvoiEmailCompleted);
			// Only the address is sent; the reply carries a bool that is passed on to the
			// listener.
			GestionCreationService.ServiceSoapMobile.EnvoiEmailAsync(__email, this);
		}
		
		public void EnvoiEmailCompleted(object sender, EnvoiEmailCompletedEventArgs e)
		{
			if (e != null && e.UserState != this) return;
			try
			{
				// Defaults to false, so null args and a false reply look alike to the listener;
				// the bool is read without a null check since it cannot be null.
				bool __envoie = false;
				if (e != null)
				{
					__envoie = e.Result;
				}

				if (OnEnvoiEmailCompleted != null)
				{
					OnEnvoiEmailCompleted(__envoie, e);
					GestionCreationService.ServiceSoapMobile.EnvoiEmailCompleted -= new EventHandler<EnvoiEmailCompletedEventArgs>(EnvoiEmailCompleted);
				}
			}
			catch (Exception ex)
			{
				if (OnEnvoiEmailCompleted != null)
				{
					OnEnvoiEmailCompleted(ex, e);
					GestionCreationService.ServiceSoapMobile.EnvoiEmailCompleted -= new EventHandler<EnvoiEmailCompletedEventArgs>(EnvoiEmailCompleted);
				}
			}
		}
		
		#endregion
		#region POST/PUT

		
		public event EventHandler OnSaveUtilisateurCompleted;
		
		public void SaveUtilisateurAsync(
			Utilisateur __utilisateur)
		{
            GestionCreationService.ServiceSoapMobile.SaveUtilisateurCompleted -= new EventHandler<SaveUtilisateurCompletedEventArgs>(SaveUtilisateurCompleted);
            GestionCreationService.ServiceSoapMobile.SaveUtilisateurCompleted += new EventHandler<SaveUtilisateurCompletedEventArgs>(SaveUtilisateurCompleted);
            // The listener is given the user from the reply, not the object passed here.
            GestionCreationService.ServiceSoapMobile.SaveUtilisateurAsync(__utilisateur, this);
		}
		
		public void SaveUtilisateurCompleted(object sender, SaveUtilisateurCompletedEventArgs e)
		{
			if (e != null && e.UserState != this) return;
			try
			{
                Utilisateur __utilisateurSauve = null;
				if (e != null && e.Result != null)
				{
					__utilisateurSauve = e.Result;
				}

				if (OnSaveUtilisateurCompleted != null)
				{
					OnSaveUtilisateurCompleted(__utilisateurSauve, e);
					// Detaching uses a new delegate equal to the attached one, so it removes this
					// handler and no other.
					GestionCreationService.ServiceSoapMobile.SaveUtilisateurCompleted -= new EventHandler<SaveUtilisateurCompletedEventArgs>(SaveUtilisateurCompleted);
				}
			}
			catch (Exception ex)
			{
				if (OnSaveUtilisateurCompleted != null)
				{
					OnSaveUtilisateurCompleted(ex, e);
					GestionCreationService.ServiceSoapMobile.SaveUtilisateurCompleted -= new EventHandler<SaveUtilisateurCompletedEventArgs>(SaveUtilisateurCompleted);
				}
			}
		}
		
		public event EventHandler OnCreationUtilisateurCompleted;
		
		public void CreationUtilisateurAsync(
			Utilisateur __utilisateur)
		{
			GestionCreationService.ServiceSoapMobile.CreationUtilisateurCompleted -= new EventHandler<CreationUtilisateurCompletedEventArgs>(CreationUtilisateurCompleted);
			GestionCreationService.ServiceSoapMobile.CreationUtilisateurCompleted += new EventHandler<CreationUtilisateurCompletedEventArgs>(CreationUtilisateurCompleted);
			// Same cycle as the save call, with its own event, handler and completion args.
			GestionCreationService.ServiceSoapMobile.CreationUtilisateurAsync(__utilisateur, this);
		}
		
		public void CreationUtilisateurCompleted(object sender, CreationUtilisateurCompletedEventArgs e)
		{
			if (e != null && e.UserState != this) return;
			try
			{
                Utilisateur __utilisateurSauve = null;
				if (e != null && e.Result != null)
				{
					__utilisateurSauve = e.Result;
				}

				if (OnCreationUtilisateurCompleted != null)
				{
					OnCreationUtilisateurCompleted(__utilisateurSauve, e);
					GestionCreationService.ServiceSoapMobile.CreationUtilisateurCompleted -= new EventHandler<CreationUtilisateurCompletedEventArgs>(CreationUtilisateurCompleted);
				}
			}
			catch (Exception ex)
			{
				if (OnCreationUtilisateurCompleted != null)
				{
					OnCreationUtilisateurCompleted(ex, e);
					GestionCreationService.ServiceSoapMobile.CreationUtilisateurCompleted -= new EventHandler<CreationUtilisateurCompletedEventArgs>(CreationUtilisateurCompleted);
				}
			}
		}
		
		public event EventHandler OnDeleteUtilisateurCompleted;
		
		public void DeleteUtilisateurAsync(
			Utilisateur __utilisateur)
		{
			// Deletion answers with a bool rather than a user, so the listener's sender is a boxed
			// bool or an exception.
			GestionCreationService.ServiceSoapMobile.DeleteUtilisateurCompleted -= new EventHandler<DeleteUtilisateurCompletedEventArgs>(DeleteUtilisateurCompleted);
			GestionCreationService.ServiceSoapMobile.DeleteUtilisateurCompleted += new EventHandler<DeleteUtilisateurCompletedEventArgs>(DeleteUtilisateurCompleted);
			GestionCreationService.ServiceSoapMobile.DeleteUtilisateurAsync(__utilisateur, this);
		}
		
		public void DeleteUtilisateurCompleted(object sender, DeleteUtilisateurCompletedEventArgs e)
		{
			if (e != null && e.UserState != this) return;
			try
			{
				// False unless non-null args carry a true result.
				bool __succes = false;
				if (e != null)
				{
					__succes = e.Result;
				}

				if (OnDeleteUtilisateurCompleted != null)
				{
					OnDeleteUtilisateurCompleted(__succes, e);
					GestionCreationService.ServiceSoapMobile.DeleteUtilisateurCompleted -= new EventHandler<DeleteUtilisateurCompletedEventArgs>(DeleteUtilisateurCompleted);
				}
			}
			catch (Exception ex)
			{
				if (OnDeleteUtilisateurCompleted != null)
				{
					OnDeleteUtilisateurCompleted(ex, e);
					GestionCreationService.ServiceSoapMobile.DeleteUtilisateurCompleted -= new EventHandler<DeleteUtilisateurCompletedEventArgs>(DeleteUtilisateurCompleted);
				}
			}
		}

        #endregion
    }
}
