/*
 * Restores a player from a version 1.15.2 binary save. It passes one shared BinaryReader to a
 * fixed chain of loaders, and each loader reads its own section of the stream into localplayer.
 * The reader only moves forward, so the call order is the file layout: moving, adding or removing
 * a call shifts every later read. Once all sections are read, the global stamina feature flags are
 * adjusted.
 */
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.SaveSystem;
using PixelDice.Server;

namespace PixelDice.SaveSystem
{
    class SaveVersion__1152
    {
		#region V1.15.2
		public static void LoadVersion1152(Player localplayer, BinaryReader reader, bool calledFromCloudSave = false, int FileToRead = 0)
		{
		    // The uncut dice count is the first section in this layout, and in this version no
		    // validator block follows it.
		    SaveVersion__115.LoadUncutDiceCount (reader, localplayer);
		    SaveVersion__115.LoadDateTime (reader, localplayer);
		    SaveVersion__115.LoadSignInType (reader, localplayer, calledFromCloudSave);
		    SaveVersion__115.LoadPlayerID (reader, localplayer, calledFromCloudSave);
		    SaveVersion__115.LoadMetrics_UIDAndQuestData (reader, localplayer);
            SaveVersion__115.LoadDailyDungeonString (reader, localplayer);
            SaveVersion__115.LoadDataForMonsterCatcherAndBuldingsDepricated (reader, localplayer);
            SaveVersion__115.LoadMonsterSeenOrCaptured (reader, localplayer);
		    SaveVersion__115.LoadDiceShardInventory (reader, localplayer);
            SaveVersion__115.LoadStatsDepricated (reader, localplayer);
		    SaveVersion__115.LoadPlayerTutorialProgres (reader, localplayer);
            StaticSaveFunctions.LoadMonsterHunterPredictions (reader, localplayer);
            StaticSaveFunctions.LoadHeroes (reader, localplayer);
            StaticSaveFunctions.loadLevelProgression (reader, localplayer);
            StaticSaveFunctions.LoadAudioLevel (reader, localplayer);
            StaticSaveFunctions.LoadBattleRecords (reader, localplayer);
            StaticSaveFunctions.LoadV116Variables (reader, localplayer);

            // The single-player stamina flag is cleared only when stamina is enabled, and
            // otherwise keeps its value. The PvP flag is cleared on every load through this path.
            if (Game1.g_isStaminaEnabled)
                Game1.Feature_SP_Stamina_Disabled = false;
            Game1.Feature_PVP_Stamina_Dasabled = false;
		}
		#endregion
    }
}
