/*
 * Maps home-village building types to small integers through two static switch lookups.
 * GetMinimumConstructionLevelForThisBuilding returns a minimum level for each building type: 0, 1,
 * 3 or 300. GetPieceTypeToInt gives each listed building a fixed index from 0 to 33. Neither
 * method reads or writes instance state, so both can be called without creating the class. The
 * only outside input is the sale-time check that the sale camp case consults.
 */
using PixelDice.Overworld.MapPieceTypes;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.Overworld
{
class BuildingRevealManager{ bool NewBuildingIsBeingRevealed;
        /// <summary>
        /// Returns a level chosen by switch on the building type: 0, 1 or 3 for the listed village
        /// buildings, and 0 or 300 for the sale camp. Any type without a case keeps the initial 0,
        /// so a piece that is not one of these buildings reports no requirement. For example,
        /// EcoHouse gives 1 and QuestHouse gives 3.
        /// </summary>
        internal static int GetMinimumConstructionLevelForThisBuilding(MapPieceType piecetype)
        {
            // This is the result for any type with no case below. It is also the value the inn,
            // Mine and CryoBuilding set explicitly.
            int NewType = 0;
            switch (piecetype)
            {
                // These buildings return 1: this shop, DiceBuildingShop, DicePlansShop,
                // DiceSmasherBuilding, DNAEnhanceShop, EcoHouse, Itemsshop, MonsterSelect,
                // PhoenixUpgradeShop, HuntersHouse and ArchitectsOffice.
                case MapPieceType.Structure_HomeVillage_CaptureDiceShop:
                    {
                        NewType = 1; break;
                    }
                case MapPieceType.Structure_HomeVillage_DiceBuildingShop:
                    {
                        NewType = 1;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_DicePlansShop:
                    {
                        NewType = 1;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_DiceSmasherBuilding:
                    {
                        NewType = 1;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_DNAEnhanceShop:
                    {
                        NewType = 1;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_EcoHouse:
                    {
                        NewType = 1;
                        break;
                    }
                // The inn is set to 0 explicitly, as are the Mine and CryoBuilding below. This
                // equals the default, so these three have no minimum.
                case MapPieceType.Structure_HomeVillage_inn:
                    {
                        NewType = 0;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_Itemsshop:
                    {
                        NewType = 1;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_Mine:
                    {
                        NewType = 0;
                            break;
                    }
                case MapPieceType.Structure_HomeVillage_MonsterSelect:
                    {
                        NewType = 1;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop:
                    {
                        NewType = 1;
                        break;
                    }
                // 3 is the value for this building and for most of those below it. The exceptions
                // further down are HuntersHouse and ArchitectsOffice (1), CryoBuilding (0) and the
                // sale camp.
                case MapPieceType.Structure_HomeVillage_SpaGuysMassageHouse:
                    {
                        NewType = 3;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_HuntersHouse:
                    {
                        NewType = 1;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_BargainHouse:
                    {
                        NewType = 3;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_QuestHouse:
                    {
                        NewType = 3;
                       break;
                    }
                case MapPieceType.Structure_HomeVillage_doghouse:
                    {
                        NewType = 3;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_monsterpediabuilding:
                    {
                        NewType = 3;
                       break;
                    }
                case MapPieceType.Structure_HomeVillage_hallofstickers:
                    {
                        NewType = 3;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_cloudsavestation:
                    {
                        NewType = 3;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_ArchitectsOffice:
                    {
                        NewType = 1;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_Cinema:
                    {
                        NewType = 3;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_CosplayConventionCenter:
                    {
                        NewType = 3;
                        break; }
                case MapPieceType.Structure_HomeVillage_CostumeStore:
                    {
                        NewType = 3;
                       break;
                    }
                case MapPieceType.Structure_HomeVillage_CryoBuilding:
                    {
                        NewType =0;
                       break;
                    }
                case MapPieceType.Structure_HomeVillage_HallOfRecords:
                    {
                        NewType = 3;
                       break;
                    }
                case MapPieceType.Structure_HomeVillage_JobCenter:
                    {
                        NewType = 3;
                       break;
                    }
                case MapPieceType.Structure_HomeVillage_DyeShop:
                    {
                        NewType = 3;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_MonsterPedia:
                    {
                        NewType = 3;
                       break;
                    }
                case MapPieceType.Structure_HomeVillage_PunkRockClub:
                    {
                        NewType = 3;
                        break;
                    }
                // This is the only case that depends on outside state. When
                // SaleManager.CheckLocalTimeForBuildingAppearance returns true the result is 0;
                // otherwise it is 300, far above every other value here. The answer for this
                // building can therefore change between calls.
                case MapPieceType.Structure_HomeVillage_SaleCamp:
                    {
                        if (SaleSystem.SaleManager.CheckLocalTimeForBuildingAppearance()) { NewType = 0; }
                        else { NewType = 300; }
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_GrowthChamber:
                    {
                        NewType = 3;
                       break;
                    }
                case MapPieceType.Structure_HomeVillage_StickerMuseeum:
                    {
                        NewType = 3;
                        break;
                    }
                case MapPieceType.Structure_HomeVillage_YardSale:
                    {
                        NewType = 3;
                       break;
                    }
                case MapPieceType.Structure_HomeVillage_PoliceStation: {
                        NewType = 3;
                        break;
                    }
            }
            return NewType;
        }


        /// <summary>
        /// Returns a fixed index from 0 to 33 for each of the 34 buildings listed, and -1 for every
        /// other piece type. The numbering follows this list, not the order of the switch above.
        /// For example, CryoBuilding is 33 here although it sits among the middle cases above, and
        /// HuntersHouse (11) comes before SpaGuysMassageHouse (12) while above they appear the
        /// other way round. Each index is used exactly once, so the mapping can be inverted.
        /// </summary>
        internal static int GetPieceTypeToInt(MapPieceType piecetype)
        {
            switch (piecetype)
            {
                case MapPieceType.Structure_HomeVillage_CaptureDiceShop: { return 0; }
                case MapPieceType.Structure_HomeVillage_DiceBuildingShop: { return 1; }
                case MapPieceType.Structure_HomeVillage_DicePlansShop: { return 2; }
                case MapPieceType.Structure_HomeVillage_DiceSmasherBuilding: { return 3; }
                case MapPieceType.Structure_HomeVillage_DNAEnhanceShop: { return 4; }
                case MapPieceType.Structure_HomeVillage_EcoHouse: { return 5; }
                case MapPieceType.Structure_HomeVillage_inn: { return 6; }
                case MapPieceType.Structure_HomeVillage_Itemsshop: { return 7; }
                case MapPieceType.Structure_HomeVillage_Mine: { return 8; }
                case MapPieceType.Structure_HomeVillage_MonsterSelect: { return 9; }
                case MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop: { return 10; }
                case MapPieceType.Structure_HomeVillage_HuntersHouse: { return 11; }
                case MapPieceType.Structure_HomeVillage_SpaGuysMassageHouse: { return 12; }
                case MapPieceType.Structure_HomeVillage_BargainHouse: { return 13; }
                case MapPieceType.Structure_HomeVillage_QuestHouse: { return 14; }
                case MapPieceType.Structure_HomeVillage_doghouse: { return 15; }
                case MapPieceType.Structure_HomeVillage_monsterpediabuilding: { return 16; }
                case MapPieceType.Structure_HomeVillage_hallofstickers: { return 17; }
                case MapPieceType.Structure_HomeVillage_cloudsavestation: { return 18; }
                case MapPieceType.Structure_HomeVillage_ArchitectsOffice: { return 19; }
                case MapPieceType.Structure_HomeVillage_Cinema: { return 20; }
                case MapPieceType.Structure_HomeVillage_CosplayConventionCenter: { return 21; }
                case MapPieceType.Structure_HomeVillage_CostumeStore: { return 22; }
                case MapPieceType.Structure_HomeVillage_HallOfRecords: { return 23; }
                case MapPieceType.Structure_HomeVillage_JobCenter: { return 24; }
                case MapPieceType.Structure_HomeVillage_DyeShop: { return 25; }
                case MapPieceType.Structure_HomeVillage_MonsterPedia: { return 26; }
                case MapPieceType.Structure_HomeVillage_PunkRockClub: { return 27; }
                case MapPieceType.Structure_HomeVillage_SaleCamp: { return 28; }
                case MapPieceType.Structure_HomeVillage_GrowthChamber: { return 29; }
                case MapPieceType.Structure_HomeVillage_StickerMuseeum: { return 30; }
                case MapPieceType.Structure_HomeVillage_YardSale: { return 31; }
                case MapPieceType.Structure_HomeVillage_PoliceStation: { return 32; }
                case MapPieceType.Structure_HomeVillage_CryoBuilding: { return 33; }
            }
                // This is reached only for types without a case, so any caller that uses the
                // result as an array index must check for -1 first.
                return -1;
        }
    }
}
