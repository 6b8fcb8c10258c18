/*
 * Runs the monster capture mini-game as a state machine. Set-up builds the player's dice manager
 * and an opponent manager seeded with the enemy's capture dice. Each update then walks through the
 * intro particles, creates the health bars, plays the enemy's defence-value round and finally the
 * player's round, whose completion it returns. States are tested in sequence within one update, so
 * a transition lets the next stage run in the same frame. Tutorial mode overrides dice counts and
 * holds phases until the story manager sets its go-to-next flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    public class MonsterCaptureGame
    {
        SmartObject EnemyMonster;
        SmartObject Attacker;
        Hero hero;
        public CaptureDiceManager capturedicemanager;
        CaptureDiceManager OpponentSetUpdicemanager;
        CaptureDiceHealthBars capturehealthbars;

        public MonsterCaptureGameState CaptureGameState;

        FallingParticles particles;
        public int Suppressionscore;

        #region SetUp
       
        /// <summary>
        /// Must run before update and draw, which use the managers and EnemyMonster set here.
        /// </summary>
        public void SetUpMonsterCaptuerGame(Hero _hero, SmartObject[] monsters, Player loaclaplayer, ref ContentManager MusicMngr)
        {
           
            hero = _hero;
            CaptureGameState = MonsterCaptureGameState.IntroSetUp;
           

            capturedicemanager = new CaptureDiceManager();
            CaptureDiceManager.SetDiceCount(_hero);
            int NumberofDice = CaptureDiceManager.DiceCountForMetrics;
          
            Attacker = hero;
            capturedicemanager.SetUpCaptureManager(_hero, loaclaplayer, NumberofDice, ref MusicMngr); 

            // Both branches sum every monster's capture dice. Outside PVP, the loop below then
            // replaces that sum with the last living monster's count.
            int CaptureDiceCount = 0;
            if (Game1.PVP_Active == true)
            {
                for (int i = 0; i < monsters.Length; i++)
                {
                  
                    CaptureDiceCount += monsters[i].battledata.CaptureDice;
                }
            }
            else
            {
                for (int i = 0; i < monsters.Length; i++)
                {
                    CaptureDiceCount += monsters[i].battledata.CaptureDice;
                }
            }
            // EnemyMonster ends as the last living monster in the array. If none is alive, it is
            // not assigned here.
            for (int i = 0; i < monsters.Length; i++) 
            {
                if (monsters[i].Dead == false)
                {
                    EnemyMonster = monsters[i];
                    if (!Game1.PVP_Active)
                        CaptureDiceCount = monsters[i].battledata.CaptureDice;
                  
                }
            }
           
            if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
            {
                // The capture-dice demo tutorial always gives the opponent 50 dice.
                CaptureDiceCount = 50;
            }

            OpponentSetUpdicemanager = new CaptureDiceManager();
            OpponentSetUpdicemanager.SetUpCaptureManager(EnemyMonster, loaclaplayer, CaptureDiceCount, ref MusicMngr);
            OpponentSetUpdicemanager.SetForEnemyIntroDuction();


        }
        #endregion

        #region Update
        /// <summary>
        /// Returns the player's round result, which is also given through CaptureGameComplete. Both
        /// stay false until the Round state runs.
        /// </summary>
        public bool UpdateMonsterCaptureGame(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, out bool CaptureGameComplete, ref ContentManager MusicMngr)
        {
            CaptureGameComplete = false;

            if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
            {
                // A positive X in the first tap slot counts as a tap, so the array needs at least
                // one element in tutorial mode.
                if (MultiTouchTapArray[0].X > 0f)
                {
                    StorySceneManager.TutorialCaptureGame_ScreenTapped = true;
                }
                else { StorySceneManager.TutorialCaptureGame_ScreenTapped = false; }
            }

            if (CaptureGameState == MonsterCaptureGameState.IntroSetUp || CaptureGameState == MonsterCaptureGameState.Intro)
            {


                if (CaptureGameState == MonsterCaptureGameState.IntroSetUp)
                {

                    StorySceneManager.TutorialCaptureGame_VsIsOffScreen = false;

                    particles = new FallingParticles();
                    particles.SetUpFallingParticles();

                    CaptureGameState = MonsterCaptureGameState.Intro;
                }

                // The intro lasts until the particles report done. In the tutorial, the VS display
                // then stays up until GoToNextPhase is set.
                if (particles.UpdateFallingParticles(DeltaTime, EnemyMonster, Attacker, hero, false))
                {
                    if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
                    {
                        if (StorySceneManager.TutorialCaptureGame_GoToNextPhase == true)
                        {
                            CaptureGameState = MonsterCaptureGameState.BringOnHUDSetUp;
                            StorySceneManager.TutorialCaptureGame_GoToNextPhase = false;
                            StorySceneManager.TutorialCaptureGame_VsIsOffScreen = false;
                        }
                        else
                        {
                            StorySceneManager.TutorialCaptureGame_VsIsOffScreen = true;
                        }
                    }
                    else
                    {
                        CaptureGameState = MonsterCaptureGameState.BringOnHUDSetUp;
                    }
                }
            }
            // A transient state: the health bars are sized from the enemy's capture dice, or 6 in
            // the tutorial, and the defence round begins within the same update.
            if (CaptureGameState == MonsterCaptureGameState.BringOnHUDSetUp)
            {

                if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
                {
                    capturehealthbars = new CaptureDiceHealthBars(6);
                }
                else
                {
                    capturehealthbars = new CaptureDiceHealthBars(EnemyMonster.battledata.CaptureDice);
                }


                CaptureGameState = MonsterCaptureGameState.DefenceValueRoundSetUp;
            }
            if (CaptureGameState == MonsterCaptureGameState.DefenceValueRoundSetUp || CaptureGameState == MonsterCaptureGameState.DefenceValueRound)
            {
                if (CaptureGameState == MonsterCaptureGameState.DefenceValueRoundSetUp)
                {
                    CaptureGameState = MonsterCaptureGameState.DefenceValueRound;
                }
                bool DefencevalueGameComplete = OpponentSetUpdicemanager.UpdateCaptureManager(DeltaTime, MultiTouchTapArray, localplayer, capturehealthbars, ref MusicMngr);

                if (DefencevalueGameComplete)
                {
                    // True here means move on to the player's round. The tutorial clears it until
                    // GoToNextPhase is set.
                    bool StayinState = true;

                    if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
                    {
                        StorySceneManager.TutorialCaptureGame_VsIsOffScreen = true;
                        StayinState = false;
                        if (StorySceneManager.TutorialCaptureGame_GoToNextPhase == true)
                        {
                            StayinState = true;
                            StorySceneManager.TutorialCaptureGame_VsIsOffScreen = false;
                            StorySceneManager.TutorialCaptureGame_GoToNextPhase = false;
                        }
                    }

                    if (StayinState)
                    {
                        CaptureGameState = MonsterCaptureGameState.RoundsetUp;
                        // The player's round starts from the defence total held as the target of
                        // the shared static number lerp.
                        capturehealthbars.SetMasterValue(CaptureDiceHealthBars.numberlerp.CurrentTargetValue_DoNotDraw);
                    }
                }
            }

            if (CaptureGameState == MonsterCaptureGameState.RoundsetUp || CaptureGameState == MonsterCaptureGameState.Round)
            {
                if (CaptureGameState == MonsterCaptureGameState.RoundsetUp)
                {
                    CaptureGameState = MonsterCaptureGameState.Round;
                }

                CaptureGameComplete = capturedicemanager.UpdateCaptureManager(DeltaTime, MultiTouchTapArray, localplayer, capturehealthbars, ref MusicMngr);
            }

            // Health bars animate only during the two rounds, matching when they are drawn.
            if (CaptureGameState == MonsterCaptureGameState.DefenceValueRound || CaptureGameState == MonsterCaptureGameState.Round)
            {
                capturehealthbars.UpdateHealthBar(DeltaTime);
            }

            return CaptureGameComplete;
            
        }


        #endregion

        #region Draw
        public void DrawMonsterCaptureGame(SpriteBatch blendbatch, Texture2D SpriteSheet, 
            SpriteBatch PointSpriteBatchTopLayer,
            SpriteFont GameFont, Game1 Game1Instance)
        {
            // Set-up states draw nothing, and only the stage matching the current state is shown.
            if (CaptureGameState == MonsterCaptureGameState.Intro)
            {
                particles.DrawFallingParticles(blendbatch, SpriteSheet, PointSpriteBatchTopLayer);

            }

            if (CaptureGameState == MonsterCaptureGameState.DefenceValueRound)
            {
                OpponentSetUpdicemanager.DrawCaptureManager(PointSpriteBatchTopLayer, SpriteSheet, GameFont, Game1Instance);

            }
            if(CaptureGameState == MonsterCaptureGameState.Round)
            {
                capturedicemanager.DrawCaptureManager(PointSpriteBatchTopLayer, SpriteSheet, GameFont, Game1Instance);
            }

            if(CaptureGameState == MonsterCaptureGameState.DefenceValueRound || CaptureGameState == MonsterCaptureGameState.Round)
            {
                capturehealthbars.DrawHealthBar(PointSpriteBatchTopLayer, SpriteSheet, GameFont, EnemyMonster);
            }

        }

     


        #endregion
    }

   
}
