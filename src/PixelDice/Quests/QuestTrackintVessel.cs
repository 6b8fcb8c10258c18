/*
 * Holds a QuestProgressTracker, which is null until Reset makes a new one, and that also resets
 * QuestManager's quest list.
 */
namespace PixelDice.Quests
{
    class QuestTrackintVessel
    {
        public QuestProgressTracker questtracker;

        public void Reset()
        {
            questtracker = new QuestProgressTracker();
        }
    }
}
