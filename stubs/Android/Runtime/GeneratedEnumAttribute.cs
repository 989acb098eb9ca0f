// Stand-in of Android.Runtime.GeneratedEnumAttribute: a marker on enum parameters.
namespace Android.Runtime
{
    [System.AttributeUsage(System.AttributeTargets.Parameter | System.AttributeTargets.ReturnValue)]
    public class GeneratedEnumAttribute : System.Attribute
    {
    }
}
