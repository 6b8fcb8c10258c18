// Stand-in for Xamarin.Android's Java.IO.FileOutputStream: writes a file (from its start, as Java
// does) through a FileStream.
using System;
using System.IO;

namespace Java.IO
{
  public class FileOutputStream : Java.Lang.Object, IDisposable
  {
    readonly FileStream stream;

    public FileOutputStream(File file)
    {
      stream = new FileStream(file.Path, FileMode.Create, FileAccess.Write);
    }

    public void Write(byte[] buffer)
    {
      stream.Write(buffer, 0, buffer.Length);
    }

    public void Flush()
    {
      stream.Flush();
    }

    public void Close()
    {
      stream.Dispose();
    }

    public void Dispose()
    {
      stream.Dispose();
    }
  }
}
