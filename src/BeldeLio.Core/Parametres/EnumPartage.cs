/*
 * Integer codes for the sharing channels, stored in CompteUtilisateurMobile.TypePartage.
 */
namespace BeldeLio.Core.Parametres
{
    public enum EnumPartage : int
    {
        Facebook = 0,

        Twitter = 1,
        
        Sms = 2,
        
        Mail = 3,

    }
}
