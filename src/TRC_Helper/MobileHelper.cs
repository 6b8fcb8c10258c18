/*
 * Keeps the Android activity handed to InitMobileHelper so QuitMobileGame can finish its task
 * affinity and kill the process; quitting does nothing before initialization.
 */
using Android.App;
using Android.OS;
namespace TRC_Helper
{
    public class MobileHelper
    {
        static Activity refMainActivity;
        public static void InitMobileHelper(Activity mainActivity)
        {
            refMainActivity = mainActivity;
        }

        public static void QuitMobileGame()
        {
            if (refMainActivity != null)
            {
                refMainActivity.FinishAffinity();
                Process.KillProcess(Process.MyPid());
            }
        }
    }
}
