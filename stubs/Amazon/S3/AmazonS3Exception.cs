// Part of the small working replacement for the old AWS S3 client: the error S3 answers with
// (ErrorCode e.g. "NoSuchKey" for a missing object).
using Amazon.Runtime;

namespace Amazon.S3
{
  public class AmazonS3Exception : AmazonServiceException
  {
    public AmazonS3Exception(string message, string errorCode) : base(message, errorCode)
    {
    }
  }
}
