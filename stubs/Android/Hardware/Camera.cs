// Stand-in of Android.Hardware.Camera: a back and a front camera that open and preview.
namespace Android.Hardware
{
    public enum CameraFacing { Back = 0, Front = 1 }

    public class Camera : Java.Lang.Object
    {
        internal readonly int CameraId;
        internal bool Previewing, Locked = true, Released;
        private Parameters _parameters = new Parameters();

        private Camera(int cameraId) { CameraId = cameraId; }

        public static int NumberOfCameras { get { return 2; } }

        public static void GetCameraInfo(int cameraId, CameraInfo cameraInfo) { cameraInfo.Facing = cameraId == CameraInfo.CameraFacingFront ? CameraFacing.Front : CameraFacing.Back; }

        public static Camera Open(int cameraId)
        {
            // Opening never fails, whatever the id or however often it is called, where Android
            // throws a RuntimeException for a camera that is missing or in use.
            var camera = new Camera(cameraId);
            Android.Device.Phone.Camera = camera;
            return camera;
        }

        public Parameters GetParameters() { return _parameters; }

        public void SetParameters(Parameters parameters) { _parameters = parameters; }

        public void SetDisplayOrientation(int degrees) { }

        public void StartPreview() { Previewing = true; }

        public void StopPreview() { Previewing = false; }

        public void Lock() { Locked = true; }

        public void Unlock() { Locked = false; }

        public void Release()
        {
            Previewing = false;
            Released = true;
        }

        public class CameraInfo : Java.Lang.Object
        {
            public const int CameraFacingFront = 1;

            public CameraFacing Facing { get; internal set; }
        }

        public class Parameters : Java.Lang.Object
        {
            internal Parameters() { }

            public Android.Graphics.ImageFormatType PictureFormat { get; set; }
        }
    }
}
