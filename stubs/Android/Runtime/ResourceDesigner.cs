// Stand-in of Android.Runtime (Xamarin.Android): the members the app's resource designers call.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }

        public string FullName { get; }

        public bool IsApplication { get; set; }
    }

    public static class ResourceIdManager
    {
        // Resource ids are compile-time values here: there is nothing to update.
        public static void UpdateIdValues() { }
    }
}
