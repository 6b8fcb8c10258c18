/*
 * Reads and writes the save's game version as a double. A static float field keeps the version
 * last read or written, and when Game1.usingMigrationFeature is set, loading also passes the value
 * read from the save to the migration manager.
 */
using System.IO;

namespace PixelDice.SaveSystem
{
    class SavedVersionNumber
    {
        public static float VersionNumberFromSave;
        internal static void LoadVersionNumber(BinaryReader reader)
        {
            double ISavedversionnumber = reader.ReadDouble();
            VersionNumberFromSave = (float)ISavedversionnumber;
            if(Game1.usingMigrationFeature)
                MigrationManager.MigrationManager.versionNumberFromSaveBeforeSaveCorrection = VersionNumberFromSave;
        }
        internal static void SaveVersionNumber(BinaryWriter writer)
        {
            VersionNumberFromSave = Game1.VersionNumber;
            // The value is widened to double so the stored field matches the ReadDouble call in
            // LoadVersionNumber.
            writer.Write((double)VersionNumberFromSave);
        }
    }
}
