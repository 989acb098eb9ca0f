// Stand-in of Java.IO.IOException: what the recorder's Prepare throws when it cannot open its output file.
namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message) { }
    }
}
