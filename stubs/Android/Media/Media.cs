// Stand-in of Android.Media: a recorder writing a real, growing file, profiles and frame grabs.
using System;
using Android.Device;
using Android.Hardware;

namespace Android.Media
{
    public enum MediaRecorderInfo { Unknown = 1, MaxDurationReached = 800, MaxFilesizeReached = 801 }

    public enum AudioSource { Default = 0, Mic = 1, Camcorder = 5 }

    public enum VideoSource { Default = 0, Camera = 1 }

    public enum CamcorderQuality { Low = 0, High = 1, Q480p = 4, Q720p = 5 }

    public class CamcorderProfile : Java.Lang.Object
    {
        private CamcorderProfile() { }

        /// <summary>
        /// Both arguments are ignored and the profile carries no settings, where Android returns
        /// the camera's profile for that quality.
        /// </summary>
        public static CamcorderProfile Get(int cameraId, CamcorderQuality quality) { return new CamcorderProfile(); }
    }

    public class MediaRecorder : Java.Lang.Object
    {
        private string _outputFile;
        private int _maxDuration;
        private System.IO.FileStream _stream;
        private System.Threading.Timer _timer;
        private DateTime _started;

        public event EventHandler<InfoEventArgs> Info;

        public void SetCamera(Camera c) { }

        public void SetAudioSource(AudioSource audioSource) { }

        public void SetVideoSource(VideoSource videoSource) { }

        public void SetProfile(CamcorderProfile profile) { }

        public void SetVideoEncodingBitRate(int bitRate) { }

        public void SetMaxDuration(int maxDurationMs) { _maxDuration = maxDurationMs; }

        public void SetOutputFile(string path) { _outputFile = path; }

        public void SetOrientationHint(int degrees) { }

        // Opens the output file, as Android does; a path that cannot be written throws Java's IOException.
        public void Prepare()
        {
            if (_outputFile == null) throw new Java.Lang.IllegalStateException("No output file set");
            try { _stream = new System.IO.FileStream(_outputFile, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite); }
            catch (System.Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException) { throw new Java.IO.IOException(e.Message); }
        }

        // Records into the output file, which grows every 100 ms until Stop or the maximum duration.
        public void Start()
        {
            // There is no state check: Start before Prepare raises nothing and records nothing,
            // where Android throws IllegalStateException.
            _started = Phone.Now;
            _timer = new System.Threading.Timer(_ => Record(), null, 0, 100);
        }

        private void Record()
        {
            lock (this)
            {
                if (_stream == null) return;
                // Each 100 ms tick appends 4096 zero bytes, so one second of recording is about 40
                // KB.
                _stream.Write(new byte[4096], 0, 4096);
                _stream.Flush();
                if (_maxDuration <= 0 || (Phone.Now - _started).TotalMilliseconds < _maxDuration) return;
                Close();
            }
            Looper.Post(() =>
            {
                var handler = Info;
                if (handler != null) handler(this, new InfoEventArgs(MediaRecorderInfo.MaxDurationReached));
            });
        }

        private void Close()
        {
            lock (this)
            {
                if (_timer != null) _timer.Dispose();
                if (_stream != null) _stream.Dispose();
                _timer = null;
                _stream = null;
            }
        }

        public void Stop() { Close(); }

        public void Reset() { Close(); }

        public void Release() { Close(); }

        public class InfoEventArgs : EventArgs
        {
            internal InfoEventArgs(MediaRecorderInfo what) { What = what; }

            public MediaRecorderInfo What { get; private set; }
        }
    }

    public class MediaMetadataRetriever : Java.Lang.Object
    {
        private string _path;

        public void SetDataSource(string path) { _path = path; }

        public Android.Graphics.Bitmap GetFrameAtTime(long timeUs) { return System.IO.File.Exists(_path) ? new Android.Graphics.Bitmap(480, 640) : null; }
    }
}

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
        internal long Duration;

        public event EventHandler AnimationEnd;

        // The animation ends after its duration, on the UI thread.
        public void Start()
        {
            Looper.PostDelayed(() =>
            {
                var handler = AnimationEnd;
                if (handler != null) handler(this, EventArgs.Empty);
            }, Duration);
        }
    }

    public class ValueAnimator : Animator
    {
    }

    public class ObjectAnimator : ValueAnimator
    {
        private ObjectAnimator() { }

        /// <summary>
        /// The target, property and values are ignored, so starting it changes nothing and only
        /// raises AnimationEnd.
        /// </summary>
        public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values) { return new ObjectAnimator(); }
    }

    public class AnimatorSet : Animator
    {
        public AnimatorSet SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        /// <summary>
        /// The animator is not kept, so starting the set starts none of its children.
        /// </summary>
        public Builder Play(Animator anim) { return new Builder(); }

        public class Builder : Java.Lang.Object
        {
            internal Builder() { }
        }
    }
}
