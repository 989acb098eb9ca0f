// The device's part: starts the app's MainLauncher activity, runs the commands and prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Device;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;

namespace BeldeLio.Device
{
    public sealed class AndroidDevice
    {
        private const int QuietMs = 300, MaxWaitMs = 15000, MaxSleepMs = 5000;

        private AndroidDevice() { }

        // Loads the app and starts the activity marked MainLauncher = true, as Android does; a second
        // start in the same process first closes what the first one left open (the app's statics stay).
        public static AndroidDevice Start(string appAssemblyPath)
        {
            var assembly = Assembly.LoadFrom(appAssemblyPath);
            var main = assembly.GetTypes().First(type => type.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(attribute => attribute.MainLauncher));
            var device = new AndroidDevice();
            device.Do(() =>
            {
                foreach (var activity in ActivityThread.Activities.AsEnumerable().Reverse().ToList()) activity.Finish();
            });
            device.Do(() =>
            {
                ActivityThread.Outside = null;
                lock (Phone.Dialogs) Phone.Dialogs.Clear();
                lock (Phone.StartedIntents) Phone.StartedIntents.Clear();
                Phone.LastToast = Phone.Clipboard = null;
                AppResources.Current = new AppResources(assembly);
                ActivityThread.Launch(new Intent(Phone.Application, main), null, -1);
            });
            return device;
        }

        // Runs one command line, waits until the app is idle and returns the screen; a command the
        // screen does not allow, or an exception of the app's code on the UI thread, is thrown.
        public string Run(string command)
        {
            var words = command.Trim().Split(new[] { ' ' }, 2);
            var argument = words.Length > 1 ? words[1].Trim() : string.Empty;
            switch (words[0])
            {
                // A tap on a disabled view throws here, while on Android a touch on it does
                // nothing; PerformClick is called directly, with no touch events.
                case "tap": Do(() => { var view = Find(argument); Check(view.Enabled, view.IdName + " is disabled"); view.PerformClick(); }); break;
                case "type": Do(() => { var field = Find(argument.Split(' ')[0]) as TextView; Check(field != null, "not a text field: " + argument); field.RequestFocus(); field.Text = argument.Contains(" ") ? argument.Substring(argument.IndexOf(' ') + 1) : string.Empty; }); break;
                case "done": Do(() => { var field = Find(argument) as TextView; Check(field != null, "not a text field: " + argument); field.PerformEditorAction(); }); break;
                case "menu": Do(() => PickMenu(int.Parse(argument))); break;
                case "action": Do(() => { Check(TopDialog() == null, "a dialog covers the screen"); var item = Menu(Top()).FirstOrDefault(entry => entry.IdName == argument); Check(item != null, "no action-bar item " + argument); Top().OnOptionsItemSelected(item); }); break;
                case "home": Do(() => { Check(TopDialog() == null, "a dialog covers the screen"); Check(Top().ActionBar.HomeButtonEnabled, "the home button is disabled"); Top().OnOptionsItemSelected(new ActionMenuItem { ItemId = ActionMenuItem.Home }); }); break;
                case "back": Do(Back); break;
                case "dialog": Do(() => PressDialog(argument)); break;
                case "result": Do(() => { Check(ActivityThread.Outside != null, "no outside app is open"); ActivityThread.ReturnFromOutside(argument == "ok" ? Result.Ok : Result.Canceled); }); break;
                case "net": Phone.Network = argument == "on"; break;
                case "app": lock (Phone.InstalledApps) Phone.InstalledApps.Add(new ComponentName(argument.Split('/')[0], argument.Substring(argument.IndexOf('/') + 1))); break;
                case "free": Phone.FreeSpace = long.Parse(argument) * 1024 * 1024; break;
                case "wait": Wait(argument.Length > 0 ? int.Parse(argument) : 0); break;
                case "screen": break;
                default: throw new ArgumentException("unknown command: " + words[0]);
            }
            return Screen();
        }

        public string Screen() { return Looper.Invoke(PrintScreen); }

        // Runs the action on the UI thread, then waits until the app is idle; app exceptions are thrown here.
        private void Do(Action action)
        {
            int crashes;
            lock (Looper.Crashes) crashes = Looper.Crashes.Count;
            try { Looper.Invoke<object>(() => { action(); return null; }); }
            catch (Looper.TargetInvocationException e)
            {
                if (e.InnerException is DeviceException) throw new InvalidOperationException(e.InnerException.Message);
                throw new DeviceCrashException(e.InnerException);
            }
            finally { Looper.WaitIdle(QuietMs, MaxWaitMs); }
            lock (Looper.Crashes)
                if (Looper.Crashes.Count > crashes) throw new DeviceCrashException(Looper.Crashes[crashes]);
        }

