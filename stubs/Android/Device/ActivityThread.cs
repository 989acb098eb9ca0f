// Starts and finishes the app's activities in Android's order; other intents go to outside apps.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Android.Device
{
    internal static class ActivityThread
    {
        internal static readonly List<Activity> Activities = new List<Activity>();

        // The outside app in front (an intent the app started), with who waits for its result.
        internal static Tuple<Intent, Activity, int> Outside;

        internal static Activity Top { get { return Activities.Count == 0 ? null : Activities[Activities.Count - 1]; } }

        internal static void Start(Activity caller, Intent intent, int requestCode)
        {
            if (intent.ActivityType == null)
            {
                if (intent.Component != null)
                    lock (Phone.InstalledApps)
                        if (!Phone.InstalledApps.Exists(app => app.PackageName == intent.Component.PackageName)) throw new ActivityNotFoundException("No Activity found to handle " + intent);
                lock (Phone.StartedIntents) Phone.StartedIntents.Add(intent);
                Looper.Post(() =>
                {
                    if (caller != null) caller.PerformPause();
                    Outside = Tuple.Create(intent, requestCode >= 0 ? caller : null, requestCode);
                    if (caller != null) caller.PerformStop();
                });
                return;
            }
            Looper.Post(() => Launch(intent, requestCode >= 0 ? caller : null, requestCode));
        }

        internal static Activity Launch(Intent intent, Activity caller, int requestCode)
        {
            if (AppResources.Current == null) AppResources.Current = new AppResources(intent.ActivityType.Assembly);
            var previous = Top;
            if (previous != null) previous.PerformPause();
            var activity = (Activity)Activator.CreateInstance(intent.ActivityType);
            activity.StartIntent = intent;
            activity.Caller = caller;
            activity.RequestCode = requestCode;
            Activities.Add(activity);
            activity.PerformCreate();
            activity.PerformStart();
            activity.PerformResume();
            if (previous != null) previous.PerformStop();
            return activity;
        }

        internal static void Finish(Activity activity)
        {
            Looper.Post(() =>
            {
                if (!Activities.Contains(activity)) return;
                var wasTop = activity == Top;
                if (wasTop && activity.State == 3) activity.PerformPause();
                Activities.Remove(activity);
                if (wasTop && Top != null)
                {
                    if (activity.Caller == Top) Top.PerformActivityResult(activity.RequestCode, activity.ResultCode, null);
                    Top.PerformStart();
                    Top.PerformResume();
                }
                if (activity.State > 1) activity.PerformStop();
                activity.PerformDestroy();
            });
        }

        // The outside app closes; the activity that waited for it gets its result, then comes back.
        internal static void ReturnFromOutside(Result result)
        {
            var outside = Outside;
            Outside = null;
            if (outside.Item2 != null) outside.Item2.PerformActivityResult(outside.Item3, result, null);
            if (Top != null)
            {
                Top.PerformStart();
                Top.PerformResume();
            }
        }
    }
}
