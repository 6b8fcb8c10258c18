/*
 * Draws the dice-rolling HUD frame anchored to the bottom-right corner of the reference screen,
 * picking its sprite-sheet source rectangle for either the game loop or the menu.
 * SetDiceRollingHUDFrameDrawRect must run before drawing, since it sets DrawRect and the
 * bottom-right DrawOrigin. It also switches an overlay that covers dice numbers, depending on
 * which extra dice the selected hero has. SetDiceRollingHUDClr tints the frame and records, in a
 * static flag shared by all instances, whether the HUD belongs to the enemy. There are two draw
 * paths: one for the game loop with the overlay, and one for the customization screen with labels.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class DiceRolling_HUD : GameObject
    {
        GameObject MaskForDiceNumbers; // used for playeers who only have 1 recover and 1 poison dice to hide the second two numbers

        internal static bool DrawingHUD_For_Enemy;

        public DiceRolling_HUD()
        {

            DrawtoRectangle = true;


            // Positioned at the bottom-right corner. The origin set later equals the source size,
            // so the frame's bottom-right corner lands here.
            vLocation = Game1.ReferenceScreenRes;

            scale = 2f;

            MaskForDiceNumbers = new GameObject();
            MaskForDiceNumbers.bActive = false;
            MaskForDiceNumbers.DrawtoRectangle = true;


        }

        public void SetDiceRollingHUDClr( bool Player, bool SetForMenu)
        {

            // Player HUDs are drawn untinted and enemy HUDs in dark red.
            if(Player)
            {
                SetAllColours(1, 1, 1);

                DrawingHUD_For_Enemy = false;
            }
            else
            {
                DrawingHUD_For_Enemy = true;

                SetAllColours(.6f, .2f, .2f);
            }

        }

        public void SetDiceRollingHUDFrameDrawRect(bool SetForGameLoopInsteadOfMenu,  bool DrawingItems, bool DrawingSplit, Player localplayer, int SelectedLocalPlayerID)
        {
            if(SetForGameLoopInsteadOfMenu)
            {

                // Having both dice hides the overlay and having neither shows it. With exactly one
                // of the two, the overlay keeps whatever state it had before.
                // SelectedLocalPlayerID must be a valid index into localplayer.heroes.
                if(localplayer.heroes[SelectedLocalPlayerID].battledata.HasHealthDice
                    && localplayer.heroes[SelectedLocalPlayerID].battledata.HasPosionDice)
                {
                    MaskForDiceNumbers.bActive = false;
                }
                else if ( localplayer.heroes[SelectedLocalPlayerID].battledata.HasHealthDice == false
                    && localplayer.heroes[SelectedLocalPlayerID].battledata.HasPosionDice == false)
                {
                    MaskForDiceNumbers.bActive = true;
                    // Overlay origin: 260 plus the 39 item spacing gives X = 299, and 8 plus the
                    // 36 rect height gives Y = 44.
                    MaskForDiceNumbers.DrawRect = new Rectangle(219, 602, 32, 36);
                    MaskForDiceNumbers.DrawOrigin = new Vector2(260, 8);
                    MaskForDiceNumbers.DrawOrigin.X += 39; //same as item spacing
                    MaskForDiceNumbers.DrawOrigin.Y += MaskForDiceNumbers.DrawRect.Height;
                }
                

                

                // The game-loop frame has three variants, each on a different row of the sheet: no
                // items, items in the full layout, and items in the split layout.
                if (DrawingItems == false)
                {

                    this.DrawRect = new Rectangle(0, 376, 512, 100);

                }
                else if(DrawingSplit == false)
                {
                  
                        DrawRect = new Rectangle(0, 478, 512, 100);

                    
                }
                else
                {


                        DrawRect = new Rectangle(0, 101, 512, 100);

                  

                }
            }
            else
            {

                // The menu frame never shows the overlay.
                MaskForDiceNumbers.bActive = false;

                DrawRect = new Rectangle(0, 274, 512, 100);
            }
          
            // The origin equals the full source size, so drawing at vLocation aligns the frame's
            // bottom-right corner.
            DrawOrigin = new Vector2(DrawRect.Width, DrawRect.Height);

        }

        public void DrawDiceHUDForCustomization(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 DiceHudOffset, Vector2 Customization_VerticalOffset, HudFrame HUDFrame, float HeightMult, float HeroCustomizationDiceHudOffset)
        {
            // On the customization screen the frame fades with HUDFrame rather than with its own
            // alpha.
            Draw(pointspritebatch, HUDSheet, (vLocation)+ DiceHudOffset  + Customization_VerticalOffset, new Vector2(scale, scale), 0.0f, true, DrawRect, HUDFrame.fAlpha, GetColour());


            //Vertical offset used so the other ui dice for the boss duell, can be place behind the other UI And Horizontal offset used for the powerup screen in split mode
            Vector2 HeroCustomizationDiceHudVerticalOffset =  DiceHudOffset  + new Vector2(0f, Game1.ReferenceScreenRes.Y * HeightMult - HeroCustomizationDiceHudOffset) + Customization_VerticalOffset;



            // Labels are placed relative to DiceHudOffset, plus HeightMult of the screen height
            // minus HeroCustomizationDiceHudOffset. There is a title, then a two-by-two grid with
            // columns at 47.6% and 59% of the width and rows 2.5% and 5% down.
            TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1442) , 4f * Game1.ScreenRationReductionMultiplier.Y , (HeroCustomizationDiceHudVerticalOffset) + new Vector2(Game1.ReferenceScreenRes.X * 0.04f, Game1.ReferenceScreenRes.Y * -0.005f), Color.White, HUDFrame.fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);


            TextFunctions.DrawJustifiedText( SEngine.Localization.Localization.GetText(1443), 2f * Game1.ScreenRationReductionMultiplier.Y, (HeroCustomizationDiceHudVerticalOffset) + new Vector2(Game1.ReferenceScreenRes.X * 0.476f, Game1.ReferenceScreenRes.Y * 0.025f),
                Color.White, HUDFrame.fAlpha, GameFont, pointspritebatch, true, true);

            TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1444), 2f * Game1.ScreenRationReductionMultiplier.Y, (HeroCustomizationDiceHudVerticalOffset) + new Vector2(Game1.ReferenceScreenRes.X * 0.476f, Game1.ReferenceScreenRes.Y * 0.0500f),
                Color.White, HUDFrame.fAlpha, GameFont, pointspritebatch, true, true);

            TextFunctions.DrawJustifiedText( SEngine.Localization.Localization.GetText(1445), 2f * Game1.ScreenRationReductionMultiplier.Y, (HeroCustomizationDiceHudVerticalOffset) + new Vector2(Game1.ReferenceScreenRes.X * 0.59f, Game1.ReferenceScreenRes.Y * 0.025f),
                Color.White, HUDFrame.fAlpha, GameFont, pointspritebatch, true, true);

            TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1446), 2f * Game1.ScreenRationReductionMultiplier.Y, (HeroCustomizationDiceHudVerticalOffset) + new Vector2(Game1.ReferenceScreenRes.X * 0.59f, Game1.ReferenceScreenRes.Y * 0.0500f),
                Color.White, HUDFrame.fAlpha, GameFont, pointspritebatch, true, true);
        }

        public void  DrawForGameLoop(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 DiceHudOffset)
        {
            // The game-loop path uses the frame's own alpha. The overlay is drawn after the frame
            // at the same position and scale, so it covers it.
            Draw(pointspritebatch, HUDSheet, (vLocation) + DiceHudOffset, new Vector2(scale, scale), 0.0f, true, DrawRect, fAlpha, GetColour());

            if(MaskForDiceNumbers.bActive)
            {
                MaskForDiceNumbers.Draw(pointspritebatch, HUDSheet, (vLocation) + DiceHudOffset, new Vector2(scale, scale), 0.0f, true, MaskForDiceNumbers.DrawRect, fAlpha, GetColour());
            }

        }


    }
}
