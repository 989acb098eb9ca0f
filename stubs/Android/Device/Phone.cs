// The device's settings and what it shows: network, storage, screen, apps, clipboard, dialogs, toasts.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Hardware;
using Android.Util;

namespace Android.Device
{
    internal static class Phone
    {
        internal static volatile bool Network = true;
        internal static readonly string StorageFolder = CreateStorageFolder();
        internal static long? FreeSpace;
        internal static readonly DisplayMetrics Metrics = new DisplayMetrics { WidthPixels = 720, HeightPixels = 1280, Xdpi = 320 };
        internal static readonly List<ComponentName> InstalledApps = new List<ComponentName>();
        internal static readonly List<Intent> StartedIntents = new List<Intent>();
        internal static readonly List<Dialog> Dialogs = new List<Dialog>();
        internal static string Clipboard, LastToast;
        internal static bool Keyboard;
        internal static Camera Camera;
        // The device's clock: real time plus what the wait command skipped (the recorder's time limit reads it).
        internal static long SkippedMs;
        internal static DateTime Now { get { return DateTime.Now.AddMilliseconds(System.Threading.Interlocked.Read(ref SkippedMs)); } }
        internal static readonly Context Application = new Application();
        internal static readonly PackageManager PackageManager = new PackageManager();
        internal static readonly Resources Resources = new Resources();
        private static readonly Android.Views.InputMethods.InputMethodManager InputMethodManager = new Android.Views.InputMethods.InputMethodManager();
        private static readonly Android.Net.ConnectivityManager ConnectivityManager = new Android.Net.ConnectivityManager();
        private static readonly ClipboardManager ClipboardManager = new ClipboardManager();

        internal static Java.Lang.Object GetSystemService(string name)
        {
            // Only the input method, connectivity and clipboard services are returned here; any
            // other name gives null, where Android returns the matching system service for names
            // such as Context.WindowService.
            switch (name)
            {
                case Context.InputMethodService: return InputMethodManager;
                case Context.ConnectivityService: return ConnectivityManager;
                case Context.ClipboardService: return ClipboardManager;
                default: return null;
            }
        }

        internal static void ShowDialog(Dialog dialog)
        {
            lock (Dialogs)
            {
                Dialogs.Remove(dialog);
                Dialogs.Add(dialog);
            }
        }

        internal static void RemoveDialog(Dialog dialog)
        {
            lock (Dialogs) Dialogs.Remove(dialog);
        }

        internal static bool ShowsProgress()
        {
            lock (Dialogs) return Dialogs.Exists(dialog => dialog is ProgressDialog);
        }

        private static string CreateStorageFolder()
        {
            var folder = System.Environment.GetEnvironmentVariable("BELDELIO_DEVICE_STORAGE");
            if (string.IsNullOrEmpty(folder)) folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "beldelio-device-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            return System.IO.Path.GetFullPath(folder);
        }
    }
}
