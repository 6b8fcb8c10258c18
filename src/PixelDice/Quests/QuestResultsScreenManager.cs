/*
 * Declares a class whose update and draw methods for the quest results screen both have empty
 * bodies.
 */
namespace PixelDice.Quests
{
    class QuestResultsScreenManager
    {
        public void UpdateQuestResultsSCreen()
        {
        }

        public void DrawQuestResultsScreen()
        {
        }
    }
}
