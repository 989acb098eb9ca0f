// Stand-in's server side of the contract in src/BeldeLio.Data.Service/IServiceSOAPBeldeLio.cs: same name, actions and parameter names, synchronous.
using System.ServiceModel;

using BeldeLio.SrvMetier.Core.Parametres;
using BeldeLio.SrvMetier.Core.Utilisateurs;
using BeldeLio.SrvMetier.Core.Videos;

namespace ServiceBeldeLio
{
    [ServiceContract(Name = "IServiceSOAPBeldeLio", Namespace = "http://tempuri.org/")]
    public interface IServiceSOAPBeldeLio
    {
        [OperationContract(Action = "http://tempuri.org/IServiceSOAPBeldeLio/GetComptesUtilisateur", ReplyAction = "http://tempuri.org/IServiceSOAPBeldeLio/GetComptesUtilisateurResponse")]
        CompteUtilisateur[] GetComptesUtilisateur();

        [OperationContract(Action = "http://tempuri.org/IServiceSOAPBeldeLio/GetParametres", ReplyAction = "http://tempuri.org/IServiceSOAPBeldeLio/GetParametresResponse")]
        Parametre[] GetParametres();

        [OperationContract(Action = "http://tempuri.org/IServiceSOAPBeldeLio/GetUtilisateurByEmailEtMdp", ReplyAction = "http://tempuri.org/IServiceSOAPBeldeLio/GetUtilisateurByEmailEtMdpResponse")]
        Utilisateur GetUtilisateurByEmailEtMdp(string __email, string __mdp);

        [OperationContract(Action = "http://tempuri.org/IServiceSOAPBeldeLio/GetUtilisateurByFacebookId", ReplyAction = "http://tempuri.org/IServiceSOAPBeldeLio/GetUtilisateurByFacebookIdResponse")]
        Utilisateur GetUtilisateurByFacebookId(string __facebookId);

        [OperationContract(Action = "http://tempuri.org/IServiceSOAPBeldeLio/EnvoiEmail", ReplyAction = "http://tempuri.org/IServiceSOAPBeldeLio/EnvoiEmailResponse")]
        bool EnvoiEmail(string __email);

        [OperationContract(Action = "http://tempuri.org/IServiceSOAPBeldeLio/SaveUtilisateur", ReplyAction = "http://tempuri.org/IServiceSOAPBeldeLio/SaveUtilisateurResponse")]
        Utilisateur SaveUtilisateur(Utilisateur __utilisateur);

        [OperationContract(Action = "http://tempuri.org/IServiceSOAPBeldeLio/CreationUtilisateur", ReplyAction = "http://tempuri.org/IServiceSOAPBeldeLio/CreationUtilisateurResponse")]
        Utilisateur CreationUtilisateur(Utilisateur __utilisateur);

        [OperationContract(Action = "http://tempuri.org/IServiceSOAPBeldeLio/DeleteUtilisateur", ReplyAction = "http://tempuri.org/IServiceSOAPBeldeLio/DeleteUtilisateurResponse")]
        bool DeleteUtilisateur(Utilisateur __utilisateur);

        [OperationContract(Action = "http://tempuri.org/IServiceSOAPBeldeLio/GetVideosByUtilisateurId", ReplyAction = "http://tempuri.org/IServiceSOAPBeldeLio/GetVideosByUtilisateurIdResponse")]
        Video[] GetVideosByUtilisateurId(int __UtilisateurId);

        [OperationContract(Action = "http://tempuri.org/IServiceSOAPBeldeLio/SaveVideo", ReplyAction = "http://tempuri.org/IServiceSOAPBeldeLio/SaveVideoResponse")]
        bool SaveVideo(Video __video);

        [OperationContract(Action = "http://tempuri.org/IServiceSOAPBeldeLio/DeleteVideo", ReplyAction = "http://tempuri.org/IServiceSOAPBeldeLio/DeleteVideoResponse")]
        bool DeleteVideo(Video __video);

        [OperationContract(Action = "http://tempuri.org/IServiceSOAPBeldeLio/NombreVideosModifie", ReplyAction = "http://tempuri.org/IServiceSOAPBeldeLio/NombreVideosModifieResponse")]
        bool NombreVideosModifie(int __utilisateurId, int __nombreVideos);
    }
}
