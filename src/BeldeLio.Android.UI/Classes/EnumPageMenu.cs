/*
 * Lists three menu pages; NouveauPitch is zero, so it is the default value.
 */
namespace BeldeLio.Android.UI.Classes
{
	public enum EnumPageMenu
	{
		NouveauPitch,
		Compte,
		MesPitchs
	}
}
