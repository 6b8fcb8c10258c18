
/*
 * Stores the identifier string array passed to its constructor by reference, in a private field.
 */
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
