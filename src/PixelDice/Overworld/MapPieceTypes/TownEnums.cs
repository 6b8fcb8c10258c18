/*
 * Holds two enums for town map pieces. MapPieceClass splits pieces into Building and DrawOnly.
 * MapPieceType names every piece, from Empty at 0 to Count at 115. Each MapPieceType member
 * carries a System.ComponentModel Description attribute whose string can be read back through
 * reflection, which gives every value a text key beside its integer. No member has an explicit
 * value, so inserting or removing one renumbers every member after it and moves Count.
 */
using System.ComponentModel;

namespace PixelDice.Overworld.MapPieceTypes
{
    /// <summary>
    /// This enum is internal, while MapPieceType below is public; Building is 0 and so the default,
    /// and DrawOnly is 1.
    /// </summary>
    enum MapPieceClass
    {
        Building,
        DrawOnly
    }
    /// <summary>
    /// Each member's integer is its position. Pieces sharing a name prefix are not kept in one
    /// range: Structure members sit at 4 to 12, 14 to 15, 42 to 45, 48 to 53, 81 to 87 and 100 to
    /// 113, so a check by range must cover every run a prefix spans.
    /// </summary>
    public enum MapPieceType
    {
        /// <summary>
        /// Empty is 0, so a zeroed field or default(MapPieceType) reads as Empty.
        /// </summary>
        [Description("Empty")]
        Empty,

        /// <summary>
        /// Grass floor pieces take values 1 to 3.
        /// </summary>
        [Description("Floor_HomeVillage_Grass64X64")]
        Floor_HomeVillage_Grass64X64,

        [Description("Floor_HomeVillage_Grass32X32")]
        Floor_HomeVillage_Grass32X32,

        [Description("Floor_HomeVillage_Grass16X16")]
        Floor_HomeVillage_Grass16X16,

        /// <summary>
        /// Several buildings here are a base member followed by a matching _Top_ member, e.g.
        /// DNAEnhanceShop is 4 and its top is 5, DiceBuildingShop is 6 and 7, and DicePlansShop is
        /// 8 and 9.
        /// </summary>
        [Description("Structure_HomeVillage_DNAEnhanceShop")]
        Structure_HomeVillage_DNAEnhanceShop,

        [Description("Structure_HomeVillage_Top_DNAEnhanceShop")]
        Structure_HomeVillage_Top_DNAEnhanceShop,

        [Description("Structure_HomeVillage_DiceBuildingShop")]
        Structure_HomeVillage_DiceBuildingShop,

        [Description("Structure_HomeVillage_Top_DiceBuildingShop")]
        Structure_HomeVillage_Top_DiceBuildingShop,

        [Description("Structure_HomeVillage_DicePlansShop")]
        Structure_HomeVillage_DicePlansShop,

        [Description("Structure_HomeVillage_Top_DicePlansShop")]
        Structure_HomeVillage_Top_DicePlansShop,

        [Description("Structure_HomeVillage_SpaGuysHouse")]
        Structure_HomeVillage_SpaGuysMassageHouse,

        [Description("Structure_HomeVillage_Top_SpaGuysHouse")]
        Structure_HomeVillage_Top_SpaGuysHouse,

        [Description("Structure_HomeVillage_MonsterSelect")]
        Structure_HomeVillage_MonsterSelect,

        [Description("Structure_HomeVillage_Top_MonsterSelect")]
        Floor_HomeVillage_StoneFloorPathEnd,

        /// <summary>
        /// Mine at 14 and EcoHouse at 15 have no _Top_ member next to them.
        /// </summary>
        [Description("Structure_HomeVillage_Mine")]
        Structure_HomeVillage_Mine,

        [Description("Structure_HomeVillage_EcoHouse")]
        Structure_HomeVillage_EcoHouse,

        /// <summary>
        /// The stone floor set fills 16 to 34: three plain pieces at 16 to 18, then edge, corner
        /// and path pieces.
        /// </summary>
        [Description("Floor_HomeVillage_StoneFloor64X64")]
        Floor_HomeVillage_StoneFloor64X64,

