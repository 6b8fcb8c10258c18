// Stand-in for App Center Crashes (Microsoft.AppCenter.Crashes): the service is gone and this stand-in
// catches no crashes, so no earlier session has crashed and there is no report to send.
using System;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Crashes
{
  public static class Crashes
  {
    /// <summary>Asked before reports are sent, whether to wait for the user's NotifyUserConfirmation.</summary>
    public static Func<bool> ShouldAwaitUserConfirmation;

    public static Task<bool> IsEnabledAsync()
    {
      return Task.FromResult(AppCenter.IsStarted(typeof(Crashes)));
    }

    public static Task<bool> HasCrashedInLastSessionAsync()
    {
      return Task.FromResult(false);
    }

    /// <summary>The report of the last session's crash; null, since there was none.</summary>
    public static Task<ErrorReport> GetLastSessionCrashReportAsync()
    {
      return Task.FromResult<ErrorReport>(null);
    }

    public static void NotifyUserConfirmation(UserConfirmation userConfirmation)
    {
      Console.WriteLine("[AppCenter] crash reports: " + userConfirmation);
    }
  }
}
