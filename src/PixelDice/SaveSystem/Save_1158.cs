/*
 * Loads every save from 1.15.8 onward in one method. It always reads a fixed base made of the
 * 1.15.6 order plus Load1157. After that, each later section is read only when VersionNumberToLoad
 * is above its threshold. The thresholds are checked in ascending order on the same BinaryReader,
 * so newer files add data after the point where older layouts end, and an older file just stops
 * sooner. Versions up to 1161 call GivePlayerTDDID instead of reading the 1162 section, and the
 * stamina flags are set last.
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
    class Save_1158
    {
        #region V1.15.6
        public static void LoadPlayer(Player localplayer, BinaryReader reader, bool calledFromCloudSave = false, int FileToRead = 0,int VersionNumberToLoad = -1)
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
            StaticSaveFunctions.Load1156 (reader, localplayer);
            // Load1157 is read with no version check and is the last section of the base layout.
            // Only the reader is passed to it.
            StaticSaveFunctions.Load1157(reader);
            // The default of -1 fails every check below. A call with no version therefore reads
            // only the base sections and then takes the GivePlayerTDDID branch. For example,
            // version 1161 reads Load1159, Load1160 and Load1161, then takes that branch because
            // 1161 is not above 1161.
            if (VersionNumberToLoad > 1158)
            {
              SaveGameUtil.Load1159 (reader, localplayer, VersionNumberToLoad);
            }

            if (VersionNumberToLoad > 1159)
            {
              SaveGameUtil.Load1160(reader, localplayer, VersionNumberToLoad);
            }


            if (VersionNumberToLoad > 1160)
            {
                SaveGameUtil.Load1161(reader, localplayer, VersionNumberToLoad);
            }

            // Files newer than 1161 read the 1162 section, which also receives
            // calledFromCloudSave. Older files have AdminCommManager.Instance.GivePlayerTDDID
            // applied to the player instead, so exactly one of the two runs.
            if (VersionNumberToLoad > 1161)
            {
                SaveGameUtil.Load1162(reader, localplayer, VersionNumberToLoad, calledFromCloudSave);
            }
            else
            {
                
                AdminCommManager.Instance.GivePlayerTDDID(localplayer);
            }

            if (VersionNumberToLoad > 1162)
            {
                SaveGameUtil.LoadCryoEvo_1163(reader, localplayer);
            }
            // This is the highest threshold. Version 1164 or above passes every check and reads
            // all six extra sections, from 1159 through 1164.
            if (VersionNumberToLoad > 1163)
            {
                SaveGameUtil.Load1164(reader, localplayer);
            }


            if (Game1.g_isStaminaEnabled)
                Game1.Feature_SP_Stamina_Disabled = false;
            Game1.Feature_PVP_Stamina_Dasabled = false;
        }
        #endregion
	}
}
