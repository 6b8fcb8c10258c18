// Part of the small working replacement for the old AWS S3 client (see ../AmazonS3Client.cs):
// the object's bytes; disposing the response closes the stream.
using System;
using System.IO;

namespace Amazon.S3.Model
{
  public class GetObjectResponse : IDisposable
  {
    public Stream ResponseStream { get; set; }

    public void Dispose()
    {
      if (ResponseStream != null)
      {
        ResponseStream.Dispose();
      }
    }
  }
}
