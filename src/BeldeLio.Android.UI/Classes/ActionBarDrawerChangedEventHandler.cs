/*
 * Handler signature taking the sender object and an ActionBarDrawerEventArgs, returning nothing.
 */
namespace BeldeLio.Android.UI.Classes
{
	public delegate void ActionBarDrawerChangedEventHandler(object s, ActionBarDrawerEventArgs e);
}
