// Stand-in of Android.Util: text size units, the screen metrics and the runtime exception base.
namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; internal set; }

        public int HeightPixels { get; internal set; }

        public float Xdpi { get; internal set; }
    }

    public class AndroidRuntimeException : Java.Lang.RuntimeException
    {
        public AndroidRuntimeException(string message) : base(message) { }
    }
}
