/*
 * Integer keys naming the app's settings: the device-side keys have explicit values 0 to 4, and
 * the server-side keys are numbered implicitly after them.
 */
namespace BeldeLio.Core.Parametres
{
    public enum EnumParametre : int
    {
        // donnees contenues dans le device
        
        VersionApplication = 0,

        MettreAJourApplication = 1,
        
        UrlPlayerVideo = 2,

        UrlPlayerVideoAPartager = 3,
        
        NombreDeVideosEnregistrables = 4,

        // donnees contenues dans le serveur
        VimeoConsumerKey,

        /// <summary>
        /// Implicit numbering carries on from 4, so VimeoConsumerKey is 5, this member is 6 and
        /// UrlBeldeLioPlayStore is 12.
        /// </summary>
        VimeoConsumerSecret,

        FacebookAppId,
        
        FacebookAppDisplayName,

        TwitterConsumerKey,

        TwitterConsumerSecret,

        UrlBeldeLioAppStore,

        UrlBeldeLioPlayStore,

    }
}
