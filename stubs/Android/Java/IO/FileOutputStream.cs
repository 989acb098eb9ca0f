// Stand-in of Java.IO.FileOutputStream: writes the file for real.
namespace Java.IO
{
    public class FileOutputStream : Java.Lang.Object
    {
        private readonly System.IO.FileStream _stream;

        /// <summary>
        /// Failures throw .NET exceptions, not Java's FileNotFoundException.
        /// </summary>
        public FileOutputStream(string name) { _stream = new System.IO.FileStream(name, System.IO.FileMode.Create); }

        public FileOutputStream(File file) : this(file.AbsolutePath) { }

        public void Write(byte[] buffer) { _stream.Write(buffer, 0, buffer.Length); }

        public void Close() { _stream.Dispose(); }
    }
}