        [Description("Floor_HomeVillage_StoneFloor32X32")]
        Floor_HomeVillage_StoneFloor32X32,

        [Description("Floor_HomeVillage_StoneFloor16X16")]
        Floor_HomeVillage_StoneFloor16X16,

        /// <summary>
        /// Edge members come two per side, the 64 name before the 16 name, from TopEdge64 at 19 to
        /// RightEdge16 at 26.
        /// </summary>
        [Description("Floor_HomeVillage_StoneFloorTopEdge64")]
        Floor_HomeVillage_StoneFloorTopEdge64,

        [Description("Floor_HomeVillage_StoneFloorTopEdge16")]
        Floor_HomeVillage_StoneFloorTopEdge16,

        [Description("Floor_HomeVillage_StoneFloorBottomEdge64")]
        Floor_HomeVillage_StoneFloorBottomEdge64,

        [Description("Floor_HomeVillage_StoneFloorBottomEdge16")]
        Floor_HomeVillage_StoneFloorBottomEdge16,

        [Description("Floor_HomeVillage_StoneFloorLeftEdge64")]
        Floor_HomeVillage_StoneFloorLeftEdge64,

        [Description("Floor_HomeVillage_StoneFloorLeftEdge16")]
        Floor_HomeVillage_StoneFloorLeftEdge16,

        [Description("Floor_HomeVillage_StoneFloorRightEdge64")]
        Floor_HomeVillage_StoneFloorRightEdge64,

        [Description("Floor_HomeVillage_StoneFloorRightEdge16")]
        Floor_HomeVillage_StoneFloorRightEdge16,

        /// <summary>
        /// The four corner pieces take 27 to 30.
        /// </summary>
        [Description("Floor_HomeVillage_StoneFloorTopLeftCorner16")]
        Floor_HomeVillage_StoneFloorTopLeftCorner16,

        [Description("Floor_HomeVillage_StoneFloorTopRightCorner16")]
        Floor_HomeVillage_StoneFloorTopRightCorner16,

        [Description("Floor_HomeVillage_StoneFloorBottomLeftCorner16")]
        Floor_HomeVillage_StoneFloorBottomLeftCorner16,

        [Description("Floor_HomeVillage_StoneFloorBottomRightCorner16")]
        Floor_HomeVillage_StoneFloorBottomRightCorner16,

        /// <summary>
        /// Horizontal and vertical stone path pieces take 31 to 34.
        /// </summary>
        [Description("Floor_HomeVillage_StoneFloorHorizontalPath6416")]
        Floor_HomeVillage_StoneFloorHorizontalPath6416,

        [Description("Floor_HomeVillage_StoneFloorHorizontalPath1616")]
        Floor_HomeVillage_StoneFloorHorizontalPath1616,

        [Description("Floor_HomeVillage_StoneFloorVerticalPath1664")]
        Floor_HomeVillage_StoneFloorVerticalPath1664,

        [Description("Floor_HomeVillage_StoneFloorVerticalPath1616")]
        Floor_HomeVillage_StoneFloorVerticalPath1616,

        /// <summary>
        /// Decoration pieces take 35 to 41.
        /// </summary>
        [Description("Deco_HomeVillage_SMallTree")]
        Deco_HomeVillage_SMallTree,

        [Description("Deco_HomeVillage_FlowersPurple3232")]
        Deco_HomeVillage_FlowersPurple3232,

        [Description("Deco_HomeVillage_FlowersPurple1616")]
        Deco_HomeVillage_FlowersPurple1616,

        [Description("Deco_HomeVillage_FlowersPurple4848")]
        Deco_HomeVillage_FlowersPurple4848,

        [Description("Deco_HomeVillage_SmallBush")]
        Deco_HomeVillage_SmallBush,

        [Description("Deco_HomeVillage_PurpleFlowerPot")]
        Deco_HomeVillage_PurpleFlowerPot,

        [Description("Deco_HomeVillage_EmptyFlowerPot")]
        Deco_HomeVillage_EmptyFlowerPot,

