// Stand-in for Xamarin.Android's Java.IO.ByteArrayOutputStream: the code only creates and disposes one.
using System;

namespace Java.IO
{
  public class ByteArrayOutputStream : Java.Lang.Object, IDisposable
  {
    public void Dispose()
    {
    }
  }
}
