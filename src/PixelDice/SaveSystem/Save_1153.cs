/*
 * Restores a player from a version 1.15.3 save. It uses the same forward-only chain of loaders
 * over one BinaryReader as the 1.15.2 loader, with two extra sections: validators, read right
 * after the uncut dice count, and town cinema data, read last. Each call must stay where the
 * writer put its data, because one misplaced read throws off every read after it. The stamina
 * flags are then adjusted as in 1.15.2.
 */
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.SaveSystem
{
	class Save_1153
	{
		#region V1.15.3
		public static void LoadVersion1153(Player localplayer, BinaryReader reader, bool calledFromCloudSave = false, int FileToRead = 0)
		{
		    SaveVersion__115.LoadUncutDiceCount (reader, localplayer);
            // This section sits between the dice count and the date-time. A 1.15.2 file run
            // through this sequence, or a 1.15.3 file run through the 1.15.2 one, would misread
            // every later field.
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
            // This is the last section of the 1.15.3 layout, and nothing is read after it.
            StaticSaveFunctions.LoadTownCinema (reader, localplayer);

            if (Game1.g_isStaminaEnabled)
                Game1.Feature_SP_Stamina_Disabled = false;
            Game1.Feature_PVP_Stamina_Dasabled = false;

		}
		#endregion

	}
}
