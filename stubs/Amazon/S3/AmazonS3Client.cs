// Small working replacement for the old synchronous AWS S3 client (the AWS SDK for .NET's v1-style
// surface the game calls): no AWS service is reachable here and the served AWSSDK 4.x has no
// synchronous calls. Each object is one file, <folder>/s3/<bucket>/<key> (both escaped), where the
// folder is PIXELDICE_AWS_DIR, by default PixelDice/aws under the user's local data folder, so
// objects survive a restart. Buckets are taken to exist; credentials and region are ignored.
using System;
using System.IO;
using Amazon.S3.Model;

namespace Amazon.S3
{
  public class AmazonS3Client
  {
    static readonly object Sync = new object();
    readonly string mFolder;

    public AmazonS3Client(string awsAccessKeyId, string awsSecretAccessKey, RegionEndpoint region)
    {
      string root = Environment.GetEnvironmentVariable("PIXELDICE_AWS_DIR");
      if (string.IsNullOrEmpty(root))
      {
        root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "PixelDice", "aws");
      }
      mFolder = Path.Combine(root, "s3");
    }

    public GetObjectResponse GetObject(GetObjectRequest request)
    {
      lock (Sync)
      {
        string file = ObjectFile(request.BucketName, request.Key);
        if (!File.Exists(file))
        {
          throw new AmazonS3Exception("The specified key does not exist.", "NoSuchKey");
        }
        return new GetObjectResponse { ResponseStream = new MemoryStream(File.ReadAllBytes(file)) };
      }
    }

    public PutObjectResponse PutObject(PutObjectRequest request)
    {
      lock (Sync)
      {
        string file = ObjectFile(request.BucketName, request.Key);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        // Like the SDK, the stream is sent from its start, wherever the caller left it.
        if (request.InputStream.CanSeek)
        {
          request.InputStream.Position = 0;
        }
        using (FileStream stream = File.Create(file))
        {
          request.InputStream.CopyTo(stream);
        }
        return new PutObjectResponse();
      }
    }

    string ObjectFile(string bucket, string key)
    {
      return Path.Combine(mFolder, Uri.EscapeDataString(bucket), Uri.EscapeDataString(key));
    }
  }
}