        /// <summary>
        /// CaptureDiceShop is 42 with its top at 43, and DiceSmasherBuilding is 44 with its top at
        /// 45, in the same base-then-top order.
        /// </summary>
        [Description("Structure_HomeVillage_CaptureDiceShop")]
        Structure_HomeVillage_CaptureDiceShop,

        [Description("Structure_HomeVillage_Top_CaptureDiceShop")]
        Structure_HomeVillage_Top_CaptureDiceShop,

        [Description("Structure_HomeVillage_DiceSmasherBuilding")]
        Structure_HomeVillage_DiceSmasherBuilding,

        [Description("Structure_HomeVillage_Top_DiceSmasherBuilding")]
        Structure_HomeVillage_Top_DiceSmasherBuilding,

        /// <summary>
        /// The two grass dither pieces, 46 and 47, sit between two building runs.
        /// </summary>
        [Description("Floor_HomeVillage_GrassDitherToLeft1632")]
        Floor_HomeVillage_GrassDitherToLeft1632,

        [Description("Floor_HomeVillage_GrassDitherToRight1632")]
        Floor_HomeVillage_GrassDitherToRight1632,

        /// <summary>
        /// Inn is 48 with its top at 49 and PhoenixUpgradeShop is 50 with Top_upgradeshop at 51;
        /// Itemsshop at 52 and HuntersHouse at 53 have no top member.
        /// </summary>
        [Description("Structure_HomeVillage_inn")]
        Structure_HomeVillage_inn,

        [Description("Structure_HomeVillage_Top_Inn")]
        Structure_HomeVillage_Top_Inn,

        [Description("Structure_HomeVillage_PhoenixUpgradeShop")]
        Structure_HomeVillage_PhoenixUpgradeShop,

        [Description("Structure_HomeVillage_Top_upgradeshop")]
        Structure_HomeVillage_Top_upgradeshop,

        [Description("Structure_HomeVillage_Itemsshop")]
        Structure_HomeVillage_Itemsshop,

        [Description("Structure_HomeVillage_HuntersHouse")]
        Structure_HomeVillage_HuntersHouse,

        /// <summary>
        /// Cliff pieces fill 54 to 80, the longest single run in the enum.
        /// </summary>
        [Description("Cliff_HomeVillage_CliffHorizontal3232")]
        Cliff_HomeVillage_CliffHorizontal3232,

        [Description("Cliff_HomeVillage_CliffHorizontal1632")]
        Cliff_HomeVillage_CliffHorizontal1632,

        [Description("Cliff_HomeVillage_CliffHorizontal1616Left")]
        Cliff_HomeVillage_CliffHorizontal1616Left,

        [Description("Cliff_HomeVillage_CliffHorizontal1616Right")]
        Cliff_HomeVillage_CliffHorizontal1616Right,

        [Description("Cliff_HomeVillage_CliffHorizontalTop3232")]
        Cliff_HomeVillage_CliffHorizontalTop3232,

        [Description("Cliff_HomeVillage_CliffHorizontalTop1632")]
        Cliff_HomeVillage_CliffHorizontalTop1632,

        [Description("Cliff_HomeVillage_CliffHorizontalBase32")]
        Cliff_HomeVillage_CliffHorizontalBase32,

        [Description("Cliff_HomeVillage_CliffHorizontalBase16")]
        Cliff_HomeVillage_CliffHorizontalBase16,

        [Description("Cliff_HomeVillage_CliffVerticalTopLeft1632")]
        Cliff_HomeVillage_CliffVerticalTopLeft1632,

        [Description("Cliff_HomeVillage_CliffVerticalTopLeft16")]
        Cliff_HomeVillage_CliffVerticalTopLeft16,

        [Description("Cliff_HomeVillage_CliffVerticalTopRight3232")]
        Cliff_HomeVillage_CliffVerticalTopRight3232,

        [Description("Cliff_HomeVillage_CliffVerticalTopRight16")]
        Cliff_HomeVillage_CliffVerticalTopRight16,

