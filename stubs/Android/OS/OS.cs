// Stand-in of Android.OS: bundles, the external storage folder and window tokens.
using System.Collections.Generic;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public bool ContainsKey(string key) { return Values.ContainsKey(key); }

        public string GetString(string key)
        {
            object value;
            return Values.TryGetValue(key, out value) ? value as string : null;
        }
    }

    public static class Environment
    {
        // The device's storage: the folder BELDELIO_DEVICE_STORAGE names, else a fresh temp folder.
        public static Java.IO.File ExternalStorageDirectory { get { return new Java.IO.File(Android.Device.Phone.StorageFolder); } }
    }

    public interface IBinder
    {
    }
}

namespace Android.Provider
{
    public static class ContactsContract
    {
        public static class Contacts
        {
            public static Android.Net.Uri ContentUri { get { return Android.Net.Uri.Parse("content://com.android.contacts/contacts"); } }
        }
    }
}

namespace Android.Database
{
    // Imported by the app, nothing used: this placeholder only makes the namespace exist.
    internal static class NamespacePlaceholder { }
}
