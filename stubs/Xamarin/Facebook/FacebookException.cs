// Stand-in for Xamarin.Facebook's FacebookException: an error the Facebook SDK reports.
using System;

namespace Xamarin.Facebook
{
  public class FacebookException : Exception
  {
    public FacebookException(string message) : base(message)
    {
    }
  }
}
