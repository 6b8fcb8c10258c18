/*
 * Loads the game's sound effects, plays them by event type, and runs the game's startup steps.
 * LoadSFX fills static SoundEffect fields from the SFX folder. PlaySpecificSoundEffect maps each
 * SoundEffectType to one of those fields, or to a random or layered pair, and passes it to
 * PlaySoundEffect, which scales the volume by the global SFXVolume. CleanSoundEffects counts down
 * the coin throttle timers and disposes stopped instances in ActiveInstances each time it is
 * called. LoadSFX must run before any sound is played, because calling Play on a field that was
 * never loaded throws a NullReferenceException. The constructor, Initialize and LoadContent set up
 * graphics, platform flags, purchases and fonts in that order.
 */
namespace PixelDice
{
    #region Using Statements
    using System;


    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;

    using Microsoft.Xna.Framework.Graphics;



    using SEngine;





    using SpringUI;









    using Microsoft.Xna.Framework.Input.Touch;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Media;



    using Microsoft.Xna.Framework.Input;











    #endregion Using Statements

    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Game
    {
        
		/// <summary>
		/// Assigns every sound field from an asset path under SFX. Several fields load the same
		/// asset: Prev and MicroConfirm, Next and MicroCancel, Smash and Confirm, and Kaching,
		/// LevelUp, Revive and Double all share files. Replacing one of those files changes every
		/// field that loads it.
		/// </summary>
		public void LoadSFX()
        {
            SFX_New_DiceMoveBuilder = SFXMngr.Load<SoundEffect>("SFX/New_DiceMoveBuilder");
            SFX_DiceBirth2 = SFXMngr.Load<SoundEffect>("SFX/dicebirth2");
            SFX_New_DiceBeginSpin = SFXMngr.Load<SoundEffect>("SFX/New_DiceBuiltA");
            SFX_New_DiceBuil1 = SFXMngr.Load<SoundEffect>("SFX/New_DiceBuil1");
            SFX_Money = SFXMngr.Load<SoundEffect>("SFX/MoneySFX");
            SFX_BTN_Back = SFXMngr.Load<SoundEffect>("SFX/BTN_Back");
            SFX_BTN_Nav = SFXMngr.Load<SoundEffect>("SFX/BTN_Navigate");
            SFX_BTN_Conf = SFXMngr.Load<SoundEffect>("SFX/BTN_Confirm");
            SFX_BTN_Wrong = SFXMngr.Load<SoundEffect>("SFX/BTN_Wrong");
            SFX_BTN_MicroConfirm = SFXMngr.Load<SoundEffect>("SFX/BTN_MicroConfirm");
            SFX_BTN_MicroCancel = SFXMngr.Load<SoundEffect>("SFX/BTN_MicroCancel");
            SFX_BTN_Prev = SFXMngr.Load<SoundEffect>("SFX/BTN_MicroConfirm");
            SFX_BTN_Next = SFXMngr.Load<SoundEffect>("SFX/BTN_MicroCancel");
            SFX_BTN_Smash = SFXMngr.Load<SoundEffect>("SFX/BTN_Confirm");
            SFX_BTN_Kaching = SFXMngr.Load<SoundEffect>("SFX/double");
            SFX_LevelUp = SFXMngr.Load<SoundEffect>("SFX/double");
            SFX_Defeated = SFXMngr.Load<SoundEffect>("SFX/Death1");
            SFX_Revive = SFXMngr.Load<SoundEffect>("SFX/double");




            // The dice results have separate clips for a plain stop, a six, a one and an AI roll.
            // StopDice, StopDice6, StopDiceOne and StopDiceAI select them in
            // PlaySpecificSoundEffect.
            SFX_Dice_1 = SFXMngr.Load<SoundEffect>("SFX/dice_one");
            SFX_Dice = SFXMngr.Load<SoundEffect>("SFX/dice");
            SFX_DiceSix = SFXMngr.Load<SoundEffect>("SFX/dice_6");
            SFX_AIDice = SFXMngr.Load<SoundEffect>("SFX/dice_AI");
            SFX_Double = SFXMngr.Load<SoundEffect>("SFX/double");
            SFX_Select = SFXMngr.Load<SoundEffect>("SFX/select");
            SFX_AIDice = SFXMngr.Load<SoundEffect>("SFX/dice_AI");

            SFX_BossLand = SFXMngr.Load<SoundEffect>("SFX/BossLands");
            SFX_InGame_MonsterCaptured = SFXMngr.Load<SoundEffect>("SFX/monstercapture");
            SFX_Ingame_PoisonDamage = SFXMngr.Load<SoundEffect>("SFX/PoisonDamage");
            SFX_TreasureChestNoiseOpen = SFXMngr.Load<SoundEffect>("SFX/treasrererchectsdgopen");
            SFX_InGame_Subdue = SFXMngr.Load<SoundEffect>("SFX/SubdyeSFX");
            SFX_PVP_BreakLock = SFXMngr.Load<SoundEffect>("SFX/BreakLock");
            SFX_PVP_OpenCrate = SFXMngr.Load<SoundEffect>("SFX/CrateLid");
            SFX_CycleCriticle = SFXMngr.Load<SoundEffect>("SFX/cyclecritical");

           // Eleven death clips are loaded here. InGame_MonsterDead picks one of them at random
           // and then plays the flare on top of it.
           SFX_InGame_MonsterDead = SFXMngr.Load<SoundEffect>("SFX/Death1");
           SFX_InGame_MonsterDead2 = SFXMngr.Load<SoundEffect>("SFX/death2");
           SFX_InGame_MonsterDead3 = SFXMngr.Load<SoundEffect>("SFX/Death3");
           SFX_InGame_MonsterDead4 = SFXMngr.Load<SoundEffect>("SFX/Death4");
           SFX_InGame_MonsterDead5 = SFXMngr.Load<SoundEffect>("SFX/Death5");
           SFX_InGame_MonsterDead6 = SFXMngr.Load<SoundEffect>("SFX/Death6");
           SFX_InGame_MonsterDead7 = SFXMngr.Load<SoundEffect>("SFX/Death7");
           SFX_InGame_MonsterDead8 = SFXMngr.Load<SoundEffect>("SFX/Death8");
           SFX_InGame_MonsterDead9 = SFXMngr.Load<SoundEffect>("SFX/Death9");
           SFX_InGame_MonsterDead10 = SFXMngr.Load<SoundEffect>("SFX/Death10");
           SFX_InGame_MonsterDead11 = SFXMngr.Load<SoundEffect>("SFX/Death11");

           SFX_InGameMonsterDeadFlare = SFXMngr.Load<SoundEffect>("SFX/flare");


            // These are the impact sounds for each attack type. The AttackStart sounds loaded
            // below play as an attack begins, so most attacks use one clip from each group.
            SFX_ATK_Boulder = SFXMngr.Load<SoundEffect>("SFX/SFX_Attk_Meteor");
            SFX_ATK_FireBall = SFXMngr.Load<SoundEffect>("SFX/SFX_Attk_FireBall");
            SFX_ATK_Sword = SFXMngr.Load<SoundEffect>("SFX/SFX_Attk_Sword");
            SFX_WobbleFireballAttack = SFXMngr.Load<SoundEffect>("SFX/wobblefireball");
            SFX_ATK_SpinnyThing = SFXMngr.Load<SoundEffect>("SFX/spinnything");
            SFX_ATK_MeteorShower = SFXMngr.Load<SoundEffect>("SFX/Meteor");
            SFX_ATK_Lightning = SFXMngr.Load<SoundEffect>("SFX/lightning");
            SFX_ATK_Spikes_UpwardsAttack = SFXMngr.Load<SoundEffect>("SFX/Spikes");
            SFX_Attack_Drip = SFXMngr.Load<SoundEffect>("SFX/WaterDrip");
            SFX_Attack_Splash = SFXMngr.Load<SoundEffect>("SFX/Splash");


            SFX_ATKStart_BoulderJump = SFXMngr.Load<SoundEffect>("SFX/BoulderJump");
            SFX_AttkBoulderLand = SFXMngr.Load<SoundEffect>("SFX/SFX_BoulderLand");
            SFX_ATKStart_FireBall = SFXMngr.Load<SoundEffect>("SFX/SFX_Attk_Meteor");
            SFX_ATKStart_Sword = SFXMngr.Load<SoundEffect>("SFX/swordcharge");
            SFX_WobbleFireballAttackStart = SFXMngr.Load<SoundEffect>("SFX/SFX_WobbleFireBallStart");
            SFX_ATKStart_SpinnyThings = SFXMngr.Load<SoundEffect>("SFX/spinnythingsstart");
            SFX_ATK_StartMeteorShower = SFXMngr.Load<SoundEffect>("SFX/SmallJumpMeteroShower");


            // These four fields have no SFX_ prefix. PlaySpecificSoundEffect uses them for the
            // chest, coin, repair and town-swipe events.
            TreasureChestOpen = SFXMngr.Load<SoundEffect>("SFX/chestopen");
            CoinBounce = SFXMngr.Load<SoundEffect>("SFX/CoinSpawn");
            RepairBuilding = SFXMngr.Load<SoundEffect>("SFX/CrateLid");
            SwipeToTown = SFXMngr.Load<SoundEffect>("SFX/swordcharge");

        }
        
        
        
       /// <summary>
       /// Static wrapper that reads and writes the static field _ActiveevelNow directly, with no
       /// checks.
       /// </summary>
       public static int ActiveevelNow
        {
            get { return Game1._ActiveevelNow; }
            set { Game1._ActiveevelNow = value; }
        }

        public static GameCenterManager GameCenter { get; set; }


        /// <summary>
        /// Plays the sound tied to sfxtype. It returns at once when SFXVolume is zero or below.
        /// Money and CoinBounce are throttled by timers, and a type that matches no branch plays
        /// nothing.
        /// </summary>
        public static void PlaySpecificSoundEffect(SoundEffectType sfxtype)
        {
            if (Game1.SFXVolume <= 0f)
            {
                return;
            }
            // The first four types are tested outside the else block. That lets the two coin
            // branches end without playing when their timer is still running.
            if (sfxtype == SoundEffectType.SwipeToTown)
            {
                Game1.PlaySoundEffect(SwipeToTown, 0.4f, 0f);
                return;
            }
            else if (sfxtype == SoundEffectType.RepairBuilding)
            {
                Game1.PlaySoundEffect(RepairBuilding, 1f, 0f);
                return;
            }
            else if (sfxtype == SoundEffectType.MoneySound)
            {
                // The money sound plays only after CoinTriggerTimer has run out. While the timer
                // is above zero the call does nothing, so a burst of coin pickups in one frame
                // yields a single sound.
                if (Game1.CoinTriggerTimer <= 0f)
                {
                    Game1.PlaySoundEffect(Game1.SFX_Money, 1f, 0f);
                    // Starts the throttle window at 0.05, which CleanSoundEffects reduces by
                    // DeltaTime. For example, at a DeltaTime of about 0.0167 the timer reaches
                    // zero or below after three calls, allowing the next money sound.
                    Game1.CoinTriggerTimer = 0.05f;
                    return;
                }
            }
            else if (sfxtype == SoundEffectType.CoinBounce)
            {
                if (Game1.CoinBounceTimer <= 0f)
                {
                    Game1.PlaySoundEffect(Game1.CoinBounce, 1f, 0f);
                    Game1.CoinBounceTimer = 0.05f;
                    return;
                }
            }
            else
            {

                // Menu button types mostly play at full volume. Wrong, the wheel tick and the
                // wheel-complete sound play at 0.4 or below.
                if (sfxtype == SoundEffectType.MenuBtn_Back)
                {
                    Game1.PlaySoundEffect(Game1.SFX_BTN_Back, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.MenuBtn_Confirm)
                {
                    Game1.PlaySoundEffect(Game1.SFX_BTN_Conf, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.MenuBtn_Navigate)
                {
                    Game1.PlaySoundEffect(Game1.SFX_BTN_Nav, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.MenuBtn_Wrong)
                {
                    Game1.PlaySoundEffect(Game1.SFX_BTN_Wrong, 0.3f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.MenuBtn_MicroConfirm)
                {
                    Game1.PlaySoundEffect(Game1.SFX_BTN_MicroConfirm, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.MenuBtn_MicroCancel)
                {
                    Game1.PlaySoundEffect(Game1.SFX_BTN_MicroCancel, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.MenuBtn_Select)
                {
                    Game1.PlaySoundEffect(Game1.SFX_Select, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.Menu_SelectSmall_ForWheel)
                {
                    // Menu_SelectSmall_ForWheel reuses the navigate clip at 0.4 volume, so a wheel
                    // tick sounds quieter than a normal navigate press.
                    Game1.PlaySoundEffect(Game1.SFX_BTN_Nav, 0.4f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.WheelComplete)
                {
                    // WheelComplete borrows the sword attack clip at reduced volume; it has no
                    // clip of its own.
                    Game1.PlaySoundEffect(Game1.SFX_ATK_Sword, 0.4f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.MenuBtn_Next)
                {
                    Game1.PlaySoundEffect(Game1.SFX_BTN_Next, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.MenuBtn_Prev)
                {
                    Game1.PlaySoundEffect(Game1.SFX_BTN_Prev, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.MenuBtn_Smash)
                {
                    Game1.PlaySoundEffect(Game1.SFX_BTN_Smash, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.MenuBtn_Kaching)
                {
                    Game1.PlaySoundEffect(Game1.SFX_BTN_Kaching, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.LevelUp)
                {
                    Game1.PlaySoundEffect(Game1.SFX_LevelUp, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.Defeated)
                {
                    Game1.PlaySoundEffect(Game1.SFX_Defeated, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.Revive)
                {
                    Game1.PlaySoundEffect(Game1.SFX_Revive, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.InGame_SubdueActivated)
                {
                    Game1.PlaySoundEffect(Game1.SFX_InGame_Subdue, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.InGame_BossLands)
                {
                    Game1.PlaySoundEffect(Game1.SFX_BossLand, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.InGamePoisonDamage)
                {
                    Game1.PlaySoundEffect(Game1.SFX_Ingame_PoisonDamage, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.TreasureRoom_ChestOpen)
                {
                    // A chest opening layers two clips: the chest clip at 0.4 and the
                    // treasure-chest noise at full volume.
                    Game1.PlaySoundEffect(Game1.TreasureChestOpen, 0.4f, 0f);

                    Game1.PlaySoundEffect(Game1.SFX_TreasureChestNoiseOpen, 1f, -1f);

                    return;
                }




                else if (sfxtype == SoundEffectType.InGame_MonsterDead)
                {

                    // Next(0, 12) returns 0 to 11. Values 0 to 9 each pick their own clip, and 10
                    // and 11 both fall to the final else. That gives MonsterDead11 a 2-in-12
                    // chance and every other clip 1 in 12.
                    int killsound = Game1.Rnd.Next(0, 12);

                    // Only the first death clip plays at full volume; the rest play at 0.7.
                    if (killsound == 0)
                    {
                        PlaySoundEffect(Game1.SFX_InGame_MonsterDead, 1f, 0f);

                    }
                    else if (killsound == 1)
                    {
                        PlaySoundEffect(Game1.SFX_InGame_MonsterDead2, 0.7f, 0f);

                    }
                    else if (killsound == 2)
                    {
                        PlaySoundEffect(Game1.SFX_InGame_MonsterDead3, 0.7f, 0f);

                    }
                    else if (killsound == 3)
                    {
                        PlaySoundEffect(Game1.SFX_InGame_MonsterDead4, 0.7f, 0f);

                    }
                    else if (killsound == 4)
                    {
                        PlaySoundEffect(Game1.SFX_InGame_MonsterDead5, 0.7f, 0f);

                    }
                    else if (killsound == 5)
                    {
                        PlaySoundEffect(Game1.SFX_InGame_MonsterDead6, 0.7f, 0f);

                    }
                    else if (killsound == 6)
                    {
                        PlaySoundEffect(Game1.SFX_InGame_MonsterDead7, 0.7f, 0f);

                    }
                    else if (killsound == 7)
                    {
                        PlaySoundEffect(Game1.SFX_InGame_MonsterDead8, 0.7f, 0f);

                    }
                    else if (killsound == 8)
                    {
                        PlaySoundEffect(Game1.SFX_InGame_MonsterDead9, 0.7f, 0f);

                    }
                    else if (killsound == 9)
                    {
                        PlaySoundEffect(Game1.SFX_InGame_MonsterDead10, 0.7f, 0f);

                    }
                    else
                    {
                        PlaySoundEffect(Game1.SFX_InGame_MonsterDead11, 0.7f, 0f);

                    }

                    // The flare always plays after the chosen death clip, whichever one was
                    // picked.
                    PlaySoundEffect(Game1.SFX_InGameMonsterDeadFlare, 1f, 0f);

                 

                    return;
                }

                else if (sfxtype == SoundEffectType.PVP_BreakLock)
                {
                    Game1.PlaySoundEffect(Game1.SFX_PVP_BreakLock, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.PVP_OpenCrate)
                {
                    Game1.PlaySoundEffect(Game1.SFX_PVP_OpenCrate, 1f, 0f);
                    return;
                }




                else if (sfxtype == SoundEffectType.DiceMove1)
                {
                    Game1.PlaySoundEffect(Game1.SFX_New_DiceMoveBuilder, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.DiceSmashSpinInStart || sfxtype == SoundEffectType.LerpDiceToCentre)
                {
                    // Two dice-smash stages share the begin-spin clip, so both types sound the
                    // same.
                    Game1.PlaySoundEffect(Game1.SFX_New_DiceBeginSpin, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.DiceSmashExplosion || sfxtype == SoundEffectType.DiceBirth)
                {

                    // An explosion or a birth plays two clips together, built first and then
                    // birth.
                    Game1.PlaySoundEffect(Game1.SFX_New_DiceBuil1, 1f, 0f);
                    Game1.PlaySoundEffect(Game1.SFX_DiceBirth2, 1f, 0f);


                    return;
                }



                else if (sfxtype == SoundEffectType.Attack_Meteor_Boulder)
                {
                    Game1.PlaySoundEffect(Game1.SFX_ATK_Boulder, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.Attack_Sword)
                {
                    Game1.PlaySoundEffect(Game1.SFX_ATK_Sword, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.Attack_FireBall)
                {
                    Game1.PlaySoundEffect(Game1.SFX_ATK_FireBall, 1f, 0f);
                    return;
                }

                else if (sfxtype == SoundEffectType.Attack_CurvyFireBalll_WaveAttack)
                {
                    Game1.PlaySoundEffect(Game1.SFX_WobbleFireballAttack, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.Attack_SpinnyThings)
                {
                    Game1.PlaySoundEffect(Game1.SFX_ATK_SpinnyThing, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.Attack_MeteorSower)
                {
                    Game1.PlaySoundEffect(Game1.SFX_ATK_MeteorShower, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.AttakSpikes)
                {
                    Game1.PlaySoundEffect(Game1.SFX_ATK_Spikes_UpwardsAttack, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.Attack_Splash)
                {
                    Game1.PlaySoundEffect(Game1.SFX_Attack_Splash, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.Attack_Drip)
                {
                    Game1.PlaySoundEffect(Game1.SFX_Attack_Drip, 1f, 0f);
                    return;
                }

               
                else if (sfxtype == SoundEffectType.AttackStart_Sword)
                {
                    Game1.PlaySoundEffect(Game1.SFX_ATKStart_Sword, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.AttackStart_FireBall)
                {
                    Game1.PlaySoundEffect(Game1.SFX_ATKStart_FireBall, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.AttackStart_Meteor_Boulder)
                {
                    Game1.PlaySoundEffect(Game1.SFX_ATKStart_BoulderJump, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.Attack_LandBoulder)
                {
                    Game1.PlaySoundEffect(Game1.SFX_AttkBoulderLand, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.AttackStart_CurvyFireBalll_WaveAttack)
                {
                    Game1.PlaySoundEffect(Game1.SFX_WobbleFireballAttackStart, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.AttackStart_SpinnyThings)
                {
                    Game1.PlaySoundEffect(Game1.SFX_ATKStart_SpinnyThings, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.AttackStart_MeteorSHower)
                {
                    Game1.PlaySoundEffect(Game1.SFX_ATK_StartMeteorShower, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.Attack_Lightning)
                {
                    Game1.PlaySoundEffect(Game1.SFX_ATK_Lightning, 1f, 0f);
                    return;
                }



                else if (sfxtype == SoundEffectType.StopDice)
                {
                    Game1.PlaySoundEffect(Game1.SFX_Dice, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.StopDice6)
                {
                    Game1.PlaySoundEffect(Game1.SFX_DiceSix, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.StopDiceOne)
                {
                    Game1.PlaySoundEffect(Game1.SFX_Dice_1, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.StopDiceAI)
                {
                    Game1.PlaySoundEffect(Game1.SFX_AIDice, 1f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.InGameDouble)
                {
                    Game1.PlaySoundEffect(Game1.SFX_Double, 0.7f, 0f);
                    return;
                }
                else if (sfxtype == SoundEffectType.InGameMonsterCaptured)
                {
                    // Here volume is scaled by MusicVolume before PlaySoundEffect also scales it
                    // by SFXVolume. For example, a MusicVolume of 0.5 and an SFXVolume of 1 play
                    // the capture at 0.35.
                    Game1.PlaySoundEffect(Game1.SFX_InGame_MonsterCaptured, 0.7f * Game1.MusicVolume, 0f);
                    return;
                }








            }


        }

        /// <summary>
        /// Draws a volume and a pitch from Rnd in whole hundredths and passes them to
        /// PlaySoundEffect. The upper bound of Random.Next is exclusive. For example, a MinVolume
        /// of 0.5 and a MaxVol of 1.0 give Next(50, 100), so the volume ranges from 0.50 to 0.99.
        /// </summary>
        private static void PlayRadmozed(SoundEffect thissound, Random Rnd, bool RadomizePitch, float PitchLow, float PicthHigh, bool RandomizeVolume, float MaxVol, float MinVolume)
        {
            float vol = Rnd.Next((int)(MinVolume * 100f), (int)(MaxVol * 100f));
            vol = vol * 0.01f;


            // Pitch bounds are handled the same way. For example, -0.2 to 0.2 becomes Next(-20,
            // 20), giving -0.20 to 0.19 once scaled by 0.01.
            float pitc = Rnd.Next((int)(PitchLow * 100f), (int)(PicthHigh * 100f));
            pitc = pitc * 0.01f;

            Game1.PlaySoundEffect(thissound, vol, pitc);
        }

        /// <summary>
        /// Fire-and-forget playback through SoundEffect.Play, with the volume multiplied by the
        /// global SFXVolume and pitch and pan passed as 0. For example, a Vol of 0.7 and an
        /// SFXVolume of 0.5 play at 0.35. Nothing plays when SFXVolume is zero or below.
        /// </summary>
        public static void PlaySoundEffect(SoundEffect thisSound, float Vol, float Pitch)
        {
            if (Game1.SFXVolume > 0f)
            {
                thisSound.Play(Vol * Game1.SFXVolume, 0f, 0f);
            }
        }
        /// <summary>
        /// Overload for callers that need no pitch value; it forwards a pitch of 0.
        /// </summary>
        public static void PlaySoundEffect(SoundEffect thisSound, float Vol)
        {
            Game1.PlaySoundEffect(thisSound, Vol, 0f);
        }



        /// <summary>
        /// Counts down the two coin throttle timers and releases finished sound instances. The
        /// timers drop only while they are above zero, so they can end slightly below zero, which
        /// the `&lt;= 0` checks in PlaySpecificSoundEffect still treat as ready.
        /// </summary>
        private void CleanSoundEffects()
        {
            if (CoinTriggerTimer > 0f)
            {
                CoinTriggerTimer -= DeltaTime;
            }
            if (CoinBounceTimer > 0f)
            {
                CoinBounceTimer -= DeltaTime;
            }
            // Walks the list backwards so that RemoveAt does not shift entries that have not been
            // visited yet. Null entries are passed over and stay in the list.
            for (int i = ActiveInstances.Count - 1; i >= 0; i--)
            {
                // Only instances in the Stopped state are disposed. Playing or paused instances
                // stay in the list until a later call finds them stopped.
                if (ActiveInstances[i] != null && ActiveInstances[i].State == SoundState.Stopped)
                {
                    ActiveInstances[i].Dispose();
                    ActiveInstances.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Disposes and removes every entry whatever its state, unlike CleanSoundEffects, which
        /// only releases stopped instances. The list is empty afterwards.
        /// </summary>
        private void ClearSoundEffects()
        {
            for (int i = ActiveInstances.Count - 1; i >= 0; i--)
            {

                ActiveInstances[i].Dispose();
                ActiveInstances.RemoveAt(i);

            }

        }

        PurchaseScreen purchasescreen = new PurchaseScreen();

        HuntingGroundsManager huntinggroundsmanager = new HuntingGroundsManager();

        GameSpeedModifier gamespeedmodifier = new GameSpeedModifier();

        /// <summary>
        /// Multiplier for panning speed, starting at half.
        /// </summary>
        float PanSpeedMultiplier = .5f;

        LootObject LootObjForLootDrop = new LootObject();


        DiceRolling_HUD DiceRollingHUD = new DiceRolling_HUD();
		/// <summary>
		/// Offset vector of (0, 520) pixels, kept as a field with the screen layout values below.
		/// </summary>
		Vector2 OffScreenOffset = new Vector2(0, 520);
		
		Vector2 EnemyTurnOffsetDefaulValue = new Vector2(320, 0);
		public float HeroCustomizationDiceHudOffset = 160;
		
		












        PaintedCharacters_ForCharacterSelect paintedcharacter = new PaintedCharacters_ForCharacterSelect();

        internal Character_MonsterSelectSceen character_monsterSelectScreen = new Character_MonsterSelectSceen();


        /// <summary>
        /// These three Vector3 values start at zero; the code that moves the hero uses them as the
        /// current, target and original values.
        /// </summary>
        public Vector3 HeroTargetLocationandScale = Vector3.Zero;
        public Vector3 HeroLocationAndScale = Vector3.Zero;
        public Vector3 OriginalHeroLocationAndScale = Vector3.Zero;
        float HeroSmallButtonScale = 7f;

        public float MiniDiceFrame_ScaleModifierForMonsters = .7f;

        public float HeroLerpMultiplier = 2;


        int MonsterGridX = 7;
        int MonsterGridY = 7;

		bool bringExtraButtonsOnFirstTime = true;





        Cloud_Viewer Cloudviewer = new Cloud_Viewer();
        Credits_Viewer Creditsviewer = new Credits_Viewer();
        Support_Viewer Supportviewer = new Support_Viewer();
        Leaderboard_Viewer Leaderboardviewer = new Leaderboard_Viewer();
        Manual_Viewer Manualviewer = new Manual_Viewer();
        DiceBuilder dicebuilder = new DiceBuilder();
        InventoryViewer inventoryviewer = new InventoryViewer();

        DiceShopController Diceshopcontroller = new DiceShopController();



        #region "Cloud Dice App Banner Ad stock vars(replica)"

        /// <summary>
        /// Banner advert refresh rate, set to 20 here. Platform_AdvertsEnabled is set to false in
        /// Initialize.
        /// </summary>
        float defaultAdvertRefreshRate = 20f;

        #endregion



        /// <summary>
        /// Creates the graphics manager and registers this instance in GlobalInstances.GameInstance
        /// so other code can reach the running game. The content root is set to "Content" before
        /// any Load call uses it.
        /// </summary>
        public Game1()
        {
            bool usingMigrationFeature = Game1.usingMigrationFeature;
            graphics = new GraphicsDeviceManager(this);
            GlobalInstances.GameInstance = this;
            Content.RootDirectory = "Content";
            ClearScreenColour.SetUp();
            // Only the two landscape orientations are allowed, so the display never rotates to
            // portrait.
            graphics.SupportedOrientations = DisplayOrientation.LandscapeLeft | DisplayOrientation.LandscapeRight;

        }


        /// <summary>
        /// InitializeVariables runs first, then FlagSettings.SetFlags, then SEngine is set up with
        /// the graphics device before any content loads.
        /// </summary>
        protected override void Initialize()
        {
			InitializeVariables();

            FlagSettings.SetFlags();

            



			SEngine.Initialization.InitializeSEngine(graphics.GraphicsDevice);

            Platform_AchievementsEnabled = true;






            Platform_OnlineScoresEnabled = true;








            Platform_LinksToStoreEnabled = true;





            Platform_InAppPurchasesEnabled = true;








            Platform_Amazon = false;
            Platform_Nook = false;


            Platform_GamePadSupported = true;
			
			
			
			
			
			
            // These assignments repeat the flags set above, so the values in force after
            // Initialize are the ones in this group. For example, achievements end up disabled
            // even though they were enabled earlier.
            Platform_AchievementsEnabled = false;
            Platform_OnlineScoresEnabled = false;
            Platform_LinksToStoreEnabled = true;
            Platform_InAppPurchasesEnabled = false;
            Platform_AdvertsEnabled = false;
            Platform_Amazon = false;
            Platform_Nook = false;



            // In XNA and MonoGame, base.Initialize calls LoadContent. Everything LoadContent needs
            // must therefore be set before this line, and the code after it runs once content has
            // loaded.
            base.Initialize();


            // Gamepad support is switched off after base.Initialize, overriding the true set
            // earlier.
            Platform_GamePadSupported = false;		
			
			
			

            // The purchase observer is created, and product descriptions are requested, only after
            // content has loaded.
            purchaseObserver = new Game1.InAppPurchaseObserver(this);

            RetrieveProductDescription();



        }
		


        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);





            // GameFont is assigned only after loadcontentvariables returns, so that method cannot
            // read the newly loaded font.
            loadcontentvariables();



            // The font is also stored in AssetContainer.GameFont so that code outside Game1 can
            // draw text with it.
            GameFont = Content.Load<SpriteFont>("04b03_WithArrows");
      			AssetContainer.GameFont = GameFont;
		
        }



        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        #region " TOUCH GESTURES"

        /// <summary>
        /// Starts as an empty array, so reading it before any touch is recorded finds no entries.
        /// </summary>
        Vector2[] TouchHistory = new Vector2[0];
		public Vector2[] ReleaseTapArray = new Vector2[1];



        /// <summary>
        /// Sized by TouchLocationArrayLength. C# field initializers cannot read instance members,
        /// so that value must be a constant or static.
        /// </summary>
        Vector2[] MultiTouchLocationsArrayLastFrame = new Vector2[TouchLocationArrayLength];

        #endregion



    }
}
