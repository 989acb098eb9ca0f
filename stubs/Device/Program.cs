// The device program: starts the app, then runs one command a line from stdin and prints the screen.
//
//   mono BeldeLio.Device.exe [path of BeldeLio.Android.UI.dll]   (default: src/BeldeLio.Android.UI/bin/Debug/net48/ of the repo)
//
// Commands (one a line; empty lines and lines starting with # are skipped):
//   tap <id> [n]          press the view with that id (the n-th one shown, for list rows; default 1)
//   type <id> <text>      type into a field (replaces its text; no text clears it)
//   done <id>             press the keyboard's action key (done/go) in a field
//   menu <n>              open the side menu and pick its n-th entry (1 = first)
//   action <id>           pick an action-bar item (action_deconnexion, action_rechargement)
//   home                  press the action bar's home (app icon) button
//   back                  press the back key (closes a cancelable dialog, or leaves an outside app)
//   dialog <text|n>       press the open dialog's button by its text or its number (1 = first)
//   result ok|cancel      the outside app started by the app closes with that result
//   net on|off            switch the network on or off
//   app <package>/<class> install an app that takes shared text (e.g. com.facebook.katana/...ShareActivity)
//   free <MB>             set the free space of the storage
//   wait [ms]             let ms milliseconds pass (the device sleeps at most 5 s of them and its clock,
//                         which the recorder's time limit reads, skips the rest), then run until idle
//   screen                print the screen only
// After each command the device runs the UI thread until it is idle (no upload running, no progress
// dialog waiting for a service reply), then prints the screen: activity, fragment, action bar, side menu, views with an id, dialogs,
// toast, outside app, intents, clipboard, camera.
using System;
using System.IO;

namespace BeldeLio.Device
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var path = args.Length > 0 ? args[0] : DefaultAppPath();
            var device = AndroidDevice.Start(path);
            Console.WriteLine(device.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
                Console.WriteLine("> " + line.Trim());
                try { Console.WriteLine(device.Run(line)); }
                catch (Exception e)
                {
                    Console.WriteLine("! " + (e is DeviceCrashException ? e.InnerException.ToString() : e.Message));
                    Console.WriteLine(device.Screen());
                }
            }
            return 0;
        }

        private static string DefaultAppPath()
        {
            for (var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); folder != null; folder = folder.Parent)
            {
                var path = Path.Combine(folder.FullName, "src", "BeldeLio.Android.UI", "bin", "Debug", "net48", "BeldeLio.Android.UI.dll");
                if (File.Exists(path)) return path;
            }
            throw new FileNotFoundException("No app assembly: give the path of BeldeLio.Android.UI.dll");
        }
    }
}
