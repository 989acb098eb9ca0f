// Stand-in of Android.Resource: the platform animation ids the app names (real values, const).
namespace Android
{
    /// <summary>
    /// Holds only Animation; Mono.Android's Android.Resource also nests Id, Layout, String and
    /// other resource classes.
    /// </summary>
    public sealed class Resource
    {
        public sealed class Animation
        {
            public const int FadeIn = 17432576;
            public const int FadeOut = 17432577;
            public const int SlideInLeft = 17432578;
            public const int SlideOutRight = 17432579;
            public const int AccelerateDecelerateInterpolator = 17432580;
            public const int AccelerateInterpolator = 17432581;
            public const int DecelerateInterpolator = 17432582;
            public const int AnticipateInterpolator = 17432583;
            public const int OvershootInterpolator = 17432584;
            public const int AnticipateOvershootInterpolator = 17432585;
            public const int BounceInterpolator = 17432586;
            public const int LinearInterpolator = 17432587;
            public const int CycleInterpolator = 17432588;
        }
    }
}
