/*
 * Decides what the architect's office offers: whether building materials may spawn, which
 * home-village structures must be built through the architect, whether each is unlocked yet, and
 * which interior dialogue to show. Unlocking is tiered. The architect's office must first have a
 * construction level above zero. Five first-tier buildings are then open. Four second-tier
 * buildings open once every first-tier building reaches level 3, and five third-tier buildings
 * open once the second tier also reaches level 3. The unlock and dialogue checks read the static
 * Player.BuildingConstructionLevel array, indexed through BuildingRevealManager.GetPieceTypeToInt.
 */
using PixelDice.Overworld;
using PixelDice.Overworld.MapPieceTypes;

namespace PixelDice
{
    class Architect_BuildingAvailable
    {
        /// <summary>
        /// When the feature is enabled, fewer than 5 stored building pieces always allow a spawn.
        /// At 5 or more, Rnd.Next(0,20) returns 0 to 19 and only 0 or 1 pass, a 2 in 20 chance on
        /// each call. While Feature_ArchitectsOfficeIsDisabled is true the result is always false.
        /// </summary>
        internal static bool CanSpawnBuildingMaterials()
        {
            bool canSpawn = false;

            if (Game1.Feature_ArchitectsOfficeIsDisabled == false)
            {

                if (PixelDice.Player.NumberOfBuildingPiecesStored < 5)
                {
                    canSpawn = true;
                }
                else if (Game1.Rnd.Next(0,20) < 2)
                {
                    canSpawn = true;
                }




            }
          

            return canSpawn;
        }

