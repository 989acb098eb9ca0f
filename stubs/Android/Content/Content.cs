// Stand-in of Android.Content: contexts, intents, the clipboard and the dialog click arguments.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Device;
using Android.OS;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string ConnectivityService = "connectivity";
        public const string ClipboardService = "clipboard";

        public Java.Lang.Object GetSystemService(string name) { return Phone.GetSystemService(name); }

        public PackageManager PackageManager { get { return Phone.PackageManager; } }

        public Resources Resources { get { return Phone.Resources; } }

        public Context ApplicationContext { get { return Phone.Application; } }
    }

    public class ContextWrapper : Context
    {
        /// <summary>
        /// BaseContext is always the application here, while Android returns the context the
        /// wrapper was built on.
        /// </summary>
        public Context BaseContext { get { return Phone.Application; } }
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 268435456,
        ResetTaskIfNeeded = 2097152,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";

        internal readonly Type ActivityType;
        internal readonly string Action;
        internal readonly Android.Net.Uri Data;
        internal string MimeType;
        internal ActivityFlags Flags;
        internal ComponentName Component;
        internal readonly List<string> Categories = new List<string>();
        private Bundle _extras;

        /// <summary>
        /// The context argument is ignored in this stub, while Android takes its package for the
        /// intent's component.
        /// </summary>
        public Intent(Context packageContext, Type type) { ActivityType = type; }

        public Intent(string action) { Action = action; }

        public Intent(string action, Android.Net.Uri uri) : this(action) { Data = uri; }

        public Bundle Extras { get { return _extras; } }

        public Intent PutExtra(string name, string value) { return Put(name, value); }

        public Intent PutExtra(string name, bool value) { return Put(name, value); }

        public Intent PutExtra(string name, string[] value) { return Put(name, value); }

        public Intent SetType(string type) { MimeType = type; return this; }

        public Intent AddCategory(string category) { Categories.Add(category); return this; }

        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }

        public Intent SetComponent(ComponentName component) { Component = component; return this; }

        private Intent Put(string name, object value)
        {
            if (_extras == null) _extras = new Bundle();
            _extras.Values[name] = value;
            return this;
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (ActivityType != null) parts.Add(ActivityType.Name);
            if (Action != null) parts.Add(Action);
            if (Data != null) parts.Add("data=" + Data);
            if (MimeType != null) parts.Add("type=" + MimeType);
            if (Component != null) parts.Add("component=" + Component);
            if (_extras != null) parts.AddRange(_extras.Values.Select(extra => extra.Key + "=" + (extra.Value is string[] ? string.Join(",", (string[])extra.Value) : Convert.ToString(extra.Value))));
            return string.Join(" ", parts);
        }
    }

    public class ComponentName : Java.Lang.Object
    {
        internal readonly string PackageName, ClassName;

        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }

        public override string ToString() { return PackageName + "/" + ClassName; }
    }

    public class ClipboardManager : Java.Lang.Object
    {
        /// <summary>
        /// Only the clip's text is kept, the label from NewPlainText is dropped, and the clip
        /// cannot be read back, unlike Android's ClipboardManager.
        /// </summary>
        public ClipData PrimaryClip { set { Phone.Clipboard = value.Text; } }
    }

    public class ClipData : Java.Lang.Object
    {
        internal string Text;

        public static ClipData NewPlainText(string label, string text) { return new ClipData { Text = text }; }
    }

    public class ActivityNotFoundException : Android.Util.AndroidRuntimeException
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public static class ContentUris
    {
        public static Android.Net.Uri WithAppendedId(Android.Net.Uri contentUri, long id) { return Android.Net.Uri.Parse(contentUri + "/" + id); }
    }

    public class DialogClickEventArgs : EventArgs
    {
        internal DialogClickEventArgs() { }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }

    [Flags]
    public enum ConfigChanges { KeyboardHidden = 32, Orientation = 128 }

    [Flags]
    public enum PackageInfoFlags { Activities = 1 }

    public class PackageManager : Java.Lang.Object
    {
        // The apps the device has installed answer a share (ACTION_SEND) intent.
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            // The flags and everything in the intent except its action are ignored. Any other
            // action gets an empty list, and a share intent gets every installed app, while
            // Android matches each app's intent filters.
            if (intent.Action != Intent.ActionSend) return new List<ResolveInfo>();
            lock (Phone.InstalledApps) return Phone.InstalledApps.Select(app => new ResolveInfo(app.PackageName, app.ClassName)).ToList();
        }
    }

    public class ResolveInfo : Java.Lang.Object
    {
        internal ResolveInfo(string packageName, string name) { ActivityInfo = new ActivityInfo { PackageName = packageName, Name = name, ApplicationInfo = new ApplicationInfo { PackageName = packageName } }; }

        public ActivityInfo ActivityInfo { get; private set; }
    }

    public class ActivityInfo : Java.Lang.Object
    {
        public string Name { get; internal set; }

        public string PackageName { get; internal set; }

        public ApplicationInfo ApplicationInfo { get; internal set; }
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
    }
}

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object
    {
    }

    public class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get { return Phone.Metrics; } }
    }
}
