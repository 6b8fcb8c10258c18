// Part of the small working replacement for the old AWS client surface: the error a service
// answers with, carrying the service's error code.
using System;

namespace Amazon.Runtime
{
  public class AmazonServiceException : Exception
  {
    public AmazonServiceException(string message, string errorCode) : base(message)
    {
      ErrorCode = errorCode;
    }

    public string ErrorCode { get; }
  }
}
