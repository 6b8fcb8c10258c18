/*
 * Holds the full visual setup of one dungeon: the theme, the wall, feature, floor, far background
 * and sky types with a colour for each, two sky colours, the grass state and its colour, and a
 * flag for drawing order. The constructor copies each argument into the field of the same meaning,
 * and there is no other behaviour.
 */
using SEngine.Localization;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
	public class DungeonDefiniton
	{
        public DungeonTheme dungeontheme;
        public DungeonWallType dungeonwalltype;
        public DungeonFeatureType dungeonfeaturetype;
        public DungeonFloorType dungeonfloortype;
        public DungeonFarBackgroundType farbackgroundtype;
        public SkyFeatureType skyfeaturetype;

        public Color WallClr;
        public Color FeatureClr;
        public Color FloorClr;
        public Color FarBackGroundClr;
        public Color SkyFeatureClr;
        public Color SkyClr;
        public Color SkyClrBottom;

        public Color GrassClr;
        public GrassState grassstate;

        public bool FeatureDrawsBehindWall;

        /// <summary>
        /// Arguments come mostly in type-then-colour pairs, but several are Color values in a row.
        /// Passing two of them in the wrong order still compiles, so positions must be matched by
        /// hand. _GrassColour is stored in GrassClr.
        /// </summary>
        public DungeonDefiniton(DungeonTheme _dungeontheme, DungeonWallType _dungeonwalltype, Color _WallClr, DungeonFeatureType _dungeonfeaturetype, 
            Color _FeatureClr, DungeonFloorType _dungeonfloortype, Color _FloorClr, DungeonFarBackgroundType _farbackgroundtype, Color _FarBackGroundClr, 
            SkyFeatureType _skyfeaturetype, Color _SkyFeatureClr, Color _SkyClr, Color _SkyClrBottom, GrassState _grassstate, Color _GrassColour, bool _FeatureDrawsBehindWall)
		{
            this.dungeontheme = _dungeontheme;
            this.dungeonwalltype = _dungeonwalltype;
            this.WallClr = _WallClr;
            this.dungeonfeaturetype = _dungeonfeaturetype;
            this.FeatureClr = _FeatureClr;
            this.dungeonfloortype = _dungeonfloortype;
            this.FloorClr = _FloorClr;
            this.farbackgroundtype = _farbackgroundtype;
            this.FarBackGroundClr = _FarBackGroundClr;
            this.skyfeaturetype = _skyfeaturetype;
            this.SkyFeatureClr = _SkyFeatureClr;
            this.SkyClr = _SkyClr;
            this.SkyClrBottom = _SkyClrBottom;
            this.grassstate = _grassstate;
            this.GrassClr = _GrassColour;
            this.FeatureDrawsBehindWall = _FeatureDrawsBehindWall;
		}
	}
}