        /// <summary>
        /// Membership test over a fixed list of eighteen home-village structure types; any other
        /// type, including the architect's office itself, returns false. This list is kept
        /// separately from the tier lists in IsThisBuildingReadyToBuildFromTheArchitect.
        /// cloudsavestation, SpaGuysMassageHouse, monsterpediabuilding and doghouse appear in no
        /// tier there, so that method returns false for them.
        /// </summary>
        internal static bool DoesThisBuildingRequireTheArchitectToBuild(MapPieceType piecetype)
        {
            bool requiresbuilding = false;
            if (piecetype == MapPieceType.Structure_HomeVillage_QuestHouse)
            {
                requiresbuilding = true;
            }
            else if(piecetype == MapPieceType.Structure_HomeVillage_BargainHouse)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_cloudsavestation)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_SpaGuysMassageHouse)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_monsterpediabuilding)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_doghouse)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_Cinema)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_CosplayConventionCenter)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_CostumeStore)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_HallOfRecords)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_JobCenter)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_DyeShop)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_MonsterPedia)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_PunkRockClub)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_GrowthChamber)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_StickerMuseeum)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_YardSale)
            {
                requiresbuilding = true;
            }
            else if (piecetype == MapPieceType.Structure_HomeVillage_PoliceStation)
            {
                requiresbuilding = true;
            }

            return requiresbuilding;
        }

        /// <summary>
        /// Returns false at once until the architect's office has a construction level above zero.
        /// After that, a type is ready when its tier is unlocked and the feature flag is off.
        /// Example: QuestHouse, BargainHouse, CosplayConventionCenter and Cinema are at 3 but
        /// CostumeStore is at 2. The stage stays 0, so JobCenter is not ready. Once CostumeStore
        /// reaches 3, the stage becomes 1 and JobCenter, DyeShop, StickerMuseeum and GrowthChamber
        /// become ready.
        /// </summary>
        internal static bool IsThisBuildingReadyToBuildFromTheArchitect(MapPieceType piecetype)
        {
            bool ready = false;

            // Records how far the tier chain has progressed. The third-tier check requires it to
            // be 1, so tier 3 stays locked while any first-tier building is below 3, even if the
            // tier-2 levels are already 3.
            int StageToUnlockTheNextBuilding = 0;

            // A level of 0 or less at the office's index means the architect's office is not
            // built, so no type can be ready.
            if (!(Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_ArchitectsOffice)] > 0))
            {
                return false;
            }

            //Stage1- Former1Buildings
            if (piecetype == MapPieceType.Structure_HomeVillage_QuestHouse || piecetype == MapPieceType.Structure_HomeVillage_BargainHouse || piecetype == MapPieceType.Structure_HomeVillage_CosplayConventionCenter || piecetype == MapPieceType.Structure_HomeVillage_Cinema || piecetype == MapPieceType.Structure_HomeVillage_CostumeStore)
            {
                // Every tier's types are ready only while the feature flag is off, so disabling
                // the feature makes this method return false for every type.
                if (PixelDice.Game1.Feature_ArchitectsOfficeIsDisabled == false)
                {
                    ready = true;
                }
            }

            // The second tier unlocks only when all five first-tier buildings are at construction
            // level 3 or higher; one building below 3 keeps the whole tier locked.
            if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_QuestHouse)] >= 3 &&
                Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_BargainHouse)] >= 3 &&
                Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_CosplayConventionCenter)] >= 3 &&
                Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_Cinema)] >= 3 &&
                Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_CostumeStore)] >= 3)
            {


                StageToUnlockTheNextBuilding = 1;
                if (piecetype == MapPieceType.Structure_HomeVillage_JobCenter ||
                    piecetype == MapPieceType.Structure_HomeVillage_DyeShop ||
                    piecetype == MapPieceType.Structure_HomeVillage_StickerMuseeum ||
                    piecetype == MapPieceType.Structure_HomeVillage_GrowthChamber)
                {
                    if (PixelDice.Game1.Feature_ArchitectsOfficeIsDisabled == false)
                    {
                        ready = true;
                    }
                }
            }

            //Stage2 - Them
            if (StageToUnlockTheNextBuilding == 1 &&
                Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_JobCenter)] >= 3 &&
                Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_DyeShop)] >= 3 &&
                Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_StickerMuseeum)] >= 3 &&
                Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_GrowthChamber)] >= 3)
            {
                StageToUnlockTheNextBuilding = 2;


                //Stage3 - ILLUMINATI


                if (piecetype == MapPieceType.Structure_HomeVillage_HallOfRecords ||
                piecetype == MapPieceType.Structure_HomeVillage_MonsterPedia ||
                piecetype == MapPieceType.Structure_HomeVillage_YardSale ||
                piecetype == MapPieceType.Structure_HomeVillage_PunkRockClub ||
                piecetype == MapPieceType.Structure_HomeVillage_PoliceStation)
                {
                    if (PixelDice.Game1.Feature_ArchitectsOfficeIsDisabled == false)
                    {
                        ready = true;
                    }
                }
            }

            return ready;

        }

        /// <summary>
        /// Chooses the architect interior dialogue from whether QuestHouse (formerexist) and
        /// BargainHouse (themexist) have each reached the minimum construction level reported by
        /// BuildingRevealManager. The branches cover all four combinations: both missing, only
        /// BargainHouse missing, only QuestHouse missing, or both built. The initial string is
        /// therefore always replaced before returning.
        /// </summary>
        internal static string GetArchitectShopInteriorDescription()
        {
            string getinteriordesc = "Null STRING";

            bool formerexist = false;
            bool themexist = false;


            if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_QuestHouse)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(MapPieceType.Structure_HomeVillage_QuestHouse))
            {
                formerexist = true;
            }
            if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_BargainHouse)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(MapPieceType.Structure_HomeVillage_BargainHouse))
            {
                themexist = true;
            }


            //stage1
            if (!formerexist || !themexist)
            {
                if (!formerexist && !themexist)
                {
                    getinteriordesc = TransitionalText.BuildingDialogue_Architect_BargainQuestUnbuilt;
                }
                else if (!themexist)
                {
                    getinteriordesc = TransitionalText.BuildingDialogue_Architect_BargainUnbuilt;
                }
                else if (!formerexist)
                {
                    getinteriordesc = TransitionalText.BuildingDialogue_Architect_QuestUnbuilt;
                }


            }


            else
            {
                getinteriordesc = TransitionalText.BuildingDialogue_Architect_AllBuilt;
            }

            return getinteriordesc;
        }
    }
}
