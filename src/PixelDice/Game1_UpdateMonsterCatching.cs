/*
 * Runs the tutorial step changes and the screen-space helpers that place tutorial arrows and other
 * visuals. Each tutorial setup method branches on tutorialmode. The matching branch fills
 * tutorialbox from a localized text id, toggles HUD and selection flags, and adds TutorialArrow
 * objects to tutorialarrows. The Deactivate methods move tutorialmode forward a step and call
 * SetUpTutorial. The coordinate helpers share WorldOriginandScale, ZoomOrigin, ReferenceScreenRes
 * and ScreenResolution: world points are shifted by the origin and scaled about ZoomOrigin, and
 * touches go the other way. GetScreenResolution must fill ScreenResolution before SetUpScreenRatio
 * derives the multipliers from it.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;


using System.ComponentModel.DataAnnotations;
using SpringIAP;

namespace PixelDice
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Moves CaptureMonsters2 straight to CaptureTheMonsters04. The ref flag is set false only
        /// when a step was advanced; in any other mode it keeps the caller's value.
        /// </summary>
        private void DeactivateMonsterCaptureTutorial(ref bool ResetTutorialToNone)
        {

            if (tutorialmode == ActiveTutorialMode.CaptureMonsters2)
            {
                tutorialmode = ActiveTutorialMode.CaptureTheMonsters04;
                this.SetUpTutorial();
                ResetTutorialToNone = false;
                // tutorialIndex is incremented only on this path, not by the poison steps.
                tutorialIndex++;
            }


        }

        /// <summary>
        /// Advances the poison tutorial by exactly one step per call: 01 to 02, 02 to 03, 03 to 04.
        /// Without the early returns, a call in PoisonDice01 would fall through every check and
        /// land on PoisonDice04 at once.
        /// </summary>
        private void DeactivatePoisonTutorial(ref bool ResetTutorialToNone)
        {

            if (tutorialmode == ActiveTutorialMode.PoisonDice01)
            {
                ResetTutorialToNone = false;
                  tutorialmode = ActiveTutorialMode.PoisonDice02;

                this.SetUpTutorial();


                return;
            }


            if (tutorialmode == ActiveTutorialMode.PoisonDice02)
            {
                ResetTutorialToNone = false;
                tutorialmode = ActiveTutorialMode.PoisonDice03;
              

                this.SetUpTutorial();


               return;
            }


            if (tutorialmode == ActiveTutorialMode.PoisonDice03)
            {
                ResetTutorialToNone = false;
                tutorialmode = ActiveTutorialMode.PoisonDice04;
                this.SetUpTutorial();


                return;

            }




        }

        /// <summary>
        /// Each branch handles one intro step and returns, so only the matching step's setup runs;
        /// modes not listed leave everything unchanged.
        /// </summary>
        private void SetUpFirstTutorial_UntilEnemyFirstTurn()
		{
			if (tutorialmode == ActiveTutorialMode.Welcome_ThisIsYourHero) //Needed for the fracture combat. 
            {
                AllowEnemySelection = false;
                drawattack = false;
                tutorialbox.SetUpTutorial(SEngine.Localization.Localization.GetText(1163), GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);


                Hero.DrawHudBarForHero = false;
                DrawTutorialArrow = true;
                TutorialArrow tut = new TutorialArrow(true);
                // The arrow starts at the hero and rises by the hero's sprite height times
                // PixelScale. It then drops 35 scaled by ScreenRationReductionMultiplier.Y and
                // moves left 50. Last, X is multiplied by ScreenRatioUpwardsMultiplier.Y, so a
                // hero at x=200 with a multiplier of 1.2 ends at (200-50)*1.2=180.
                tut.vLocation = localplayer.heroes[SelectedLocalPlayerID].vLocation;
                tut.DrawOrigin.Y = 9;
                tut.vLocation.Y -= localplayer.heroes[SelectedLocalPlayerID].DrawRect.Height * PixelScale;
                tut.vLocation.Y += 35 * ScreenRationReductionMultiplier.Y;
                tut.vLocation.X -= 50;
                tut.vLocation.X *= SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

                tutorialarrows.Add(tut);
                return;
            }


            if (tutorialmode == ActiveTutorialMode.Welcome_TheseAreTheEnemies)
            {
                Monster.DrawHealthBarsForMonsters = false;
                tutorialbox.SetUpTutorial(SEngine.Localization.Localization.GetText(1164), GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);
            

                Hero.DrawHudBarForHero = false;
                DrawTutorialArrow = true;
                DiceHudTargetOffset = OffScreenOffset;



                // Only the first two monsters get arrows, so monsters must hold at least two
                // entries or the indexing throws.
                for (int x = 0; x < 2; x++)
                {
                    TutorialArrow tut = new TutorialArrow(true);
                    tut.vLocation = monsters[x].vLocation;
                    tut.DrawOrigin.Y = 9;
                    // The arrow is raised by (HeadHeight + FlightHeight + 5) * PixelScale; for
                    // example, (20 + 10 + 5) * 3 = 105 pixels.
                    tut.vLocation.Y -= (monsters[x].HeadHeight + monsters[x].FlightHeight + 5) * PixelScale;
                    tutorialarrows.Add(tut);
                }

                return;
            }


            if (tutorialmode == ActiveTutorialMode.StopTheDice)
            {
                turnbanner.SetTurnBannerTransition(true, true);
                Monster.DrawHealthBarsForMonsters = false;
                tutorialbox.SetUpTutorial(SEngine.Localization.Localization.GetText(1165), GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);



                Hero.DrawHudBarForHero = false;
                DrawTutorialArrow = true;
                for (int x = 0; x < 2; x++)
                {
                    TutorialArrow tut = new TutorialArrow(false);
                    tut.vLocation = Gamedice[x].vLocation;
                    tut.DrawOrigin.Y = 9;
                    tut.scale = PixelScale;
                    tut.vLocation.Y -= 46.2f;
                    tutorialarrows.Add(tut);
                }
                Vector2 R;
                // RollResult is set before GetRandomDrawRectangle because that call receives it,
                // so the faces shown are fixed at 3 and 6; the out vector R is discarded.
                Gamedice[0].RollResult = 3;

                Gamedice[0].DrawRect = Gamedice[0].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out R, new Vector2(-1, -1), Gamedice[0].RollResult);
                Gamedice[1].RollResult = 6;
                Gamedice[1].DrawRect = Gamedice[1].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out R, new Vector2(-1, -1), Gamedice[1].RollResult);
                return;
            }

            // This should now start when the die land and the monster turn dropps in. 
            if (tutorialmode == ActiveTutorialMode.SelectTheEnemy)
            {
                // Enemy selection, switched off in the Welcome_ThisIsYourHero step, is switched
                // back on here.
                AllowEnemySelection = true;
                TutorialTimer = .5f;
                tutorialbox.SetUpTutorial(SEngine.Localization.Localization.GetText(1166), GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);
             

                DrawTutorialArrow = true;
                for (int x = 0; x < 2; x++)
                {
                    TutorialArrow tut = new TutorialArrow(true);
                    tut.vLocation = monsters[x].vLocation;
                    tut.DrawOrigin.Y = 9;
                    tut.vLocation.Y -= (monsters[x].HeadHeight + monsters[x].FlightHeight + 5) * PixelScale;
                    tutorialarrows.Add(tut);
                }
                return;
            }

            if (tutorialmode == ActiveTutorialMode.PerformTheFirstAttack)
            {


                TutorialTimer = .2f;
                tutorialbox.SetUpTutorial(SEngine.Localization.Localization.GetText(1167), GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);
              


                DrawTutorialArrow = true;
                TutorialArrow tut = new TutorialArrow(false);
                // The arrow sits at a fixed fraction of the reference resolution, 83% across and
                // 75% down; 800x480 would give (664, 360).
                tut.vLocation = new Vector2(ReferenceScreenRes.X * .83f, ReferenceScreenRes.Y * .75f);

                tut.scale = PixelScale;
                tut.DrawOrigin.Y = 9;
                tutorialarrows.Add(tut);


                return;
            }


            if (tutorialmode == ActiveTutorialMode.EnemyFirstAttackOnPlayer)
            {
                // Enemy attacks stay blocked while this step is shown.
                AllowEnemiesToAttack = false;
                tutorialbox.SetUpTutorial(SEngine.Localization.Localization.GetText(1168), GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, true);
                return;
            }



            if (tutorialmode == ActiveTutorialMode.EnemyRollAsManyDice)
            {
                tutorialbox.SetUpTutorial(SEngine.Localization.Localization.GetText(1169), GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, true);
                return;
            }

            if (tutorialmode == ActiveTutorialMode.EnemyRollsAOne)
            {

                tutorialbox.SetUpTutorial(SEngine.Localization.Localization.GetText(1170), GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, true);
                // Monster index 1 is made to roll three dice before ForceDice runs.
                monsters[1].monsterAIcontroller.NumberOfDiceRollsToMake = 3;
                this.ForceDice();
                return;
            }

        }///end if.

        private void SetUpSecondTutorialRollADOuble()
        {
        }

        private void SetUpThirdTutorialExplainRollOne()
        { }


        /// <summary>
        /// Sets up the monster-catching steps; like the intro method, each branch matches a single
        /// mode.
        /// </summary>
        private void SetUpMonsterCatchingTutorial()
        {



            if (tutorialmode == ActiveTutorialMode.CaptureMonsters)
            {

                tutorialbox.SetUpTutorial(SEngine.Localization.Localization.GetText(1186), GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);
                drawattack = false;//hide button.
                return;
            }

            if (tutorialmode == ActiveTutorialMode.CaptureMonsters2)
            {
                tutorialbox.SetUpTutorial(SEngine.Localization.Localization.GetText(1187), GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);
                DrawTutorialArrow = true;

                for (int x = 0; x < 2; x++)
                {
                    TutorialArrow tut = new TutorialArrow(false);
                    tut.vLocation = Gamedice[x].vLocation;
                    tut.DrawOrigin.Y = 9;
                    tut.scale = PixelScale;
                    tut.vLocation.Y -= 46.2f;
                    tutorialarrows.Add(tut);
                }
                return;

            }


            /// There's an issue where selecting a die monster after reqsetting selection tute sticks, but true/false set in here is called durign turn start. 
            /// It's set after all. But i havent dug into the session state. To figure out why.
            /// I duplicated a little piece of code from monster upadte to ensure this cant happen.
            if (tutorialmode == ActiveTutorialMode.CaptureTheMonsters03)
            {
                AllowEnemySelection = true;
                TutorialTimer = .5f;
                tutorialbox.SetUpTutorial(SEngine.Localization.Localization.GetText(1188), GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);
              
                DrawTutorialArrow = true;

                // Unlike the intro steps, this step points at every monster. Its height leaves out
                // FlightHeight and is scaled by ScreenRatioUpwardsMultiplier.Y.
                for (int x = 0; x < monsters.Length; x++)
                {
                    TutorialArrow tut = new TutorialArrow(true);
                    tut.vLocation = monsters[x].vLocation;
                    tut.DrawOrigin.Y = 9;
                    tut.vLocation.Y -= (monsters[x].HeadHeight + 5) * PixelScale * ScreenRatioUpwardsMultiplier.Y;
                    tutorialarrows.Add(tut);
                }

                return;
            }

            if (tutorialmode == ActiveTutorialMode.CaptureTheMonsters04)
            {

                tutorialbox.SetUpTutorial(SEngine.Localization.Localization.GetText(1189), GameFont, tutorialmode, false, Vector2.Zero, "X", 4f, false);
                // The assignment two lines below overrides this one, so the timer starts at .4.
                TutorialTimer = .2f;

                DrawTutorialArrow = true;
                TutorialTimer = .4f;

                TutorialArrow tut = new TutorialArrow(false);
                tut.vLocation = new Vector2(ReferenceScreenRes.X * .83f, ReferenceScreenRes.Y * .8f);
                tut.scale = PixelScale;
                tut.DrawOrigin.Y = 9;
                tutorialarrows.Add(tut);
            }


        }
        /// <summary>
        /// The back buffer size becomes ScreenResolution. With adverts, the usable height shrinks
        /// by AdvertisingHeight, so 1280x720 with an advert height of 50 becomes 1280x670.
        /// </summary>
        public void GetScreenResolution()
        {
            ScreenResolution = new Vector2(
                GraphicsDevice.PresentationParameters.BackBufferWidth,
                GraphicsDevice.PresentationParameters.BackBufferHeight
                );

            if (Platform_AdvertsEnabled)
            {
                ScreenResolution.Y -= AdvertisingHeight;
            }



            SetUpScreenRatio();
        }

        public static void Advert_SetPosition()
        {
        }

        public void Advert_RequestAd()
        {
        }

        public void UpdateAdvert()
        {
            if (Platform_AdvertsEnabled)
            {
                // The timer goes back to 0 rather than subtracting the refresh rate, so any
                // overshoot past defaultAdvertRefreshRate is dropped.
                AdvertRefreshTimer += DeltaTime;
                if (AdvertRefreshTimer > defaultAdvertRefreshRate)
                {
                    AdvertRefreshTimer = 0;
                    Advert_RequestAd();
                }
            }
        }

        public void DrawAdvertisingBlackOut()
        {
            // The bar starts at the already reduced ScreenResolution.Y and stretches the
            // WhitePixelRect source to full width by AdvertisingHeight, covering the strip removed
            // in GetScreenResolution.
            AssetContainer.pointspritebatch.Draw(AssetContainer.SpriteSheet, new Vector2(0, ScreenResolution.Y), new Rectangle?(WhitePixelRect), Color.Black, 0f, Vector2.Zero, new Vector2(ScreenResolution.X, AdvertisingHeight), SpriteEffects.None, 0);
        }

   /// <summary>
   /// This passes the current world scale held in WorldOriginandScale.Z.
   /// </summary>
   public  static  Vector2 TranslateLocationToWorldOffsetandScale(Vector2 Location)
		{      

			//This class works reversed to normal. so if offset isnt included in your math multiplying by worldscale.xy will instead zoom in and slide screen on it's center. 
			Location = TranslateLocationToWorldOffsetandCustomScale(Location, WorldOriginandScale.Z);

			    return Location;
		}


        /// <summary>
        /// Maps world to screen. For example, with origin (400,240), reference 800x480, ZoomOrigin
        /// (400,240) and Wscale 2, the point (450,240) becomes (50,0) after the subtraction. It
        /// becomes (450,240) after the recentring and 400+50*2=500 on X after the scaling.
        /// </summary>
        public static Vector2 TranslateLocationToWorldOffsetandCustomScale(Vector2 Location, float Wscale)
        {

            //This class works reversed to normal. so if offset isnt included in your math multiplying by worldscale.xy will instead zoom in and slide screen on it's center. 
            Location -= new Vector2(WorldOriginandScale.X, WorldOriginandScale.Y);
            Location += new Vector2(ReferenceScreenRes.X, ReferenceScreenRes.Y) * 0.5f;
            Location = ZoomOrigin + (Location - ZoomOrigin) * Wscale;

            return Location;
        }

        /// <summary>
        /// Converts touches in the opposite direction, using the current world scale.
        /// </summary>
        public static Vector2 TranslateInputToWorldOffsetandScale(Vector2 TouchLocation)
        {

            TouchLocation = TranslateScreenSpaceToWorldOffsetandCustomScale(TouchLocation, WorldOriginandScale.Z);


              return TouchLocation;
        }

        /// <summary>
        /// Blends each channel linearly by Value/MaxValue. Black to white at 25 of 100 gives
        /// 0.25*255=63.75, which truncates to 63. Percent is not limited, so values outside
        /// 0..MaxValue push past the end colours.
        /// </summary>
        public static Color GetPercentCrosfadeBetweenColours(Color ZeroPercentColour, Color HundredPercentColor, float Value, float MaxValue)
        {
            Color NewColour= Color.White;


            float Percent = Value / MaxValue;

            float RedDifference = (HundredPercentColor.R - ZeroPercentColour.R);

            float GreenDiffernce = (HundredPercentColor.G - ZeroPercentColour.G);

            float BlueDifferences = (HundredPercentColor.B - ZeroPercentColour.B);


            float NewRed = (RedDifference * Percent) + ZeroPercentColour.R;
            float NewGreen = (GreenDiffernce * Percent) + ZeroPercentColour.G;
            float NewBlue = (BlueDifferences * Percent) + ZeroPercentColour.B;


            NewColour = new Color((int)NewRed, (int)NewGreen, (int)NewBlue);


            return NewColour;
        }


        /// <summary>
        /// This tyakes in any point on the screen and shows where it would be placed relevant to the what the player sees. 
        /// </summary>
        /// <param name="TouchLocation"></param>
        /// <returns></returns>
        public static Vector2 TranslateScreenSpaceToWorldOffsetandCustomScale(Vector2 TouchLocation, float wscale)
        {

            // The world anchor is the origin moved down by ReferenceScreenRes.Y times
            // VerticulOrigingHeightOffset. The touch's distance from (half width, 480) is divided
            // by wscale and added to it, so at wscale 2 a touch 100 px right of that point lands
            // 50 units right of the anchor.
            Vector2 worldtouchlocation = new Vector2(WorldOriginandScale.X, WorldOriginandScale.Y + (ReferenceScreenRes.Y * VerticulOrigingHeightOffset));

            Vector2 FinalWorldSpace = worldtouchlocation + (TouchLocation - new Vector2(ReferenceScreenRes.X*.5f,480)) * (1 / wscale);
            TouchLocation = FinalWorldSpace;



            return TouchLocation;
        }
        #region Scaling and Position helpers

    
   
    
     /// <summary>
     /// A zero origin makes the three-argument overload skip both origin adjustments, so the zero
     /// scale has no effect.
     /// </summary>
     public static Vector2 Reposition(Vector2 Position)
   {
      return Reposition(Position, Vector2.Zero, Vector2.Zero);
   }

    /// <summary>
    /// Draws 0 to 14. Values 0 to 5 lock one or two channels at the caller's incoming values, and 6
    /// to 14 leave all three free. The free channels are then redrawn in 0.00 to 0.99 steps until
    /// some channel exceeds 0.7. At most two channels are locked, so a free one can always reach
    /// that, and a locked channel already above 0.7 ends the loop after one pass.
    /// </summary>
    public static void GetRandomBrightColour(ref float Red, ref float Green, ref float Blue, Random Rnd)
    {
        bool FindAnotherValue = false;
        bool RedCanGo = true;
        bool GreenCanGo = true;
        bool BlueCanGo = true;

        int ChoosenValue = Rnd.Next(0, 15);



        if (ChoosenValue == 0)
            RedCanGo = false;
        else
            if (ChoosenValue == 1)
            GreenCanGo = false;
        else
                if (ChoosenValue == 2)
            BlueCanGo = false;
        else
                    if (ChoosenValue == 3)
        {
            RedCanGo = false;
            GreenCanGo = false;
        }
        else
                        if (ChoosenValue == 4)
        {
            RedCanGo = false;
            BlueCanGo = false;
        }
        else
                            if (ChoosenValue == 5)
        {
            GreenCanGo = false;
            BlueCanGo = false;
        }



        while (FindAnotherValue == false)
        {
            if (RedCanGo == true) { Red = Rnd.Next(0, 100) * .01F; }
            if (GreenCanGo == true) { Green = Rnd.Next(0, 100) * .01F; }
            if (BlueCanGo == true) { Blue = Rnd.Next(0, 100) * .01F; }

            if (Red > .7f || Green > .7f || Blue > .7f) FindAnotherValue = true;


        }



    }





    /// <summary>
    /// Scales a position from the reference to the actual resolution on each axis. A nonzero Origin
    /// is shifted by half of Origin*scale before and after, so that offset stays unscaled. With
    /// reference 800x480, a 1600x960 screen, origin (10,10) and scale (2,2), the point (100,50)
    /// becomes (90,40), then (180,80), then (190,90).
    /// </summary>
    public static Vector2 Reposition(Vector2 Position, Vector2 Origin, Vector2 scale)

   
   {
      Vector2 Results = Vector2.Zero;
      if (Origin != Vector2.Zero)

         Position -= ((Origin * scale) * .5f);




      Results = Position / ReferenceScreenRes * ScreenResolution;



      if (Origin != Vector2.Zero)
         Results += ((Origin * scale) * .5f);







      return Results;
   }

    /// <summary>
    /// When the screen is wider than the reference, the Y multipliers compare the screen's
    /// width/height with a fixed 4:3 and X stays 1. A 16:9 screen gives 1.778/1.333, an upward
    /// multiplier of 1.333 and a reduction of 0.75. Otherwise X compares height/width ratios and Y
    /// stays 1: reference 800x480 (0.6) against 1024x768 (0.75) gives 1.25 and 0.8.
    /// </summary>
    public static void SetUpScreenRatio()
    {

        float MainScreenRatio ;
        float OtherScreenRation;

        if (ReferenceScreenRes.X / ReferenceScreenRes.Y < ScreenResolution.X / ScreenResolution.Y) //if the setup screen is smaller it shows as original screensize because you cant overfill. 
        { 


             MainScreenRatio = 4f / 3f; //4:3 ratio, so all posters are same as phone
           
            OtherScreenRation = ScreenResolution.X / ScreenResolution.Y; //ratio of full screensize.

            ScreenRatioUpwardsMultiplier.Y = OtherScreenRation / MainScreenRatio;
            ScreenRationReductionMultiplier.Y = MainScreenRatio / OtherScreenRation;

            ScreenRatioUpwardsMultiplier.X = 1;
            ScreenRationReductionMultiplier.X = 1;

            return;
        }

        MainScreenRatio = ReferenceScreenRes.Y / ReferenceScreenRes.X;

            OtherScreenRation = ScreenResolution.Y / ScreenResolution.X; //ratio of full screensize.

            ScreenRatioUpwardsMultiplier.X = OtherScreenRation / MainScreenRatio;
        ScreenRationReductionMultiplier.X = MainScreenRatio / OtherScreenRation;

        ScreenRatioUpwardsMultiplier.Y = 1;
        ScreenRationReductionMultiplier.Y = 1;

    }

    /// <summary>
    /// Uses the width ratio only, so 10 on an 800-wide reference becomes 20 on a 1600-wide screen.
    /// </summary>
    public static float Rescale(float scale)
    {

        scale = scale / ReferenceScreenRes.X * ScreenResolution.X;

        return scale;
    }

    /// <summary>
    /// Uses the height ratio only, the counterpart of Rescale.
    /// </summary>
    public static float RescaleOnY(float scale)
    {
     
            scale = scale / ReferenceScreenRes.Y * ScreenResolution.Y;
        
        return scale;
    }



    public static Vector2 VectorScaleUniform(Vector2 Position, bool ScaleonX)
    {
        Vector2 Results = Vector2.Zero;

        // Each axis is scaled by screen width when ScaleonX is true, otherwise by screen height.
        if (ScaleonX == true)
            Results = Position / ReferenceScreenRes * new Vector2(ScreenResolution.X, ScreenResolution.X);
        else Results = Position / ReferenceScreenRes * new Vector2(ScreenResolution.Y, ScreenResolution.Y);


        return Results;
    }

        #endregion

        #region Volume controllers






        /// <summary>
        /// A value differs from itself only when it is NaN, so NaN is stored as 1; the result is
        /// also pushed to MediaPlayer.Volume.
        /// </summary>
        public static float MusicVolume
        {
            get { return _MusicVolume; }

            set
            {
                _MusicVolume = value;
                if (_MusicVolume != _MusicVolume) { _MusicVolume = 1; }
                MediaPlayer.Volume = MusicVolume;
            }

        }

        /// <summary>
        /// Uses the same NaN check as MusicVolume, but the value is only stored here and not sent
        /// to any player.
        /// </summary>
        public static float SFXVolume
        {
            get { return _SFXVolume; }

            set
            {
                _SFXVolume = value;
                if (_SFXVolume != _SFXVolume) { _SFXVolume = 1; }
            }

        }
        #endregion
    }
}
