// Stand-in for App Center's UserConfirmation (Microsoft.AppCenter.Crashes): the user's answer to sending crash reports.
namespace Microsoft.AppCenter.Crashes
{
  public enum UserConfirmation
  {
    DontSend,
    Send,
    AlwaysSend
  }
}
