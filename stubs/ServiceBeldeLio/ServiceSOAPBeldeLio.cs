// Stand-in of the app's SOAP service: each operation does its work on the in-memory store and logs one line.
using System;
using System.Linq;
using System.ServiceModel;

using BeldeLio.SrvMetier.Core.Parametres;
using BeldeLio.SrvMetier.Core.Utilisateurs;
using BeldeLio.SrvMetier.Core.Videos;

namespace ServiceBeldeLio
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ServiceSOAPBeldeLio : IServiceSOAPBeldeLio
    {
        private readonly Donnees _donnees;

        public ServiceSOAPBeldeLio(Donnees __donnees)
        {
            _donnees = __donnees;
        }

        private static void Journal(string __ligne)
        {
            Console.WriteLine(__ligne);
        }

        // The app reads UtilisateurId -1 as "no such user".
        private static Utilisateur UtilisateurInconnu()
        {
            return new Utilisateur { UtilisateurId = -1 };
        }

        private Utilisateur UtilisateurParEmail(string __email)
        {
            return _donnees.Utilisateurs.FirstOrDefault(u => !string.IsNullOrEmpty(u.Email) && string.Equals(u.Email, __email, StringComparison.OrdinalIgnoreCase));
        }

        private Utilisateur UtilisateurParId(int __utilisateurId)
        {
            return _donnees.Utilisateurs.FirstOrDefault(u => u.UtilisateurId == __utilisateurId);
        }

        public CompteUtilisateur[] GetComptesUtilisateur()
        {
            Journal("GetComptesUtilisateur -> " + _donnees.Comptes.Count + " comptes");
            return _donnees.Comptes.ToArray();
        }

        public Parametre[] GetParametres()
        {
            Journal("GetParametres -> " + _donnees.Parametres.Count + " parametres");
            return _donnees.Parametres.ToArray();
        }

        public Utilisateur GetUtilisateurByEmailEtMdp(string __email, string __mdp)
        {
            Utilisateur utilisateur = UtilisateurParEmail(__email);
            if (utilisateur == null || utilisateur.MotDePasse != __mdp)
                utilisateur = UtilisateurInconnu();
            Journal("GetUtilisateurByEmailEtMdp email=" + __email + " -> UtilisateurId " + utilisateur.UtilisateurId);
            return utilisateur;
        }

        public Utilisateur GetUtilisateurByFacebookId(string __facebookId)
        {
            Utilisateur utilisateur = _donnees.Utilisateurs.FirstOrDefault(u => !string.IsNullOrEmpty(u.FacebookIdentifiant) && u.FacebookIdentifiant == __facebookId) ?? UtilisateurInconnu();
            Journal("GetUtilisateurByFacebookId facebookId=" + __facebookId + " -> UtilisateurId " + utilisateur.UtilisateurId);
            return utilisateur;
        }

        public bool EnvoiEmail(string __email)
        {
            Utilisateur utilisateur = UtilisateurParEmail(__email);
            Journal("EnvoiEmail email=" + __email + " -> " + (utilisateur != null));
            if (utilisateur != null)
                Journal("Mail to " + utilisateur.Email + ": Votre mot de passe BeldeLio : " + utilisateur.MotDePasse);
            return utilisateur != null;
        }

        public Utilisateur SaveUtilisateur(Utilisateur __utilisateur)
        {
            int index = _donnees.Utilisateurs.FindIndex(u => u.UtilisateurId == __utilisateur.UtilisateurId);
            Utilisateur sauve = UtilisateurInconnu();
            if (index >= 0)
            {
                __utilisateur.DateEnregistrement = _donnees.Utilisateurs[index].DateEnregistrement;
                __utilisateur.DateModification = DateTime.Now;
                _donnees.Utilisateurs[index] = sauve = __utilisateur;
            }
            Journal("SaveUtilisateur UtilisateurId=" + __utilisateur.UtilisateurId + " -> UtilisateurId " + sauve.UtilisateurId);
            return sauve;
        }

        public Utilisateur CreationUtilisateur(Utilisateur __utilisateur)
        {
            // Accounts made from Facebook have no e-mail, so only an e-mail already taken is refused.
            Utilisateur cree = UtilisateurInconnu();
            if (string.IsNullOrEmpty(__utilisateur.Email) || UtilisateurParEmail(__utilisateur.Email) == null)
            {
                __utilisateur.UtilisateurId = _donnees.Utilisateurs.Select(u => u.UtilisateurId).DefaultIfEmpty(0).Max() + 1;
                __utilisateur.DateEnregistrement = DateTime.Now;
                _donnees.Utilisateurs.Add(cree = __utilisateur);
            }
            Journal("CreationUtilisateur email=" + __utilisateur.Email + " facebookId=" + __utilisateur.FacebookIdentifiant + " -> UtilisateurId " + cree.UtilisateurId);
            return cree;
        }

        public bool DeleteUtilisateur(Utilisateur __utilisateur)
        {
            bool supprime = _donnees.Utilisateurs.RemoveAll(u => u.UtilisateurId == __utilisateur.UtilisateurId) > 0;
            _donnees.Videos.RemoveAll(v => v.Utilisateur.UtilisateurId == __utilisateur.UtilisateurId);
            Journal("DeleteUtilisateur UtilisateurId=" + __utilisateur.UtilisateurId + " -> " + supprime);
            return supprime;
        }

        public Video[] GetVideosByUtilisateurId(int __UtilisateurId)
        {
            Video[] videos = _donnees.Videos.Where(v => v.Utilisateur.UtilisateurId == __UtilisateurId).ToArray();
            foreach (Video video in videos)
                video.Utilisateur = UtilisateurParId(__UtilisateurId) ?? video.Utilisateur;
            Journal("GetVideosByUtilisateurId UtilisateurId=" + __UtilisateurId + " -> " + videos.Length + " videos");
            return videos;
        }

        public bool SaveVideo(Video __video)
        {
            // Adds the video, or replaces the one with the same UrlVimeo, keeping its id and first date.
            bool sauve = __video.Utilisateur != null && UtilisateurParId(__video.Utilisateur.UtilisateurId) != null;
            if (sauve)
            {
                int index = _donnees.Videos.FindIndex(v => v.UrlVimeo == __video.UrlVimeo);
                if (index >= 0)
                {
                    __video.VideoId = _donnees.Videos[index].VideoId;
                    __video.DateEnregistrement = _donnees.Videos[index].DateEnregistrement;
                    __video.DateModification = DateTime.Now;
                    _donnees.Videos[index] = __video;
                }
                else
                {
                    __video.VideoId = _donnees.Videos.Select(v => v.VideoId).DefaultIfEmpty(0).Max() + 1;
                    __video.DateEnregistrement = DateTime.Now;
                    _donnees.Videos.Add(__video);
                }
            }
            Journal("SaveVideo UrlVimeo=" + __video.UrlVimeo + " -> " + (sauve ? "VideoId " + __video.VideoId : "False"));
            return sauve;
        }

        public bool DeleteVideo(Video __video)
        {
            bool supprime = _donnees.Videos.RemoveAll(v => v.VideoId == __video.VideoId) > 0;
            Journal("DeleteVideo VideoId=" + __video.VideoId + " -> " + supprime);
            return supprime;
        }

        public bool NombreVideosModifie(int __utilisateurId, int __nombreVideos)
        {
            int nombre = _donnees.Videos.Count(v => v.Utilisateur.UtilisateurId == __utilisateurId);
            Journal("NombreVideosModifie UtilisateurId=" + __utilisateurId + " nombreVideos=" + __nombreVideos + " -> " + (nombre != __nombreVideos) + " (" + nombre + " on the server)");
            return nombre != __nombreVideos;
        }
    }
}
