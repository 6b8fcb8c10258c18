/*
 * Draws the tower backdrop for the current room, with a TowerSky drawn behind the hero and a
 * TowerFloor plus the tower sprite drawn in front. The constructor picks the sprite's draw origin
 * from Game1.CurrentRoom, so that room must be set before construction. It also sets the static
 * UsingPlatformOnTheRight, which other code can read to know which side the hero's platform is on.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.RiskyTower
{
    class Tower : GameObject
    {
        RiskyTower.CapsuleCollectScreen.TowerSky towersky;
        RiskyTower.CapsuleCollectScreen.TowerFloor towerfloor;

        /// <summary>
        /// Static, so it is shared by every Tower and changes each time a new Tower is built.
        /// </summary>
        internal static bool UsingPlatformOnTheRight;


        public Tower()
        {

            UsingPlatformOnTheRight = true;
            DrawRect = new Rectangle(0, 0, 493, 1024);
     
            scale = Game1.PixelScale;
            UsingPlatformOnTheRight = false;
            // Rooms are grouped in bands of five (0–6 first, then 7–11, 12–16 and so on), and the
            // platform side alternates between bands. Example: room 15 gives origin (5, 758) on
            // the left; room 47 and above gives (188, 6) on the right.
            if (Game1.CurrentRoom < 7)
            {
                DrawOrigin = new Vector2(8, 936);
                UsingPlatformOnTheRight = false;
            }
            else if (Game1.CurrentRoom < 12)
            {
                DrawOrigin= new Vector2(365, 862);
                UsingPlatformOnTheRight = true;
            }
            else if (Game1.CurrentRoom < 17)
            {
                DrawOrigin = new Vector2(5, 758);
                UsingPlatformOnTheRight = false;
            }
            else if (Game1.CurrentRoom < 22)
            {
                DrawOrigin = new Vector2(340, 675);
                UsingPlatformOnTheRight = true;
            }
            else if (Game1.CurrentRoom < 27)
            {
                DrawOrigin = new Vector2(34, 601);
                UsingPlatformOnTheRight = false;
            }
            else if (Game1.CurrentRoom < 32)
            {
                DrawOrigin= new Vector2(327, 486);
                UsingPlatformOnTheRight = true;
            }
            else if (Game1.CurrentRoom < 37)
            {
                DrawOrigin = new Vector2(61, 407);
                UsingPlatformOnTheRight = false;
            }
            else if (Game1.CurrentRoom < 42)
            {
                DrawOrigin = new Vector2(325, 274);
                UsingPlatformOnTheRight = true;
            }
            else if (Game1.CurrentRoom < 47)
            {
                DrawOrigin = new Vector2(40, 162);
                UsingPlatformOnTheRight = false;
            }
            else
            {
                DrawOrigin = new Vector2(188, 6);
                UsingPlatformOnTheRight = true;
            }


            
            // The intro screen overrides the band choice with the bottom of the tower on the left
            // platform.
            if (Game1.gamestate == GameState.RiskyTowerIntro)
            {

                DrawOrigin = new Vector2(8, 1024);
                UsingPlatformOnTheRight = false;
                vLocation.Y = 722;
            }
            towersky = new RiskyTower.CapsuleCollectScreen.TowerSky();
            // The floor is built after the intro override, so it receives the final origin.
            // Creating it earlier would place it at the band origin instead.
            towerfloor = new RiskyTower.CapsuleCollectScreen.TowerFloor(DrawOrigin);
             
        }



        /// <summary>
        /// Only the sky animates; the floor and tower sprite have no per-frame update.
        /// </summary>
        public void UpdateTower(float DeltaTime)
        {
            
            towersky.UpdateTowerSky(DeltaTime);
        }

        public void DrawTowerBehindHero(SpriteBatch pointspritebatch, Texture2D TowerSheet,bool SkipClouds)
        {
            towersky.DrawTowerSky(pointspritebatch, TowerSheet, vLocation,DrawOrigin,this,SkipClouds);
        }

        public void DrawTower(SpriteBatch pointspritebatch, Texture2D TowerSheet)
        {
            towerfloor.DrawFloor(pointspritebatch, TowerSheet);

            // During the intro each draw sets vLocation.Y to 608, replacing the 722 set in the
            // constructor. This happens after the floor is drawn and before the tower sprite is
            // drawn.
            if (Game1.gamestate == GameState.RiskyTowerIntro)
            {

                DrawOrigin = new Vector2(8, 1024);
                UsingPlatformOnTheRight = false;
                vLocation.Y = 608;
            }
            WorldOffsetDraw(pointspritebatch, TowerSheet);
        }


    }
}
