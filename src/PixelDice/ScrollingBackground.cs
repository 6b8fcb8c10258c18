/*
 * A tiled background made from one sprite-sheet rectangle, drawn as a grid across the reference
 * screen that drifts in a random direction, with a BlackOut overlay on top. The constructor picks
 * the drift, and SetColourMode sets the target alpha and colours for a menu state.
 * UpdateScrollingBackGround moves and wraps the tile origin each frame. DrawScrollingBackGround
 * lays the grid out from that origin and draws the overlay when it is visible.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;


namespace PixelDice
{
    class ScrollingBackground : GameObject
    {
        internal static Rectangle ScrollingBackGroundDiceRectangle = new Rectangle(752, 156, 112, 96);
        public Vector2 DirectionandSpeed;
        
        BlackOut blackout;
        public ScrollingBackground(Random Rnd)
        {            

            blackout = new BlackOut();
            blackout.SetAlpha(0.0f);

            //"Background scrolling" -- The screen wrapping is off by one single pixel on the left and top of the screen. Remember off by one errors!
 
            DrawtoRectangle = true;
            DrawRect = ScrollingBackGroundDiceRectangle;
            vLocation = new Vector2(0, 0);
            scale = 3;
            SetAlpha(false, 0.0f, 0.4f, 0.6f);


            // Each axis gets a random integer from -20 to 19; the pick repeats until at least one
            // axis exceeds 5 in size, so the drift is more than 5 units per unit of DeltaTime on
            // some axis.
            int Speed = 20;
            bool Set = false;
            while (Set == false)
            {
                DirectionandSpeed = new Vector2(Rnd.Next(-Speed, Speed), Rnd.Next(-Speed, Speed));
                if (Math.Abs(DirectionandSpeed.X) > 5 || Math.Abs(DirectionandSpeed.Y) > 5)
                {
                    Set = true;
                }
            }
        }

        public void SetColourMode(MenuState menustate)
        {
            // The overlay is reset with the same call that UpdateScrollingBackGround uses outside
            // the Monsters menu; only the Monsters branch gives it other values.
            blackout.SetAlpha(true, 0.2f, 0, 0);

            // MenuState values without a branch change only the overlay and leave the tile alpha
            // and colours as they were.
            if (menustate == MenuState.Heroes)
            {
                SetAlpha(true, 0.5f, 0.0f, 0.3f);
                SetColours(true, 0.5f, 1, 1f, 1, 0.5f, 0.5f, 0.5f);

                
            }
            else if (menustate == MenuState.ColourSett_ForResults)
            {
                SetAlpha(true, 0.5f, 0.8f, 0.8f);
                SetAllColours(0.5f, 0.5f, 0.5f);
            }
            else if (menustate == MenuState.HuntingGrounds)
            {
                SetAlpha(true, 0, 0.0f, 1);
                SetColours(true, 0, 1, 1f, 1, 0.3f, 0, 0);
            }
            else if (menustate == MenuState.Monsters)
            {
                SetAlpha(true, 0.5f, 0, 0.4f);
                SetColours(true, 0.5f, 1, 1f, 1, 0.5f, 0.5f, 0.5f);

                blackout.SetAlpha(true, 0.3f, 0.3f, 0.3f);
                blackout.SetAllColours(0.6f, 0.6f, 0.8f);
            }
            else if (menustate == MenuState.TrainBattle)
            {
                SetAlpha(false, 0.0f, 0.4f, 0.21f);
                SetColours(true, 0.5f, 1, 1f, 1, 1, 1, 1);
            }

        }

        public void UpdateScrollingBackGround(float DeltaTime)
        {
            blackout.UpdateColours(DeltaTime);

            // Outside the Monsters menu, an overlay with a target alpha above 0 is reset, so the
            // Monsters overlay does not carry over to other screens.
            if (blackout.fTargetAlpha > 0)
            {
                if (Game1.gamestate != GameState.Menu || Game1.menustate != MenuState.Monsters)
                {
                    blackout.SetAlpha(true, 0.2f,0,0);
                }
            }
            {
                // Wrapping keeps X between minus one scaled tile width and 0. With the 112-wide
                // rectangle at scale 3 a tile is 336 wide, so an X of -340 becomes -4 and an X of
                // 2 becomes -334.
                vLocation += (DirectionandSpeed * DeltaTime);
                UpdateColours(DeltaTime);
                if (vLocation.X < -(DrawRect.Width * scale))
                {
                    vLocation.X += (DrawRect.Width * scale);
                }
                else if (vLocation.X > 0)
                {
                    vLocation.X -= (DrawRect.Width * scale);
                }

                // The vertical wrap uses tile height times the screen ratio multiplier, the same
                // step as the rows in DrawScrollingBackGround.
                if (vLocation.Y < -(DrawRect.Height * scale) * Game1.ScreenRatioUpwardsMultiplier.Y)
                {
                    vLocation.Y += (DrawRect.Height * scale) * Game1.ScreenRatioUpwardsMultiplier.Y;
                }
                else if (vLocation.Y > 0)
                {
                    vLocation.Y -= (DrawRect.Height * scale) * Game1.ScreenRatioUpwardsMultiplier.Y;
                }
            }
        }
        
        /// <summary>
        /// Draws with the object's own alpha and colour.
        /// </summary>
        public void DrawScrollingBackGround(SpriteBatch pointspritebatch,Texture2D SpriteSheet)
        {
            DrawScrollingBackGround(pointspritebatch, SpriteSheet, false, 0, Color.White);
        }
		public void DrawScrollingBackGround(SpriteBatch pointspritebatch,Texture2D SpriteSheet,bool OverrideAlpha, float AlphaValue, Color OverrideColor)
        {

            float offsetx = vLocation.X;

            float offsety =vLocation.Y;

            // Rows start at the origin's Y and step by the scaled tile height times the ratio
            // multiplier until they pass the reference height. Each row restarts at the origin's X
            // and steps by the scaled width, so drawing begins at or above and left of the
            // top-left corner.
            for (float j = offsety ; j < Game1.ReferenceScreenRes.Y; j += (DrawRect.Height * scale) * Game1.ScreenRatioUpwardsMultiplier.Y)
            {
                offsetx = vLocation.X;
                for (float i = offsetx ; i < Game1.ReferenceScreenRes.X ; i += (DrawRect.Width * scale) )
                {
                    if (OverrideAlpha == false)
                    {
                        Draw(pointspritebatch, SpriteSheet, new Vector2(i, j), scale, 0, true);
                    }
                    else
                    {
                        Draw(pointspritebatch, SpriteSheet, new Vector2(i, j), scale, 0, true, DrawRect,AlphaValue,OverrideColor);
                    }
                }
                
            }
            // The overlay is drawn after the tiles, so it sits on top of them, and it is skipped
            // while its current alpha is 0.
            if(blackout.fAlpha>0)
            {
                blackout.DrawBlackOut();
            }
        }
    }
}
