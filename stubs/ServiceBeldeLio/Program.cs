// Stand-in of the app's SOAP service: loads Donnees.xml and hosts ServiceSOAPBeldeLio on 127.0.0.1 until stopped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading;

using BeldeLio.SrvMetier.Core.Parametres;
using BeldeLio.SrvMetier.Core.Utilisateurs;
using BeldeLio.SrvMetier.Core.Videos;

namespace ServiceBeldeLio
{
    [DataContract(Name = "Donnees", Namespace = "")]
    public class Donnees
    {
        [DataMember(Order = 0)]
        public List<Parametre> Parametres { get; set; }

        [DataMember(Order = 1)]
        public List<CompteUtilisateur> Comptes { get; set; }

        [DataMember(Order = 2)]
        public List<Utilisateur> Utilisateurs { get; set; }

        [DataMember(Order = 3)]
        public List<Video> Videos { get; set; }
    }

    public class Program
    {
        // Port: first argument, else BELDELIO_SERVICE_PORT, else 8731; data file: second argument, else Donnees.xml.
        public static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("BELDELIO_SERVICE_PORT") ?? "8731";
            string adresse = "http://127.0.0.1:" + port + "/ServiceSOAPBeldeLio.svc";

            Donnees donnees;
            using (FileStream fichier = File.OpenRead(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Donnees.xml")))
                donnees = (Donnees)new DataContractSerializer(typeof(Donnees)).ReadObject(fichier);

            ServiceHost hote = new ServiceHost(new ServiceSOAPBeldeLio(donnees));
            hote.AddServiceEndpoint(typeof(IServiceSOAPBeldeLio), new BasicHttpBinding(), adresse);
            hote.Open();
            Console.WriteLine("ServiceBeldeLio: " + donnees.Parametres.Count + " parametres, " + donnees.Comptes.Count + " comptes, " + donnees.Utilisateurs.Count + " utilisateurs, " + donnees.Videos.Count + " videos loaded");
            Console.WriteLine("ServiceBeldeLio listening on " + adresse);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
