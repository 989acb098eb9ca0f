// The device's one UI thread: a message queue with its SynchronizationContext, as an Android looper.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.Device
{
    internal static class Looper
    {
        private static readonly object Gate = new object();
        private static readonly Queue<Action> Queue = new Queue<Action>();
        private static readonly HashSet<Timer> Timers = new HashSet<Timer>();
        private static readonly Stopwatch Clock = Stopwatch.StartNew();
        private static readonly Thread Thread;
        private static bool _busy;
        private static int _operations;
        private static long _lastWork;

        internal static readonly List<Exception> Crashes = new List<Exception>();

        static Looper()
        {
            Thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            Thread.Start();
        }

        internal static bool IsUiThread { get { return Thread.CurrentThread == Thread; } }

        internal static void Post(Action action)
        {
            lock (Gate)
            {
                Queue.Enqueue(action);
                Monitor.PulseAll(Gate);
            }
        }

        internal static void PostDelayed(Action action, long delayMs)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                lock (Timers) Timers.Remove(timer);
                timer.Dispose();
                Post(action);
            });
            lock (Timers) Timers.Add(timer);
            timer.Change(Math.Max(0, delayMs), Timeout.Infinite);
        }

        // Runs the function on the UI thread and waits for it; its exception is thrown here.
        internal static T Invoke<T>(Func<T> function)
        {
            if (IsUiThread) return function();
            var result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { result = function(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null) throw new TargetInvocationException(error);
            return result;
        }

        // Returns once the queue is empty, no async void handler of the app (the share buttons' upload) is
        // still running, no progress dialog says the app waits for a service reply, and nothing ran for
        // quietMs; or after maxMs.
        internal static void WaitIdle(int quietMs, int maxMs)
        {
            var deadline = Clock.ElapsedMilliseconds + maxMs;
            lock (Gate)
            {
                while (Clock.ElapsedMilliseconds < deadline)
                {
                    if (Queue.Count == 0 && !_busy && _operations == 0 && Clock.ElapsedMilliseconds - _lastWork >= quietMs && !Phone.ShowsProgress()) return;
                    Monitor.Wait(Gate, 20);
                }
            }
        }

        private static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext());
            while (true)
            {
                Action action;
                lock (Gate)
                {
                    while (Queue.Count == 0) Monitor.Wait(Gate);
                    action = Queue.Dequeue();
                    _busy = true;
                }
                try { action(); }
                catch (Exception e) { lock (Crashes) Crashes.Add(e); }
                finally
                {
                    lock (Gate)
                    {
                        _busy = false;
                        _lastWork = Clock.ElapsedMilliseconds;
                        Monitor.PulseAll(Gate);
                    }
                }
            }
        }

        internal sealed class TargetInvocationException : Exception
        {
            internal TargetInvocationException(Exception inner) : base(inner.Message, inner) { }
        }

        // Posts to the UI queue; counts the async void handlers started on it (the compiler reports them
        // here; Mono's WCF client does not use the context, its replies come on pool threads).
        private sealed class UiSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) { Looper.Post(() => d(state)); }

            public override void Send(SendOrPostCallback d, object state) { Invoke<object>(() => { d(state); return null; }); }

            public override void OperationStarted() { Interlocked.Increment(ref _operations); }

            public override void OperationCompleted() { Interlocked.Decrement(ref _operations); }

            public override SynchronizationContext CreateCopy() { return this; }
        }
    }
}