        /// <summary>
        /// The Cliff45Deg members run 66 to 69, with UpDown and DownUp variants for top and base.
        /// </summary>
        [Description("Cliff_HomeVillage_Cliff45DegTop32UpDown")]
        Cliff_HomeVillage_Cliff45DegTop32UpDown,

        [Description("Cliff_HomeVillage_Cliff45DegTop32DownUp")]
        Cliff_HomeVillage_Cliff45DegTop32DownUp,

        [Description("Cliff_HomeVillage_Cliff45DegBase32UpDown")]
        Cliff_HomeVillage_Cliff45DegBase32UpDown,

        [Description("Cliff_HomeVillage_Cliff45DegBase32DownUp")]
        Cliff_HomeVillage_Cliff45DegBase32DownUp,

        /// <summary>
        /// Values 70 to 73 cover the NOSHADOW, shadow lead-in and two CliffANgleToStraight pieces.
        /// </summary>
        [Description("Cliff_HomeVillage_CliffVerticalTopRightNOSHADOW1616")]
        Cliff_HomeVillage_CliffVerticalTopRightNOSHADOW1616,

        [Description("Cliff_HomeVillage_CliffVerticalTopRightShadowLeadin")]
        Cliff_HomeVillage_CliffVerticalTopRightShadowLeadin,

        [Description("Cliff_HomeVillage_CliffANgleToStraightLeftRight")]
        Cliff_HomeVillage_CliffANgleToStraightLeftRight,

        [Description("Cliff_HomeVillage_CliffANgleToStraightRightLeft")]
        Cliff_HomeVillage_CliffANgleToStraightRightLeft,

        /// <summary>
        /// CliffFace45Degree members run 74 to 77, followed by DarkFace3232 at 78 and the two
        /// right-shadow pieces at 79 and 80.
        /// </summary>
        [Description("Cliff_HomeVillage_CliffFace45DegreeTopUpDown")]
        Cliff_HomeVillage_CliffFace45DegreeTopUpDown,

        [Description("Cliff_HomeVillage_CliffFace45DegreeTopDownUp")]
        Cliff_HomeVillage_CliffFace45DegreeTopDownUp,

        [Description("Cliff_HomeVillage_CliffFace45DegreeBaseUpDown")]
        Cliff_HomeVillage_CliffFace45DegreeBaseUpDown,

        [Description("Cliff_HomeVillage_CliffFace45DegreeBaseDownUp")]
        Cliff_HomeVillage_CliffFace45DegreeBaseDownUp,

        [Description("Cliff_HomeVillage_DarkFace3232")]
        Cliff_HomeVillage_DarkFace3232,

        [Description("Cliff_HomeVillage_CliffRightShadow16")]
        Cliff_HomeVillage_CliffRightShadow16,

        [Description("Cliff_HomeVillage_CliffRightShadowleadout")]
        Cliff_HomeVillage_CliffRightShadowleadout,

        /// <summary>
        /// Seven building pieces run from BargainHouse at 81 to ArchitectsOffice at 87, none with a
        /// _Top_ member.
        /// </summary>
        [Description("Structure_HomeVillage_BargainHouse")]
        Structure_HomeVillage_BargainHouse,

        [Description("Structure_HomeVillage_QuestHouse")]
        Structure_HomeVillage_QuestHouse,

        [Description("Structure_HomeVillage_doghouse")]
        Structure_HomeVillage_doghouse,

        [Description("Structure_HomeVillage_monsterpediabuilding")]
        Structure_HomeVillage_monsterpediabuilding,

        [Description("Structure_HomeVillage_hallofstickers")]
        Structure_HomeVillage_hallofstickers,

        [Description("Structure_HomeVillage_cloudsavestation")]
        Structure_HomeVillage_cloudsavestation,

        [Description("Structure_HomeVillage_ArchitectsOffice")]
        Structure_HomeVillage_ArchitectsOffice,

        /// <summary>
        /// Dirt path pieces fill 88 to 99: straight paths 88 to 91, path ends 92 to 95, and corners
        /// 96 to 99.
        /// </summary>
        [Description("Floor_HomeVillage_DirtPathVerticalPath16")]
        Floor_HomeVillage_DirtPathVerticalPath16,

