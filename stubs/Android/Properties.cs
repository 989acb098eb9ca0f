// The device program drives the stand-in through its internal members.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("BeldeLio.Device")]
