// Stand-in for Xamarin.Android's Android.OS.Process: this machine's processes.
namespace Android.OS
{
  public static class Process
  {
    public static int MyPid()
    {
      return System.Environment.ProcessId;
    }

    public static void KillProcess(int pid)
    {
      System.Diagnostics.Process.GetProcessById(pid).Kill();
    }
  }
}
