// Stand-in of Android.Views: the view tree (state, events, ids), inflation, menus and windows.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Device;
using Android.Graphics;
using Android.OS;
using Android.Views.Animations;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum SoftInput { StateHidden = 2, StateVisible = 4, AdjustResize = 16, AdjustPan = 32 }

    public class ContextThemeWrapper : ContextWrapper
    {
    }

    public class View : Java.Lang.Object
    {
        internal int Id = -1;
        internal string IdName;
        internal ViewGroup Parent;
        internal Color? Background;
        internal int BackgroundResource;

        public View(Context context)
        {
            Context = context;
            Enabled = true;
            Alpha = 1;
        }

        public Context Context { get; private set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public ViewStates Visibility { get; set; }

        public bool Enabled { get; set; }

        public float Alpha { get; set; }

        public bool Activated { get; set; }

        /// <summary>
        /// Every view gets the same non-null token, attached or not, where Android gives null for a
        /// view not attached to a window.
        /// </summary>
        public IBinder WindowToken { get { return WindowTokenBinder.Instance; } }

        public View RootView
        {
            get
            {
                var view = this;
                while (view.Parent != null) view = view.Parent;
                return view;
            }
        }

        public event EventHandler Click;

        public void SetBackgroundColor(Color color) { Background = color; }

        public void StartAnimation(global::Android.Views.Animations.Animation animation) { animation.Start(); }

        public bool RequestFocus()
        {
            var activity = Context as App.Activity;
            // Focus is always taken and true returned, even for a hidden or disabled view, where
            // Android returns false when the view cannot take focus.
            if (activity != null) activity.Focus = this;
            return true;
        }

        public void ClearFocus()
        {
            var activity = Context as App.Activity;
            if (activity != null && activity.Focus == this) activity.Focus = null;
        }

        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }

        public View FindViewById(int id) { return Find(view => view.Id == id); }

        internal View Find(Func<View, bool> match)
        {
            if (match(this)) return this;
            foreach (var child in Children)
            {
                var found = child.Find(match);
                if (found != null) return found;
            }
            return null;
        }

        internal virtual IEnumerable<View> Children { get { return Enumerable.Empty<View>(); } }

        internal bool Shown
        {
            get
            {
                for (var view = this; view != null; view = view.Parent)
                    if (view.Visibility != ViewStates.Visible) return false;
                return true;
            }
        }

        internal void PerformClick()
        {
            var handler = Click;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        private sealed class WindowTokenBinder : IBinder
        {
            internal static readonly WindowTokenBinder Instance = new WindowTokenBinder();
        }
    }

    public class SurfaceView : View
    {
        public SurfaceView(Context context) : base(context) { }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> ChildList = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        internal override IEnumerable<View> Children { get { return ChildList.ToList(); } }

        public void AddView(View child)
        {
            // A child that already has a parent is taken over without leaving its old parent's
            // list, where Android throws IllegalStateException.
            if (child.LayoutParameters == null) child.LayoutParameters = GenerateLayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
            child.Parent = this;
            ChildList.Add(child);
        }

        public void RemoveAllViews()
        {
            foreach (var child in ChildList) child.Parent = null;
            ChildList.Clear();
        }

        internal void RemoveView(View child)
        {
            child.Parent = null;
            ChildList.Remove(child);
        }

        internal virtual LayoutParams GenerateLayoutParams(int width, int height) { return new LayoutParams(width, height); }

        public class LayoutParams : Java.Lang.Object
        {
            internal const int MatchParent = -1;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        private readonly Context _context;

        internal LayoutInflater(Context context) { _context = context; }

        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot) { return AppResources.Current.Inflate(_context, resource, root, attachToRoot); }
    }

    public interface IMenu
    {
        IMenuItem FindItem(int id);
    }

    public interface IMenuItem
    {
        int ItemId { get; }

        IMenuItem SetVisible(bool visible);
    }

    public class MenuInflater : Java.Lang.Object
    {
        internal MenuInflater() { }

        public void Inflate(int menuRes, IMenu menu) { AppResources.Current.InflateMenu(menuRes, (ActionMenu)menu); }
    }

    public class Window : Java.Lang.Object
    {
        private View _decorView;
        private readonly Context _context;

        internal Window(Context context) { _context = context; }

        internal SoftInput SoftInputMode;

        public View DecorView { get { return _decorView ?? (_decorView = new Widget.FrameLayout(_context)); } }

        public void SetSoftInputMode(SoftInput mode) { SoftInputMode = mode; }
    }
}

namespace Android.Views.Animations
{
    public abstract class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }

        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        // The animation ends after its Duration, on the UI thread.
        internal void Start()
        {
            Looper.PostDelayed(() =>
            {
                var handler = AnimationEnd;
                if (handler != null) handler(this, new AnimationEndEventArgs());
            }, Duration);
        }

        public class AnimationEndEventArgs : EventArgs
        {
            internal AnimationEndEventArgs() { }
        }
    }

    public class AlphaAnimation : Animation
    {
        /// <summary>
        /// The alpha values are ignored, and no view's Alpha ever changes.
        /// </summary>
        public AlphaAnimation(float fromAlpha, float toAlpha) { }
    }

    public static class AnimationUtils
    {
        /// <summary>
        /// The id is ignored: every call gives a new fade with Duration 0, where Android loads the
        /// named animation resource.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id) { return new AlphaAnimation(0, 1); }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    public enum ShowFlags { Implicit = 1, Forced = 2 }

    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            Phone.Keyboard = false;
            return windowToken != null;
        }

        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            Phone.Keyboard = true;
            return true;
        }
    }
}
