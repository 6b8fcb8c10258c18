/*
 * Runs the wheel-of-fortune screen that follows a battle. Each update first runs the battle
 * victory display. Only once that display returns true is the wheel drawn and updated, started
 * after 1.1 s, and its button allowed to slide. Pressing the button once it has settled stops the
 * wheel, and tapping during braking turns on the speed-up. The frame the spin reports completion
 * builds a GameCompleteViewer, which is then updated every frame regardless of the victory
 * display.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.WheelOfFortune
{
    class WheelOfFortuneManager
    {
        SpinGame spingame;
        WheelOfButtons Wheelofbutton;

        LerpHandler_Float verticallerpForGame;
        LerpHandler_Float VerticalLerpForButton;

        /// <summary>
        /// Seconds counted only on frames when the victory display returns true.
        /// </summary>
        float ScreenTimer;
        bool GameStarted;

        BattleVictoryDisplay battlerewarddisplay;
        bool GameIsComplete;
        /// <summary>
        /// Set from the first frame the victory display returns true and never cleared, so the
        /// wheel stays drawn.
        /// </summary>
        bool DrawGame;

        /// <summary>
        /// Once set it stays on, making the remaining braked steps run one per frame.
        /// </summary>
        bool SpinGameSpeedUpActive;

        GameCompleteViewer gamecompleteviewer;

        public WheelOfFortuneManager(Player localplayer,int SelectedPlayerID,ref Microsoft.Xna.Framework.Content.ContentManager MusicMngr)
        {
            SpinGameSpeedUpActive = false;
            MusicManager.playsong(SongTitle.CaptureDice, ref MusicMngr, false);
            GameIsComplete = false;
            DrawGame = false;
            GameStarted = false;
         
            VerticalLerpForButton = new LerpHandler_Float();
            // This lerp's Value is the button's vertical draw offset; it only advances after the
            // game starts.
            VerticalLerpForButton.SetLerp(true, 0f, 768f, 3f);

            verticallerpForGame = new LerpHandler_Float();
            // Its Value is passed to UpdateSpinGame as the wheel's vertical offset, and it
            // advances every frame once the victory display returns true.
            verticallerpForGame.SetLerp(true, 0f, -768f, 3f);

            spingame = new SpinGame();

            Wheelofbutton = new WheelOfButtons(localplayer,false);

            battlerewarddisplay = new BattleVictoryDisplay(localplayer.heroes[SelectedPlayerID]);
        }//End Of public WheelOfFortuneManager()

        public void UpdateWheelOfFortuneManager(float DeltaTime,Vector2[] MultitouchTapArray, ScreenFade screenfade, Player localplayer, Game1 Game1Instance)
        {
          
            if (battlerewarddisplay.UpdateBattleVictory(MultitouchTapArray,DeltaTime))
            {
                DrawGame = true;
                ScreenTimer += DeltaTime;
                if (ScreenTimer > 1.1f && GameStarted == false)
                {
                    GameStarted = true;
                    spingame.startgame();
                }

                if (GameStarted == true)
                {
                    VerticalLerpForButton.UpdateLerpHandler(DeltaTime);
                  
                }

             
                verticallerpForGame.UpdateLerpHandler(DeltaTime);
            

                // The button is updated even before the game starts, but a press at that point
                // does nothing.
                if (Wheelofbutton.UpdateWheelOfButtons(MultitouchTapArray, DeltaTime) == true)
                {
                    if (GameStarted == true)
                    {
                        // A press only counts when the button's lerp has reached its target and
                        // that target is 0; the SetLerp call below then starts the button moving
                        // again, so the stop is taken only from a settled button.
                        if(VerticalLerpForButton.Value == VerticalLerpForButton.TargetValue)
                        {
                            if (VerticalLerpForButton.TargetValue == 0)
                            {
                                spingame.StopSpinGame();

                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                                VerticalLerpForButton.SetLerp(true, 768f, 0f, 3f);

                            }
                        }
                    }
                }//End of if (Wheelofbutton.UpdateWheelOfButtons(MultitouchTapArray)==true)

                    if(spingame.spingamestate == SpinGameState.stopping)
                    {
                        // A non-negative X in the first tap slot counts as a tap anywhere on the
                        // screen.
                        if(MultitouchTapArray[0].X >= 0)
                        {
                            SpinGameSpeedUpActive = true;
                        }
                    }

                    bool SpinGameComplete = false;
                    int GoldWon = 0;
                    int UncutDiceWon = 0;
                    WheelOutcome OutCome = spingame.UpdateSpinGame(DeltaTime, verticallerpForGame.Value, out SpinGameComplete, out GoldWon, out UncutDiceWon, SpinGameSpeedUpActive);

                    // UpdateSpinGame reports completion on one frame only, so the viewer is built
                    // once.
                    if (SpinGameComplete == true)
                    {
                        gamecompleteviewer = new GameCompleteViewer(OutCome, GoldWon, UncutDiceWon);
                        GameIsComplete = true;
                        Game1.PlaySpecificSoundEffect(SoundEffectType.WheelComplete);
                    }
            }


            // Outside the victory-display check, so the viewer keeps updating even on frames where
            // that display returns false.
            if (GameIsComplete == true)
            {
                gamecompleteviewer.UpdateCompleteViewer(DeltaTime, MultitouchTapArray, screenfade, localplayer, Game1Instance);
            }
        }//End of public void UpdateWheelOfFortuneManager(float DeltaTime)

        public void DrawWheelOfFortuneGame(SpriteBatch pointspritebatch, Texture2D HUDSheet, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            battlerewarddisplay.DrawBattleVictory(GameFont, pointspritebatch);
            if (DrawGame == true)
            {
                spingame.DrawSpinGame(pointspritebatch, HUDSheet,GameFont);
                // The button is drawn lower by the lerp's current Value.
                Wheelofbutton.DrawWheelOfButtons(pointspritebatch, SpriteSheet, GameFont, new Vector2(0, VerticalLerpForButton.Value));
            }

            if (GameIsComplete == true)
            {
                gamecompleteviewer.DrawGameCompleteViewer(GameFont, pointspritebatch);
            }
           
            
        }//End of public void DrawWheelOfFortuneGame(SpriteBatch pointspritebatch, Texture2D HUDSheet)
    }//End of class WheelOfFortuneManager
}//End of namespace PixelDice.WheelOfFortune
