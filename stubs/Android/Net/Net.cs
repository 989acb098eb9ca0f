// Stand-in of Android.Net: URIs and the network state the device is set to.
namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string _text;

        private Uri(string text) { _text = text; }

        public static Uri Parse(string uriString) { return new Uri(uriString); }

        public override string ToString() { return _text; }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        // Null when the device has no network, as on a phone.
        public NetworkInfo ActiveNetworkInfo { get { return Android.Device.Phone.Network ? new NetworkInfo() : null; } }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo() { }
    }
}
