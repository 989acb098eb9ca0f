/*
 * Declares the SOAP service contract that a WCF client channel uses to reach the remote service
 * with the Begin/End asynchronous pattern. Each operation is a pair: the Begin method sends the
 * request with its arguments, a callback and a caller state object, and returns an IAsyncResult.
 * The matching End method takes that IAsyncResult and returns the reply. Warning 1591, missing XML
 * doc comments, is turned off for the whole contract and turned back on after it.
 */
#pragma warning disable 1591

using System;


/// <summary>
/// ConfigurationName is the name the client endpoint configuration uses to find this contract, so
/// changing it breaks that lookup even if the interface keeps its name.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="IServiceSOAPBeldeLio")]
public interface IServiceSOAPBeldeLio {
    
    /// <summary>
    /// AsyncPattern=true makes WCF treat this Begin method and EndGetComptesUtilisateur as one
    /// operation. The Action and ReplyAction strings must match the server's exactly, or requests
    /// and replies are not matched.
    /// </summary>
    [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceSOAPBeldeLio/GetComptesUtilisateur", ReplyAction="http://tempuri.org/IServiceSOAPBeldeLio/GetComptesUtilisateurResponse")]
    System.IAsyncResult BeginGetComptesUtilisateur(System.AsyncCallback callback, object asyncState);
    
    /// <summary>
    /// End methods have no OperationContract of their own; WCF pairs each one with its Begin method
    /// by name. Pass only the IAsyncResult from the matching Begin call. If the call has not
    /// finished, End waits for it, and a fault from the call is thrown here.
    /// </summary>
    BeldeLio.SrvMetier.Core.Utilisateurs.CompteUtilisateur[] EndGetComptesUtilisateur(
                System.IAsyncResult result);
    
    [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceSOAPBeldeLio/GetParametres", ReplyAction="http://tempuri.org/IServiceSOAPBeldeLio/GetParametresResponse")]
    System.IAsyncResult BeginGetParametres(System.AsyncCallback callback, object asyncState);
    
    BeldeLio.SrvMetier.Core.Parametres.Parametre[] EndGetParametres(System.IAsyncResult result);
    
    [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceSOAPBeldeLio/GetUtilisateurByEmailEtMdp", ReplyAction="http://tempuri.org/IServiceSOAPBeldeLio/GetUtilisateurByEmailEtMdpResponse")]
    System.IAsyncResult BeginGetUtilisateurByEmailEtMdp(string __email, string __mdp, System.AsyncCallback callback, object asyncState);
    
    BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur EndGetUtilisateurByEmailEtMdp(System.IAsyncResult result);
    
    [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceSOAPBeldeLio/GetUtilisateurByFacebookId", ReplyAction="http://tempuri.org/IServiceSOAPBeldeLio/GetUtilisateurByFacebookIdResponse")]
    System.IAsyncResult BeginGetUtilisateurByFacebookId(string __facebookId, System.AsyncCallback callback, object asyncState);
    
    BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur EndGetUtilisateurByFacebookId(System.IAsyncResult result);
    
    [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceSOAPBeldeLio/EnvoiEmail", ReplyAction="http://tempuri.org/IServiceSOAPBeldeLio/EnvoiEmailResponse")]
    System.IAsyncResult BeginEnvoiEmail(string __email, System.AsyncCallback callback, object asyncState);
    
    bool EndEnvoiEmail(System.IAsyncResult result);
    
    [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceSOAPBeldeLio/SaveUtilisateur", ReplyAction="http://tempuri.org/IServiceSOAPBeldeLio/SaveUtilisateurResponse")]
    System.IAsyncResult BeginSaveUtilisateur(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur, System.AsyncCallback callback, object asyncState);
    
    BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur EndSaveUtilisateur(System.IAsyncResult result);
    
    [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceSOAPBeldeLio/CreationUtilisateur", ReplyAction="http://tempuri.org/IServiceSOAPBeldeLio/CreationUtilisateurResponse")]
    System.IAsyncResult BeginCreationUtilisateur(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur, System.AsyncCallback callback, object asyncState);
    
    BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur EndCreationUtilisateur(System.IAsyncResult result);
    
    [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceSOAPBeldeLio/DeleteUtilisateur", ReplyAction="http://tempuri.org/IServiceSOAPBeldeLio/DeleteUtilisateurResponse")]
    System.IAsyncResult BeginDeleteUtilisateur(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur __utilisateur, System.AsyncCallback callback, object asyncState);
    
    bool EndDeleteUtilisateur(System.IAsyncResult result);
    
    [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceSOAPBeldeLio/GetVideosByUtilisateurId", ReplyAction="http://tempuri.org/IServiceSOAPBeldeLio/GetVideosByUtilisateurIdResponse")]
    System.IAsyncResult BeginGetVideosByUtilisateurId(int __UtilisateurId, System.AsyncCallback callback, object asyncState);
    
    BeldeLio.SrvMetier.Core.Videos.Video[] EndGetVideosByUtilisateurId(System.IAsyncResult result);
    
    [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceSOAPBeldeLio/SaveVideo", ReplyAction="http://tempuri.org/IServiceSOAPBeldeLio/SaveVideoResponse")]
    System.IAsyncResult BeginSaveVideo(BeldeLio.SrvMetier.Core.Videos.Video __video, System.AsyncCallback callback, object asyncState);
    
    bool EndSaveVideo(System.IAsyncResult result);
    
    [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceSOAPBeldeLio/DeleteVideo", ReplyAction="http://tempuri.org/IServiceSOAPBeldeLio/DeleteVideoResponse")]
    System.IAsyncResult BeginDeleteVideo(BeldeLio.SrvMetier.Core.Videos.Video __video, System.AsyncCallback callback, object asyncState);
    
    bool EndDeleteVideo(System.IAsyncResult result);
    
    [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceSOAPBeldeLio/NombreVideosModifie", ReplyAction="http://tempuri.org/IServiceSOAPBeldeLio/NombreVideosModifieResponse")]
    System.IAsyncResult BeginNombreVideosModifie(int __utilisateurId, int __nombreVideos, System.AsyncCallback callback, object asyncState);
    
    bool EndNombreVideosModifie(System.IAsyncResult result);
}

#pragma warning restore 1591
