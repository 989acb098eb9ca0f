// Stand-in of Android.Graphics: colours, bitmaps (compressed to JPEG-like bytes) and image formats.
namespace Android.Graphics
{
    public struct Color
    {
        private readonly int _argb;

        private Color(int argb) { _argb = argb; }

        public static Color Argb(int alpha, int red, int green, int blue) { return new Color((alpha << 24) | (red << 16) | (green << 8) | blue); }

        public static Color White { get { return Argb(255, 255, 255, 255); } }

        public static Color LightGray { get { return Argb(255, 211, 211, 211); } }

        public override string ToString() { return "#" + _argb.ToString("X8"); }
    }

    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        // Writes a small JPEG-like picture (start, JFIF header, data, end markers) to the stream.
        public bool Compress(CompressFormat format, int quality, System.IO.Stream stream)
        {
            // The format is ignored and no pixels are encoded: a fixed header, then
            // Width*Height/64 + quality random bytes seeded by quality, so 480x640 at quality 90
            // gives 4890.
            var bytes = new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 0x00, 0x10, (byte)'J', (byte)'F', (byte)'I', (byte)'F', 0x00, 1, 1, 0, 0, 1, 0, 1, 0, 0 };
            stream.Write(bytes, 0, bytes.Length);
            var data = new byte[Width * Height / 64 + quality];
            new System.Random(quality).NextBytes(data);
            stream.Write(data, 0, data.Length);
            stream.WriteByte(0xFF);
            stream.WriteByte(0xD9);
            return true;
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            private CompressFormat() { }

            public static CompressFormat Jpeg { get; } = new CompressFormat();
        }
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// Any existing file, image or not, gives a 480x640 bitmap, where Android returns null for
        /// a file it cannot decode.
        /// </summary>
        public static Bitmap DecodeFile(string pathName) { return System.IO.File.Exists(pathName) ? new Bitmap(480, 640) : null; }

        public static Bitmap DecodeStream(System.IO.Stream stream)
        {
            var buffer = new System.IO.MemoryStream();
            stream.CopyTo(buffer);
            return buffer.Length > 0 ? new Bitmap(480, 640) : null;
        }

        public class Options : Java.Lang.Object
        {
        }
    }

    public enum ImageFormatType { Unknown = 0, Nv21 = 17, Jpeg = 256 }
}

namespace Android.Graphics.Drawables
{
    // Imported by the app, nothing used: this placeholder only makes the namespace exist.
    internal static class NamespacePlaceholder { }
}
