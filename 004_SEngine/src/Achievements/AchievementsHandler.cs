using Android.OS;
using Android.Util;
using Java.Lang;

namespace SEngine.Achievements
{
    public class AchievementsHandler 
    {
        private string[] AchievementIdentifiers;

        public AchievementsHandler(string[] AchievementIDs)
        {
            AchievementIdentifiers = AchievementIDs;
        }
    }
}
