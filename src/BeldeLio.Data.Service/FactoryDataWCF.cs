/*
 * Hands out data wrappers behind their interfaces, one new instance per call; building the
 * parameter, user or video wrapper also points the shared static client at the current open
 * service client.
 */
using BeldeLio.Data.Service.Parametres;
using BeldeLio.Data.Service.Utilisateurs;
using BeldeLio.Data.Service.Videos;

namespace BeldeLio.Data.Service
{
    public class FactoryDataWCF
    {
        #region VIDEOS

        public static IVideoDataWCF CreateVideoDataWCF()
        {
            return new VideoDataWCF();
        }

        #endregion

        #region UTILISATEURS

        public static IUtilisateurDataWCF CreateUtilisateurDataWCF()
        {
            return new UtilisateurDataWCF();
        }

        #endregion
        #region PARAMETRES

        public static IParametreDataWCF CreateParametreDataWCF()
        {
            return new ParametreDataWCF();
        }

        #endregion
        #region COMPTES_UTILISATEURS

        /// <summary>
        /// Building this wrapper leaves the shared client untouched, since its constructor is
        /// empty.
        /// </summary>
        public static ICompteUtilisateurDataWCF CreateCompteUtilisateurDataWCF()
        {
            return new CompteUtilisateurDataWCF();
        }

        #endregion

    }
}
