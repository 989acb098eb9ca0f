// Stand-in of Android.App: activities with their lifecycle, the action bar and the dialogs.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Device;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }

    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public bool MainLauncher { get; set; }

        public string Icon { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }

        public string Theme { get; set; }

        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity : ContextThemeWrapper
    {
        internal Intent StartIntent;
        internal Activity Caller;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal View Focus;
        internal ActionMenu Menu;
        internal int State;
        private readonly Window _window;
        private readonly ActionBar _actionBar = new ActionBar();

        public Activity() { _window = new Window(this); }

        public Window Window { get { return _window; } }

        public ComponentName CallingActivity { get { return Caller == null ? null : new ComponentName(Caller.GetType().Namespace, Caller.GetType().FullName); } }

        public ActionBar ActionBar { get { return _actionBar; } }

        public Intent Intent { get { return StartIntent; } }

        public string Title { get; set; }

        public MenuInflater MenuInflater { get { return new MenuInflater(); } }

        public View CurrentFocus { get { return Focus; } }

        public LayoutInflater LayoutInflater { get { return new LayoutInflater(this); } }

        public void RunOnUiThread(Action action)
        {
            if (Looper.IsUiThread) action();
            else Looper.Post(action);
        }

        public void Finish() { ActivityThread.Finish(this); }

        public void SetResult(Result resultCode) { ResultCode = resultCode; }

        public void StartActivityForResult(Intent intent, int requestCode) { ActivityThread.Start(this, intent, requestCode); }

        public void SetContentView(int layoutResID)
        {
            var decor = (ViewGroup)Window.DecorView;
            decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, decor, true);
        }

        public T FindViewById<T>(int id) where T : View { return Window.DecorView.FindViewById<T>(id); }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnStart() { }

        protected virtual void OnPause() { }

        protected virtual void OnDestroy() { }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }

        public virtual bool OnCreateOptionsMenu(IMenu menu) { return true; }

        public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }

        public virtual void OnBackPressed() { Finish(); }

        // Lifecycle, in Android's order; the states are 0 none, 1 created, 2 started, 3 resumed.
        internal void PerformCreate()
        {
            // The saved-state bundle is always null in this stub, while Android passes the saved
            // Bundle when it recreates an activity.
            OnCreate(null);
            State = 1;
            Menu = new ActionMenu();
            OnCreateOptionsMenu(Menu);
        }

        internal void PerformStart()
        {
            if (State != 1) return;
            OnStart();
            State = 2;
            DispatchState(2);
        }

        internal void PerformResume()
        {
            if (State != 2) return;
            // No OnResume runs here, and PerformStop calls no OnStop, while Android calls onResume
            // and onStop at these steps.
            State = 3;
            DispatchState(3);
        }

        internal void PerformPause()
        {
            if (State != 3) return;
            OnPause();
            State = 2;
            DispatchState(2);
        }

        internal void PerformStop()
        {
            if (State != 2) return;
            State = 1;
            DispatchState(1);
        }

        internal void PerformDestroy()
        {
            OnDestroy();
            State = 0;
            DispatchState(0);
        }

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) { OnActivityResult(requestCode, resultCode, data); }

        internal virtual void DispatchState(int state) { }
    }

    // The app's context: Application.Context (used by Outils.EnvoiNotification for its toast).
    public class Application : ContextWrapper
    {
        internal Application() { }

        public static Context Context { get { return Phone.Application; } }
    }

    public class ActionBar : Java.Lang.Object
    {
        internal int Icon;
        internal bool HomeButtonEnabled;

        internal ActionBar() { }

        public void SetIcon(int resId) { Icon = resId; }

        public void SetHomeButtonEnabled(bool enabled) { HomeButtonEnabled = enabled; }
    }

    public class Dialog : Java.Lang.Object
    {
        internal string Title;
        internal bool Cancelable = true;
        private readonly Window _window;

        internal Dialog(Context context) { _window = new Window(context); }

        public Window Window { get { return _window; } }

        // A shown dialog stays on the device's screen until it is dismissed or hidden.
        public void Show() { Phone.ShowDialog(this); }

        public void Dismiss() { Phone.RemoveDialog(this); }

        public void Hide() { Phone.RemoveDialog(this); }

        public void SetTitle(string title) { Title = title; }

        public void SetCancelable(bool flag) { Cancelable = flag; }

        /// <summary>
        /// The argument is ignored in this stub, while Android uses it to decide whether a touch
        /// outside the window cancels the dialog.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }
    }

    public class AlertDialog : Dialog
    {
        internal string Message;
        internal View View;
        internal readonly System.Collections.Generic.List<Tuple<string, EventHandler<DialogClickEventArgs>>> Buttons = new System.Collections.Generic.List<Tuple<string, EventHandler<DialogClickEventArgs>>>();

        internal AlertDialog(Context context) : base(context) { }

        // Pressing a button runs its handler, then closes the dialog.
        internal void Press(int index)
        {
            var handler = Buttons[index].Item2;
            if (handler != null) handler(this, new DialogClickEventArgs());
            Dismiss();
        }

        public class Builder : Java.Lang.Object
        {
            private readonly AlertDialog _dialog;

            public Builder(Context context) { _dialog = new AlertDialog(context); }

            public Builder SetMessage(string message)
            {
                _dialog.Message = message;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                _dialog.Cancelable = cancelable;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                // Each call inserts another button at the front, while Android keeps one positive
                // button and replaces it on a second call.
                _dialog.Buttons.Insert(0, Tuple.Create(text, handler));
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.Buttons.Add(Tuple.Create(text, handler));
                return this;
            }

            public Builder SetView(View view)
            {
                _dialog.View = view;
                return this;
            }

            /// <summary>
            /// Create and Show give the same dialog on every call, while Android's builder makes a
            /// new dialog each time.
            /// </summary>
            public AlertDialog Create() { return _dialog; }

            public AlertDialog Show()
            {
                _dialog.Show();
                return _dialog;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        internal ProgressDialogStyle Style;
        internal int MaxValue, ProgressValue;

        public ProgressDialog(Context context) : base(context) { }

        public void SetMessage(string message) { Message = message; }

        public void SetProgressStyle(ProgressDialogStyle style) { Style = style; }

        /// <summary>
        /// The value is ignored here, unlike Android, which switches indeterminate mode on or off.
        /// </summary>
        public bool Indeterminate { set { } }

        public int Max { set { MaxValue = value; } }

        public int Progress { set { ProgressValue = value; } }
    }
}
