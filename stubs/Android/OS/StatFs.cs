// Stand-in for Xamarin.Android's Android.OS.StatFs: the free space of the drive that holds the path,
// counted in blocks of BlockSizeLong bytes.
using System.IO;

namespace Android.OS
{
  public sealed class StatFs : Java.Lang.Object
  {
    const long blockSize = 4096;
    readonly DriveInfo drive;

    public StatFs(string path)
    {
      drive = new DriveInfo(Path.GetFullPath(path));
    }

    public long AvailableBlocksLong
    {
      get { return drive.AvailableFreeSpace / blockSize; }
    }

    public long BlockSizeLong
    {
      get { return blockSize; }
    }
  }
}
