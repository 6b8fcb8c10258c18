/*
 * Loads a version 1.15.5 save. The section order is the same as 1.15.4, except that
 * StaticSaveFunctions.LoadDataForMonsterCatcherAndBuldings reads the monster catcher and buildings
 * section instead of the deprecated SaveVersion__115 loader. All loaders share one BinaryReader
 * and advance it in turn, so this sequence is the file format and must match the writer. The
 * stamina flags are adjusted once reading is done.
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
	class Save_1155
	{
		#region V1.15.5
		public static void LoadVersion1155(Player localplayer, BinaryReader reader, bool calledFromCloudSave = false, int FileToRead = 0)
		{
		    SaveVersion__115.LoadUncutDiceCount (reader, localplayer);
            StaticSaveFunctions.LoadVallidators (reader, localplayer);
		    SaveVersion__115.LoadDateTime (reader, localplayer);
		    SaveVersion__115.LoadSignInType (reader, localplayer, calledFromCloudSave);
		    SaveVersion__115.LoadPlayerID (reader, localplayer, calledFromCloudSave);
		    SaveVersion__115.LoadMetrics_UIDAndQuestData (reader, localplayer);
            SaveVersion__115.LoadDailyDungeonString (reader, localplayer);
            // Only the loader for this section changes. Its slot, between the daily dungeon string
            // and the seen-or-captured monster data, is the same as in 1.15.4.
            StaticSaveFunctions.LoadDataForMonsterCatcherAndBuldings (reader, localplayer);
            SaveVersion__115.LoadMonsterSeenOrCaptured (reader, localplayer);
		    SaveVersion__115.LoadDiceShardInventory (reader, localplayer);
            // In this version, stats are still read by the deprecated loader.
            SaveVersion__115.LoadStatsDepricated (reader, localplayer);
		    SaveVersion__115.LoadPlayerTutorialProgres (reader, localplayer);
            StaticSaveFunctions.LoadMonsterHunterPredictions (reader, localplayer);
            StaticSaveFunctions.LoadHeroes (reader, localplayer);
            StaticSaveFunctions.loadLevelProgression (reader, localplayer);
            StaticSaveFunctions.LoadAudioLevel (reader, localplayer);
            StaticSaveFunctions.LoadBattleRecords (reader, localplayer);
            StaticSaveFunctions.LoadV116Variables (reader, localplayer);
            StaticSaveFunctions.LoadTownCinema(reader, localplayer);
            StaticSaveFunctions.LoadClothingPurchased (reader, localplayer);

            if (Game1.g_isStaminaEnabled)
                Game1.Feature_SP_Stamina_Disabled = false;
            Game1.Feature_PVP_Stamina_Dasabled = false;

		}
		#endregion

	}
}
