/*
 * Loads a version 1.15.6 save using the 1.15.5 order with two changes.
 * StaticSaveFunctions.LoadStats reads the stats instead of the deprecated loader, and a Load1156
 * section is added after purchased clothing. Every loader reads from the shared BinaryReader at
 * its current position and fills localplayer. Each call therefore relies on every earlier call
 * having consumed exactly its own bytes. The stamina feature flags are set at the end.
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
    class Save_1156
    {
        #region V1.15.6
        public static void LoadVersion1156(Player localplayer, BinaryReader reader, bool calledFromCloudSave = false, int FileToRead = 0)
        {
            SaveVersion__115.LoadUncutDiceCount (reader, localplayer);
            StaticSaveFunctions.LoadVallidators (reader, localplayer);
            SaveVersion__115.LoadDateTime (reader, localplayer);
            SaveVersion__115.LoadSignInType (reader, localplayer, calledFromCloudSave);
            SaveVersion__115.LoadPlayerID (reader, localplayer, calledFromCloudSave);
            SaveVersion__115.LoadMetrics_UIDAndQuestData (reader, localplayer);
            SaveVersion__115.LoadDailyDungeonString (reader, localplayer);
            StaticSaveFunctions.LoadDataForMonsterCatcherAndBuldings (reader, localplayer);
            SaveVersion__115.LoadMonsterSeenOrCaptured (reader, localplayer);
            SaveVersion__115.LoadDiceShardInventory (reader, localplayer);
            // This replaces the deprecated stats loader but keeps the same slot, between dice
            // shard inventory and tutorial progress.
            StaticSaveFunctions.LoadStats (reader, localplayer);
            SaveVersion__115.LoadPlayerTutorialProgres (reader, localplayer);
            StaticSaveFunctions.LoadMonsterHunterPredictions (reader, localplayer);
            StaticSaveFunctions.LoadHeroes (reader, localplayer);
            StaticSaveFunctions.loadLevelProgression (reader, localplayer);
            StaticSaveFunctions.LoadAudioLevel (reader, localplayer);
            StaticSaveFunctions.LoadBattleRecords (reader, localplayer);
            StaticSaveFunctions.LoadV116Variables (reader, localplayer);
            StaticSaveFunctions.LoadTownCinema (reader, localplayer);
            StaticSaveFunctions.LoadClothingPurchased (reader, localplayer);
            // Load1156 is the last section of this layout and comes after clothing.
            StaticSaveFunctions.Load1156 (reader, localplayer);

            // Single-player stamina is re-enabled only when stamina is on globally, and the PvP
            // flag is always cleared.
            if (Game1.g_isStaminaEnabled)
                Game1.Feature_SP_Stamina_Disabled = false;
            Game1.Feature_PVP_Stamina_Dasabled = false;

        }
        #endregion
	}
}
