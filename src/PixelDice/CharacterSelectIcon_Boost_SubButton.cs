/*
 * Shows a small button that unfolds below a character-select icon. Each update eases a float
 * lerper toward 1 while the icon is a full active monster slot and hot-selected, and toward 0
 * otherwise. A tap is reported only while the button is fully open. Drawing uses the same lerped
 * value to grow a framed panel and a localized label, and draws nothing at 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice
{
    class CharacterSelectIcon_Boost_SubButton : GameObject

    {
        /// <summary>
        /// Eased between target 0 (closed) and target 1 (open); both the update and draw methods
        /// read its Value.
        /// </summary>
        LerpHandler_Float lerper;


        CharacterSelectIconType icontypeOfParent;

        public CharacterSelectIcon_Boost_SubButton()
        {
            DrawRect = Game1.WhitePixelRect;
            DrawOrigin.Y = 0;
            DrawOrigin.X = 0.5f;
            SetAllColours(FramedButton.MainButtonColour.X, FramedButton.MainButtonColour.Y, FramedButton.MainButtonColour.Z);

            lerper = new LerpHandler_Float();

        }



        public void LerpOnNew(CharacterSelectIconType _iconType)
        {
        }

        public bool UpdateCharacterBoostButton(float DeltaTime, Vector2[] BoostButton, bool HotSelected

            , CharacterSelectIconType _iconType, Vector2[] MultiTouchTapArray, Vector2 LocatoonOfParentIcon, float ScaleOfarent, float  ParentSize)
        {

            bool returnTrue = false;


            // The lerp advances before retargeting, so this frame's value still follows the
            // previous target.
            lerper.UpdateLerpHandler(DeltaTime);



            if (_iconType == CharacterSelectIconType.MonsterSlotActiveFull & HotSelected)
            {
                // SetLerp is called only when the target changes, not every frame.
                if (lerper.TargetValue != 1)
                {
                    lerper.SetLerp(false, 1, 0, 3);
                }
            }
            else
            {
                if (lerper.TargetValue != 0)
                {
                    lerper.SetLerp(false, 0, 0, 4);
                }
            }


            // Exact equality means taps are ignored while opening or closing.
            if (lerper.Value == 1)
            {
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    // Once one tap hits, the remaining taps are skipped; an empty array returns
                    // false.
                    if (returnTrue == false)
                    {
                        // The hit point sits 30 below the icon's lower edge; for example, scale 1
                        // and size 100 give an offset of 80.
                        returnTrue = MathStuff.CheckPointCollision(true, LocatoonOfParentIcon + new Vector2(0, 30 + (ScaleOfarent * ParentSize *0.5f  )), 1, ScaleOfarent * ParentSize, 50, MultiTouchTapArray[i]);
                    }
                }
            }
            

            return returnTrue;

        }



        public void DrawBoostButton(SpriteBatch pointspritebatch, SpriteFont GameFont,Texture2D SpriteSheet,Vector2  LocatoonOfParentIcon, float ScaleOfParent, float ParentSize)
        {

            if (lerper.Value > 0)
            {
                float DepthButtonHeight = 4;


                Vector2 ParentLocation = LocatoonOfParentIcon + new Vector2(0, ((float)ParentSize * 0.5f) * ScaleOfParent * Game1.ScreenRatioUpwardsMultiplier.Y);

                // With DrawOrigin.Y at 0, the panels grow downward. The outer frame is 8 wider and
                // 8 taller than the inner panel: size 100 at scale 1 gives 104 by 37 against 96 by
                // 29 when fully open.
                Draw(pointspritebatch, SpriteSheet, ParentLocation, new Vector2((DepthButtonHeight*2) + ((ParentSize - 4) * ScaleOfParent), (29 +( DepthButtonHeight*2)) * lerper.Value), 0, true, Game1.WhitePixelRect, 1, new Color(0,198,255), DrawOrigin);
                Draw(pointspritebatch, SpriteSheet, ParentLocation + new Vector2(0, DepthButtonHeight * lerper.Value), new Vector2((ParentSize - 4) * ScaleOfParent, 29 * lerper.Value), 0, true, Game1.WhitePixelRect, 1, new Color(59,86,125), DrawOrigin);



                // The text scale and offset shrink with the lerper, so the label grows with the
                // panel.
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1405), 3 * lerper.Value * SEngine.Sengine.UltraWideSreenDownardsMultiplier, ParentLocation + new Vector2(0, 20 * lerper.Value), Color.White, 1, GameFont, pointspritebatch, true, true);
                




            }


        }


    }




}
