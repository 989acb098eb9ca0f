// Stand-in of the Facebook sign-in service: the session opens, and "me" is the user the device names.
using System;
using System.Threading;
using Android.Content;
using Xamarin.Facebook.Model;

namespace Xamarin.Facebook
{
    public enum SessionState { Created, Opening, Opened, Closed }

    public class Session : Java.Lang.Object
    {
        private Session() { }

        public static Session ActiveSession { get; private set; }

        public bool IsOpened { get; private set; }

        /// <summary>
        /// All arguments are ignored and the open flag is returned, with none of the login-result
        /// handling the real SDK does.
        /// </summary>
        public bool OnActivityResult(Android.App.Activity currentActivity, int requestCode, int resultCode, Intent data) { return IsOpened; }

        // Opens at once; the callback comes on the caller's (UI) thread.
        public static Session OpenActiveSession(Context context, Android.Support.V4.App.Fragment fragment, bool allowLoginUI, IStatusCallback callback)
        {
            // No login UI is shown, and allowLoginUI and fragment are ignored; the session goes
            // straight to Opened, where the real SDK passes through Opening and may fail or close.
            var session = new Session { IsOpened = true };
            ActiveSession = session;
            Answer(() => callback.Call(session, SessionState.Opened, null));
            return session;
        }

        internal static void Answer(Action action)
        {
            var context = SynchronizationContext.Current;
            if (context == null) action();
            else context.Post(_ => action(), null);
        }

        public interface IStatusCallback
        {
            void Call(Session session, SessionState state, Java.Lang.Exception exception);
        }
    }

    public class Request : Java.Lang.Object
    {
        private Request() { }

        // The user is read from BELDELIO_FACEBOOK_USER ("id;FirstName;LastName"); none when it is unset.
        public static RequestAsyncTask ExecuteMeRequestAsync(Session session, IGraphUserCallback callback)
        {
            var setting = Environment.GetEnvironmentVariable("BELDELIO_FACEBOOK_USER");
            var fields = string.IsNullOrEmpty(setting) ? null : setting.Split(';');
            var user = fields == null ? null : new GraphUser(fields[0], fields.Length > 1 ? fields[1] : string.Empty, fields.Length > 2 ? fields[2] : string.Empty);
            Session.Answer(() => callback.OnCompleted(user, new Response()));
            return new RequestAsyncTask();
        }

        public interface IGraphUserCallback
        {
            void OnCompleted(IGraphUser user, Response response);
        }

        private sealed class GraphUser : Java.Lang.Object, IGraphUser
        {
            internal GraphUser(string id, string firstName, string lastName)
            {
                Id = id;
                FirstName = firstName;
                LastName = lastName;
            }

            public string Id { get; private set; }

            public string FirstName { get; private set; }

            public string LastName { get; private set; }
        }
    }

    public class Response : Java.Lang.Object
    {
        internal Response() { }
    }

    public class RequestAsyncTask : Java.Lang.Object
    {
        internal RequestAsyncTask() { }
    }
}

namespace Xamarin.Facebook.Model
{
    public interface IGraphUser
    {
        string Id { get; }

        string FirstName { get; }

        string LastName { get; }
    }
}

namespace Xamarin.Facebook.Widget
{
    // Imported by the app, nothing used: this placeholder only makes the namespace exist.
    internal static class NamespacePlaceholder { }
}
