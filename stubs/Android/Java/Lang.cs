// Stand-in of Java.Lang: the base object of bound types and the exceptions the app catches.
namespace Java.Lang
{
    public class Object : System.IDisposable
    {
        public void Dispose() { }
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }

        public Throwable(string message) : base(message) { }
    }

    public class Exception : Throwable
    {
        public Exception() { }

        public Exception(string message) : base(message) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException() { }

        public RuntimeException(string message) : base(message) { }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message) { }
    }
}

namespace Java.Interop
{
    // Imported by the app, nothing used: this placeholder only makes the namespace exist.
    internal static class NamespacePlaceholder { }
}

namespace Java.Net
{
    // Imported by the app, nothing used: this placeholder only makes the namespace exist.
    internal static class NamespacePlaceholder { }
}
