/*
 * Turns sizes and positions authored for the native landscape layout into values for the current
 * orientation, reading Orientation.IsLandscape and multipliers held as statics on Sengine.
 * CalculatAspectRatios stores the long-to-short and short-to-long screen ratios that several
 * portrait branches multiply by, so it must run for the current resolution before them. Landscape
 * paths mostly return the input or scale one axis, while portrait paths chain ratio and
 * differential multipliers. GetVerticalBetweenObjects builds on GetScaleToMatchRotation. Vector2
 * arguments are structs, so each method edits its own copy and returns it.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;

namespace SEngine.Rendering
{
    public class OrientationMath
    {
        /// <summary>
        /// This calcualts the aspect ratio of the screen, and also the reverses ( 1 / originalvalue)
        /// </summary>
        /// <param name="ScreenResolution"></param>
        internal static void CalculatAspectRatios(Vector2 ScreenResolution)
        {

            // At 1024×768 GreaterAspectRatio becomes 1.333 and LesserAspectRatio 0.75, whichever
            // side is longer. A zero side makes the float division give infinity or NaN.
            float GreatNum = Math.Max(ScreenResolution.X, ScreenResolution.Y);
            float LowNum = Math.Min(ScreenResolution.X, ScreenResolution.Y);

            Sengine.GreaterAspectRatio = GreatNum / LowNum;
            Sengine.LesserAspectRatio = LowNum / GreatNum;
            
        }


    


        // these are usefull reference methods for scaling everything to the screen 

        /// <summary>
        /// Returns the equivillent position estimated for portrait orientation, based od the YPos
        /// </summary>
        /// <param name="YPosInLandscape"></param>
        /// <returns></returns>
        public static float GetVerticalPositionInPortrait_allignToTopOfScreen(float YPosInLandscape)
        {
            if (Orientation.IsLandscape)
            {
                return YPosInLandscape; 
            }
            else
            {
                return YPosInLandscape * Sengine.BaseDownwardsDifferentialBetweenRotations;
            }
            
        }

        public static float GetVerticalBetweenObjects( float LengthInScreenSpace_AtNativeLandscapeRes)
        {
            if( Orientation.IsLandscape)
            {
                return LengthInScreenSpace_AtNativeLandscapeRes * Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {

                // In portrait the length first goes through GetScaleToMatchRotation, which
                // multiplies it by GreaterAspectRatio (100 at 1024×768 becomes 133.3), before the
                // two portrait multipliers are applied.
                LengthInScreenSpace_AtNativeLandscapeRes = GetScaleToMatchRotation(LengthInScreenSpace_AtNativeLandscapeRes, false);

                // times it by the differene becvause the screen smaller, then
                return LengthInScreenSpace_AtNativeLandscapeRes * Sengine.BaseDownwardsDifferentialBetweenRotations * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
        }



        /// <summary>
        /// This gets the height difference between 2 objects in screenspace at native landscape res,
        /// </summary>
        /// <param name="LengthInScreenSpace_AtNativeLandscapeRes"></param>
        /// <returns></returns>
        public static float Depricated_GetVerticalDifferenceBetweenTwoObjects(float LengthInScreenSpace_AtNativeLandscapeRes, bool AdjustForAspectRatio = false)
        {
            float InputY = LengthInScreenSpace_AtNativeLandscapeRes;

            if (Orientation.IsLandscape)
            {
                // in landscpe its easy, just times the vertial scalar by the 
                // lenghtht
                float V = LengthInScreenSpace_AtNativeLandscapeRes * Sengine.ScreenRatioUpwardsMultiplier.Y;

                return V;
            }
            else
            {
                // its just working out what the herioght would be in portrait and finding the height difference between them -

                float BaseLandheight = LengthInScreenSpace_AtNativeLandscapeRes * GetFloatToMatchLowerRotation(1, false);


                // BaseLandheight is the length times LesserAspectRatio, because
                // GetFloatToMatchLowerRotation(1, false) returns exactly that ratio in portrait.
                float LandHeightWhenInPortrait = BaseLandheight * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;


                if (AdjustForAspectRatio)
                {
                    LandHeightWhenInPortrait *= Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y;
                }

                return LandHeightWhenInPortrait;
            }
        }


        /// <summary>
        /// This reeturns the approrepriate lablel scalar for eachj orientation, IT DOES NOT ALLOW FOR TEH BASE RESOLUTION DIFFERNECES !!!!!!
        /// </summary>
        /// <param name="DefaultLandscapeScale"></param>
        /// <returns></returns>
        public static float GetScaleToMatchRotation(float DefaultLandscapeScale, bool ScaleDownward = false)
        {
            // The `*=` only changes the local parameter, so the caller's value is untouched. In
            // portrait, 2.0 at 1024×768 gives 1.5 when ScaleDownward is true and 2.667 otherwise.
            if (Orientation.IsLandscape)
            {
                return DefaultLandscapeScale;
            }
            else
            {
                if (ScaleDownward)
                {
                    return DefaultLandscapeScale *= Sengine.LesserAspectRatio;
                }
                else
                {
                    return DefaultLandscapeScale *= Sengine.GreaterAspectRatio;
                }
            }
        }

        /// <summary>
        /// Used for finding any extended dimention that needs to be larger when it goes to a higher value , eg drawrect height
        /// You can call getscaletommatch with this method inside it. this mse it more ocmpact
        /// </summary>
        /// <param name="ValueToReduceIsPortrait"></param>
        /// <returns></returns>
        public static float GetFloatToMatchLowerRotation(float ValueToReduceIsPortrait, bool IncludeRatioCalculations = false)
        {
            // Portrait always applies LesserAspectRatio. IncludeRatioCalculations adds
            // ScreenRationReductionMultiplier.Y in landscape, or the portrait width reduction in
            // portrait.
            if (Orientation.IsLandscape)
            {
                if (IncludeRatioCalculations)
                {
                    return (ValueToReduceIsPortrait) * Sengine.ScreenRationReductionMultiplier.Y;
                }


                return ValueToReduceIsPortrait;

            }
            else
            {
              

                if (IncludeRatioCalculations)
                {
                    return ValueToReduceIsPortrait * Sengine.LesserAspectRatio * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                }


                return ValueToReduceIsPortrait * Sengine.LesserAspectRatio;
            }
        }

        /// <summary>
        /// Snaps the scale so that scale × (screen width / reference width) is a whole number, then
        /// converts it back. With base 3 and ratio 1.5 the product is 4.5, Math.Round rounds halves
        /// to even to give 4, and 4 × (1280 / 1920) returns 2.667.
        /// </summary>
        public static float GetResolutionSnappedScaleToMatchRotation(float BaseScale)
        {
          // This is the actual screen width over the reference width; 1920 against 1280 gives 1.5.
          float DesiredScreenSpace = Game1.ScreenResolution.X/ Sengine.ReferenceScreenRes.X;

            if(!Orientation.IsLandscape)
            {


                 // Portrait first enlarges the scale by the long-to-short ratio, then snaps it the
                 // same way as landscape.
                 BaseScale *= Sengine.GreaterAspectRatio;

               
            }

            // higher screnspace value means the number becomes biggeer

            return ((float)Math.Round(BaseScale * DesiredScreenSpace)) * (Sengine.ReferenceScreenRes.X / Game1.ScreenResolution.X); 
        

        }



        public static float getThisLandscapeverticalScaleToMacthResizedVector(float VectorScaleY)
        {
            // This is an exact float comparison: only a multiplier of precisely 1 falls back to
            // BaseUpwardsDifferentialBetweenRotations.
            if(Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y == 1)
            {
                VectorScaleY *= Sengine.BaseUpwardsDifferentialBetweenRotations;

            }else
            {

                VectorScaleY *= Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y;
            }

            return VectorScaleY;

        }

        /// <summary>
        /// Does not check Orientation.IsLandscape. X is scaled by the same multiplier choice as in
        /// the previous method, then both axes are scaled by ScreenRationReductionMultiplier.Y.
        /// </summary>
        public static Vector2 GetPortraitVectorToKeepRatio_PortraitOnly(Vector2 vScale , bool ScaleUpToFit = true, bool PortraitWillScaleOnX = true)
        {

           float upwardsMultiplierY =   Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y   ;
          float addingthis   =   Sengine.BaseUpwardsDifferentialBetweenRotations;

            if (Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y == 1)
            {
                vScale = new Vector2(vScale.X * Sengine.BaseUpwardsDifferentialBetweenRotations  , vScale.Y );

            }
            else
            {

                vScale = new Vector2(vScale.X * Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y, vScale.Y);
            }



            vScale *= Sengine.ScreenRationReductionMultiplier.Y;

            return vScale;
        }


        public static Vector2 GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(Vector2 SizeInLandscape,  bool RetainSquare = true, bool ScaleUpForPortrait = false, bool IfNotScaleUpForPortrait_MakeLandscapeBiggerToMatchPortraitScaleUp = true)
        {
            if (Orientation.IsLandscape)
            {

                // `&` evaluates both bools but gives the same result as `&&` here. X shrinks only
                // when RetainSquare is false and the make-landscape-bigger flag is true.
                if (!RetainSquare & IfNotScaleUpForPortrait_MakeLandscapeBiggerToMatchPortraitScaleUp)
                {
                    SizeInLandscape.X *= Sengine.ScreenRationReductionMultiplier.Y;
                }


               

                if (RetainSquare)
                {
                    SizeInLandscape.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;

                }
            }
            else
            {

                if (ScaleUpForPortrait)
                {
                    // Multiplies both axes by screen height over width; a 768×1024 portrait screen
                    // gives 1.333.
                    SizeInLandscape *=  Game1.ScreenResolution.Y / Game1.ScreenResolution.X ;
                }
                else

                {
                    SizeInLandscape *= Sengine.X_YMultiplier_ForcreatingSomething768X1024_AndExpectingItToBeTheFullScreenInPortrait;
                }



                // With RetainSquare, landscape lengthens Y while portrait shortens it after the
                // uniform scale above.
                if (RetainSquare)
                {
                    SizeInLandscape.Y *= Sengine.ScreenRationReductionMultiplier.Y;
                }
            }


            return SizeInLandscape;
        }

        public static Vector2 GetThisVScaleVectorForOrientation_GETRIDOFTHIS_IT_IS_SHIT(Vector2 vScale, bool ScaleUpToFit = true, bool PortraitWillScaleOnX = true)
        {
            // newer version of GetPortraitVectorToKeepRatio_PortraitOnly


            if (Orientation.IsLandscape)
            {
                // Landscape changes one axis: ScaleUpToFit lengthens Y, and otherwise X is shrunk.
                if (ScaleUpToFit)
                {
                    vScale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
                }
                else
                {
                    vScale.X *= Sengine.ScreenRationReductionMultiplier.Y;
                }
            }
            else
            {
                if (PortraitWillScaleOnX)
                {



                    if (ScaleUpToFit)
                    {

                        // THIS HANDLS THE X IN PORTRAIT


                        float YresToX_UpSCale = Game1.ScreenResolution.X / Sengine.ReferenceScreenRes.Y;
                        // When scaling up on X, the whole vector is multiplied by
                        // BaseUpwardsDifferentialBetweenRotations times screen width over the
                        // reference height. It is then multiplied by the portrait width reduction,
                        // and finally Y alone is shrunk.
                        vScale *= Sengine.BaseUpwardsDifferentialBetweenRotations * YresToX_UpSCale;


                        vScale *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;


                        vScale.Y *= Sengine.ScreenRationReductionMultiplier.Y;
                    }
                    else
                    {
                        vScale.Y *= Sengine.ScreenRationReductionMultiplier.Y;
                    }


                }
                else
                {     // this handles the y in  poraitt

                    // When scaling on Y, ScaleUpToFit lengthens X with the landscape upward
                    // multiplier; otherwise Y is shrunk as in the other branches.
                    if (ScaleUpToFit)
                    {
                        vScale.X *= Sengine.ScreenRatioUpwardsMultiplier.Y;
                    }
                    else
                    {
                        vScale.Y *= Sengine.ScreenRationReductionMultiplier.Y;
                    }
                }
            }


            return vScale;
        }
    }
}
