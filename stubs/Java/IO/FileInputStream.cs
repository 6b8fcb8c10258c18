// Stand-in for Xamarin.Android's Java.IO.FileInputStream: reads a file byte by byte through a FileStream.
using System;
using System.IO;

namespace Java.IO
{
  public class FileInputStream : Java.Lang.Object, IDisposable
  {
    readonly FileStream stream;

    public FileInputStream(File file)
    {
      stream = new FileStream(file.Path, FileMode.Open, FileAccess.Read);
    }

    /// <summary>The bytes left to read.</summary>
    public int Available()
    {
      return (int)Math.Min(int.MaxValue, stream.Length - stream.Position);
    }

    /// <summary>The next byte, or -1 at the end of the file.</summary>
    public int Read()
    {
      return stream.ReadByte();
    }

    public void Dispose()
    {
      stream.Dispose();
    }
  }
}
