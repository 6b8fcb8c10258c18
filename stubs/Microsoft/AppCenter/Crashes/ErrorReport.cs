// Stand-in for App Center's ErrorReport (Microsoft.AppCenter.Crashes): the report of a crash. The code
// reads none of its members.
namespace Microsoft.AppCenter.Crashes
{
  public class ErrorReport
  {
  }
}
