/*
 * Lists four notification kinds; Defaut is zero, the value of unset fields.
 */
namespace BeldeLio.Android.UI.Classes
{
	public enum EnumTypeNotification
	{
		Defaut,
		ParametrageRecupere,
		MettreAjourApplication,
		VideoEnvoye,
	}
}
