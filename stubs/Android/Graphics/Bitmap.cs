// Stand-in of Android.Graphics.Bitmap.
namespace Android.Graphics
{
    public class Bitmap
    {
    }
}
