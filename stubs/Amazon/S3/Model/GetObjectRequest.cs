// Part of the small working replacement for the old AWS S3 client (see ../AmazonS3Client.cs):
// which object to read.
namespace Amazon.S3.Model
{
  public class GetObjectRequest
  {
    public string BucketName { get; set; }
    public string Key { get; set; }
  }
}