        [Description("Floor_HomeVillage_DirtPathVerticalPath32")]
        Floor_HomeVillage_DirtPathVerticalPath32,

        [Description("Floor_HomeVillage_DirtPathHorizontalPath16")]
        Floor_HomeVillage_DirtPathHorizontalPath16,

        [Description("Floor_HomeVillage_DirtPathHorizontalPath32")]
        Floor_HomeVillage_DirtPathHorizontalPath32,

        [Description("Floor_HomeVillage_DirtPathVerticalPathEndTop")]
        Floor_HomeVillage_DirtPathVerticalPathEndTop,

        [Description("Floor_HomeVillage_DirtPathVerticalPathEndBottom")]
        Floor_HomeVillage_DirtPathVerticalPathEndBottom,

        [Description("Floor_HomeVillage_DirtPathHorizontalPathEndLeft")]
        Floor_HomeVillage_DirtPathHorizontalPathEndLeft,

        [Description("Floor_HomeVillage_DirtPathHorizontalPathEndRight")]
        Floor_HomeVillage_DirtPathHorizontalPathEndRight,

        [Description("Floor_HomeVillage_DirtPathCornerTopLeft")]
        Floor_HomeVillage_DirtPathCornerTopLeft,

        [Description("Floor_HomeVillage_DirtPathCornerTopRight")]
        Floor_HomeVillage_DirtPathCornerTopRight,

        [Description("Floor_HomeVillage_DirtPathCornerBottomLeft")]
        Floor_HomeVillage_DirtPathCornerBottomLeft,

        [Description("Floor_HomeVillage_DirtPathCornerBottomRight")]
        Floor_HomeVillage_DirtPathCornerBottomRight,

        /// <summary>
        /// Fourteen more buildings take 100 to 113, from Cinema to PoliceStation, again without
        /// _Top_ members.
        /// </summary>
        [Description("Structure_HomeVillage_Cinema")]
        Structure_HomeVillage_Cinema,

        [Description("Structure_HomeVillage_CosplayConventionCenter")]
        Structure_HomeVillage_CosplayConventionCenter,

        [Description("Structure_HomeVillage_CostumeShop")]
        Structure_HomeVillage_CostumeStore,

        [Description("Structure_HomeVillage_CryoBuilding")]
        Structure_HomeVillage_CryoBuilding,

        [Description("Structure_HomeVillage_HallOfRecords")]
        Structure_HomeVillage_HallOfRecords,

        [Description("Structure_HomeVillage_JobCenter")]
        Structure_HomeVillage_JobCenter,

        [Description("Structure_HomeVillage_DyeShop")]
        Structure_HomeVillage_DyeShop,

        [Description("Structure_HomeVillage_MonsterPedia")]
        Structure_HomeVillage_MonsterPedia,

        [Description("Structure_HomeVillage_PunkRockClub")]
        Structure_HomeVillage_PunkRockClub,

        [Description("Structure_HomeVillage_SaleCamp")]
        Structure_HomeVillage_SaleCamp,

        [Description("Structure_HomeVillage_GrowthChamber")]
        Structure_HomeVillage_GrowthChamber,

        [Description("Structure_HomeVillage_StickerMuseeum")]
        Structure_HomeVillage_StickerMuseeum,

        [Description("Structure_HomeVillage_YardSale")]
        Structure_HomeVillage_YardSale,

        [Description("Structure_HomeVillage_PoliceStation")]
        Structure_HomeVillage_PoliceStation,

        /// <summary>
        /// GuideMarker at 114 is the last real piece and has none of the Floor, Structure, Deco or
        /// Cliff prefixes.
        /// </summary>
        [Description("GuideMarker")]
        GuideMarker,


        /// <summary>
        /// Count is 115, the number of members before it, so a loop from 0 to Count - 1 visits
        /// every piece. It is still an ordinary member with its own Description, so Enum.GetValues
        /// or a reflection walk over the enum returns it alongside the real pieces.
        /// </summary>
        [Description("Count")]
        Count
    }
}
