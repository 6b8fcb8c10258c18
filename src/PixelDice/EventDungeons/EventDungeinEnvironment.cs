/*
 * Chooses the dungeon scenery for the current event. SetUpDungeonGraphics reads
 * EventDungeonData.currentevent, writes feature, wall, floor, far-background and sky-feature types
 * back through its ref parameters, and stores the sky's top and base colours in static fields.
 * GetSkyColour later returns those two colours, so it reflects whichever event was set up last.
 * The other getters return fixed values that do not depend on the event. An event with no case
 * leaves the ref arguments, the sky colours and GameFlags.DrawGrassInfront as they were.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using PixelDice;

namespace PixelDice.EventDungeons
{
    class EventDungeinEnvironment
    {
        /// <summary>
        /// Colours are given as 0–255 RGB and divided by 255 into the 0–1 range; for example, (202,
        /// 247, 252) becomes about (0.79, 0.97, 0.99). GameFlags.DrawGrassInfront is only ever set
        /// to true here, so a case that omits it keeps whatever value it already had.
        /// </summary>
        internal static void SetUpDungeonGraphics(ref DungeonFeatureType dungeonfeaturetype, ref DungeonWallType dungeonwalltype, ref DungeonFloorType dungeonfloortype, ref DungeonFarBackgroundType dungeonfarbackgroundtype, ref SkyFeatureType CurrentlyActive_skyfeaturetype)
        {
            switch (EventDungeonData.currentevent)
            {
                // The first three events share the wall and floor types and use one colour for
                // both sky values, so the sky does not change from top to base; they differ only
                // in feature and far background.
                case CurrentEventType.LOE_GhostForest:
                    dungeonfeaturetype = DungeonFeatureType.GiantScaryTrees;
                    dungeonwalltype = DungeonWallType.BluishGrass;
                    dungeonfloortype = DungeonFloorType.YellowishGreenDirt;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.BareGhostlyTrees;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    SkyTopClr = new Vector3(202, 247, 252) / 255;
                    SkyBaseColour = new Vector3(202, 247, 252) / 255;
                    GameFlags.DrawGrassInfront = true;
                    break;
                case CurrentEventType.LOE_GhostGraveyard:
                    dungeonfeaturetype = DungeonFeatureType.GraveStonesOnHill;
                    dungeonwalltype = DungeonWallType.BluishGrass;
                    dungeonfloortype = DungeonFloorType.YellowishGreenDirt;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.FarBareGhostlyTrees;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    SkyTopClr = new Vector3(202, 247, 252) / 255;
                    SkyBaseColour = new Vector3(202, 247, 252) / 255;
                    GameFlags.DrawGrassInfront = true;
                    break;
                case CurrentEventType.LOE_GhostWreck:
                    dungeonfeaturetype = DungeonFeatureType.BrokenWoodPieces;
                    dungeonwalltype = DungeonWallType.BluishGrass;
                    dungeonfloortype = DungeonFloorType.YellowishGreenDirt;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.ScaryMountains;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    SkyTopClr = new Vector3(202, 247, 252) / 255;
                    SkyBaseColour = new Vector3(202, 247, 252) / 255;
                    GameFlags.DrawGrassInfront = true;
                    break;
                // A darker top (56, 77, 107) over a lighter base (93, 125, 149) gives a graded
                // sky, and the next two events reuse these colours.
                case CurrentEventType.LOE_FairyGhost:
                    dungeonfeaturetype = DungeonFeatureType.GiantDarkTreesAndStoneLanterns;
                    dungeonwalltype = DungeonWallType.BluishGrass;
                    dungeonfloortype = DungeonFloorType.YellowishGreenDirt;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.DarkMountainsWithLake;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    SkyTopClr = new Vector3(56, 77, 107) / 255;
                    SkyBaseColour = new Vector3(93, 125, 149) / 255;
                    GameFlags.DrawGrassInfront = true;
                    break;
                case CurrentEventType.LOE_BlueLanterns:
                    dungeonfeaturetype = DungeonFeatureType.BlueLightStatues;
                    dungeonwalltype = DungeonWallType.BluishGrass;
                    dungeonfloortype = DungeonFloorType.YellowishGreenDirt;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.DarkMountainsWithLake;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    SkyTopClr = new Vector3(56, 77, 107) / 255;
                    SkyBaseColour = new Vector3(93, 125, 149) / 255;
                    GameFlags.DrawGrassInfront = true;
                    break;
                case CurrentEventType.LOE_FairyGarden:
                    dungeonfeaturetype = DungeonFeatureType.DarkTallPlants;
                    dungeonwalltype = DungeonWallType.BluishGrass;
                    dungeonfloortype = DungeonFloorType.YellowishGreenDirt;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.DarkMountainWithFarAwayTrees;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    SkyTopClr = new Vector3(56, 77, 107) / 255;
                    SkyBaseColour = new Vector3(93, 125, 149) / 255;
                    GameFlags.DrawGrassInfront = true;
                    break;
                // The top colour (98, 162, 174)/255 grades toward a white base; TDD2_Cliffs below
                // uses the same layers and colours.
                case CurrentEventType.LOE_ClarionForest:
                    dungeonfeaturetype = DungeonFeatureType.GreenCliffRocks;
                    dungeonwalltype = DungeonWallType.GreenishYellowGrass;
                    dungeonfloortype = DungeonFloorType.YellowishGreenDirt;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.LowFarMountains;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    GameFlags.DrawGrassInfront = true;
                    SkyTopClr = new Vector3(98, 162, 174) / 255;
                    SkyBaseColour = Vector3.One;
                    GameFlags.DrawGrassInfront = true;
                    break;
                // Uses the Grass wall and Dirt floor instead of the BluishGrass and
                // YellowishGreenDirt set shared by the earlier cases.
                case CurrentEventType.LOE_Cliffs:
                    dungeonfeaturetype = DungeonFeatureType.Loe_Cliffs;
                    dungeonwalltype = DungeonWallType.Grass;
                    dungeonfloortype = DungeonFloorType.Dirt;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.Loe_FarCliffs;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    SkyTopClr = new Vector3(202, 247, 252) / 255;
                    SkyBaseColour = new Vector3(202, 247, 252) / 255;
                    GameFlags.DrawGrassInfront = true;
                    break;
                // This case has no wall layer and does not assign DrawGrassInfront, so the
                // previous value is kept; top and base are the same colour.
                case CurrentEventType.LOE_Swamp:
                    dungeonfeaturetype = DungeonFeatureType.Loe_Swamp;
                    dungeonwalltype = DungeonWallType.None;
                    dungeonfloortype = DungeonFloorType.Dirt;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.Loe_FarSwamp;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    SkyTopClr = new Vector3(111, 39, 14) / 255;
                    SkyBaseColour = new Vector3(111, 39, 14) / 255;
                    break;
                // No feature or wall layer is set, and a zero vector divided by 255 stays zero,
                // which gives a black sky.
                case CurrentEventType.TDD2EmeraldCaves:
                    dungeonfeaturetype = DungeonFeatureType.None;
                    dungeonwalltype = DungeonWallType.None;
                    dungeonfloortype = DungeonFloorType.DarkBlueDirt;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.EmeraldCave;
                    SkyTopClr = new Vector3(0, 0, 0) / 255;
                    SkyBaseColour = new Vector3(0, 0, 0) / 255;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    break;
                // Sets a vertical grade from top (249, 158, 149) to base (254, 238, 207) and turns
                // grass-in-front on.
                case CurrentEventType.TDD2PinkBlossom:
                    dungeonfeaturetype = DungeonFeatureType.PinkTrees;
                    dungeonwalltype = DungeonWallType.YellowGrass;
                    dungeonfloortype = DungeonFloorType.Dirt;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.FarPinkTrees;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    GameFlags.DrawGrassInfront = true;
                    SkyTopClr = new Vector3(249, 158, 149) / 255;
                    SkyBaseColour = new Vector3(254, 238, 207) / 255;
                    break;
                case CurrentEventType.TDD2_Cliffs:
                    dungeonfeaturetype = DungeonFeatureType.GreenCliffRocks;
                    dungeonwalltype = DungeonWallType.GreenishYellowGrass;
                    dungeonfloortype = DungeonFloorType.YellowishGreenDirt;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.LowFarMountains;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    SkyTopClr = new Vector3(98, 162, 174) / 255;
                    SkyBaseColour = Vector3.One;
                    GameFlags.DrawGrassInfront = true;
                    break;
                // Train tracks take the place of the floor, with no wall layer and a zero, black
                // sky.
                case CurrentEventType.TDD2_TrainStation:
                    dungeonfeaturetype = DungeonFeatureType.TrainStationStuff;
                    dungeonwalltype = DungeonWallType.None;
                    dungeonfloortype = DungeonFloorType.TrainTracks;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.TrainStation;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    SkyTopClr = Vector3.Zero / 255;
                    SkyBaseColour = Vector3.Zero / 255.0f;
                    break;
                // Neither this case nor the next two touch DrawGrassInfront.
                case CurrentEventType.TLV_WaterSpring:
                    dungeonfeaturetype = DungeonFeatureType.Waterfall;
                    dungeonwalltype = DungeonWallType.FloweryGrass;
                    dungeonfloortype = DungeonFloorType.WaterfallGround;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.NewMarshForest;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    SkyTopClr = new Vector3(8, 32, 57) / 255;
                    SkyBaseColour = new Vector3(32, 98, 99) / 255.0f;
                    break;
                // Top and base are one colour, so this sky is flat.
                case CurrentEventType.TLV_Forge:
                    dungeonfeaturetype = DungeonFeatureType.ForgeRocks;
                    dungeonwalltype = DungeonWallType.None;
                    dungeonfloortype = DungeonFloorType.Dirt;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.ForgeCaveTop;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    SkyTopClr = new Vector3(40, 5, 2) / 255;
                    SkyBaseColour = new Vector3(40, 5, 2) / 255.0f;
                    break;
                // The top colour grades to a white base, as in the two cliff-rock cases.
                case CurrentEventType.TLV_BrownLake:
                    dungeonfeaturetype = DungeonFeatureType.BrownTallGrass;
                    dungeonwalltype = DungeonWallType.None;
                    dungeonfloortype = DungeonFloorType.GreySand;
                    dungeonfarbackgroundtype = DungeonFarBackgroundType.VikingWater;
                    CurrentlyActive_skyfeaturetype = SkyFeatureType.None;
                    SkyTopClr = new Vector3(119, 200, 233) / 255;
                    SkyBaseColour = Vector3.One;

                    break;

            }
        }
        /// <summary>
        /// Both start white and, being static, keep the colours of the last event set up until
        /// another case overwrites them.
        /// </summary>
        static Vector3 SkyTopClr = Vector3.One;
        static Vector3 SkyBaseColour = Vector3.One;
       

        /// <summary>
        /// Returns Forest for every event.
        /// </summary>
        internal static DungeonTheme GetDungeonTheme()
        {
            return DungeonTheme.Forest;
        }

        /// <summary>
        /// This getter and the wall, feature and far-background getters return white, (1, 1, 1),
        /// whatever the event.
        /// </summary>
        internal static Vector3 GetFloorColour()
        {
            return Vector3.One;

        }

        internal static Vector3 GetWallColour()
        {
            return Vector3.One;
        }

        internal static Vector3 GetFeatureColour()
        {
                return Vector3.One;
        }

        /// <summary>
        /// Returns the top colour and passes the base colour out; both are as set by the last
        /// SetUpDungeonGraphics call.
        /// </summary>
        internal static Vector3 GetSkyColour(out Vector3 vClrBase)
        {
            vClrBase = SkyBaseColour;
            return (SkyTopClr);
        }

        /// <summary>
        /// Always returns true; it does not read the GameFlags.DrawGrassInfront value set above.
        /// </summary>
        internal static bool DoesGrassDrawInfront()
        {
            return true;
        }

        internal static Vector3 GetFarBackgroundColour()
        {
            return Vector3.One;

        }
    }
}
