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
                // Only an intent naming a component is checked. Any other outside intent is always
                // accepted here, while Android throws ActivityNotFoundException when no app
                // handles it.
                if (intent.Component != null)
                    lock (Phone.InstalledApps)
                        if (!Phone.InstalledApps.Exists(app => app.PackageName == intent.Component.PackageName)) throw new ActivityNotFoundException("No Activity found to handle " + intent);
                lock (Phone.StartedIntents) Phone.StartedIntents.Add(intent);
                Looper.Post(() =>
                {
                    if (Top != null) Top.PerformPause();
                    Outside = Tuple.Create(intent, requestCode >= 0 ? caller : null, requestCode);
                    if (Top != null) Top.PerformStop();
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
                if (wasTop) activity.PerformPause();
                Activities.Remove(activity);
                if (wasTop && Top != null) Return(activity.Caller == Top ? activity.Caller : null, activity.RequestCode, activity.ResultCode);
                activity.PerformStop();
                activity.PerformDestroy();
            });
        }

        // The outside app closes; the activity that waited for it gets its result, then comes back.
        internal static void ReturnFromOutside(Result result)
        {
            var outside = Outside;
            Outside = null;
            Return(outside.Item2, outside.Item3, result);
        }

        // The activity back in front restarts, gets the result it waits for, then resumes.
        private static void Return(Activity caller, int requestCode, Result result)
        {
            if (Top == null) return;
            Top.PerformStart();
            // The data Intent is always null in this stub, while Android delivers the Intent the
            // finished activity passed to setResult.
            if (caller != null) caller.PerformActivityResult(requestCode, result, null);
            Top.PerformResume();
        }
    }
}
