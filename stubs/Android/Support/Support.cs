// Stand-in of Android.Support.V4: fragments hosted by a FragmentActivity, the side drawer and its toggle.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Device;
using Android.OS;
using Android.Views;
using Android.Views.Animations;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Activity
    {
        private readonly FragmentManager _fragmentManager;

        public FragmentActivity() { _fragmentManager = new FragmentManager(this); }

        public FragmentManager SupportFragmentManager { get { return _fragmentManager; } }

        internal override void DispatchState(int state) { _fragmentManager.DispatchState(state); }
    }

    public class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity _activity;
        private readonly List<Fragment> _added = new List<Fragment>();
        private readonly Queue<Tuple<int, Fragment>> _pending = new Queue<Tuple<int, Fragment>>();

        internal FragmentManager(FragmentActivity activity) { _activity = activity; }

        public IList<Fragment> Fragments { get { return _added.ToList(); } }

        public FragmentTransaction BeginTransaction() { return new FragmentTransaction(this); }

        // A commit runs later on the UI thread, or when the activity starts, whichever comes first.
        internal void Enqueue(int containerViewId, Fragment fragment)
        {
            _pending.Enqueue(Tuple.Create(containerViewId, fragment));
            Looper.Post(ExecutePending);
        }

        private void ExecutePending()
        {
            while (_pending.Count > 0 && _activity.State > 0)
            {
                var replace = _pending.Dequeue();
                foreach (var old in _added.Where(fragment => fragment.ContainerId == replace.Item1).ToList())
                {
                    MoveTo(old, 0);
                    _added.Remove(old);
                }
                replace.Item2.ContainerId = replace.Item1;
                _added.Add(replace.Item2);
                MoveTo(replace.Item2, _activity.State);
            }
        }

        internal void DispatchState(int state)
        {
            if (state == 2) ExecutePending();
            foreach (var fragment in _added.ToList()) MoveTo(fragment, state);
        }

        // Walks a fragment up or down its lifecycle to the given state (0 none, 1 created, 2 started, 3 resumed).
        private void MoveTo(Fragment fragment, int state)
        {
            while (fragment.State < state)
            {
                if (fragment.State == 0)
                {
                    fragment.Activity = _activity;
                    fragment.OnAttach(_activity);
                    fragment.OnCreate(null);
                    // When OnCreateView returns a view but no view has this id, container is null
                    // and AddView throws NullReferenceException, where Android throws
                    // IllegalArgumentException for the missing id.
                    var container = _activity.FindViewById<ViewGroup>(fragment.ContainerId);
                    fragment.View = fragment.OnCreateView(_activity.LayoutInflater, container, null);
                    if (fragment.View != null)
                    {
                        container.AddView(fragment.View);
                        // The animation OnCreateAnimation returns is never started, and transit
                        // and nextAnim are always 0, where Android plays the returned animation on
                        // the view.
                        fragment.OnCreateAnimation(0, true, 0);
                    }
                    fragment.OnActivityCreated(null);
                }
                else if (fragment.State == 1) fragment.OnStart();
                else fragment.OnResume();
                fragment.State++;
            }
            while (fragment.State > state)
            {
                // Dropping from started (2) to created runs no callback, where Android calls
                // onStop.
                if (fragment.State == 3) fragment.OnPause();
                else if (fragment.State == 1)
                {
                    if (fragment.View != null)
                    {
                        fragment.OnCreateAnimation(0, false, 0);
                        if (fragment.View.Parent != null) fragment.View.Parent.RemoveView(fragment.View);
                    }
                    fragment.OnDestroyView();
                    fragment.View = null;
                    fragment.OnDestroy();
                    fragment.OnDetach();
                }
                fragment.State--;
            }
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager _manager;
        private readonly List<Tuple<int, Fragment>> _replaces = new List<Tuple<int, Fragment>>();

        internal FragmentTransaction(FragmentManager manager) { _manager = manager; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            _replaces.Add(Tuple.Create(containerViewId, fragment));
            return this;
        }

        public int Commit()
        {
            foreach (var replace in _replaces) _manager.Enqueue(replace.Item1, replace.Item2);
            // The result is always 0, even without a back stack, where Android returns a negative
            // number.
            return 0;
        }
    }

    public class Fragment : Java.Lang.Object
    {
        internal int State, ContainerId;
        internal global::Android.Views.View View;

        public FragmentActivity Activity { get; internal set; }

        public bool RetainInstance { get; set; }

        public void StartActivity(Intent intent) { ActivityThread.Start(Activity, intent, -1); }

        public void StartActivityForResult(Intent intent, int requestCode) { ActivityThread.Start(Activity, intent, requestCode); }

        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }

        public virtual void OnAttach(Activity activity) { }

        public virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }

        public virtual void OnActivityCreated(Bundle savedInstanceState) { }

        public virtual void OnStart() { }

        public virtual void OnResume() { }

        public virtual void OnPause() { }

        public virtual void OnDestroyView() { }

        public virtual void OnDestroy() { }

        public virtual void OnDetach() { }

        public virtual global::Android.Views.Animations.Animation OnCreateAnimation(int transit, bool enter, int nextAnim) { return null; }
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, Android.Support.V4.Widget.DrawerLayout.IDrawerListener
    {
        private readonly Android.Support.V4.Widget.DrawerLayout _drawerLayout;

        /// <summary>
        /// Only the drawer layout is kept; the activity and the image and description ids are
        /// ignored.
        /// </summary>
        public ActionBarDrawerToggle(Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes) { _drawerLayout = drawerLayout; }

        public virtual void OnDrawerClosed(global::Android.Views.View drawerView) { }

        public virtual void OnDrawerOpened(global::Android.Views.View drawerView) { }

        public virtual void OnDrawerSlide(global::Android.Views.View drawerView, float slideOffset) { }

        public virtual void OnDrawerStateChanged(int newState) { }

        // The action bar's home item opens or closes the drawer.
        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId != ActionMenuItem.Home) return false;
            if (_drawerLayout.Opened) _drawerLayout.CloseDrawer(_drawerLayout.Drawer);
            else _drawerLayout.OpenDrawer();
            return true;
        }
    }
}

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : ViewGroup
    {
        private IDrawerListener _listener;
        internal bool Opened;

        public DrawerLayout(Context context) : base(context) { }

        public event EventHandler<DrawerClosedEventArgs> DrawerClosed;

        // The drawer is the layout's second child; it is on screen only while open.
        internal global::Android.Views.View Drawer { get { return ChildList.Count > 1 ? ChildList[1] : null; } }

        public void SetDrawerListener(IDrawerListener listener) { _listener = listener; }

        internal void OpenDrawer()
        {
            // Opening is immediate, and OnDrawerSlide and OnDrawerStateChanged are never called
            // here, where Android reports the slide and each state change.
            Opened = true;
            if (_listener != null) _listener.OnDrawerOpened(Drawer);
        }

        // Closing ends (on the UI thread, after the slide) with DrawerClosed.
        public void CloseDrawer(global::Android.Views.View drawerView)
        {
            // Any drawerView is accepted, and the listener and DrawerClosed fire even if the
            // drawer was already closed, where Android closes the given drawer and reports only a
            // real change.
            Opened = false;
            Looper.Post(() =>
            {
                if (_listener != null) _listener.OnDrawerClosed(drawerView);
                var handler = DrawerClosed;
                if (handler != null) handler(this, new DrawerClosedEventArgs());
            });
        }

        public class DrawerClosedEventArgs : EventArgs
        {
            internal DrawerClosedEventArgs() { }
        }

        public interface IDrawerListener
        {
            void OnDrawerClosed(global::Android.Views.View drawerView);

            void OnDrawerOpened(global::Android.Views.View drawerView);

            void OnDrawerSlide(global::Android.Views.View drawerView, float slideOffset);

            void OnDrawerStateChanged(int newState);
        }
    }
}

namespace Android.Support.V4.View
{
    // Imported by the app, nothing used: this placeholder only makes the namespace exist.
    internal static class NamespacePlaceholder { }
}
