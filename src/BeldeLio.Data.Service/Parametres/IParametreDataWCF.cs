/*
 * Declares event-based parameter loading: a start call, a handler for completion arguments, and a
 * completion event.
 */
using BeldeLio.Data.Service.ServiceBeldeLioSOAP;

namespace BeldeLio.Data.Service.Parametres
{
    public interface IParametreDataWCF
    {
        event System.EventHandler OnGetParametresCompleted;

        void GetParametresAsync();

        void GetParametresCompleted(object sender, GetParametresCompletedEventArgs e);
    }
}
