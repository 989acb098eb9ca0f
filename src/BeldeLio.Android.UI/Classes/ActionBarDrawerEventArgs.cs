/*
 * Event data holding a drawer view, a float slide offset and an integer new state, all settable by
 * the raiser.
 */
using System;
using Android.App;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content.Res;

namespace BeldeLio.Android.UI.Classes
{
    public class ActionBarDrawerEventArgs : EventArgs
    {
        public View DrawerView { get; set; }
        public float SlideOffset { get; set; }
        public int NewState { get; set; }
    }
}
