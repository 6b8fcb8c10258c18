/*
 * Builds and runs the two framed buttons of the dice build screen: index 0 cancels, and index 1
 * either builds the dice or reports missing shards. SetUpBuilderButtonsforBuildScreen must run
 * before any other method, because it creates the array. The two text set-up methods restyle
 * button 1 afterwards. UpdateDicBuilderButtons reports at most one pressed button's result each
 * frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace PixelDice
{
    class DiceBuilder_FramedButtons
    {
        FramedButton[] framedbuttons;

      /// <summary>
      /// When set, button 0 is neither updated nor drawn, and the hardware back check inside that
      /// update is skipped as well.
      /// </summary>
      internal static bool DeactivateBackButtonForTutorial;
        internal static float DefaultButtonScaleForConstructer = 0.9f;
        internal static float Buttonscales = 4.3f;

        public void SetUpBuilderButtonsforBuildScreen(Player localplayer, bool EnoughItemsinInventoryToBuild)
        {
            float pointsscalemult = MonsterPedia.ButtonSacleForConstrictor;
            float LinkButtonScaleMult = MonsterPedia.Buttonscale;
            // The two values read from MonsterPedia are replaced: button 1 ends at 4.3 × 1.3 =
            // 5.59, and the construction scale is 1.0.
            LinkButtonScaleMult = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
            pointsscalemult = 1.0f;

            Vector2 BOX_Locaiton = new Vector2(0, 700);
            // Only the Y of this point is used: 90% down the reference height.
            BOX_Locaiton.Y = Game1.ReferenceScreenRes.Y * 0.9f;

            framedbuttons = new FramedButton[2];

            framedbuttons[0] = new FramedButton(ButtonResult.DiceBuilder_Cancel, new Vector2 (100 ,BOX_Locaiton.Y), false, 1, pointsscalemult, true, 0, true, false, true, true, localplayer);
            framedbuttons[0].SetToAlternateButtonSize(0);
            framedbuttons[0].scale = DiceBuilder_FramedButtons.Buttonscales;
            framedbuttons[0].SetButtonText(false, SEngine.Localization.Localization.GetText(926), "");
            Vector2 v = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, BOX_Locaiton.Y);
            // Button 1's result depends on this flag: BuildDice with the build text, or
            // NotEnoughShards with the error text.
            if (EnoughItemsinInventoryToBuild == true)
            {
                framedbuttons[1] = new FramedButton(ButtonResult.DiceBuilder_BuildDice, v, false, 1, pointsscalemult, true, 0, true, false, true, true, localplayer);
                framedbuttons[1].SetButtonText(false, SEngine.Localization.Localization.GetText(990), "");
                framedbuttons[1].ForceAddToOrigin_ForButtonSizesSetAfterCreation(new Vector2(0, 300));
            }

            else
            {
                framedbuttons[1] = new FramedButton(ButtonResult.DiceBuilder_NotEnoughShards, v, false, 1, pointsscalemult, true, 0, true, false, true, true, localplayer);
                NoEnoughShards_TextSetUp();
            }
            
            framedbuttons[1].SetToAlternateButtonSize(4);
            framedbuttons[1].scale = LinkButtonScaleMult;
        }

        public void LerpOffSCreen()
        {
            for (int i = 0; i < framedbuttons.Length; i++)
            {
                framedbuttons[i].LerpOffScreen();
                // The multiplier is set after each lerp has started.
                framedbuttons[i].LerpSpeedMultiplier = 2;
            }
        }


        public void NoEnoughShards_TextSetUp()
        {
            framedbuttons[1].SetButtonText(true, SEngine.Localization.Localization.GetText(988), SEngine.Localization.Localization.GetText(989));
            framedbuttons[1].SetToError();
            // Styled as an error but left enabled, so a press still returns
            // DiceBuilder_NotEnoughShards.
            framedbuttons[1].enabled = true;
            framedbuttons[1].GoldenFlashingText = true;
            framedbuttons[1].ForceAddToOrigin_ForButtonSizesSetAfterCreation(new Vector2(100, 0));
        }

        public void Using_UltraRareShard()
        {
            framedbuttons[1].SetButtonText(true, SEngine.Localization.Localization.GetText(991), SEngine.Localization.Localization.GetText(992));
            framedbuttons[1].SetEnabled();
         framedbuttons[1].GoldenFlashingText = true;
            framedbuttons[1].ForceAddToOrigin_ForButtonSizesSetAfterCreation(new Vector2(100, 0));

            // The result is switched to BuildDice, so this button builds even if it was created as
            // the not-enough-shards button.
            framedbuttons[1].buttonresult = ButtonResult.DiceBuilder_BuildDice;
        }


        public bool UpdateDicBuilderButtons(Vector2[] MultiTouchTapArray, float DeltaTime, out ButtonResult btn, Player localplayer)
        {
            bool pressed  = false;
            btn = ButtonResult.None;
            for (int i = 0; i < framedbuttons.Length; i++)
            {
                // Once one button is pressed, later buttons are not updated this frame.
                if (pressed == false)
                {
                    if (DeactivateBackButtonForTutorial == false || i != 0)
                    {
                        pressed = framedbuttons[i].UpdateButton(MultiTouchTapArray, DeltaTime);

                        // The hardware back key counts as pressing button 0, but only while its X
                        // is at least 50. Otherwise the press is cleared, even if button 0 was
                        // tapped.
                        if (localplayer.playerinput.BackbuttonPressed == true &&i == 0)
                        {
                            if (framedbuttons[0] != null && framedbuttons[0].vLocation.X >= 50)
                            {
                                pressed = true;
                            }
                            else
                            {
                                pressed = false;

                            
                            }
                        }

                        if (pressed == true)
                        {
                            // Clears the back key on any press, so one key press is handled once.
                            localplayer.playerinput.BackbuttonPressed = false;
                            btn = framedbuttons[i].buttonresult;

                        }
                    }
                }
            }

            return pressed;
        }

        public void DrawBuilderButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offet)
        {
            for (int i = 0; i < framedbuttons.Length; i++)
            {
                if (DeactivateBackButtonForTutorial == false || i != 0)
                {
                    framedbuttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offet, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
                }
            }
        }

        

    }

               
}
