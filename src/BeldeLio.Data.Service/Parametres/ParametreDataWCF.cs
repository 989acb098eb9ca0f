/*
 * Fetches the parameter list through the shared SOAP client and raises OnGetParametresCompleted
 * with a List<Parametre>, null or an exception as sender and the completion args as second
 * argument. The completion handler is attached for the call and detached once a listener has been
 * told.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BeldeLio.Data.Service.ServiceBeldeLioSOAP;
using BeldeLio.SrvMetier.Core.Parametres;

namespace BeldeLio.Data.Service.Parametres
{
    public class ParametreDataWCF : IParametreDataWCF
    {
        public ParametreDataWCF()
        {
            // Refreshes the shared static client reference that the call below uses.
            GestionCreationService.ServiceSoapMobile = GestionCreationService.Instance.CreateService();
        }

        public event EventHandler OnGetParametresCompleted;

        public void GetParametresAsync()
        {
            // Removing before adding keeps one subscription however often the call repeats, since
            // delegates to the same method of one instance compare equal.
            GestionCreationService.ServiceSoapMobile.GetParametresCompleted -= new EventHandler<GetParametresCompletedEventArgs>(GetParametresCompleted);
            GestionCreationService.ServiceSoapMobile.GetParametresCompleted += new EventHandler<GetParametresCompletedEventArgs>(GetParametresCompleted);
            GestionCreationService.ServiceSoapMobile.GetParametresAsync(this);
        }

        public void GetParametresCompleted(object sender, GetParametresCompletedEventArgs e)
        {
            // Every wrapper listens on the one shared client: a reply to another wrapper's call
            // (its user state) is left to that wrapper.
            if (e != null && e.UserState != this) return;
            try
            {
                List<Parametre> __parametres = null;
                if (e != null && e.Result != null)
                {
                    Parametre[] __paramArray = e.Result;
                    // The array is copied into a list in the same order; a null result leaves the
                    // sender null rather than empty.
                    __parametres = __paramArray.ToList();
                }

                if (OnGetParametresCompleted != null)
                {
                    OnGetParametresCompleted(__parametres, e);
                    GestionCreationService.ServiceSoapMobile.GetParametresCompleted -= new EventHandler<GetParametresCompletedEventArgs>(GetParametresCompleted);
                }
            }
            catch (Exception ex)
            {
                if (OnGetParametresCompleted != null)
                {
                    OnGetParametresCompleted(ex, e);
                    GestionCreationService.ServiceSoapMobile.GetParametresCompleted -= new EventHandler<GetParametresCompletedEventArgs>(GetParametresCompleted);
                }
            }
        }
    }
}
