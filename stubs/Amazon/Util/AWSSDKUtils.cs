// Part of the small working replacement for the old AWS client surface: the current time in the
// GMT form the service sends ("Fri, 08 Mar 2024 14:05:00 GMT").
using System;
using System.Globalization;

namespace Amazon.Util
{
  public static class AWSSDKUtils
  {
    public static string FormattedCurrentTimestampGMT
    {
      get { return DateTime.UtcNow.ToString("ddd, dd MMM yyyy HH:mm:ss \\G\\M\\T", CultureInfo.InvariantCulture); }
    }
  }
}
