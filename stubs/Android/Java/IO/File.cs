// Stand-in of Java.IO.File: a path on the device's disk, checked for real.
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        private readonly string _path;

        public File(string path) { _path = path; }

        public File(string parent, string child) { _path = System.IO.Path.Combine(parent, child); }

        public string AbsolutePath { get { return System.IO.Path.GetFullPath(_path); } }

        public File AbsoluteFile { get { return new File(AbsolutePath); } }

        public long FreeSpace
        {
            get
            {
                // A path naming a file gives 0 here, where Java reports its partition's free
                // space; a set Phone.FreeSpace replaces the drive's figure.
                if (!System.IO.Directory.Exists(_path)) return 0;
                if (Android.Device.Phone.FreeSpace.HasValue) return Android.Device.Phone.FreeSpace.Value;
                System.IO.DriveInfo drive = null;
                foreach (var candidate in System.IO.DriveInfo.GetDrives())
                    if (AbsolutePath.StartsWith(candidate.RootDirectory.FullName) && (drive == null || candidate.RootDirectory.FullName.Length > drive.RootDirectory.FullName.Length)) drive = candidate;
                return drive == null ? 0 : drive.AvailableFreeSpace;
            }
        }

        public bool Exists() { return System.IO.File.Exists(_path) || System.IO.Directory.Exists(_path); }

        public bool Mkdirs()
        {
            if (Exists()) return false;
            System.IO.Directory.CreateDirectory(_path);
            return true;
        }

        public bool CreateNewFile()
        {
            if (Exists()) return false;
            System.IO.File.Create(_path).Dispose();
            return true;
        }

        public override string ToString() { return _path; }
    }
}
