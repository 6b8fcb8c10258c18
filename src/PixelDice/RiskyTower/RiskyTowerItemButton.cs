/*
 * A tappable icon for one tower item type, placed along a row near the bottom of a 1024-wide
 * layout. The constructor index sets both the item type and the horizontal slot. SetUpLevels then
 * picks the sprite rectangle and copies the item's current level from RiskyTowerItems. The update
 * method hit-tests taps at the row's current offset and uses up the tap it hits. The draw method
 * puts a highlight behind the icon at level 4, the icon and level bar on top, and a flashing
 * overlay while the button is selected.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice.RiskyTower
{
    class RiskyTowerItemButton : GameObject
    {
        public bool Selected;
        public RiskyTowerButtonType riskybuttontype;
        /// <summary>
        /// A copy of the level held in RiskyTowerItems. It only changes when SetUpLevels runs
        /// again, so the copy goes stale after a level changes until it is refreshed.
        /// </summary>
        private int ButtonLevel;
        RiskyToweItemButton_LevelBar levelbar;
        public RiskyTowerItemButton(int Index, int TotalButtonsToMake)
        {            
            // The index is cast straight to the enum, so which type each slot gets depends on the
            // enum's numeric order.
            riskybuttontype = (RiskyTowerButtonType)Index;

            // This has to run before the size and hit tests, which use DrawRect.Width and
            // DrawRect.Height.
            SetUpLevels();

            levelbar = new RiskyToweItemButton_LevelBar();

            float Border = 200;

            float width = (1024 - (Border * 2));
            // Worked case: with a 200 border the row is 624 wide; four buttons give a spacing of
            // 156 + 1 = 157. The centres are at 200 + 78.5 = 278.5, then 435.5, 592.5 and 749.5.
            float Spacing = (width / TotalButtonsToMake) + 1;

            vLocation = new Vector2(Border + (Spacing * Index) + (Spacing * 0.5f), 650);
            SetDrawOriginToCentre();
            scale = 4f * Sengine.UltraWideSreenDownardsMultiplier;

        }

        public void SetUpLevels()
        {
            // A type with no case here, such as None, leaves DrawRect and ButtonLevel as they
            // were.
            switch (riskybuttontype)
            {
                case RiskyTowerButtonType.Block:
                    DrawRect = new Rectangle(559, 941, 25, 27);

                    ButtonLevel = RiskyTowerItems.Block_Lvl;

                    break;
                case RiskyTowerButtonType.MissTurn:
                    DrawRect = new Rectangle(559, 913, 25, 27);

                    ButtonLevel = RiskyTowerItems.MonsterMissATurnLevel;

                    break;
                case RiskyTowerButtonType.WhiteBreeze:
                    DrawRect = new Rectangle(559, 969, 25, 27);

                    ButtonLevel = RiskyTowerItems.WhiteBreezeLevel;

                    break;
                case RiskyTowerButtonType.MassiveDamage:
                    DrawRect = new Rectangle(559, 997, 25, 27);

                    ButtonLevel = RiskyTowerItems.MassiceDamage_Lvl;

                    break;
            }
        }

        public bool UpdateTowerItemButton(Vector2[] MultiTouchTapArray, Vector2 Offset)
        {
            bool ButtonPressed = false;


            // Taps are ignored while the row's horizontal offset is 15 or more either way, so a
            // row that is still sliding can't be pressed.
            if (System.Math.Abs(Offset.X) < 15)
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {

                    // A negative X marks a slot with no tap. Once this button is hit, the
                    // ButtonPressed check skips the rest of the array.
                    if (MultiTouchTapArray[i].X >= 0)
                        if (ButtonPressed == false)
                        {
                            ButtonPressed = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);
                            if (ButtonPressed == true)
                            {
                                // The tap is moved far negative so that later buttons, and
                                // anything else reading the same array, skip it.
                                MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                            }
                        }
                }

            return ButtonPressed;
        }

        public void DrawTowerItemButton(SpriteBatch pointsrpitebatchtoplayer, Texture2D HUDSheet, Vector2 Offset, Texture2D SpriteSheet)
        {
            if (ButtonLevel == 4)
            {
                // A YellowGreen fill made from the white-pixel rectangle, one unit smaller than
                // the icon and shifted by (1,1), drawn first so it sits behind the icon.
                Draw(pointsrpitebatchtoplayer, SpriteSheet, vLocation + Offset + new Vector2(1, 1), new Vector2(scale * (DrawRect.Width - 1), scale * (DrawRect.Height - 1) * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, Game1.WhitePixelRect, 1f, Color.YellowGreen, new Vector2(0.5f, 0.5f));                
            }

            Draw(pointsrpitebatchtoplayer, HUDSheet, vLocation + Offset, scale, 0, true);

            levelbar.DrawLevelBar(pointsrpitebatchtoplayer, HUDSheet, ButtonLevel, vLocation + Offset);

            if (Selected)
            {
                // The overlay's alpha is half the flashing value, so it pulses over the icon while
                // the button stays selected.
                Draw(pointsrpitebatchtoplayer, SpriteSheet, vLocation + Offset, new Vector2(scale * (DrawRect.Width), scale * (DrawRect.Height) * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, Game1.WhitePixelRect, CharacterSelect.FastFlashingLessExtreme.fRed * 0.5f, Color.White, new Vector2(0.5f, 0.5f));
            }



        }
    }
}
