/*
 * Picks the look of the current tower room from Game1.CurrentRoom and writes it into shared static
 * fields. The room number falls into one of eleven if/else bands, each tested only by an upper
 * bound. Each band sets the same colour, floor, wall and feature fields on
 * randomdungeon_combinationmaker, plus this class's sky feature and two sky colour vectors. The
 * method returns nothing, so its only result is those static fields. A room of 50 or more matches
 * no band: the sky vectors keep the zeros written at the start, but every other field keeps its
 * value from the previous call.
 */
using Microsoft.Xna.Framework;

namespace PixelDice.RiskyTower
{
    class RiskyTowerDungeonTypeSetUp
    {
        /// <summary>
        /// Written in every band but not reset at the start of SetRandomTypesForTower, so a room
        /// past every band keeps the sky feature from the previous call.
        /// </summary>
        internal static SkyFeatureType skyfeature;

        /// <summary>
        /// Both sky vectors are set back to zero at the start of each SetRandomTypesForTower call;
        /// only the last band gives one of them a non-zero value.
        /// </summary>
        internal static Vector3 SkyColorTop = Vector3.Zero;
        internal static Vector3 SkyColourBottom = Vector3.Zero;

        internal static void SetRandomTypesForTower()
        {
            // This reset makes a room of 50 or more end with zero sky vectors, since no band below
            // writes them for such a room.
            SkyColorTop = Vector3.Zero;
            SkyColourBottom = Vector3.Zero;


            //levels 1 to 4
            if (Game1.CurrentRoom < 5)
            {
                // Each band only has an upper bound, so a room of 0 or below also falls into this
                // first band.
                randomdungeon_combinationmaker.FloorClr = CLrName.White;
                randomdungeon_combinationmaker.FeatureClr = CLrName.White;
                randomdungeon_combinationmaker.SkyColour = CLrName.White;
                randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
                randomdungeon_combinationmaker.WallClr = CLrName.White;

                // The floor, wall and feature types are the values that actually change from band
                // to band; most colour fields stay White.
                randomdungeon_combinationmaker.FloorType = DungeonFloorType.WoodenSlats;
                randomdungeon_combinationmaker.WallType = DungeonWallType.DullWall;
                randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.ClayPillar;

                skyfeature = SkyFeatureType.Clouds1;

                // These zero writes match the reset at the top of the method, so the vectors stay
                // zero here; the same holds for every band except room 49.
                SkyColorTop = new Vector3(0, 0, 0);
                SkyColourBottom = new Vector3(0, 0, 0);
            }
            else
            //levels 5 to 9
            if (Game1.CurrentRoom < 10)
            {
                // Worked case: room 7 fails the test against 5 and passes the test against 10, so
                // it gets ArchwayBases floor, Bricks walls and OriginalPillar features.
                randomdungeon_combinationmaker.FloorClr = CLrName.White;
                randomdungeon_combinationmaker.FeatureClr = CLrName.White;
                randomdungeon_combinationmaker.SkyColour = CLrName.White;
                randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
                randomdungeon_combinationmaker.WallClr = CLrName.White;

                randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
                randomdungeon_combinationmaker.WallType = DungeonWallType.Bricks;
                randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.OriginalPillar;

                skyfeature = SkyFeatureType.Clouds1;

                SkyColorTop = new Vector3(0, 0, 0);
                SkyColourBottom = new Vector3(0, 0, 0);
            }
            else
            //levels 10 to 14
            if (Game1.CurrentRoom < 15)
            {

                // Worked case: room 12 fails the tests against 5 and 10 and passes the one against
                // 15, so it lands here with a SandyBrown floor, MouldyBrick walls and ChurchArch
                // features.
                randomdungeon_combinationmaker.FloorClr = CLrName.SandyBrown;
                randomdungeon_combinationmaker.FeatureClr = CLrName.White;
                randomdungeon_combinationmaker.SkyColour = CLrName.White;
                randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
                randomdungeon_combinationmaker.WallClr = CLrName.White;

                randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
                randomdungeon_combinationmaker.WallType = DungeonWallType.MouldyBrick;
                randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.ChurchArch;

                skyfeature = SkyFeatureType.Clouds1;

                SkyColorTop = new Vector3(0, 0, 0);
                SkyColourBottom = new Vector3(0, 0, 0);
            }
            else
            //levels 15 to 19
            if (Game1.CurrentRoom < 20)
            {
                randomdungeon_combinationmaker.FloorClr = CLrName.White;
                randomdungeon_combinationmaker.FeatureClr = CLrName.White;
                randomdungeon_combinationmaker.SkyColour = CLrName.White;
                randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
                randomdungeon_combinationmaker.WallClr = CLrName.White;

                // LargeTiles is used only by this band and the next one; every band from room 5 on
                // uses ArchwayBases apart from these two.
                randomdungeon_combinationmaker.FloorType = DungeonFloorType.LargeTiles;
                randomdungeon_combinationmaker.WallType = DungeonWallType.LightBricks;
                randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.FlamingTorches;

                skyfeature = SkyFeatureType.Clouds1;

                SkyColorTop = new Vector3(0, 0, 0);
                SkyColourBottom = new Vector3(0, 0, 0);
            }
            else
            //levels 20 to 24
            if (Game1.CurrentRoom < 25)
            {


                randomdungeon_combinationmaker.FloorClr = CLrName.White;
                randomdungeon_combinationmaker.FeatureClr = CLrName.White;
                randomdungeon_combinationmaker.SkyColour = CLrName.White;
                randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
                randomdungeon_combinationmaker.WallClr = CLrName.White;

                randomdungeon_combinationmaker.FloorType = DungeonFloorType.LargeTiles;
                // WallType None is set here, for rooms 25 to 44 in every band except 35 to 39, and
                // for room 49.
                randomdungeon_combinationmaker.WallType = DungeonWallType.None;
                randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.CastleWallAndWindows;

                skyfeature = SkyFeatureType.Clouds1;

                SkyColorTop = new Vector3(0, 0, 0);
                SkyColourBottom = new Vector3(0, 0, 0);

            }
            else
            //levels 25 to 29
            if (Game1.CurrentRoom < 30)
            {

                // This band and the one for rooms 30 to 34 are the only two where SkyColour and
                // SkyColourBase are not White.
                randomdungeon_combinationmaker.FloorClr = CLrName.SandyBrown;
                randomdungeon_combinationmaker.FeatureClr = CLrName.White;
                randomdungeon_combinationmaker.SkyColour = CLrName.Khaki; 
                randomdungeon_combinationmaker.SkyColourBase = CLrName.LightGoldenrodYellow;
                randomdungeon_combinationmaker.WallClr = CLrName.DarkOliveGreen;

                randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
                randomdungeon_combinationmaker.WallType = DungeonWallType.None;
                randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.CastleWallAndTrees;

                skyfeature = SkyFeatureType.Clouds1;

                SkyColorTop = new Vector3(0, 0, 0);
                SkyColourBottom = new Vector3(0, 0, 0);

            }
            else
            //levels 30 to 34
            if (Game1.CurrentRoom < 35)
            {


                // Here the sky takes MediumPurple with LightYellow as its base, while floor,
                // feature and wall colours stay White.
                randomdungeon_combinationmaker.FloorClr = CLrName.White;
                randomdungeon_combinationmaker.FeatureClr = CLrName.White;
                randomdungeon_combinationmaker.SkyColour = CLrName.MediumPurple;
                randomdungeon_combinationmaker.SkyColourBase = CLrName.LightYellow;
                randomdungeon_combinationmaker.WallClr = CLrName.White;

                randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
                randomdungeon_combinationmaker.WallType = DungeonWallType.None;
                randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.CastleArchAndVines;

                skyfeature = SkyFeatureType.Clouds1;

                SkyColorTop = new Vector3(0, 0, 0);
                SkyColourBottom = new Vector3(0, 0, 0);


            }
            else
            //levels 35 to 39
            if (Game1.CurrentRoom < 40)
            {

                randomdungeon_combinationmaker.FloorClr = CLrName.White;
                randomdungeon_combinationmaker.FeatureClr = CLrName.White;
                randomdungeon_combinationmaker.SkyColour = CLrName.White;
                randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
                randomdungeon_combinationmaker.WallClr = CLrName.White;

                randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
                // WallAndBricks is used only by this band.
                randomdungeon_combinationmaker.WallType = DungeonWallType.WallAndBricks;
                randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.StandingTorches;

                skyfeature = SkyFeatureType.Clouds1;

                SkyColorTop = new Vector3(0, 0, 0);
                SkyColourBottom = new Vector3(0, 0, 0);

            }
            else
            //levels 40 to 44
            if (Game1.CurrentRoom < 45)
            {


                randomdungeon_combinationmaker.FloorClr = CLrName.White;
                randomdungeon_combinationmaker.FeatureClr = CLrName.White;
                randomdungeon_combinationmaker.SkyColour = CLrName.White;
                randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
                randomdungeon_combinationmaker.WallClr = CLrName.White;

                randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
                randomdungeon_combinationmaker.WallType = DungeonWallType.None;
                randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.CastleBalcony;

                skyfeature = SkyFeatureType.Clouds1;

                SkyColorTop = new Vector3(0, 0, 0);
                SkyColourBottom = new Vector3(0, 0, 0);

            }
            else
            //levels 45 to 48
            if (Game1.CurrentRoom < 49)
            {
                // This band covers four rooms, 45 to 48, not five, because the next test against
                // 50 takes room 49 on its own. It is also the only band whose feature colour is
                // not White.
                randomdungeon_combinationmaker.FloorClr = CLrName.SaddleBrown;
                randomdungeon_combinationmaker.FeatureClr = CLrName.SandyBrown;
                randomdungeon_combinationmaker.SkyColour = CLrName.White;
                randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
                randomdungeon_combinationmaker.WallClr = CLrName.SaddleBrown;

                randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
                // Skulls walls and Skeletons features are set only in this band.
                randomdungeon_combinationmaker.WallType = DungeonWallType.Skulls;
                randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.Skeletons;

                skyfeature = SkyFeatureType.Clouds1;

                SkyColorTop = new Vector3(0, 0, 0);
                SkyColourBottom = new Vector3(0, 0, 0);

            }
            else
            //level 49
            if (Game1.CurrentRoom < 50)
            {
                // Room 49 is the last room with a band; from room 50 on, no branch runs.
                randomdungeon_combinationmaker.FloorClr = CLrName.White;
                randomdungeon_combinationmaker.FeatureClr = CLrName.White;
                randomdungeon_combinationmaker.SkyColour = CLrName.White;
                randomdungeon_combinationmaker.SkyColourBase = CLrName.White;
                randomdungeon_combinationmaker.WallClr = CLrName.White;

                randomdungeon_combinationmaker.FloorType = DungeonFloorType.ArchwayBases;
                randomdungeon_combinationmaker.WallType = DungeonWallType.None;
                randomdungeon_combinationmaker.FeatureType = DungeonFeatureType.StandingTorches;

                // Room 49 is the only band that turns off the sky feature.
                skyfeature = SkyFeatureType.None;

                SkyColorTop = new Vector3(0, 0, 0);
                // This is the only non-zero sky vector in the method; SkyColorTop stays zero.
                SkyColourBottom = new Vector3(0.05f, 0, 0.1f);
            }
        }
    }
}
