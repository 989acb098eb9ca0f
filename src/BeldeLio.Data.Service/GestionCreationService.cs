/*
 * Keeps one SOAP client for the data layer behind a locked lazy singleton. CreateService reuses
 * the current client unless it is missing or closed, opens it when newly built, and returns it.
 * Wrappers store that client in the static ServiceSoapMobile, through which all calls go. After
 * CloseService, the next CreateService builds a replacement.
 */
using System.ServiceModel;

using BeldeLio.Data.Service.ServiceBeldeLioSOAP;

namespace BeldeLio.Data.Service
{
    public class GestionCreationService
    {
        // Global Service (variable)
        private ServiceSOAPBeldeLioClient _service;

        // Thread Safe Singleton
        private static object _instanceLocker = new object();
        private static GestionCreationService _gestionCreationService;

        // Reference static variable to manage it
        public static ServiceSOAPBeldeLioClient ServiceSoapMobile { get; set; }

        public static GestionCreationService Instance
        {
            get
            {
                lock (_instanceLocker)
                {
                    // Only one thread can access it
                    if (_gestionCreationService == null)
                    {
                        _gestionCreationService = new GestionCreationService();
                    }
                }

                // Many threads can access it now
                return _gestionCreationService;
            }
        }

        /// <summary>
        /// Instantiate and manage a client for service's call
        /// </summary>
        public ServiceSOAPBeldeLioClient CreateService()
        {
            // A closed client cannot be opened again, so a new one replaces it.
            if (_service == null || _service.State == CommunicationState.Closed)
                _service = new ServiceSOAPBeldeLioClient(new BasicHttpBinding(), new EndpointAddress(System.Environment.GetEnvironmentVariable("BELDELIO_SERVICE_URL") ?? "http://mobile.example/BeldeLio/Services/ServiceSOAPBeldeLio.svc"));

            // A reused client already in the Opened state skips this step and is returned as is.
            if (_service.State == CommunicationState.Created)
                _service.Open();
            return _service;
        }

        /// <summary>
        /// Close current service with management of state
        /// </summary>
        public void CloseService()
        {
            // A client already Closed is left alone. Closing does not clear ServiceSoapMobile,
            // which keeps the closed client until a wrapper constructor calls CreateService again.
            if (_service != null && _service.State != CommunicationState.Closed)
                _service.Close();
        }
    }
}
