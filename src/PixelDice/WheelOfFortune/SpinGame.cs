/*
 * Runs a wheel of eight segments with a highlight that steps around the ring. The constructor
 * rolls the eight outcomes before building the segments, since each WheelChunk is given its
 * outcome. startgame begins stepping at one segment per 0.1 s. StopSpinGame switches to braking,
 * where each step multiplies the step interval, and once the interval exceeds 0.6 s the lit
 * segment becomes the result. UpdateSpinGame reports the win on a single frame and then slides the
 * wheel away with its own lerp, while the reward display shows the lit segment's reward.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.WheelOfFortune
{
    class SpinGame : GameObject
    {
         
        public SpinGameState spingamestate;

        CurentRewardDisplay rewarddisplay;


        WheelChunk[] wheelchunnks;
        float Timer;
        /// <summary>
        /// Real time the result is held before completing when the speed-up is on; reset to zero on
        /// completion.
        /// </summary>
        float chunkHoldDelay;

        /// <summary>
        /// Seconds per step between segments; it starts at 0.1 and only changes while stopping.
        /// </summary>
        float Speed;

        /// <summary>
        /// Index 0 to 7 of the lit segment; it wraps from 7 back to 0.
        /// </summary>
        int AlightNow;

        float brakeDeceleration = 0.01f;

        /// <summary>
        /// Multiplier applied to Speed on each step while stopping, set by StopSpinGame.
        /// </summary>
        float BrakingSpeed;


        WheelOutcome[] wheeloutcomes;


        Vector2 VerticalOffset;

        WheelOutcome winwheelresult;

        LerpHandler_Float lerperForGameCompletePIE;

        public SpinGame()
        {
            lerperForGameCompletePIE = new LerpHandler_Float();
            rewarddisplay = new CurentRewardDisplay();

            spingamestate = SpinGameState.notstarted;
            DrawRect = new Rectangle(257, 752, 160, 160);
            SetDrawOriginToCentre();

            scale = 2.0f;


            // The same scale is handed to every segment below.
            scale *= SEngine.Sengine.UltraWideSreenDownardsMultiplier;

            // Must run before the segments are built, because each one reads its outcome from
            // wheeloutcomes.
            resetObjectives();

            wheelchunnks = new WheelChunk[8];

            for (int i = 0; i < wheelchunnks.Length; i++)
            {
                wheelchunnks[i] = new WheelChunk(i ,scale,wheeloutcomes[i]);
            }

            AlightNow = 0;
            SetAlight();

            vLocation = new Vector2(512, 370);


            winwheelresult = WheelOutcome.None;

        }//End of public SpinGame()

        void resetObjectives()
        {
            wheeloutcomes = new WheelOutcome[8];

            int resetcount =0;
            int nothingcount =0;
            int goldcount=0;
            int staminacount = 0;

            int uncutdicecount = 0;
        

            for (int i =0; i < wheeloutcomes.Length; i ++)
            {
                // Next(0, 100) gives 0 to 99. Below 20 is Gold (20 chances), 20 to 44 is Nothing
                // (25), 45 to 64 is ReSpin (20), exactly 99 is UncutDice (1), and 65 to 98 is
                // Stamina (34).
                int rndnum = Game1.Rnd.Next(0, 100);

                if (rndnum < 20)
                {
                    goldcount++;
                    wheeloutcomes[i] = WheelOutcome.Gold;
                }
                else
                {
                    if (rndnum < 45)
                    {
                        nothingcount++;
                        wheeloutcomes[i] = WheelOutcome.Nothing;
                    }
                    else
                    {
                        if (rndnum < 65)
                        {
                            resetcount++;
                            wheeloutcomes[i] = WheelOutcome.ReSpin;
                        }
                        else
                        {
                            if(rndnum == 99)
                            {
                                uncutdicecount++;
                                wheeloutcomes[i] = WheelOutcome.UncutDice;
                            }
                            else
                            {
                                staminacount++;
                                wheeloutcomes[i] = WheelOutcome.Stamina;
                            }
                        }
               
                    }//End of if(rndnum < 45)
                }//End of if (rndnum < 20)
            }//End of for (int i =0; i < wheeloutcomes.Length; i ++)
        }//End of void resetObjectives()

        public void startgame()
        {
            // Ignored unless the wheel has never started, so repeated calls don't reset a running
            // spin.
            if (spingamestate == SpinGameState.notstarted)
            {
                chunkHoldDelay = 0;
                Speed = 0.1f;
                Timer = 0;
                spingamestate = SpinGameState.playing;
            }
        }//End of startgame()

        public void StopSpinGame()
        {
            // Next(120, 150) gives 120 to 149, so the braking multiplier is 1.20 to 1.49 and
            // always lengthens the steps.
            BrakingSpeed =  Game1.Rnd.Next(120, 150);
            BrakingSpeed *= brakeDeceleration;
            spingamestate = SpinGameState.stopping;
        }
        public void SetAlight()
        { 
            
            // Lights the current segment, shows its reward and dims the segment before it,
            // wrapping to segment 7 when the current one is 0.
            wheelchunnks[AlightNow].LightUp();
            rewarddisplay.SetCurrentRewardDisplay(wheelchunnks[AlightNow].wheeloutcome, wheelchunnks[AlightNow].Gold, wheelchunnks[AlightNow].UncutDice);
            if (AlightNow == 0)
            {
                wheelchunnks[7].Delight();
            }
            else
            {
                wheelchunnks[AlightNow - 1].Delight();
            }
        }//End of void SetAlight()

        public WheelOutcome UpdateSpinGame(float DeltaTime,float VerticalOffsetFloat, out bool GameComplete, out int GoldWon, out int UncutDiceWon,bool SpinGameSpeedUpActive)
        {

            float DeltaTimeSave = DeltaTime;

            GameComplete = false;
            GoldWon = 0;
            UncutDiceWon = 0;

            rewarddisplay.UpdateCurrentRewardDisplay(DeltaTime, spingamestate);

            VerticalOffset = new Vector2(0, VerticalOffsetFloat);

            lerperForGameCompletePIE.UpdateLerpHandler(DeltaTime);

            for (int i = 0; i < wheelchunnks.Length; i ++)
            {
                wheelchunnks[i].UpdateWheelChunk(DeltaTime);
            }

            // Steps only run while playing or stopping; once complete, the stored result is simply
            // returned again.
            if (spingamestate == SpinGameState.playing || spingamestate == SpinGameState.stopping)
            {
               
                DeltaTimeSave = DeltaTime;

                if (SpinGameSpeedUpActive == true)
                {
                    // With the speed-up on, a full second is added each frame, so a step happens
                    // on every frame.
                    DeltaTime = 1.0f;
                }
            

                Timer += DeltaTime;

                    while (Timer > Speed)
                    {

                    // Timer is reset rather than reduced, so the loop runs at most once per frame
                    // and leftover time is dropped.
                    Timer = 0;
                       
                        // Braking example with a 1.3 multiplier: 0.1 becomes 0.13, 0.169, 0.220,
                        // 0.286, 0.371, 0.483 and 0.628. After seven braked steps, the next due
                        // step ends the spin on the segment then lit.
                        if (Speed > 0.6f)
                        {
                        if (SpinGameSpeedUpActive == true )
                        {
                            //Show Result After a Delay

                            DeltaTime =  DeltaTimeSave;

                            // Real frame time, restored above, so the result stays visible for
                            // half a second however fast the steps were running.
                            chunkHoldDelay += DeltaTime;

                            if (chunkHoldDelay >= 0.5f)
                            {
                                DeltaTime = DeltaTimeSave;
                                SpinnerHasStopped();

                                winwheelresult = wheelchunnks[AlightNow].wheeloutcome;
                                GameComplete = true;
                                GoldWon = wheelchunnks[AlightNow].Gold;
                                UncutDiceWon = wheelchunnks[AlightNow].UncutDice;


                                chunkHoldDelay = 0;
                            }
                        }
                        else
                        {
                            //Stop rigth away
                            SpinnerHasStopped();

                            winwheelresult = wheelchunnks[AlightNow].wheeloutcome;
                            GameComplete = true;
                            GoldWon = wheelchunnks[AlightNow].Gold;
                            UncutDiceWon = wheelchunnks[AlightNow].UncutDice;



                            chunkHoldDelay = 0;
                        }
                        }//End of if(Speed> 0.6f)
                        else
                        {
                            // The highlight only advances while the interval is 0.6 s or less, so
                            // the segment lit when the interval passes 0.6 is the one paid out.
                            AlightNow++;

                            if (AlightNow > 7)
                            {
                                AlightNow = 0;
                            }

                            if (spingamestate == SpinGameState.stopping)
                            {
                                Speed *= BrakingSpeed;
                            }

                            SetAlight();

                            Game1.PlaySpecificSoundEffect(SoundEffectType.Menu_SelectSmall_ForWheel);
                        }
                    
                }//End While
            }//End if(spingamestate == SpinGameState.playing || spingamestate == SpinGameState.stopping)
            

            // Stays WheelOutcome.None until the spin completes.
            return winwheelresult;
        }//End of public WheelOutcome UpdateSpinGame(float DeltaTime)

        public void SpinnerHasStopped()
        {
            spingamestate = SpinGameState.complete;

            // Starts the lerp whose Value is added to the wheel's Y position in DrawSpinGame.
            lerperForGameCompletePIE.SetLerp(true, 768f, 0f, 4f);
        }

      

        public void DrawSpinGame(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont)
        {
            for(int i = 0; i< wheelchunnks.Length; i ++)
            {
                wheelchunnks[i].DrawWheelChunk(pointspritebatch, HUDSheet,vLocation+VerticalOffset + new Vector2(0,lerperForGameCompletePIE.Value));
            }

            // The hub sprite is drawn after the segments, so it sits on top of them.
            Draw(pointspritebatch, HUDSheet, vLocation + VerticalOffset + new Vector2(0, lerperForGameCompletePIE.Value), scale);

            // The reward display gets only the vertical offset, not the completion lerp, so it
            // doesn't slide away with the wheel.
            rewarddisplay.DrawRewardDisplay(pointspritebatch, HUDSheet, VerticalOffset, GameFont);
        }
    }
}
