// Part of the small working replacement for the old AWS S3 client (see ../AmazonS3Client.cs):
// the answer to a finished PutObject; it holds nothing to release.
using System;

namespace Amazon.S3.Model
{
  public class PutObjectResponse : IDisposable
  {
    public void Dispose()
    {
    }
  }
}
