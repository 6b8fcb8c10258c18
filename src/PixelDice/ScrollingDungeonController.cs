using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;


namespace PixelDice
{
    /// <summary>
    /// Builds, updates and draws one dungeon used as a moving backdrop. The static scale and floor
    /// height are read elsewhere, such as for placing the screen heading.
    /// </summary>
    class ScrollingDungeonController
    {
        /// <summary>
        /// The height of a full floor piece, used so the dungeon knows when to lerp off.
        /// </summary>
        internal static float DungeonFloorHeight = 12.0f * 32;
        /// <summary>
        /// New Dungeon setup has the centre at halfway across the screen instead of some percentage of the screen...
        /// </summary>
        public static Vector2 ScrollingDungeonCenter;
        /// <summary>
        /// The amount to times our standard Dungeon Scales by. Training is >1, and the Level 1 is < 1.
        /// </summary>
        public static float ScrollingDungeonScale;

        Dungeon scrollingDungeon;

        /// <summary>
        /// This needs to be called from any gamestate that wants to generate the Dungeon graphics
        /// </summary>
        public void SetupScrollingDungeonController(Player localPlayer, float _DungeonScale,int SelectedPlayerID)
        {
            // These statics are overwritten by every setup, so the most recent controller wins.
            ScrollingDungeonScale = _DungeonScale;
            ScrollingDungeonCenter = Game1.ReferenceScreenRes * 0.5f;

            //SEngine setup
            Game1.WorldOriginandScale.Z = 0.5f;
            Game1.TargetWorldOriginandScale.Z = 0.5f;

            // These setup calls run in this order, and the dungeon is moved to the screen centre
            // before the scroll speeds are set.
            scrollingDungeon = new Dungeon(Game1.Rnd, localPlayer, null, false,true, SelectedPlayerID);

            scrollingDungeon.SetMonsterCount_and_Height(localPlayer, null, Game1.Rnd, false,SelectedPlayerID);


            scrollingDungeon.SetDungeonTheme();


            scrollingDungeon.SetUpDungoenPeicesBottomLayer( Game1.Rnd);

            scrollingDungeon.MoveDungeon(ScrollingDungeonCenter);
            scrollingDungeon.SetUpScrollingDungeonSpeeds();            
        }
        public void SetDungeonSpeed(float SpeedMultiplier)
        {
            // Requires SetupScrollingDungeonController first, because the dungeon is null until
            // then.
            scrollingDungeon.SetScrollSpeedMultiplier(SpeedMultiplier);
        }

        public void UpdateScrollingDungeonController(float DeltaTime)
        {
            scrollingDungeon.UpdateScrollingDungeon(DeltaTime);
        }

        public void DrawScrollingDungeonController(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            scrollingDungeon.DrawScrollingDungeon(pointspritebatch,SpriteSheet);
        }
    }
}
