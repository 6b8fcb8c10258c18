/*
 * Flags a save for migration when its recorded version is below Game1.migrationVersionNumber; the
 * player argument is never read.
 */
namespace PixelDice.MigrationManager
{
    class MigrationManager
    {
        public static bool MigrationComplete = false;
        public static float versionNumberFromSaveBeforeSaveCorrection = 1157;

        public static bool PlayerMigrationCheck(Player localplayer)
		{
			bool playerSaveCorruptedDetetcted = false;
			// The comparison is strict, so an equal version is not flagged.
			if(versionNumberFromSaveBeforeSaveCorrection < Game1.migrationVersionNumber)
			{
				playerSaveCorruptedDetetcted = true;
			}
			return playerSaveCorruptedDetetcted;
		}
    }
}