        // Lets ms pass on the device's clock: the device sleeps them (at most MaxSleepMs) and its clock skips the rest.
        private void Wait(int ms)
        {
            Thread.Sleep(Math.Min(ms, MaxSleepMs));
            Interlocked.Add(ref Phone.SkippedMs, Math.Max(0, ms - MaxSleepMs));
            Do(() => { });
        }

        private static void Check(bool condition, string message)
        {
            if (!condition) throw new DeviceException(message);
        }

        private static Activity Top()
        {
            Check(ActivityThread.Top != null, "the app is closed");
            Check(ActivityThread.Outside == null, "an outside app is open (result ok|cancel, or back)");
            return ActivityThread.Top;
        }

        private static Dialog TopDialog()
        {
            lock (Phone.Dialogs) return Phone.Dialogs.LastOrDefault();
        }

        // The n-th view shown with that id, in the open dialog if there is one, else on the activity.
        private static View Find(string id)
        {
            var parts = id.Split(' ');
            var index = parts.Length > 1 ? int.Parse(parts[1]) : 1;
            var dialog = TopDialog() as AlertDialog;
            Check(TopDialog() == null || (dialog != null && dialog.View != null), "a dialog covers the screen");
            var root = dialog != null ? dialog.View : Top().Window.DecorView;
            var views = Shown(root).Where(view => view.IdName == parts[0]).ToList();
            Check(views.Count >= index, "no view " + id + " on the screen");
            return views[index - 1];
        }

        // The views on screen, in layout order; a side drawer only while open (never when printing).
        private static IEnumerable<View> Shown(View view, bool withDrawer = true)
        {
            if (view.Visibility != ViewStates.Visible) yield break;
            yield return view;
            var drawer = view as DrawerLayout;
            foreach (var child in view.Children.Where(child => drawer == null || child != drawer.Drawer || (drawer.Opened && withDrawer)))
                foreach (var shown in Shown(child, withDrawer)) yield return shown;
        }

        // The activity's side-menu layout, null when it has none.
        private static DrawerLayout DrawerLayoutOf(Activity activity)
        {
            return activity.Window.DecorView.Find(view => view is DrawerLayout) as DrawerLayout;
        }

        private static DrawerLayout Drawer()
        {
            var drawer = DrawerLayoutOf(Top());
            Check(drawer != null && drawer.Drawer is ListView, "no side menu");
            return drawer;
        }

        private static void PickMenu(int entry)
        {
            Check(TopDialog() == null, "a dialog covers the screen");
            var drawer = Drawer();
            var list = (ListView)drawer.Drawer;
            Check(entry >= 1 && entry <= list.Adapter.Count, "no side-menu entry " + entry);
            drawer.OpenDrawer();
            list.PerformItemClick(entry - 1);
        }

        private static IEnumerable<ActionMenuItem> Menu(Activity activity) { return activity.Menu == null ? Enumerable.Empty<ActionMenuItem>() : activity.Menu.Items.Where(item => item.Visible); }

        private static void Back()
        {
            if (ActivityThread.Outside != null)
            {
                ActivityThread.ReturnFromOutside(Result.Canceled);
                return;
            }
            var dialog = TopDialog();
            if (dialog != null)
            {
                if (dialog.Cancelable) dialog.Dismiss();
                return;
            }
            var drawer = DrawerLayoutOf(Top());
            if (drawer != null && drawer.Opened) drawer.CloseDrawer(drawer.Drawer);
            else Top().OnBackPressed();
        }

        private static void PressDialog(string button)
        {
            var dialog = TopDialog() as AlertDialog;
            Check(dialog != null && dialog.Buttons.Count > 0, "no dialog with buttons is open");
            int number;
            var index = int.TryParse(button, out number) ? number - 1 : dialog.Buttons.FindIndex(entry => string.Equals(entry.Item1, button, StringComparison.OrdinalIgnoreCase));
            Check(index >= 0 && index < dialog.Buttons.Count, "the dialog has no button " + button);
            dialog.Press(index);
        }

