/*
 * Draws and updates the top status bar of the menus and a matching strip along the bottom of the
 * screen, and slides both off screen together. Offset runs from 0 (fully shown) to 100 (fully
 * hidden) and moves toward TargetOffset on each update. Every drawn piece is shifted by twice that
 * value, upward for the top bar and downward for the bottom overlay. The update step consumes taps
 * that land on the bar and reports whether one hit it or the hero shortcut, while the draw step
 * picks which panels to show from the Game1 feature flags. DrawCoins and GetColourForValue are
 * static so other bars can reuse the same coin and count styling.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace PixelDice
{
    class MenuStatusBar : GameObject
    {
        GameObject FlashingClr = new GameObject();
        /// <summary>
        /// Starts at 100 while TargetOffset defaults to 0, so without any call the bar slides in
        /// over the first updates.
        /// </summary>
        public float Offset = 100;
        public UncutDice uncutDice;

        private GameObject BaseOverlay;
        public Coins coin;
        public bool LerpBaseOnly;
        bool LerpTopOnlyDOESNOTWORK;
        /// <summary>
        /// Only set through LerpStatusBarOffScreen, to 0 or 100; UpdateMenuStatusBar walks Offset
        /// toward it.
        /// </summary>
        public float TargetOffset;
        UncutDice uncutDiceForHudBar;
        SolleviaButton kongbutton = new SolleviaButton();

        PhoenixUp_LootItem phoenixup;

        bool ShowBuildingMaterials;
        BuildingMaterial buildingmaterial;

     


        /// <summary>
        /// The bar itself is the 256x32 region of the HUD sheet, drawn 4 times as tall and
        /// stretched across the screen width; the other sprites are placed at fixed
        /// reference-resolution positions.
        /// </summary>
        public MenuStatusBar()
        {
            uncutDice = new UncutDice();
            uncutDiceForHudBar = new UncutDice();
            uncutDiceForHudBar.vLocation = new Vector2(512, 44);



           
            uncutDiceForHudBar.SetUpUncutDice();

            uncutDiceForHudBar.scale = 1;
            coin = new Coins(2000);
            coin.StaticCoin = true;
            coin.bActive = true;
            coin.scale = 2.5f * Game1.ScreenRationReductionMultiplier.Y;
            coin.AnimationSpeed = 0.07f;
            coin.vLocation = new Vector2(320, 65);


            DrawRect = new Rectangle(0, 928, 256, 32);



            DrawtoRectangle = true;

            SetDefaults();

            BaseOverlay = new GameObject();
            BaseOverlay.DrawRect = new Rectangle(0, 968, 256, 48);
            BaseOverlay.DrawtoRectangle = true;
            BaseOverlay.SetDefaults();
            // The overlay is 48 pixels tall and drawn at a vertical scale of 4, so placing it at
            // the screen height minus 192 puts its bottom edge on the bottom of the screen.
            BaseOverlay.vLocation = new Vector2(0, Game1.ReferenceScreenRes.Y - BaseOverlay.DrawRect.Height * 4);


            phoenixup = new PhoenixUp_LootItem();
            phoenixup.scale = 3;
            phoenixup.vLocation = new Vector2(80 - 0.5f, 17);
            SetMenuStatusBarColour(this);

            buildingmaterial = new BuildingMaterial();

            buildingmaterial.scale = 2.5f;
            buildingmaterial.vLocation = new Vector2(810, 50);
            ShowBuildingMaterials = true;

            if (Game1.Feature_ArchitectsOfficeIsDisabled == true)
            {
                ShowBuildingMaterials = false;
            }
        }



        /// <summary>
        /// Shared with MenuStatusBar_MiniStatusBar so both bars carry the same tint.
        /// </summary>
        internal static void SetMenuStatusBarColour(GameObject GO)
        {
            GO.SetAllColours(0.05490196f, 0.172549019f, 0.33725490f);
        }

        /// <summary>
        /// Returns true when a tap landed on the top strip this frame. TouchedHero is true only if
        /// that tap was left of X 300 and the tutorial does not block the hero shortcut. Handled
        /// taps are moved far off screen in MultiTouchTapArray, so later handlers given the same
        /// array ignore them.
        /// </summary>
        public bool UpdateMenuStatusBar(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, Random Rnd, Vector2[] MultiToucTapArrau, out bool TouchedHero, Game1 Game1Instance)
        {
            bool ButtonTapped = false;
            TouchedHero = false;
            FlashingClr.ColourCycle(0.3f, 1, 1, 1, 0.5f, 0.9f, 0.3f);
            FlashingClr.UpdateColours(DeltaTime);

            if (!(Game1.Feature_MenuStatusBarFullyDisabled == true))
            {


                // Taps with negative X are skipped, which also excludes taps already consumed. The
                // hit strip shrinks as the bar leaves: at Offset 0 it covers Y below 96, and at
                // Offset 100 only Y below -4 would count.
                for (int Counter = 0; Counter < MultiTouchTapArray.Length; Counter++)
                {
                    if (MultiTouchTapArray[Counter].X >= 0 && MultiTouchTapArray[Counter].Y < 96 - Offset)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                        ButtonTapped = true;
                        if (MultiTouchTapArray[Counter].X < 300)
                        {
                            if (TutorialArrayConverter.ShouldTheMapButtonOrHeroSHortCutButtonBeBlocked(Game1Instance) == false)
                            {
                                TouchedHero = true;
                            }
                            else
                            {
                                TouchedHero = false;
                            }
                        }


                        MultiTouchTapArray[Counter] = new Vector2(-10000, -10000);
                    }
                }
            }
            kongbutton.UpdateColours(DeltaTime);
            // The sign-in button is only checked off the web player, and it only acts when Offset
            // is below 20, once the bar has mostly slid in.
            if (Game1.Platform_WebPlayer == false)
            if (kongbutton.CheckButtonSelected(MultiTouchTapArray,false, Vector2.Zero) == true)
            {
                if (Offset < 20)
                {
                    Game1.overlaymode = OverlayMode.SignInTypeSelectionSetUp;
                }
            }

            
             coin.UpdateCoins(DeltaTime, false, MultiTouchTapArray, localplayer);


            uncutDiceForHudBar.UpdateUncutDice(DeltaTime);

            
            // Moves Offset at 666 units per second and clamps it at the target, so it never
            // overshoots. At 60 frames a second each step is about 11, so a full 100-unit slide
            // takes about 0.15 seconds.
            if(Offset != TargetOffset)
            {
                if(Offset > TargetOffset)
                {
                    Offset -= DeltaTime * 666;
                    if(Offset<TargetOffset)
                    {
                        Offset = TargetOffset;
                    }
                }
                else if (Offset < TargetOffset)
                {
                    Offset += DeltaTime * 666;
                    if (Offset > TargetOffset)
                    {
                        Offset = TargetOffset;
                    }
                }
            }




            // In both reduced modes no tap is reported. In the phoenix-and-coins mode the taps
            // above were still consumed, because only the full flag skips that loop.
            if (Game1.Feature_MenuStatusBarFullyDisabled == true || Game1.Feature_MenuStatusBarFullyDisabled_ShowingPhoenixAndCoins == true)
            {
                ButtonTapped = false;
            }



            return ButtonTapped;
        }



        public void LerpStatusBarOffScreen(bool Offscreen)
        {
          LerpStatusBarOffScreen(Offscreen, false);
        }

        public void LerpStatusBarOffScreen(bool Offscreen, bool BottomOnly)
        {
            LerpStatusBarOffScreen(Offscreen, BottomOnly, false);
        }



        /// <summary>
        /// Only sets the target and the two mode flags; the movement itself happens in
        /// UpdateMenuStatusBar.
        /// </summary>
        public void LerpStatusBarOffScreen(bool Offscreen, bool BottomOnly, bool TopOnly)
        {
            LerpTopOnlyDOESNOTWORK = TopOnly;
            LerpBaseOnly = BottomOnly;
            if (Offscreen == true)
            {
                TargetOffset = 100;
            }
            else
            {
                TargetOffset = 0;
            }
        }

        /// <summary>
        /// Nothing is drawn once the bar rests fully hidden at Offset 100, unless one of the
        /// partial modes is set.
        /// </summary>
        public void DrawMenuStatusBar(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D HUDSheet, Player localplayer, int SelectedPlayerID, Texture2D SpriteSheet)
        {

            bool DrawBar = true;

            if (Offset == 100 && LerpBaseOnly == false && LerpTopOnlyDOESNOTWORK == false)
            {
                DrawBar = false;
            }

            if (DrawBar == true)
            {


                // Horizontal stretch from the 256-pixel texture width to the reference screen
                // width. The X positions below are given in texture pixels and multiplied by it,
                // so they stay aligned with the stretched art. A 1024-wide reference, for example,
                // gives 4.
                float XMult = ((Game1.ReferenceScreenRes.X) / DrawRect.Width);
                float TopLerp = Offset;
                // TopLerp moves the top bar, its texts and the phoenix and coins. The bottom
                // overlay, stamina, uncut dice and sign-in button use Offset directly, so with
                // LerpBaseOnly the top holds at 0 while those still slide.
                if (LerpBaseOnly == true)
                {
                    TopLerp = 0;
                }

                // Offset is written here inside the draw call, so the slide state changes while
                // drawing and not only in the update.
                if (LerpTopOnlyDOESNOTWORK == true)
                {
                    Offset = 0;
                }


                // Top bar is raised by twice TopLerp, so at 100 it sits 200 pixels above its home
                // position.
                DrawCustomColourNonUniform(pointspritebatchtoplayer, HUDSheet, Vector2.Zero + new Vector2(0, -TopLerp * 2), new Vector2((((Game1.ReferenceScreenRes.X))) / DrawRect.Width, 4), GetColour(), fAlpha, 0, true);

                localplayer.heroes[SelectedPlayerID].DrawHeroToSpecificHeight(new Vector2(18 * XMult, 80) + new Vector2(0, -TopLerp * 2), 64, 64, pointspritebatchtoplayer, SpriteSheet);
                TextFunctions.DrawTextWithDropShadow(localplayer.heroes[SelectedPlayerID].CharacterName, 3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(30 * XMult,15* SEngine.Sengine.ScreenRationReductionMultiplier.Y) + new Vector2(0, -TopLerp * 2), Microsoft.Xna.Framework.Color.Goldenrod, 0.7f, GameFont, pointspritebatchtoplayer, Game1.ScreenResolution, true);

                float LowerBatYOffset = 45 + 11 * SEngine.Sengine.ScreenRationReductionMultiplier.Y;
                TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText((int)StringID.StatusBar_Lvl) + localplayer.heroes[SelectedPlayerID].battledata.CurrentXPLevel, 3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(30 * XMult, LowerBatYOffset) + new Vector2(0, -TopLerp * 2), Microsoft.Xna.Framework.Color.White , 0.7f , GameFont, pointspritebatchtoplayer, Game1.ScreenResolution, true);


                if (ShowBuildingMaterials == true)
                {
                    buildingmaterial.DrawBuildingMaterial(pointspritebatchtoplayer, SpriteSheet, new Vector2(0, -TopLerp * 2));
                    TextFunctions.DrawTextWithDropShadow((Player.NumberOfBuildingPiecesStored).ToString(), 3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(835, 48 * Game1.ScreenRationReductionMultiplier.Y) + new Vector2(0, -TopLerp * 2), Microsoft.Xna.Framework.Color.White, 0.7f, GameFont, pointspritebatchtoplayer, Game1.ScreenResolution, false);
                }


                // In the reduced modes, a plain patch from the HUD sheet is drawn over the right
                // part of the bar to cover the panels that are not shown. The fully disabled patch
                // starts at texture X 71, and the phoenix-and-coins patch starts at X 120.
                if (Game1.Feature_MenuStatusBarFullyDisabled == true)
                {
                    DrawCustomColourNonUniform(pointspritebatchtoplayer, HUDSheet, new Vector2(71 * XMult, 0) + new Vector2(0, -TopLerp * 2), new Vector2((((Game1.ReferenceScreenRes.X))) / DrawRect.Width, 4), GetColour(), fAlpha, 0, true, new Rectangle(71, 976, 185, 22));
                }
                else
                {
                    if (Game1.Feature_MenuStatusBarFullyDisabled_ShowingPhoenixAndCoins == true)
                    {
                        DrawCustomColourNonUniform(pointspritebatchtoplayer, HUDSheet, new Vector2(120 * XMult, 0) + new Vector2(0, -TopLerp * 2), new Vector2((((Game1.ReferenceScreenRes.X))) / DrawRect.Width, 4), GetColour(), fAlpha, 0, true, new Rectangle(120, 976, 136, 22));

                    }
                    else
                    {
                        DrawPhoenix(pointspritebatchtoplayer, SpriteSheet, localplayer, XMult, TopLerp, GameFont);

                        // The coin sits at texture X 80 and its count at X 87, both scaled by
                        // XMult.
                        DrawCoins(pointspritebatchtoplayer, SpriteSheet, localplayer, new Vector2(80 * XMult, 36) + new Vector2(0, -TopLerp * 2), GameFont, coin, new Vector2(87 * XMult, 15 * SEngine.Sengine.ScreenRationReductionMultiplier.Y) + new Vector2(0, -TopLerp * 2), false);


                        DrawUncutDiceInStatisBar(pointspritebatchtoplayer, SpriteSheet);
                        TextFunctions.DrawTextWithDropShadow((localplayer.UncutDiceCount).ToString(), 4 * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(138 * XMult, 40 * Game1.ScreenRationReductionMultiplier.Y) + new Vector2(0, -TopLerp * 2), Microsoft.Xna.Framework.Color.White, 0.7f, GameFont, pointspritebatchtoplayer, Game1.ScreenResolution, true, false, false, 1, 1);
                    }

                    // Draws either the stamina lives or, when that feature is off, another
                    // covering patch starting at texture X 162.
                    if (Game1.Feature_PVP_Stamina_Dasabled == true)
                    {
                        DrawCustomColourNonUniform(pointspritebatchtoplayer, HUDSheet, new Vector2(162 * XMult, 0) + new Vector2(0, -TopLerp * 2), new Vector2((((Game1.ReferenceScreenRes.X))) / DrawRect.Width, 4), GetColour(), fAlpha, 0, true, new Rectangle(150, 976, 90, 22));
                    }
                    else
                    {
                        CharacterSelectIcon.DrawStaminaLives(100, pointspritebatchtoplayer, SpriteSheet, new Vector2(715, 5) + new Vector2(0, Offset * -2), localplayer, GameFont, this, 4, SelectedPlayerID, SelectedPlayerID,false);
                    }
                }

                // The bottom overlay moves down by twice Offset, mirroring the top bar moving up.
                BaseOverlay.DrawCustomColourNonUniform(pointspritebatchtoplayer, HUDSheet, BaseOverlay.vLocation + new Vector2(0, Offset * 2), new Vector2((((Game1.ReferenceScreenRes.X))) / DrawRect.Width, 4), GetColour(), fAlpha, 0, true);



                if (Game1.Platform_WebPlayer == false)
                {
                    kongbutton.DrawSolleviaButton(pointspritebatchtoplayer, HUDSheet, new Vector2(0, Offset * 2));
                }



            }
          
        }

        /// <summary>
        /// Uses Offset rather than TopLerp, so the dice follow the slide even when LerpBaseOnly
        /// holds the rest of the top still.
        /// </summary>
        public void DrawUncutDiceInStatisBar(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSHeet)
        {
            uncutDiceForHudBar.DrawUncutDice(pointspritebatchtoplayer, new Vector2(0, -Offset * 2), SpriteSHeet, false);
        }

        /// <summary>
        /// Keeps the colour from GetColourForValue (white when any are stored, red otherwise) but
        /// replaces its alpha with a fixed 0.75.
        /// </summary>
        private void DrawPhoenix(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Player localplayer, float XMult, float TopLerp, SpriteFont GameFont)
        {
            phoenixup.Draw(pointspritebatchtoplayer, SpriteSheet, new Vector2(phoenixup.vLocation.X * XMult, 68) + new Vector2(0, -TopLerp * 2), 2 * Game1.ScreenRationReductionMultiplier.Y, 0, true);

            float FontAlpha = 1;

            Microsoft.Xna.Framework.Color colour = GetColourForValue(Player.ShopItems_PhoenixUpItemsStored, localplayer, out FontAlpha);
            FontAlpha = 0.75f;

            TextFunctions.DrawTextWithDropShadow((Player.ShopItems_PhoenixUpItemsStored) + "", 3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(87 * XMult, 45 + 11 * SEngine.Sengine.ScreenRationReductionMultiplier.Y) + new Vector2(0, -TopLerp * 2), colour, FontAlpha, GameFont, pointspritebatchtoplayer, Game1.ScreenResolution, true);



        }



        /// <summary>
        /// Shows the coin total minus the coins still being added, with a " +" or " -" suffix while
        /// that amount is nonzero; 500 coins with 100 still arriving shows "400 +". The text is red
        /// unless the shown value is above zero, in which case it takes the player's coin colour.
        /// The override keeps it red with a flashing alpha. The passed Coins object is moved to
        /// CoinLocation on every call.
        /// </summary>
        static internal void DrawCoins(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Player localplayer,Vector2 CoinLocation , SpriteFont GameFont , Coins coin , Vector2 TextPosition, bool OverrideWithRedFlashingText)
        {
            coin.vLocation = CoinLocation;




            string Xtra = "";
            if (localplayer.CoinsStillBeingAdded != 0)
            {
                if (localplayer.CoinsStillBeingAdded > 0)
                    Xtra = " +";
                else if (localplayer.CoinsStillBeingAdded < 0)
                    Xtra = " -";
            }

            float FastFlashingValue = 0.75f;

            Color ColorToUse = Microsoft.Xna.Framework.Color.Red;

            if (OverrideWithRedFlashingText == true)
            {
                FastFlashingValue = CharacterSelect.FastFlashingForSelect.fRed;
            }
            else if (localplayer.Coins - (int)localplayer.CoinsStillBeingAdded > 0)
            {
                ColorToUse = localplayer.CoinsColour.GetColour();
            }




            TextFunctions.DrawTextWithDropShadow((localplayer.Coins - (int)(localplayer.CoinsStillBeingAdded)).ToString() + Xtra, 3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier, TextPosition, ColorToUse, FastFlashingValue, GameFont, pointspritebatchtoplayer, Game1.ScreenResolution, true);
            coin.DrawCoins(pointspritebatchtoplayer, SpriteSheet, true, Vector2.Zero);
        }
        /// <summary>
        /// A value above zero gives white at alpha 0.75. Zero or below gives red with the shared
        /// flashing alpha, so empty counts blink.
        /// </summary>
        static internal Microsoft.Xna.Framework.Color GetColourForValue(int Value, Player localplayer, out float Alphaz)
        {
            float FastFlashingValue = CharacterSelect.FastFlashingForSelect.fRed;

            Color ColorToUse = Microsoft.Xna.Framework.Color.Red;

            if (Value > 0)
            {
                FastFlashingValue = 0.75f;
                {
                    ColorToUse = Color.White;
                }

            }




            Alphaz = FastFlashingValue;

            return ColorToUse;
        }
    }














}
