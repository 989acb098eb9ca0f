/*
 * Static methods hand out local-storage data objects typed by their interfaces, so callers need
 * not name the concrete classes. Each call builds a new instance, and nothing is cached or shared
 * between calls.
 */
using BeldeLio.Data.LocalStorage.Videos;
using BeldeLio.Data.LocalStorage.Utilisateurs;
using BeldeLio.Data.LocalStorage.Parametres;

namespace BeldeLio.Data.LocalStorage
{
    public class FactoryDataLocal
    {
        public static IVideoDataLocal CreateVideoDataLocal() 
        {
            return new VideoDataLocal();
        }

        public static IUtilisateurDataLocal CreateUtilisateurDataLocal()
        {
            return new UtilisateurDataLocal();
        }

        public static ICompteUtilisateurDataLocal CreateCompteUtilisateurDataLocal()
        {
            return new CompteUtilisateurDataLocal();
        }

        public static IParametreDataLocal CreateParametreDataLocal() 
        {
            return new ParametreDataLocal();
        }
    }
}