        private static string PrintScreen()
        {
            var screen = new StringBuilder();
            var top = ActivityThread.Top;
            if (top == null) return "(app closed)";
            screen.AppendLine("activity: " + string.Join(" > ", ActivityThread.Activities.Select(activity => activity.GetType().Name)));
            var host = top as FragmentActivity;
            if (host != null) screen.AppendLine("fragment: " + string.Join(", ", host.SupportFragmentManager.Fragments.Select(fragment => fragment.GetType().Name)));
            screen.AppendLine("action bar: " + string.Join(" ", new[] { top.ActionBar.HomeButtonEnabled ? "home" : null }.Concat(Menu(top).Select(item => item.IdName)).Where(name => name != null)));
            var drawer = DrawerLayoutOf(top);
            if (drawer != null && drawer.Drawer is ListView)
            {
                var rows = drawer.Drawer.Children.Select((row, index) => (index + 1) + " " + string.Join(" ", Shown(row).OfType<TextView>().Select(text => text.Text)));
                screen.AppendLine("side menu" + (drawer.Opened ? " (open): " : ": ") + string.Join(" | ", rows));
            }
            PrintViews(screen, top.Window.DecorView, "  ");
            lock (Phone.Dialogs)
                foreach (var dialog in Phone.Dialogs)
                {
                    var alert = dialog as AlertDialog;
                    var progress = dialog as ProgressDialog;
                    if (progress != null) screen.AppendLine("progress: " + progress.Title + " \"" + progress.Message + "\"" + (progress.MaxValue > 0 ? " " + progress.ProgressValue + "/" + progress.MaxValue : string.Empty));
                    else if (alert != null)
                    {
                        screen.AppendLine("dialog: \"" + alert.Message + "\" " + string.Join(" ", alert.Buttons.Select(button => "[" + button.Item1 + "]")));
                        if (alert.View != null) PrintViews(screen, alert.View, "  ");
                    }
                }
            if (Phone.LastToast != null) screen.AppendLine("toast: " + Phone.LastToast);
            if (ActivityThread.Outside != null) screen.AppendLine("outside app: " + ActivityThread.Outside.Item1);
            lock (Phone.StartedIntents)
                foreach (var intent in Phone.StartedIntents) screen.AppendLine("intent: " + intent);
            if (Phone.Clipboard != null) screen.AppendLine("clipboard: " + Phone.Clipboard);
            if (Phone.Camera != null && !Phone.Camera.Released) screen.AppendLine("camera: " + (Phone.Camera.CameraId == 1 ? "front" : "back") + (Phone.Camera.Previewing ? ", preview" : string.Empty));
            return screen.ToString().TrimEnd();
        }

        // One line a shown view with an id (layouts only when nothing else: they are not printed); list rows numbered.
        private static void PrintViews(StringBuilder screen, View root, string indent)
        {
            foreach (var view in Shown(root, false).Where(view => view.IdName != null && (!(view is ViewGroup) || view is AdapterView)))
            {
                var line = new StringBuilder(indent + view.IdName + " " + view.GetType().Name);
                var text = view as TextView;
                if (text != null) line.Append(" \"" + text.Text + "\"" + (text.Text.Length == 0 && text.Hint != null ? " hint=\"" + text.Hint + "\"" : string.Empty));
                var image = view as ImageView;
                if (image != null) line.Append(image.ImageBitmap != null ? " image=bitmap" : " image=" + (AppResources.Current.Name("Drawable", image.ImageResource) ?? AppResources.Current.Name("Mipmap", image.ImageResource) ?? "none"));
                var video = view as VideoView;
                if (video != null) line.Append(" video=" + video.Video + (video.Playing ? " playing" : " paused"));
                if (view.Background.HasValue) line.Append(" bg=" + view.Background.Value);
                if (!view.Enabled) line.Append(" disabled");
                var list = view as AdapterView;
                if (list != null)
                {
                    var rows = list.Children.ToList();
                    screen.AppendLine(line + " rows=" + rows.Count);
                    for (var row = 0; row < rows.Count; row++) PrintViews(screen, rows[row], indent + "[" + (row + 1) + "] ");
                    continue;
                }
                if (!HasListAncestor(view, root)) screen.AppendLine(line.ToString());
            }
        }

        private static bool HasListAncestor(View view, View root)
        {
            for (var parent = view.Parent; parent != null && parent != root; parent = parent.Parent)
                if (parent is AdapterView) return true;
            return false;
        }

        private sealed class DeviceException : Exception
        {
            internal DeviceException(string message) : base(message) { }
        }
    }

    public sealed class DeviceCrashException : Exception
    {
        internal DeviceCrashException(Exception inner) : base("The app failed: " + inner.Message, inner) { }
    }
}
