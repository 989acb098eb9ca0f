namespace BeldeLio.Data.Service.ServiceBeldeLioSOAP {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class ServiceSOAPBeldeLioClient : System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>, IServiceSOAPBeldeLio {
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate onBeginGetComptesUtilisateurDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate onEndGetComptesUtilisateurDelegate;
        
        private System.Threading.SendOrPostCallback onGetComptesUtilisateurCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate onBeginGetParametresDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate onEndGetParametresDelegate;
        
        private System.Threading.SendOrPostCallback onGetParametresCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate onBeginGetUtilisateurByEmailEtMdpDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate onEndGetUtilisateurByEmailEtMdpDelegate;
        
        private System.Threading.SendOrPostCallback onGetUtilisateurByEmailEtMdpCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate onBeginGetUtilisateurByFacebookIdDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate onEndGetUtilisateurByFacebookIdDelegate;
        
        private System.Threading.SendOrPostCallback onGetUtilisateurByFacebookIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate onBeginEnvoiEmailDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate onEndEnvoiEmailDelegate;
        
        private System.Threading.SendOrPostCallback onEnvoiEmailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate onBeginSaveUtilisateurDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate onEndSaveUtilisateurDelegate;
        
        private System.Threading.SendOrPostCallback onSaveUtilisateurCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate onBeginCreationUtilisateurDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate onEndCreationUtilisateurDelegate;
        
        private System.Threading.SendOrPostCallback onCreationUtilisateurCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate onBeginDeleteUtilisateurDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate onEndDeleteUtilisateurDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteUtilisateurCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate onBeginGetVideosByUtilisateurIdDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate onEndGetVideosByUtilisateurIdDelegate;
        
        private System.Threading.SendOrPostCallback onGetVideosByUtilisateurIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate onBeginSaveVideoDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate onEndSaveVideoDelegate;
        
        private System.Threading.SendOrPostCallback onSaveVideoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate onBeginDeleteVideoDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate onEndDeleteVideoDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteVideoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate onBeginNombreVideosModifieDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate onEndNombreVideosModifieDelegate;
        
        private System.Threading.SendOrPostCallback onNombreVideosModifieCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public ServiceSOAPBeldeLioClient() {
        }
        
        public ServiceSOAPBeldeLioClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceSOAPBeldeLioClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSOAPBeldeLioClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSOAPBeldeLioClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<GetComptesUtilisateurCompletedEventArgs> GetComptesUtilisateurCompleted;
        
        public event System.EventHandler<GetParametresCompletedEventArgs> GetParametresCompleted;
        
        public event System.EventHandler<GetUtilisateurByEmailEtMdpCompletedEventArgs> GetUtilisateurByEmailEtMdpCompleted;
        
        public event System.EventHandler<GetUtilisateurByFacebookIdCompletedEventArgs> GetUtilisateurByFacebookIdCompleted;
        
        public event System.EventHandler<EnvoiEmailCompletedEventArgs> EnvoiEmailCompleted;
        
        public event System.EventHandler<SaveUtilisateurCompletedEventArgs> SaveUtilisateurCompleted;
        
        public event System.EventHandler<CreationUtilisateurCompletedEventArgs> CreationUtilisateurCompleted;
        
        public event System.EventHandler<DeleteUtilisateurCompletedEventArgs> DeleteUtilisateurCompleted;
        
        public event System.EventHandler<GetVideosByUtilisateurIdCompletedEventArgs> GetVideosByUtilisateurIdCompleted;
        
        public event System.EventHandler<SaveVideoCompletedEventArgs> SaveVideoCompleted;
        
        public event System.EventHandler<DeleteVideoCompletedEventArgs> DeleteVideoCompleted;
        
        public event System.EventHandler<NombreVideosModifieCompletedEventArgs> NombreVideosModifieCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IServiceSOAPBeldeLio.BeginGetComptesUtilisateur(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetComptesUtilisateur(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BeldeLio.SrvMetier.Core.Utilisateurs.CompteUtilisateur[] IServiceSOAPBeldeLio.EndGetComptesUtilisateur(System.IAsyncResult result) {
            return base.Channel.EndGetComptesUtilisateur(result);
        }
        
        private System.IAsyncResult OnBeginGetComptesUtilisateur(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IServiceSOAPBeldeLio)(this)).BeginGetComptesUtilisateur(callback, asyncState);
        }
        
        private object[] OnEndGetComptesUtilisateur(System.IAsyncResult result) {
            BeldeLio.SrvMetier.Core.Utilisateurs.CompteUtilisateur[] retVal = ((IServiceSOAPBeldeLio)(this)).EndGetComptesUtilisateur(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetComptesUtilisateurCompleted(object state) {
            if ((this.GetComptesUtilisateurCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs)(state));
                this.GetComptesUtilisateurCompleted(this, new GetComptesUtilisateurCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetComptesUtilisateurAsync() {
            this.GetComptesUtilisateurAsync(null);
        }
        
        public void GetComptesUtilisateurAsync(object userState) {
            if ((this.onBeginGetComptesUtilisateurDelegate == null)) {
                this.onBeginGetComptesUtilisateurDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate(this.OnBeginGetComptesUtilisateur);
            }
            if ((this.onEndGetComptesUtilisateurDelegate == null)) {
                this.onEndGetComptesUtilisateurDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate(this.OnEndGetComptesUtilisateur);
            }
            if ((this.onGetComptesUtilisateurCompletedDelegate == null)) {
                this.onGetComptesUtilisateurCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetComptesUtilisateurCompleted);
            }
            base.InvokeAsync(this.onBeginGetComptesUtilisateurDelegate, null, this.onEndGetComptesUtilisateurDelegate, this.onGetComptesUtilisateurCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IServiceSOAPBeldeLio.BeginGetParametres(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetParametres(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BeldeLio.SrvMetier.Core.Parametres.Parametre[] IServiceSOAPBeldeLio.EndGetParametres(System.IAsyncResult result) {
            return base.Channel.EndGetParametres(result);
        }
        
        private System.IAsyncResult OnBeginGetParametres(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IServiceSOAPBeldeLio)(this)).BeginGetParametres(callback, asyncState);
        }
        
        private object[] OnEndGetParametres(System.IAsyncResult result) {
            BeldeLio.SrvMetier.Core.Parametres.Parametre[] retVal = ((IServiceSOAPBeldeLio)(this)).EndGetParametres(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetParametresCompleted(object state) {
            if ((this.GetParametresCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs)(state));
                this.GetParametresCompleted(this, new GetParametresCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetParametresAsync() {
            this.GetParametresAsync(null);
        }
        
        public void GetParametresAsync(object userState) {
            if ((this.onBeginGetParametresDelegate == null)) {
                this.onBeginGetParametresDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate(this.OnBeginGetParametres);
            }
            if ((this.onEndGetParametresDelegate == null)) {
                this.onEndGetParametresDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate(this.OnEndGetParametres);
            }
            if ((this.onGetParametresCompletedDelegate == null)) {
                this.onGetParametresCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetParametresCompleted);
            }
            base.InvokeAsync(this.onBeginGetParametresDelegate, null, this.onEndGetParametresDelegate, this.onGetParametresCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IServiceSOAPBeldeLio.BeginGetUtilisateurByEmailEtMdp(string __email, string __mdp, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUtilisateurByEmailEtMdp(__email, __mdp, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur IServiceSOAPBeldeLio.EndGetUtilisateurByEmailEtMdp(System.IAsyncResult result) {
            return base.Channel.EndGetUtilisateurByEmailEtMdp(result);
        }
        
        private System.IAsyncResult OnBeginGetUtilisateurByEmailEtMdp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string __email = ((string)(inValues[0]));
            string __mdp = ((string)(inValues[1]));
            return ((IServiceSOAPBeldeLio)(this)).BeginGetUtilisateurByEmailEtMdp(__email, __mdp, callback, asyncState);
        }
        
        private object[] OnEndGetUtilisateurByEmailEtMdp(System.IAsyncResult result) {
            BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur retVal = ((IServiceSOAPBeldeLio)(this)).EndGetUtilisateurByEmailEtMdp(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUtilisateurByEmailEtMdpCompleted(object state) {
            if ((this.GetUtilisateurByEmailEtMdpCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUtilisateurByEmailEtMdpCompleted(this, new GetUtilisateurByEmailEtMdpCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUtilisateurByEmailEtMdpAsync(string __email, string __mdp) {
            this.GetUtilisateurByEmailEtMdpAsync(__email, __mdp, null);
        }
        
        public void GetUtilisateurByEmailEtMdpAsync(string __email, string __mdp, object userState) {
            if ((this.onBeginGetUtilisateurByEmailEtMdpDelegate == null)) {
                this.onBeginGetUtilisateurByEmailEtMdpDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate(this.OnBeginGetUtilisateurByEmailEtMdp);
            }
            if ((this.onEndGetUtilisateurByEmailEtMdpDelegate == null)) {
                this.onEndGetUtilisateurByEmailEtMdpDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate(this.OnEndGetUtilisateurByEmailEtMdp);
            }
            if ((this.onGetUtilisateurByEmailEtMdpCompletedDelegate == null)) {
                this.onGetUtilisateurByEmailEtMdpCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUtilisateurByEmailEtMdpCompleted);
            }
            base.InvokeAsync(this.onBeginGetUtilisateurByEmailEtMdpDelegate, new object[] {
                        __email,
                        __mdp}, this.onEndGetUtilisateurByEmailEtMdpDelegate, this.onGetUtilisateurByEmailEtMdpCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IServiceSOAPBeldeLio.BeginGetUtilisateurByFacebookId(string __facebookId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUtilisateurByFacebookId(__facebookId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur IServiceSOAPBeldeLio.EndGetUtilisateurByFacebookId(System.IAsyncResult result) {
            return base.Channel.EndGetUtilisateurByFacebookId(result);
        }
        
        private System.IAsyncResult OnBeginGetUtilisateurByFacebookId(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string __facebookId = ((string)(inValues[0]));
            return ((IServiceSOAPBeldeLio)(this)).BeginGetUtilisateurByFacebookId(__facebookId, callback, asyncState);
        }
        
        private object[] OnEndGetUtilisateurByFacebookId(System.IAsyncResult result) {
            BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur retVal = ((IServiceSOAPBeldeLio)(this)).EndGetUtilisateurByFacebookId(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUtilisateurByFacebookIdCompleted(object state) {
            if ((this.GetUtilisateurByFacebookIdCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUtilisateurByFacebookIdCompleted(this, new GetUtilisateurByFacebookIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUtilisateurByFacebookIdAsync(string __facebookId) {
            this.GetUtilisateurByFacebookIdAsync(__facebookId, null);
        }
        
        public void GetUtilisateurByFacebookIdAsync(string __facebookId, object userState) {
            if ((this.onBeginGetUtilisateurByFacebookIdDelegate == null)) {
                this.onBeginGetUtilisateurByFacebookIdDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate(this.OnBeginGetUtilisateurByFacebookId);
            }
            if ((this.onEndGetUtilisateurByFacebookIdDelegate == null)) {
                this.onEndGetUtilisateurByFacebookIdDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate(this.OnEndGetUtilisateurByFacebookId);
            }
            if ((this.onGetUtilisateurByFacebookIdCompletedDelegate == null)) {
                this.onGetUtilisateurByFacebookIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUtilisateurByFacebookIdCompleted);
            }
            base.InvokeAsync(this.onBeginGetUtilisateurByFacebookIdDelegate, new object[] {
                        __facebookId}, this.onEndGetUtilisateurByFacebookIdDelegate, this.onGetUtilisateurByFacebookIdCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IServiceSOAPBeldeLio.BeginEnvoiEmail(string __email, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnvoiEmail(__email, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IServiceSOAPBeldeLio.EndEnvoiEmail(System.IAsyncResult result) {
            return base.Channel.EndEnvoiEmail(result);
        }
        
        private System.IAsyncResult OnBeginEnvoiEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string __email = ((string)(inValues[0]));
            return ((IServiceSOAPBeldeLio)(this)).BeginEnvoiEmail(__email, callback, asyncState);
        }
        
        private object[] OnEndEnvoiEmail(System.IAsyncResult result) {
            bool retVal = ((IServiceSOAPBeldeLio)(this)).EndEnvoiEmail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnEnvoiEmailCompleted(object state) {
            if ((this.EnvoiEmailCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs)(state));
                this.EnvoiEmailCompleted(this, new EnvoiEmailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EnvoiEmailAsync(string __email) {
            this.EnvoiEmailAsync(__email, null);
        }
        
        public void EnvoiEmailAsync(string __email, object userState) {
            if ((this.onBeginEnvoiEmailDelegate == null)) {
                this.onBeginEnvoiEmailDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate(this.OnBeginEnvoiEmail);
            }
            if ((this.onEndEnvoiEmailDelegate == null)) {
                this.onEndEnvoiEmailDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate(this.OnEndEnvoiEmail);
            }
            if ((this.onEnvoiEmailCompletedDelegate == null)) {
                this.onEnvoiEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnvoiEmailCompleted);
            }
            base.InvokeAsync(this.onBeginEnvoiEmailDelegate, new object[] {
                        __email}, this.onEndEnvoiEmailDelegate, this.onEnvoiEmailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IServiceSOAPBeldeLio.BeginSaveUtilisateur(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveUtilisateur(__utilisateur, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur IServiceSOAPBeldeLio.EndSaveUtilisateur(System.IAsyncResult result) {
            return base.Channel.EndSaveUtilisateur(result);
        }
        
        private System.IAsyncResult OnBeginSaveUtilisateur(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur = ((BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur)(inValues[0]));
            return ((IServiceSOAPBeldeLio)(this)).BeginSaveUtilisateur(__utilisateur, callback, asyncState);
        }
        
        private object[] OnEndSaveUtilisateur(System.IAsyncResult result) {
            BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur retVal = ((IServiceSOAPBeldeLio)(this)).EndSaveUtilisateur(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveUtilisateurCompleted(object state) {
            if ((this.SaveUtilisateurCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveUtilisateurCompleted(this, new SaveUtilisateurCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveUtilisateurAsync(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur) {
            this.SaveUtilisateurAsync(__utilisateur, null);
        }
        
        public void SaveUtilisateurAsync(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur, object userState) {
            if ((this.onBeginSaveUtilisateurDelegate == null)) {
                this.onBeginSaveUtilisateurDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate(this.OnBeginSaveUtilisateur);
            }
            if ((this.onEndSaveUtilisateurDelegate == null)) {
                this.onEndSaveUtilisateurDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate(this.OnEndSaveUtilisateur);
            }
            if ((this.onSaveUtilisateurCompletedDelegate == null)) {
                this.onSaveUtilisateurCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveUtilisateurCompleted);
            }
            base.InvokeAsync(this.onBeginSaveUtilisateurDelegate, new object[] {
                        __utilisateur}, this.onEndSaveUtilisateurDelegate, this.onSaveUtilisateurCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IServiceSOAPBeldeLio.BeginCreationUtilisateur(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreationUtilisateur(__utilisateur, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur IServiceSOAPBeldeLio.EndCreationUtilisateur(System.IAsyncResult result) {
            return base.Channel.EndCreationUtilisateur(result);
        }
        
        private System.IAsyncResult OnBeginCreationUtilisateur(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur = ((BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur)(inValues[0]));
            return ((IServiceSOAPBeldeLio)(this)).BeginCreationUtilisateur(__utilisateur, callback, asyncState);
        }
        
        private object[] OnEndCreationUtilisateur(System.IAsyncResult result) {
            BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur retVal = ((IServiceSOAPBeldeLio)(this)).EndCreationUtilisateur(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreationUtilisateurCompleted(object state) {
            if ((this.CreationUtilisateurCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs)(state));
                this.CreationUtilisateurCompleted(this, new CreationUtilisateurCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreationUtilisateurAsync(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur) {
            this.CreationUtilisateurAsync(__utilisateur, null);
        }
        
        public void CreationUtilisateurAsync(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur, object userState) {
            if ((this.onBeginCreationUtilisateurDelegate == null)) {
                this.onBeginCreationUtilisateurDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate(this.OnBeginCreationUtilisateur);
            }
            if ((this.onEndCreationUtilisateurDelegate == null)) {
                this.onEndCreationUtilisateurDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate(this.OnEndCreationUtilisateur);
            }
            if ((this.onCreationUtilisateurCompletedDelegate == null)) {
                this.onCreationUtilisateurCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreationUtilisateurCompleted);
            }
            base.InvokeAsync(this.onBeginCreationUtilisateurDelegate, new object[] {
                        __utilisateur}, this.onEndCreationUtilisateurDelegate, this.onCreationUtilisateurCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IServiceSOAPBeldeLio.BeginDeleteUtilisateur(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteUtilisateur(__utilisateur, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IServiceSOAPBeldeLio.EndDeleteUtilisateur(System.IAsyncResult result) {
            return base.Channel.EndDeleteUtilisateur(result);
        }
        
        private System.IAsyncResult OnBeginDeleteUtilisateur(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur = ((BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur)(inValues[0]));
            return ((IServiceSOAPBeldeLio)(this)).BeginDeleteUtilisateur(__utilisateur, callback, asyncState);
        }
        
        private object[] OnEndDeleteUtilisateur(System.IAsyncResult result) {
            bool retVal = ((IServiceSOAPBeldeLio)(this)).EndDeleteUtilisateur(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteUtilisateurCompleted(object state) {
            if ((this.DeleteUtilisateurCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteUtilisateurCompleted(this, new DeleteUtilisateurCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteUtilisateurAsync(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur) {
            this.DeleteUtilisateurAsync(__utilisateur, null);
        }
        
        public void DeleteUtilisateurAsync(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur, object userState) {
            if ((this.onBeginDeleteUtilisateurDelegate == null)) {
                this.onBeginDeleteUtilisateurDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate(this.OnBeginDeleteUtilisateur);
            }
            if ((this.onEndDeleteUtilisateurDelegate == null)) {
                this.onEndDeleteUtilisateurDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate(this.OnEndDeleteUtilisateur);
            }
            if ((this.onDeleteUtilisateurCompletedDelegate == null)) {
                this.onDeleteUtilisateurCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteUtilisateurCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteUtilisateurDelegate, new object[] {
                        __utilisateur}, this.onEndDeleteUtilisateurDelegate, this.onDeleteUtilisateurCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IServiceSOAPBeldeLio.BeginGetVideosByUtilisateurId(int __UtilisateurId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVideosByUtilisateurId(__UtilisateurId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BeldeLio.SrvMetier.Core.Videos.Video[] IServiceSOAPBeldeLio.EndGetVideosByUtilisateurId(System.IAsyncResult result) {
            return base.Channel.EndGetVideosByUtilisateurId(result);
        }
        
        private System.IAsyncResult OnBeginGetVideosByUtilisateurId(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int __UtilisateurId = ((int)(inValues[0]));
            return ((IServiceSOAPBeldeLio)(this)).BeginGetVideosByUtilisateurId(__UtilisateurId, callback, asyncState);
        }
        
        private object[] OnEndGetVideosByUtilisateurId(System.IAsyncResult result) {
            BeldeLio.SrvMetier.Core.Videos.Video[] retVal = ((IServiceSOAPBeldeLio)(this)).EndGetVideosByUtilisateurId(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetVideosByUtilisateurIdCompleted(object state) {
            if ((this.GetVideosByUtilisateurIdCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs)(state));
                this.GetVideosByUtilisateurIdCompleted(this, new GetVideosByUtilisateurIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetVideosByUtilisateurIdAsync(int __UtilisateurId) {
            this.GetVideosByUtilisateurIdAsync(__UtilisateurId, null);
        }
        
        public void GetVideosByUtilisateurIdAsync(int __UtilisateurId, object userState) {
            if ((this.onBeginGetVideosByUtilisateurIdDelegate == null)) {
                this.onBeginGetVideosByUtilisateurIdDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate(this.OnBeginGetVideosByUtilisateurId);
            }
            if ((this.onEndGetVideosByUtilisateurIdDelegate == null)) {
                this.onEndGetVideosByUtilisateurIdDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate(this.OnEndGetVideosByUtilisateurId);
            }
            if ((this.onGetVideosByUtilisateurIdCompletedDelegate == null)) {
                this.onGetVideosByUtilisateurIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVideosByUtilisateurIdCompleted);
            }
            base.InvokeAsync(this.onBeginGetVideosByUtilisateurIdDelegate, new object[] {
                        __UtilisateurId}, this.onEndGetVideosByUtilisateurIdDelegate, this.onGetVideosByUtilisateurIdCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IServiceSOAPBeldeLio.BeginSaveVideo(BeldeLio.SrvMetier.Core.Videos.Video __video, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveVideo(__video, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IServiceSOAPBeldeLio.EndSaveVideo(System.IAsyncResult result) {
            return base.Channel.EndSaveVideo(result);
        }
        
        private System.IAsyncResult OnBeginSaveVideo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BeldeLio.SrvMetier.Core.Videos.Video __video = ((BeldeLio.SrvMetier.Core.Videos.Video)(inValues[0]));
            return ((IServiceSOAPBeldeLio)(this)).BeginSaveVideo(__video, callback, asyncState);
        }
        
        private object[] OnEndSaveVideo(System.IAsyncResult result) {
            bool retVal = ((IServiceSOAPBeldeLio)(this)).EndSaveVideo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveVideoCompleted(object state) {
            if ((this.SaveVideoCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveVideoCompleted(this, new SaveVideoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveVideoAsync(BeldeLio.SrvMetier.Core.Videos.Video __video) {
            this.SaveVideoAsync(__video, null);
        }
        
        public void SaveVideoAsync(BeldeLio.SrvMetier.Core.Videos.Video __video, object userState) {
            if ((this.onBeginSaveVideoDelegate == null)) {
                this.onBeginSaveVideoDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate(this.OnBeginSaveVideo);
            }
            if ((this.onEndSaveVideoDelegate == null)) {
                this.onEndSaveVideoDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate(this.OnEndSaveVideo);
            }
            if ((this.onSaveVideoCompletedDelegate == null)) {
                this.onSaveVideoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveVideoCompleted);
            }
            base.InvokeAsync(this.onBeginSaveVideoDelegate, new object[] {
                        __video}, this.onEndSaveVideoDelegate, this.onSaveVideoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IServiceSOAPBeldeLio.BeginDeleteVideo(BeldeLio.SrvMetier.Core.Videos.Video __video, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteVideo(__video, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IServiceSOAPBeldeLio.EndDeleteVideo(System.IAsyncResult result) {
            return base.Channel.EndDeleteVideo(result);
        }
        
        private System.IAsyncResult OnBeginDeleteVideo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BeldeLio.SrvMetier.Core.Videos.Video __video = ((BeldeLio.SrvMetier.Core.Videos.Video)(inValues[0]));
            return ((IServiceSOAPBeldeLio)(this)).BeginDeleteVideo(__video, callback, asyncState);
        }
        
        private object[] OnEndDeleteVideo(System.IAsyncResult result) {
            bool retVal = ((IServiceSOAPBeldeLio)(this)).EndDeleteVideo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteVideoCompleted(object state) {
            if ((this.DeleteVideoCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteVideoCompleted(this, new DeleteVideoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteVideoAsync(BeldeLio.SrvMetier.Core.Videos.Video __video) {
            this.DeleteVideoAsync(__video, null);
        }
        
        public void DeleteVideoAsync(BeldeLio.SrvMetier.Core.Videos.Video __video, object userState) {
            if ((this.onBeginDeleteVideoDelegate == null)) {
                this.onBeginDeleteVideoDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate(this.OnBeginDeleteVideo);
            }
            if ((this.onEndDeleteVideoDelegate == null)) {
                this.onEndDeleteVideoDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate(this.OnEndDeleteVideo);
            }
            if ((this.onDeleteVideoCompletedDelegate == null)) {
                this.onDeleteVideoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteVideoCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteVideoDelegate, new object[] {
                        __video}, this.onEndDeleteVideoDelegate, this.onDeleteVideoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IServiceSOAPBeldeLio.BeginNombreVideosModifie(int __utilisateurId, int __nombreVideos, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginNombreVideosModifie(__utilisateurId, __nombreVideos, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IServiceSOAPBeldeLio.EndNombreVideosModifie(System.IAsyncResult result) {
            return base.Channel.EndNombreVideosModifie(result);
        }
        
        private System.IAsyncResult OnBeginNombreVideosModifie(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int __utilisateurId = ((int)(inValues[0]));
            int __nombreVideos = ((int)(inValues[1]));
            return ((IServiceSOAPBeldeLio)(this)).BeginNombreVideosModifie(__utilisateurId, __nombreVideos, callback, asyncState);
        }
        
        private object[] OnEndNombreVideosModifie(System.IAsyncResult result) {
            bool retVal = ((IServiceSOAPBeldeLio)(this)).EndNombreVideosModifie(result);
            return new object[] {
                    retVal};
        }
        
        private void OnNombreVideosModifieCompleted(object state) {
            if ((this.NombreVideosModifieCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs)(state));
                this.NombreVideosModifieCompleted(this, new NombreVideosModifieCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void NombreVideosModifieAsync(int __utilisateurId, int __nombreVideos) {
            this.NombreVideosModifieAsync(__utilisateurId, __nombreVideos, null);
        }
        
        public void NombreVideosModifieAsync(int __utilisateurId, int __nombreVideos, object userState) {
            if ((this.onBeginNombreVideosModifieDelegate == null)) {
                this.onBeginNombreVideosModifieDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate(this.OnBeginNombreVideosModifie);
            }
            if ((this.onEndNombreVideosModifieDelegate == null)) {
                this.onEndNombreVideosModifieDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate(this.OnEndNombreVideosModifie);
            }
            if ((this.onNombreVideosModifieCompletedDelegate == null)) {
                this.onNombreVideosModifieCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNombreVideosModifieCompleted);
            }
            base.InvokeAsync(this.onBeginNombreVideosModifieDelegate, new object[] {
                        __utilisateurId,
                        __nombreVideos}, this.onEndNombreVideosModifieDelegate, this.onNombreVideosModifieCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IServiceSOAPBeldeLio>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IServiceSOAPBeldeLio CreateChannel() {
            return new ServiceSOAPBeldeLioClientChannel(this);
        }
        
        private class ServiceSOAPBeldeLioClientChannel : ChannelBase<IServiceSOAPBeldeLio>, IServiceSOAPBeldeLio {
            
            public ServiceSOAPBeldeLioClientChannel(System.ServiceModel.ClientBase<IServiceSOAPBeldeLio> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetComptesUtilisateur(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetComptesUtilisateur", _args, callback, asyncState);
                return _result;
            }
            
            public BeldeLio.SrvMetier.Core.Utilisateurs.CompteUtilisateur[] EndGetComptesUtilisateur(System.IAsyncResult result) {
                object[] _args = new object[0];
                BeldeLio.SrvMetier.Core.Utilisateurs.CompteUtilisateur[] _result = ((BeldeLio.SrvMetier.Core.Utilisateurs.CompteUtilisateur[])(base.EndInvoke("GetComptesUtilisateur", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetParametres(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetParametres", _args, callback, asyncState);
                return _result;
            }
            
            public BeldeLio.SrvMetier.Core.Parametres.Parametre[] EndGetParametres(System.IAsyncResult result) {
                object[] _args = new object[0];
                BeldeLio.SrvMetier.Core.Parametres.Parametre[] _result = ((BeldeLio.SrvMetier.Core.Parametres.Parametre[])(base.EndInvoke("GetParametres", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetUtilisateurByEmailEtMdp(string __email, string __mdp, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = __email;
                _args[1] = __mdp;
                System.IAsyncResult _result = base.BeginInvoke("GetUtilisateurByEmailEtMdp", _args, callback, asyncState);
                return _result;
            }
            
            public BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur EndGetUtilisateurByEmailEtMdp(System.IAsyncResult result) {
                object[] _args = new object[0];
                BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur _result = ((BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur)(base.EndInvoke("GetUtilisateurByEmailEtMdp", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetUtilisateurByFacebookId(string __facebookId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = __facebookId;
                System.IAsyncResult _result = base.BeginInvoke("GetUtilisateurByFacebookId", _args, callback, asyncState);
                return _result;
            }
            
            public BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur EndGetUtilisateurByFacebookId(System.IAsyncResult result) {
                object[] _args = new object[0];
                BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur _result = ((BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur)(base.EndInvoke("GetUtilisateurByFacebookId", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginEnvoiEmail(string __email, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = __email;
                System.IAsyncResult _result = base.BeginInvoke("EnvoiEmail", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndEnvoiEmail(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("EnvoiEmail", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSaveUtilisateur(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = __utilisateur;
                System.IAsyncResult _result = base.BeginInvoke("SaveUtilisateur", _args, callback, asyncState);
                return _result;
            }
            
            public BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur EndSaveUtilisateur(System.IAsyncResult result) {
                object[] _args = new object[0];
                BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur _result = ((BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur)(base.EndInvoke("SaveUtilisateur", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCreationUtilisateur(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = __utilisateur;
                System.IAsyncResult _result = base.BeginInvoke("CreationUtilisateur", _args, callback, asyncState);
                return _result;
            }
            
            public BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur EndCreationUtilisateur(System.IAsyncResult result) {
                object[] _args = new object[0];
                BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur _result = ((BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur)(base.EndInvoke("CreationUtilisateur", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDeleteUtilisateur(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = __utilisateur;
                System.IAsyncResult _result = base.BeginInvoke("DeleteUtilisateur", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndDeleteUtilisateur(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("DeleteUtilisateur", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetVideosByUtilisateurId(int __UtilisateurId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = __UtilisateurId;
                System.IAsyncResult _result = base.BeginInvoke("GetVideosByUtilisateurId", _args, callback, asyncState);
                return _result;
            }
            
            public BeldeLio.SrvMetier.Core.Videos.Video[] EndGetVideosByUtilisateurId(System.IAsyncResult result) {
                object[] _args = new object[0];
                BeldeLio.SrvMetier.Core.Videos.Video[] _result = ((BeldeLio.SrvMetier.Core.Videos.Video[])(base.EndInvoke("GetVideosByUtilisateurId", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSaveVideo(BeldeLio.SrvMetier.Core.Videos.Video __video, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = __video;
                System.IAsyncResult _result = base.BeginInvoke("SaveVideo", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndSaveVideo(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("SaveVideo", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDeleteVideo(BeldeLio.SrvMetier.Core.Videos.Video __video, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = __video;
                System.IAsyncResult _result = base.BeginInvoke("DeleteVideo", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndDeleteVideo(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("DeleteVideo", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginNombreVideosModifie(int __utilisateurId, int __nombreVideos, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = __utilisateurId;
                _args[1] = __nombreVideos;
                System.IAsyncResult _result = base.BeginInvoke("NombreVideosModifie", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndNombreVideosModifie(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("NombreVideosModifie", _args, result)));
                return _result;
            }
        }
    }
}
