/*
 * Sorts map piece types into classes: the home-village structure types in the one long condition
 * are Building, and every other type is DrawOnly. MapPiece calls this once at construction to
 * decide whether to create a BuildingManager, so a new building type that is not added to this
 * condition never gets update or building draw logic.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Overworld.MapPieceTypes.Building;

namespace PixelDice.Overworld.MapPieceTypes
{
	class MapPieceComponentChecker
	{
		/// <summary>
		/// A plain equality chain, checked on each call; the result depends only on the type passed
		/// in, with no state read.
		/// </summary>
		internal static MapPieceClass GetPieceClass(MapPieceType mappiecetype)
		{
			// DrawOnly is the fallback, so any type not listed, including values outside the
			// enum's named members, is treated as scenery.
			MapPieceClass piececlass = MapPieceClass.DrawOnly;

			if (mappiecetype == MapPieceType.Structure_HomeVillage_CaptureDiceShop || mappiecetype == MapPieceType.Structure_HomeVillage_DiceBuildingShop ||
				mappiecetype == MapPieceType.Structure_HomeVillage_DicePlansShop || mappiecetype == MapPieceType.Structure_HomeVillage_DiceSmasherBuilding ||
				mappiecetype == MapPieceType.Structure_HomeVillage_HuntersHouse || mappiecetype == MapPieceType.Structure_HomeVillage_DNAEnhanceShop ||
				mappiecetype == MapPieceType.Structure_HomeVillage_inn || mappiecetype == MapPieceType.Structure_HomeVillage_Mine ||
				mappiecetype == MapPieceType.Structure_HomeVillage_MonsterSelect || mappiecetype == MapPieceType.Structure_HomeVillage_Itemsshop ||
				mappiecetype == MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop || mappiecetype == MapPieceType.Structure_HomeVillage_SpaGuysMassageHouse ||
				mappiecetype == MapPieceType.Structure_HomeVillage_EcoHouse || mappiecetype == MapPieceType.Structure_HomeVillage_BargainHouse ||
				mappiecetype == MapPieceType.Structure_HomeVillage_QuestHouse || mappiecetype == MapPieceType.Structure_HomeVillage_doghouse ||
				mappiecetype == MapPieceType.Structure_HomeVillage_monsterpediabuilding || mappiecetype == MapPieceType.Structure_HomeVillage_hallofstickers ||
				mappiecetype == MapPieceType.Structure_HomeVillage_cloudsavestation || mappiecetype == MapPieceType.Structure_HomeVillage_ArchitectsOffice ||
				mappiecetype == MapPieceType.Structure_HomeVillage_Cinema || mappiecetype == MapPieceType.Structure_HomeVillage_CosplayConventionCenter ||
				mappiecetype == MapPieceType.Structure_HomeVillage_CostumeStore || mappiecetype == MapPieceType.Structure_HomeVillage_CryoBuilding ||
				mappiecetype == MapPieceType.Structure_HomeVillage_HallOfRecords || mappiecetype == MapPieceType.Structure_HomeVillage_JobCenter ||
				mappiecetype == MapPieceType.Structure_HomeVillage_DyeShop || mappiecetype == MapPieceType.Structure_HomeVillage_MonsterPedia ||
				mappiecetype == MapPieceType.Structure_HomeVillage_PunkRockClub || mappiecetype == MapPieceType.Structure_HomeVillage_SaleCamp ||
				mappiecetype == MapPieceType.Structure_HomeVillage_GrowthChamber || mappiecetype == MapPieceType.Structure_HomeVillage_StickerMuseeum ||
				mappiecetype == MapPieceType.Structure_HomeVillage_YardSale || mappiecetype == MapPieceType.Structure_HomeVillage_PoliceStation)
			{ piececlass = MapPieceClass.Building; }

			// Only these two classes can come out of this method.
			return piececlass;

		}
	}
}
