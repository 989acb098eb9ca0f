// The action bar's options menu, filled from the app's menu resource.
using System.Collections.Generic;
using System.Linq;
using Android.Views;

namespace Android.Device
{
    internal sealed class ActionMenu : Java.Lang.Object, IMenu
    {
        internal readonly List<ActionMenuItem> Items = new List<ActionMenuItem>();

        public IMenuItem FindItem(int id) { return Items.FirstOrDefault(item => item.ItemId == id); }
    }

    internal sealed class ActionMenuItem : Java.Lang.Object, IMenuItem
    {
        // android.R.id.home: the action bar's home (app icon) button.
        internal const int Home = 16908332;

        internal string IdName, Title;
        internal bool Visible = true;

        public int ItemId { get; internal set; }

        public IMenuItem SetVisible(bool visible)
        {
            Visible = visible;
            return this;
        }
    }
}
