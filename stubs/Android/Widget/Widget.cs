// Stand-in of Android.Widget: the views the app's layouts hold, with their state and events.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Device;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    public class TextView : View
    {
        private string _text = string.Empty;
        private IInputFilter[] _filters = new IInputFilter[0];

        public TextView(Context context) : base(context) { TextSize = 14 * Phone.Metrics.Xdpi / 160; }

        // Setting the text, from code or typed, raises TextChanged then AfterTextChanged.
        public string Text
        {
            get { return _text; }
            set
            {
                _text = value ?? string.Empty;
                // Only InputFilterLengthFilter entries act here, cutting the text to Max
                // characters; Android runs every filter, but any other IInputFilter is ignored in
                // this stub.
                foreach (var filter in _filters.OfType<InputFilterLengthFilter>())
                    if (_text.Length > filter.Max) _text = _text.Substring(0, filter.Max);
                var changed = TextChanged;
                if (changed != null) changed(this, new TextChangedEventArgs());
                var after = AfterTextChanged;
                if (after != null) after(this, new AfterTextChangedEventArgs());
            }
        }

        public string Hint { get; set; }

        public float TextSize { get; private set; }

        public IMovementMethod MovementMethod { get; set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public event EventHandler<EditorActionEventArgs> EditorAction;

        /// <summary>
        /// The unit is ignored and the size is stored as given, unlike Android, which converts it
        /// to pixels by the unit before TextSize reports it.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) { TextSize = size; }

        public void SetFilters(IInputFilter[] filters) { _filters = filters; }

        internal void PerformEditorAction()
        {
            var handler = EditorAction;
            if (handler != null) handler(this, new EditorActionEventArgs());
        }

        public class EditorActionEventArgs : EventArgs
        {
            internal EditorActionEventArgs() { }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        internal int ImageResource;
        internal Bitmap ImageBitmap;

        public ImageView(Context context) : base(context) { }

        public void SetImageResource(int resId)
        {
            ImageResource = resId;
            ImageBitmap = null;
        }

        public void SetImageBitmap(Bitmap bm)
        {
            ImageBitmap = bm;
            ImageResource = 0;
        }

        /// <summary>
        /// Empty in this stub, so the scale type has no effect, whereas Android changes how the
        /// image is scaled within the view.
        /// </summary>
        public void SetScaleType(ScaleType scaleType) { }

        public sealed class ScaleType : Java.Lang.Object
        {
            private ScaleType() { }

            public static ScaleType FitCenter { get; } = new ScaleType();
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }

        internal override ViewGroup.LayoutParams GenerateLayoutParams(int width, int height) { return new LayoutParams(width, height); }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        internal override ViewGroup.LayoutParams GenerateLayoutParams(int width, int height) { return new LayoutParams(width, height); }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }

        internal override ViewGroup.LayoutParams GenerateLayoutParams(int width, int height) { return new LayoutParams(width, height); }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class AbsoluteLayout : ViewGroup
    {
        public AbsoluteLayout(Context context) : base(context) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
    }

    public interface IListAdapter
    {
        int Count { get; }

        Java.Lang.Object GetItem(int position);

        long GetItemId(int position);

        View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        internal event Action DataSetChanged;

        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        // The list shows the adapter's rows again.
        public void NotifyDataSetChanged()
        {
            var handler = DataSetChanged;
            if (handler != null) handler();
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        internal void PerformItemClick(int position)
        {
            var handler = ItemClick;
            if (handler != null) handler(this, new ItemClickEventArgs(position));
        }

        public class ItemClickEventArgs : EventArgs
        {
            internal ItemClickEventArgs(int position) { Position = position; }

            public int Position { get; private set; }
        }
    }

    public abstract class AbsListView : AdapterView
    {
        protected AbsListView(Context context) : base(context) { }
    }

    public class ListView : AbsListView
    {
        private IListAdapter _adapter;
        private bool _rowsToBuild;

        public ListView(Context context) : base(context) { }

        public IListAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                var old = _adapter as BaseAdapter;
                if (old != null) old.DataSetChanged -= RequestLayout;
                _adapter = value;
                var adapter = value as BaseAdapter;
                if (adapter != null) adapter.DataSetChanged += RequestLayout;
                RequestLayout();
            }
        }

        public bool ItemsCanFocus { get; set; }

        // The rows are built from the adapter's GetView at the next layout pass, on the UI thread.
        internal override IEnumerable<View> Children
        {
            get
            {
                if (_rowsToBuild) Layout();
                return base.Children;
            }
        }

        private void RequestLayout()
        {
            _rowsToBuild = true;
            Looper.Post(() => { if (_rowsToBuild) Layout(); });
        }

        private void Layout()
        {
            _rowsToBuild = false;
            RemoveAllViews();
            if (_adapter == null) return;
            // Every position is built, always with a null convertView, unlike Android's ListView,
            // which builds only the rows on screen and passes recycled views back in.
            for (var position = 0; position < _adapter.Count; position++) AddView(_adapter.GetView(position, null, this));
        }
    }

    public class VideoView : SurfaceView
    {
        internal Android.Net.Uri Video;
        internal bool Playing;
        internal int Position;

        public VideoView(Context context) : base(context) { }

        public event EventHandler Prepared;

        /// <summary>
        /// Never raised in this stub; Android raises it when playback reaches the end of the video.
        /// </summary>
        public event EventHandler Completion;

        // The video is prepared at once, on the UI thread.
        public void SetVideoURI(Android.Net.Uri uri)
        {
            Video = uri;
            Looper.Post(() =>
            {
                var handler = Prepared;
                if (handler != null) handler(this, EventArgs.Empty);
            });
        }

        public void SeekTo(int msec) { Position = msec; }

        public void Start() { Playing = true; }

        public void Pause() { Playing = false; }
    }

    public class Toast : Java.Lang.Object
    {
        private readonly string _text;

        private Toast(string text) { _text = text; }

        /// <summary>
        /// Context and duration are ignored, and Show only records the text in Phone.LastToast,
        /// replacing any earlier one, where Android displays and queues the toast.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast(text); }

        public void Show() { Phone.LastToast = _text; }
    }
}

namespace Android.Webkit
{
    public class WebView : Android.Widget.AbsoluteLayout
    {
        public WebView(Android.Content.Context context) : base(context) { }
    }
}

namespace Android.Text
{
    /// <summary>
    /// Carries no data in this stub, unlike Xamarin.Android, whose class gives Text, Start,
    /// BeforeCount and AfterCount.
    /// </summary>
    public class TextChangedEventArgs : EventArgs
    {
        internal TextChangedEventArgs() { }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        internal AfterTextChangedEventArgs() { }
    }

    public interface IInputFilter
    {
    }

    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        internal readonly int Max;

        public InputFilterLengthFilter(int max) { Max = max; }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod
    {
    }

    public class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod
    {
    }
}
