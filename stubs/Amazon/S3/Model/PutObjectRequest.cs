// Part of the small working replacement for the old AWS S3 client (see ../AmazonS3Client.cs):
// which object to write, and its bytes: the whole InputStream, read from its start.
using System.IO;

namespace Amazon.S3.Model
{
  public class PutObjectRequest
  {
    public string BucketName { get; set; }
    public string Key { get; set; }
    public Stream InputStream { get; set; }
  }
}
