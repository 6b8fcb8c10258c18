/*
 * Provides two small menu overlays. MenuStatusBar_MiniStatusBar is a corner panel that shows the
 * coin total, the trophy dice count or the uncut dice count. It slides into place through a
 * Lerp_OffsetManager whose offset is added to every piece it draws. SetUpNewMiniStatusBar must run
 * first, because it creates every object that the update and draw steps use.
 * MenuTutorialFingerSwipeExample is a tutorial finger sprite that loops through fade in, swipe,
 * fade out and restart; its update switches on the state, and SkipToNextPhase advances it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace PixelDice
{
    class MenuStatusBar_MiniStatusBar : GameObject
    {
        bool DrawOnLeft;
        Coins Coin;
        UncutDice uncutDice;
        Lerp_OffsetManager lerpoffsetmanager;
        bool DrawUncutDiceNotCoins;
        /// <summary>
        /// The shown count is compared against this; below it the number is drawn in red.
        /// </summary>
        public int TargetCost;
        /// <summary>
        /// Extra vertical shift for the count text; it is -25 only in the shop layout and 0
        /// otherwise.
        /// </summary>
        float VerticalTextOffset;
        TrophyDice trophydice;
        bool Showtrophydice;

        /// <summary>
        /// Same as the full overload, with the trophy dice hidden.
        /// </summary>
        public void SetUpNewMiniStatusBar(bool _DrawUncutDiceNotCoins, bool _DrawOnLeft, bool LerpInFromRightForShop)
        {
            SetUpNewMiniStatusBar(_DrawUncutDiceNotCoins, _DrawOnLeft, LerpInFromRightForShop,false);
        }

        /// <summary>
        /// Restarts the horizontal 400-unit slide, but only when the panel's horizontal offset is
        /// not already 0.
        /// </summary>
        public void SpecificLerpForResetStaminaScreen()
        {
            if (lerpoffsetmanager.Offset.X != 0)
            {
                lerpoffsetmanager.SetUpCustomLerp(new Vector2(400, 0), new Vector2(0, 0));
            }
        }

        /// <summary>
        /// Creates fresh coin, dice and lerp objects on each call, so calling it again rebuilds the
        /// panel from scratch. By default the lerp is vertical, over 150 units.
        /// </summary>
        public void SetUpNewMiniStatusBar(bool _DrawUncutDiceNotCoins, bool _DrawOnLeft, bool LerpInFromRightForShop, bool ShowingTophyDice)
        {


            DrawOnLeft = _DrawOnLeft;
            DrawUncutDiceNotCoins = _DrawUncutDiceNotCoins;
            Coin = new Coins(0);
            Coin.scale = Game1.PixelScale;

            trophydice = new TrophyDice(false, Vector2.Zero, 1);
            trophydice.scale *=  Game1.ScreenRationReductionMultiplier.Y;

            Showtrophydice = ShowingTophyDice;

            VerticalTextOffset = 0;

            uncutDice = new UncutDice();
            uncutDice.SetUpUncutDice();
            uncutDice.scale = 1;

            lerpoffsetmanager = new Lerp_OffsetManager();
            lerpoffsetmanager.SetUpCustomLerp(new Vector2(0, -150), new Vector2(0, 0));
            lerpoffsetmanager.SetLerpSpeed(4);
            scale = 4;

            // On the right, an origin at the rectangle's width and a location at the screen width
            // anchor the panel's right edge to the screen's right edge.
            if (DrawOnLeft == false)
            {
                DrawRect = new Rectangle(195, 900, 61, 27);
                DrawOrigin = new Vector2(DrawRect.Width, 0);
                vLocation = new Vector2(Game1.ReferenceScreenRes.X, 0);
                Coin.vLocation = new Vector2(820, 60);

                uncutDice.vLocation = new Vector2(825, 0 + 48 * Game1.ScreenRatioUpwardsMultiplier.Y);
            }
            else
            {


                vLocation = Vector2.Zero;
               DrawRect = new Rectangle(134, 900,  61,27);
                DrawOrigin = new Vector2(0, 0);
            }


            // The shop layout overrides the rectangle, origin and position chosen above. It places
            // the panel just under the dungeon floor height and uses a horizontal 400-unit lerp
            // instead of the vertical one.
            if (LerpInFromRightForShop == true)
            {
                DrawRect = new Rectangle(0, 883, 64, 14);
                // Half of 8 pixel-scale units, for example 16 when PixelScale is 4. It is added to
                // the panel's Y along with an equal term, and again to the coin's Y.
                float ExtraYOffset = 8 * Game1.PixelScale * 0.5f;
                DrawOrigin = new Vector2(DrawRect.Width, 0);
                vLocation = new Vector2(Game1.ReferenceScreenRes.X, ScrollingDungeonController.DungeonFloorHeight + ExtraYOffset + 8 * Game1.PixelScale * 0.5f);
                Coin.vLocation = new Vector2(823, vLocation.Y + 42 + ExtraYOffset);

                lerpoffsetmanager.SetUpCustomLerp(new Vector2(400, 0), new Vector2(0, 0));

                VerticalTextOffset = -25;
                trophydice.vLocation = new Vector2(823, vLocation.Y + 30 * Game1.ScreenRatioUpwardsMultiplier.Y);
            }

            // The scale of 3 is applied after the static set-up and replaces the PixelScale value
            // set earlier.
            Coin.SetUpStaticCoin();
            Coin.scale = 3;

            MenuStatusBar.SetMenuStatusBarColour(this);
                
        }

        public void LerpOffScreen() {
            lerpoffsetmanager.LerpOffScreen(true, false);
            lerpoffsetmanager.SetLerpSpeed(4);
        }

        /// <summary>
        /// Only the icon that is shown is animated.
        /// </summary>
        public void UpdateMenuStatusBar(float DeltaTime)
        {
                lerpoffsetmanager.UpdateLerp(DeltaTime);

            if (DrawUncutDiceNotCoins == true)
            {
                uncutDice.UpdateUncutDice(DeltaTime);
            }
            else
            {
                Coin.UpdateCoinAnimation(DeltaTime);
            }


        }

        /// <summary>
        /// Every piece adds the lerp offset, so the panel, icon and text move together.
        /// </summary>
        public void DrawMiniStatusBar(SpriteBatch pointspritebatchtoplayer , Texture2D HudSheet, Texture2D SpriteSheet, SpriteFont GameFont,   Player localplayer)
        {
            Draw(pointspritebatchtoplayer, HudSheet, vLocation + new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y), scale, 0, true);

            if (DrawUncutDiceNotCoins == false)
            {
                if (Showtrophydice == false)
                {
                    bool ShouldSeekDiceBeRed = false;

                    // Turns red only once no coins are still arriving, so the count does not flash
                    // while a change is being added.
                    if (localplayer.Coins < TargetCost &&  localplayer.CoinsStillBeingAdded == 0)
                        ShouldSeekDiceBeRed = true;

                    Vector2 HighlightOffset = new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y);

                    // A panel not at the top of the screen, as in the shop layout, raises the coin
                    // and its text by 23.
                    if (this.vLocation.Y != 0)
                        HighlightOffset += new Vector2(0, -23);

                    Coin.DrawOrigin.Y = 8;
                    // With the upward multiplier at 1, this point is (880, Y + 45) and the next
                    // one is (825, Y + 66).
                    Vector2 CoinLocation = new Vector2(880, vLocation.Y + 10 + 35 * Game1.ScreenRatioUpwardsMultiplier.Y);
                    Vector2 TextPosition = CoinLocation - new Vector2(55, 21 * -Game1.ScreenRatioUpwardsMultiplier.Y);

                    MenuStatusBar.DrawCoins(pointspritebatchtoplayer, SpriteSheet, localplayer, TextPosition + HighlightOffset, GameFont, Coin, CoinLocation + HighlightOffset, ShouldSeekDiceBeRed);
                }
                else
                {


                    trophydice.DrawTrophyDice(pointspritebatchtoplayer, SpriteSheet, new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y));


                    // While the server count is pending, a "?" replaces the number, which makes
                    // DrawValueString use the gentler flashing alpha.
                    if (HuntingGroundsManager.WaitingForServerToRetrieveDiceCount == true)
                    {

                        DrawValueString(Player.TrophyDiceCount == 0, Player.TrophyDiceCount, GameFont, pointspritebatchtoplayer, new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y), "?");
                    }
                    else
                    {
                        DrawValueString(Player.TrophyDiceCount == 0, Player.TrophyDiceCount, GameFont, pointspritebatchtoplayer, new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y));
                    }
                }

            }
            else
            {
                
                    // The left position is set here on every draw, because the set-up only
                    // positions the dice for the right side.
                    if (DrawOnLeft == true)
                    {
                        uncutDice.vLocation = new Vector2(55, 48 * Game1.ScreenRatioUpwardsMultiplier.Y);
                    uncutDice.DrawUncutDice(pointspritebatchtoplayer, new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y), SpriteSheet, false);
                    DrawValueString( localplayer.UncutDiceCount == 0 || localplayer.UncutDiceCount < TargetCost, localplayer.UncutDiceCount, GameFont, pointspritebatchtoplayer, new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y));

                }
                    else
                    {
                     float VerticalOffset =   0;


                        // Panels placed below Y 400 draw the dice 430 lower; the count text
                        // already follows vLocation.Y inside DrawValueString.
                        if (vLocation.Y > 400)
                        {
                            VerticalOffset = 430;
                        }
                        uncutDice.DrawUncutDice(pointspritebatchtoplayer, new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y + VerticalOffset), SpriteSheet, false);
                        DrawValueString(localplayer.UncutDiceCount == 0 || localplayer.UncutDiceCount < TargetCost, localplayer.UncutDiceCount, GameFont, pointspritebatchtoplayer, new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y));
                    }

                



            }
            
        }

        /// <summary>
        /// "NULL" is a sentinel meaning the Count is drawn; any other string is drawn instead and
        /// takes the less extreme flashing alpha, even over the red one. Only DrawRed makes the
        /// text red, and the final alpha is scaled by 0.8. The text sits at X 890, or X 120 on the
        /// left, and follows vLocation.Y and VerticalTextOffset.
        /// </summary>
        void DrawValueString(bool DrawRed, int Count, SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer, Vector2 Offset, string OverrideWithString = "NULL")
        {
            Microsoft.Xna.Framework.Color Colour = Microsoft.Xna.Framework.Color.Goldenrod;
            float Alpha = 1;
            if (DrawRed == true)
            {
                Colour = Microsoft.Xna.Framework.Color.Red;
                Alpha = CharacterSelect.FastFlashingForSelect.fRed;
            }
            Vector2 TextLocation = new Vector2(890, 10 + 35 * Game1.ScreenRatioUpwardsMultiplier.Y);

            if (DrawOnLeft == true)
            {
                TextLocation.X = 120;
            }



            if (OverrideWithString == "NULL")
            {
                OverrideWithString = Count.ToString();
            }
            else
            {
                Alpha = CharacterSelect.FastFlashingLessExtreme.fRed;
            }




            TextFunctions.DrawTextWithDropShadow(OverrideWithString, 3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier, TextLocation + Offset + new Vector2(0, VerticalTextOffset * SEngine.Sengine.UltraWideSreenUpwardsMultiplier +this.vLocation.Y ), Colour, Alpha * 0.8f, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes);







        }

    }




    class MenuTutorialFingerSwipeExample : GameObject
    {
        bool SwipingLeft;
        LerpHandler_Float lerper;
        float Timer;
        DemoState demostate;
        bool VerticalDraggingForMapScroll;

        /// <summary>
        /// Starts invisible in WaitingToFadeOut and advances once to WaitingToRestart with Timer at
        /// 1, so the first swipe begins after one second. It sits at the screen centre, 60 lower;
        /// in the map-scroll tutorial it moves to X 150 and swipes vertically.
        /// </summary>
        public MenuTutorialFingerSwipeExample(bool SwipeLeft)
        {
            SwipingLeft = SwipeLeft;


            DrawRect = new Rectangle(305, 35, 16, 25);
            SetDrawOriginToCentre();

            scale = 8;
            SetAlpha(false, 0, 0, 0);
            demostate = DemoState.WaitingToFadeOut;
            SkipToNextPhase();
            vLocation = Game1.ReferenceScreenRes * 0.5f;
            vLocation.Y += 60;
            Timer = 1;

            if(Game1.tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse)
            {
                VerticalDraggingForMapScroll = true;
                vLocation.X = 150;
            }

        }

        /// <summary>
        /// Each state waits for its condition and then calls SkipToNextPhase. WaitingToRestart
        /// waits out Timer, the fade states wait for fAlpha to reach fTargetAlpha, and Moving waits
        /// for the lerp to reach its target.
        /// </summary>
        public void UpdateMenuTutorialFingerSwipeExample(float DeltaTime)
        {


            UpdateColours(DeltaTime);
            switch (demostate) {

                case DemoState.WaitingToRestart:
                    // Timer is set only in the constructor, so after the first wait it stays at or
                    // below zero and later loops restart on the next update.
                    if (Timer > 0)
                    {
                        Timer -= DeltaTime;
                    }
                    else
                    {
                        SkipToNextPhase();
                    }
                    break;





                case DemoState.WaitingToFadeUpAndStartToMove:
                    if (fAlpha == fTargetAlpha)
                    {
                        SkipToNextPhase();

                    }



                    break;





                case DemoState.Moving:

                    lerper.UpdateLerpHandler(DeltaTime);

                    if (lerper.Value == lerper.TargetValue)
                    {


                        SkipToNextPhase();

                    }






                    break;



                case DemoState.WaitingToFadeOut:

                    if (fAlpha == fTargetAlpha)
                    {
                        SkipToNextPhase();

                    }



                    break;

            }



        }

        /// <summary>
        /// Each case sets up the next state's animation before switching to it.
        /// </summary>
        public void SkipToNextPhase()
        {

            switch (demostate) {

                case DemoState.WaitingToRestart:







                    // A fresh lerp between -300 and 300 over 1.5, with the endpoints swapped for
                    // the other direction.
                    if (SwipingLeft == true)
                    {
                        lerper = new LerpHandler_Float();
                        lerper.SetLerp(true, -300, 300, 1.5f);
                    }
                    else
                    {
                        lerper = new LerpHandler_Float();
                        lerper.SetLerp(true, 300, -300, 1.5f);
                    }


                    // Starts the fade in, which the next state waits for before moving.
                    SetAlpha(false, 0.3f, 0, 1);
                    demostate = DemoState.WaitingToFadeUpAndStartToMove;


                    break;




                case DemoState.WaitingToFadeUpAndStartToMove:
                    demostate = DemoState.Moving;



                    break;





                case DemoState.Moving:
                    demostate = DemoState.WaitingToFadeOut;
                    // Starts the fade out as the swipe ends.
                    SetAlpha(false, 0.3f, 1, 0);
                    break;



                case DemoState.WaitingToFadeOut:
                    demostate = DemoState.WaitingToRestart;
                    break;



            }


        }
        /// <summary>
        /// Draws nothing until the first lerp exists, that is, during the opening wait. In vertical
        /// mode the lerp value is halved and inverted, so the finger travels 150 units each way
        /// instead of 300.
        /// </summary>
        public void DrawMenuTutorialFingerSwipeExample(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            if (lerper != null)
            {
                if (VerticalDraggingForMapScroll == true)
                {
                    Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(0, lerper.Value * -0.5f), scale, 0, true);
                }
                else
                {
                    Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(lerper.Value, 0), scale, 0, true);
                }
            }
        }

    }















}
