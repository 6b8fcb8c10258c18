/*
 * Rolls a random dungeon look and keeps it in public static fields for other code to read: a
 * feature, floor and wall type, plus floor, wall and feature colours. SetRandomDungeonElements
 * first draws the three types, then rerolls the feature until it suits the level. It then rerolls
 * the wall and then the floor until each matches that feature, with every loop capped at 20 tries.
 * The Is... predicates sort enum values into special, outdoor, indoor and either-way groups that
 * drive those checks, and some values sit in more than one group. Colours and the sky state are
 * chosen last.
 */
using System;
using Microsoft.Xna.Framework;
using Spring.UI;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
	internal class randomdungeon_combinationmaker
	{
        /// <summary>
        /// These fields are static, so each roll overwrites the previous choice for every reader.
        /// </summary>
        public static CLrName FloorClr;
        public static CLrName WallClr;
        public static CLrName FeatureClr;

        public static DungeonFloorType FloorType;
        public static DungeonWallType WallType;
        public static DungeonFeatureType FeatureType;

        public static bool SkyACtive;
        public static SkyFeatureType skytype;
        public static CLrName SkyColour;
        public static CLrName SkyColourBase;

        public static DungeonFarBackgroundType FarBackGroundType;

		public static void SetRandomDungeonElements()
		{


            #region RESET ELEMENTS TO NVR BEFORE RANDOMISING

                // Only the sky type and far background are reset. SkyACtive and the sky colours
                // keep their previous values unless a branch below sets them.
                skytype = SkyFeatureType.None;
                FarBackGroundType = DungeonFarBackgroundType.None;

	#endregion
			
			// Set Features 
			FeatureType = (DungeonFeatureType)Game1.Rnd.Next(1, 58); // set to nummax -1   

			// Set Floor Type and Wall Type randomly
			FloorType = (DungeonFloorType)Game1.Rnd.Next(1, 19);
			// Rnd.Next's upper bound is exclusive, so features are drawn from 1 to 57, floors from
			// 1 to 18 and walls from 1 to 23, and value 0 is never drawn.
			WallType = (DungeonWallType)Game1.Rnd.Next(1, 24);

			// Check if validate with feature type
			// and while not valid repeat
			int RecursionBreak = 0;
			// Because each reroll loop stops after 20 tries, a roll can finish with a combination
			// the checks still reject. RecursionBreak is reset before each loop.
			int COunterMax = 20;

			

			#region INDOOR OUTDOOR CHECKS 
			// Indoor levels only reject the features IsValidFeature excludes, so outdoor and
			// uncategorised features can remain. Outdoor levels require an IsOutdoors feature.
			if (Dungeon.SetOutdoors == false)
			{
				// The feature is settled first because both later checks depend on it.
				while (IsValidFeature(FeatureType) == false && RecursionBreak < COunterMax)
				{
					FeatureType = (DungeonFeatureType)Game1.Rnd.Next(1, 58);
					RecursionBreak++;
				}
				RecursionBreak = 0;

				// The wall is settled before the floor, and each is checked only against the
				// feature, never against the other.
				while (IsFeatureOnCorrectWall(FeatureType, WallType) == false && RecursionBreak < COunterMax)
				{
					WallType = (DungeonWallType)Game1.Rnd.Next(1, 24);
					RecursionBreak++;
				}
				RecursionBreak = 0;

				// For a feature in no category, both the wall and floor checks always fail, so
				// these loops use all 20 tries and keep the last roll.
				while (IsFeatureOnCorrectFloor(FeatureType, FloorType) == false && RecursionBreak < COunterMax)
				{
					FloorType = (DungeonFloorType)Game1.Rnd.Next(1, 19);
					RecursionBreak++;
				}
			}
			else if (Dungeon.SetOutdoors == true)
			{
				// else if outdoor level
				// Set Outdoors, floors and features
				RecursionBreak = 0;

				// If no outdoor feature turns up in 20 tries, the last rolled feature is kept even
				// though it is not outdoor.
				while (IsOutdoors(FeatureType) == false && RecursionBreak < COunterMax)
				{
					FeatureType = (DungeonFeatureType)Game1.Rnd.Next(1, 58);
					RecursionBreak++;
				}
				RecursionBreak = 0;

				while (IsFeatureOnCorrectWall(FeatureType, WallType) == false && RecursionBreak < COunterMax)
				{
					WallType = (DungeonWallType)Game1.Rnd.Next(1, 24);
					RecursionBreak++;
				}
				RecursionBreak = 0;

				while (IsFeatureOnCorrectFloor(FeatureType, FloorType) == false && RecursionBreak < COunterMax)
				{
					FloorType = (DungeonFloorType)Game1.Rnd.Next(1, 19);
					RecursionBreak++;
				}
			}
			
			#endregion

			// set main part of dungeon
			
			// WALLS
			// 10% all random colours
			// 20% walls and features single colour
			// 30% floor, walls and features single colour
			// 40% all white
			
			int ColourNumber = Game1.Rnd.Next(0, 10);
			
			// ColourNumber runs from 0 to 9. A value of 0 gives three independent colours; 1 or 2
			// share one colour between walls and features; 3 to 5 use one colour for all three; 6
			// to 9 use white.
			if (ColourNumber == 0)
			{
				// all random
                WallClr = (CLrName)Game1.Rnd.Next(1, 141); // set to nummax -1
				// Colour values are drawn from 1 to 140, never 0.
				FeatureClr = (CLrName)Game1.Rnd.Next(1, 141); // set to nummax -1
				FloorClr = (CLrName)Game1.Rnd.Next(1, 141); // set to nummax -1
			}
			else if (ColourNumber <= 2)
			{
                // all walls + features
                FloorClr = (CLrName)Game1.Rnd.Next(1, 141); // set to nummax -1
				WallClr = (CLrName)Game1.Rnd.Next(1, 141); // set to nummax -1
				FeatureClr = WallClr;
			}
			else if (ColourNumber <= 5)
			{
                // floor and walls
                FloorClr = (CLrName)Game1.Rnd.Next(1, 141); // set to nummax -1
				WallClr = FloorClr;
				FeatureClr = WallClr;
			}
			else
			{
				// all white
				FloorClr = CLrName.White;
				WallClr = CLrName.White;
				FeatureClr = CLrName.White;
			}

			// SKY
			// workout chance of sky
			int SkyCheck = Game1.Rnd.Next(0, 100);

			// During Risky Tower the sky type comes from that mode's setup, but only if SkyACtive
			// was already true from an earlier call. The sky colour becomes white either way.
			if (Game1.RiskyTowerActive == true)
			{
				if (SkyACtive == true)
				{
                    SkyACtive = true;
                    skytype = RiskyTower.RiskyTowerDungeonTypeSetUp.skyfeature;
				}
				
				SkyColour = CLrName.White;
			}

			if (SkyCheck == 1000)
			{
                SkyACtive = true;
                SkyColour = (CLrName)Game1.Rnd.Next(0, 141); // set to nummax -1
                SkyColourBase = (CLrName)Game1.Rnd.Next(0, 141); // set to nummax -1
			}
		}

		/// <summary>
		/// Categories are tested in the order special, outdoor, indoor, either-way, and the first
		/// match decides. Special features need a solid wall, outdoor ones accept solid or
		/// grass-type walls, and indoor ones accept solid walls or the bookshelf background. For
		/// example, Gravestone with Grass passes, while Gravestone with BookShelfBackground fails.
		/// </summary>
		public static bool IsFeatureOnCorrectWall(DungeonFeatureType featureType, DungeonWallType wallType)
		{
			bool featurecheck = false;

			#region SPECIAL CASE THEMES

			if (IsSpecial(featureType) == true)
			{
				featurecheck = IsSolidWall(wallType);
			}
			
			else
			#endregion
			
			#region OUTDOOR FEATURES
			if (IsOutdoors(featureType) == true)
			{
				featurecheck = IsOutdoors(wallType);
			}
			else
			#endregion
			
			#region INDOOR FEATURES
			if (IsIndoors(featureType) == true)
			{
				featurecheck = IsIndoors (wallType);
			}
			else
			#endregion

			#region OUTDOOR AND INDOOR FEATURES
			if (IsIndoorsOrOutdoors(featureType) == true)
			{
				// Either-way features flip a fresh coin on every call, so the same feature and
				// wall can pass on one try and fail on the next.
				int Coin_Outdoors_Indoors = Game1.Rnd.Next(0,2);
					
				if (Coin_Outdoors_Indoors == 0)
				{
					featurecheck = IsOutdoors (wallType);
				}
				else 
				{
					featurecheck = IsIndoors (wallType);
				}
			}
			#endregion

			else
			{
				featurecheck = false;
			}
			
			return featurecheck;
		}

		/// <summary>
		/// Special features need an outdoor floor; otherwise the rules mirror the wall check.
		/// LargeTiles, ArchwayBases and WaterBelow appear in both floor lists, so they pass for
		/// every categorised feature.
		/// </summary>
		public static bool IsFeatureOnCorrectFloor(DungeonFeatureType featureType, DungeonFloorType floorType)
		{
			bool FinalOutcome = false;
			
			#region special case things
			
			if (IsSpecial(featureType) == true)
			{
				FinalOutcome = IsOutdoors(floorType);
			}
			else if (IsOutdoors(featureType) == true)
			{
				FinalOutcome = IsOutdoors(floorType);
			}
			else if (IsIndoors(featureType) == true)
			{
				FinalOutcome = IsIndoors(floorType);
			}
			else if (IsIndoorsOrOutdoors(featureType) == true)
			{
				// This coin is independent of the wall check's coin. For an either-way feature,
				// the wall may be checked against the outdoor list while the floor is checked
				// against the indoor one.
				int Coin_Outdoors_Indoors = Game1.Rnd.Next(0,2);
				if (Coin_Outdoors_Indoors == 0)
				{
					FinalOutcome = IsOutdoors(floorType);
				}
				else
				{
					FinalOutcome = IsIndoors(floorType);
				}
			}
			else
			{
				FinalOutcome = false;
			}
			
			#endregion

			return FinalOutcome;
		}

		/// <summary>
		/// Returns true for every feature not in this list, including features that belong to none
		/// of the groups below.
		/// </summary>
		public static bool IsValidFeature(DungeonFeatureType featureType)
		{
			bool FinalOutcome = true;

			if
				(
					featureType == DungeonFeatureType.BurningHouses ||
					featureType == DungeonFeatureType.Plants ||
					featureType == DungeonFeatureType.Lava 	||
					featureType == DungeonFeatureType.BubblesAndFishes ||
					featureType == DungeonFeatureType.Smoke ||
					featureType == DungeonFeatureType.TallGrass ||		// covered in grass
					featureType == DungeonFeatureType.Skeletons ||
					featureType == DungeonFeatureType.CastleWallAndTrees ||
					featureType == DungeonFeatureType.CastleArchAndVines ||
					featureType == DungeonFeatureType.CastleWallAndWindows ||
					featureType == DungeonFeatureType.CastleBalcony

				)
			{
				FinalOutcome = false;
			}

			return FinalOutcome;
		}

		#region LARGE SORT FUNCTIONS FOR VARIOUS ITEMS
		/// <summary>
		/// The predicates below are plain membership tests. A feature absent from every group fails
		/// both the wall and floor checks.
		/// </summary>
		public static bool IsSpecial(DungeonFeatureType featureType)
		{
			bool FinalOutcome = false;
			
			if
				(
					(featureType == DungeonFeatureType.MetalGrating) ||
					(featureType == DungeonFeatureType.SewageOutflow) ||
					(featureType == DungeonFeatureType.FlamingTorches)||
					(featureType == DungeonFeatureType.SewageOutflowAndMetalgrating) ||
					(featureType == DungeonFeatureType.Waterfall)
				)
			{
				FinalOutcome = true;
			}
			
			return FinalOutcome;
		}

		public static bool IsOutdoors(DungeonFeatureType featureType)
		{
			bool FinalOutcome = false;
			
			if
				(
					(featureType == DungeonFeatureType.SandySharpRocks) ||
					(featureType == DungeonFeatureType.Gravestone) ||
					(featureType == DungeonFeatureType.StoneTablets) ||
					(featureType == DungeonFeatureType.StreetLight) ||
					(featureType == DungeonFeatureType.SmallTree) ||
					(featureType == DungeonFeatureType.BigTree) ||
					(featureType == DungeonFeatureType.BigTree_Shrines_And_StoneTablets) ||
					(featureType == DungeonFeatureType.Ruins) ||
					(featureType == DungeonFeatureType.GloomyTree) ||
					
					(featureType == DungeonFeatureType.Jungle) ||
					(featureType == DungeonFeatureType.CrashSite) ||
					(featureType == DungeonFeatureType.SmallTreeRed) ||
					(featureType == DungeonFeatureType.CoconutTrees) ||
					(featureType == DungeonFeatureType.Mangrove) ||
					(featureType == DungeonFeatureType.SnowFlakes)
				)
			{
				FinalOutcome = true;
			}
			
			return FinalOutcome;
		}

		public static bool IsIndoors(DungeonFeatureType featureType)
		{
			bool FinalOutcome = false;
			
			if
				(
					(featureType == DungeonFeatureType.BookShelf) ||
					(featureType == DungeonFeatureType.BookShelfAndClayPillars)
				)
			{
				FinalOutcome = true;
			}
			
			return FinalOutcome;
		}

		/// <summary>
		/// For these features, a coin flip in the calling checks decides which wall or floor list
		/// is applied.
		/// </summary>
		public static bool IsIndoorsOrOutdoors(DungeonFeatureType featureType)
		{
			bool FinalOutcome = false;
			
			if
				(
					(featureType == DungeonFeatureType.OriginalPillar) ||
					(featureType == DungeonFeatureType.ClayPillar) ||
					(featureType == DungeonFeatureType.PillarWithArch) ||
					(featureType == DungeonFeatureType.Shrine) ||
					(featureType == DungeonFeatureType.BigFaceStatue) ||
					(featureType == DungeonFeatureType.ChurchArch) ||
					(featureType == DungeonFeatureType.StandingTorches) || 
					(featureType == DungeonFeatureType.GoldenStatues) ||
					(featureType == DungeonFeatureType.TrainStationStuff) ||
					(featureType == DungeonFeatureType.PillarWithArch)
					
				)
			{
				FinalOutcome = true;
			}
			
			return FinalOutcome;
		}

		/// <summary>
		/// Every solid wall also appears in both the outdoor and indoor wall lists, so a solid wall
		/// suits any categorised feature.
		/// </summary>
		public static bool IsSolidWall(DungeonWallType wallType)
		{
			bool FinalOutcome = false;
			
			if
				(
					(wallType == DungeonWallType.WallAndBricks)||
					(wallType == DungeonWallType.Bricks)||
					(wallType == DungeonWallType.DullWall) ||
					(wallType == DungeonWallType.MouldyTiles) ||
					(wallType == DungeonWallType.OrangeBricks)||
					(wallType == DungeonWallType.DetailedBricks_WithSomeDullWall)||
					(wallType == DungeonWallType.VeryMouldyWalls)||
					(wallType == DungeonWallType.Marble) ||
					(wallType == DungeonWallType.MarbleSquareGrey)||
					(wallType == DungeonWallType.LightBricks) ||
					(wallType == DungeonWallType.MouldyBrick) ||
					(wallType == DungeonWallType.MouldyStones)
				)
			{
				FinalOutcome = true;
			}
			
			return FinalOutcome;
		}

		/// <summary>
		/// The grass-type walls are outdoor-only, just as the bookshelf background in the indoor
		/// wall list is indoor-only.
		/// </summary>
		public static bool IsOutdoors(DungeonWallType wallType)
		{
			bool FinalOutcome = false;
			
			if
				(
					(wallType == DungeonWallType.WallAndBricks)||
					(wallType == DungeonWallType.Bricks)||
					(wallType == DungeonWallType.DullWall) ||
					(wallType == DungeonWallType.MouldyTiles) ||
					(wallType == DungeonWallType.OrangeBricks)||
					(wallType == DungeonWallType.DetailedBricks_WithSomeDullWall)||
					(wallType == DungeonWallType.VeryMouldyWalls)||
					(wallType == DungeonWallType.Marble) ||
					(wallType == DungeonWallType.MarbleSquareGrey)||
					(wallType == DungeonWallType.LightBricks) ||
					(wallType == DungeonWallType.MouldyBrick)||
					(wallType == DungeonWallType.MouldyStones)||
					
					(wallType == DungeonWallType.Grass)||
					(wallType == DungeonWallType.Moss)||
					(wallType == DungeonWallType.FloweryGrass)||
					(wallType == DungeonWallType.BluishGrass)||
					(wallType == DungeonWallType.YellowGrass)||
					(wallType == DungeonWallType.GreenishYellowGrass)
				)
			{
				FinalOutcome = true;
			}
			
			return FinalOutcome;
		}

		public static bool IsIndoors(DungeonWallType wallType)
		{
			bool FinalOutcome = false;

			if
				(
					(wallType == DungeonWallType.WallAndBricks)||
					(wallType == DungeonWallType.Bricks)||
					(wallType == DungeonWallType.DullWall) ||
					(wallType == DungeonWallType.MouldyTiles) ||
					(wallType == DungeonWallType.OrangeBricks)||
					(wallType == DungeonWallType.DetailedBricks_WithSomeDullWall)||
					(wallType == DungeonWallType.VeryMouldyWalls)||
					(wallType == DungeonWallType.Marble) ||
					(wallType == DungeonWallType.MarbleSquareGrey)||
					(wallType == DungeonWallType.LightBricks)||
					(wallType == DungeonWallType.MouldyBrick) ||
					(wallType == DungeonWallType.MouldyStones)||
					
					(wallType == DungeonWallType.BookShelfBackground)
				)
			{
				FinalOutcome = true;
			}
			
			return FinalOutcome;
		}

		/// <summary>
		/// Only these eight floors satisfy outdoor and special features.
		/// </summary>
		public static bool IsOutdoors(DungeonFloorType floorType)
		{
			bool FinalOutcome = false;
			
			if
				(
					(floorType == DungeonFloorType.SoilAndBoulders) ||
					(floorType == DungeonFloorType.Sand) ||
					(floorType == DungeonFloorType.Dirt) ||
					(floorType == DungeonFloorType.Riverside) ||
					(floorType == DungeonFloorType.LargeTiles) ||
					(floorType == DungeonFloorType.ArchwayBases) ||
					(floorType == DungeonFloorType.WaterBelow) ||
					(floorType == DungeonFloorType.YellowishGreenDirt)
				)
			{
				FinalOutcome = true;
			}
			
			return FinalOutcome;
		}
		
		/// <summary>
		/// BlueMarble, WoodenSlats and UndergroundPipes are indoor-only; the other three are shared
		/// with the outdoor floor list.
		/// </summary>
		public static bool IsIndoors(DungeonFloorType floorType)
		{
			bool FinalOutcome = false;
			
			if
				(
					(floorType == DungeonFloorType.BlueMarble) ||
					(floorType == DungeonFloorType.WoodenSlats) ||
					(floorType == DungeonFloorType.UndergroundPipes) ||
					(floorType == DungeonFloorType.LargeTiles) ||
					(floorType == DungeonFloorType.ArchwayBases) ||
					(floorType == DungeonFloorType.WaterBelow)
				)
			{
				FinalOutcome = true;
			}
			
			return FinalOutcome;
		}
		#endregion
	}
}
