/*
 * Loads a version 1.15.4 save, which is the 1.15.3 sequence with one extra section at the end for
 * purchased clothing. Data flows one way, from the stream into localplayer. Each loader starts
 * reading where the previous one stopped, so the order of calls must match the writer exactly.
 * After that, the single-player and PvP stamina feature flags are set.
 */
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Server;
namespace PixelDice.SaveSystem
{
	class Save_1154
	{
		#region V1.15.4
		public static void LoadVersion1154(Player localplayer, BinaryReader reader, bool calledFromCloudSave = false, int FileToRead = 0)
		{
		    SaveVersion__115.LoadUncutDiceCount (reader, localplayer);
            StaticSaveFunctions.LoadVallidators (reader, localplayer);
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
            StaticSaveFunctions.LoadTownCinema(reader, localplayer);
            // Purchased clothing is read last, after town cinema. A 1.15.3 file ends before this
            // point, so it must not be sent through this method.
            StaticSaveFunctions.LoadClothingPurchased (reader, localplayer);

            // This runs after every section is read. Single-player stamina is turned back on only
            // when stamina is enabled globally, while the PvP flag is cleared every time.
            if (Game1.g_isStaminaEnabled)
                Game1.Feature_SP_Stamina_Disabled = false;
            Game1.Feature_PVP_Stamina_Dasabled = false;

		}
		#endregion

	}
}
