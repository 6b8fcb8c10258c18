/*
 * Builds and runs an encyclopedia page for one dice type and element: a large preview die, a
 * heading, a description box, the level the die unlocks at and a back button. The constructor
 * fills the static fields dicetypeforviewing, elementfordice and DiceLevelUnlockedAt, so each new
 * page overwrites them for every reader. UpdateDiceOPedia advances the description box and handles
 * leaving the page. DrawDicePedia draws everything shifted by one offset.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice
{
    class Diceopedia
    {

        internal static DiceType dicetypeforviewing;

        internal static Element_Or_AttackType elementfordice;

        Dice dice;

        TutorialBox tutorialbox;

        string heading;

        BackOKButton backbutton;

        public static bool isPediaActive;

        internal static string DiceLevelUnlockedAt;


        public Diceopedia( SpriteFont GameFont, Player localplayer, DiceType dicetype, Element_Or_AttackType element, int LevelUnlockedAt)
        {


            backbutton = new BackOKButton(localplayer);

            DiceLevelUnlockedAt = " ";

            dicetypeforviewing = dicetype;

            elementfordice = element;

            // Plan and locked states are previewed as a plain Locked die.
            DiceType SetDicetype = DiceDescriptions.GetDiceTypeFromBasicTypeAndElement(dicetypeforviewing, elementfordice);

            if( SetDicetype == DiceType.PlansReady || SetDicetype == DiceType.PlansPurchased || SetDicetype == DiceType.Locked)
            {
                SetDicetype = DiceType.Locked;
            }

            dice = new Dice(Game1.Rnd, 1, 6, SetDicetype,elementfordice);
            dice.elementForDice = elementfordice;
            dice.rolling = false;
            dice.NoText = true;

            // The default description is replaced for the four special types below. Only other
            // types get an unlock-level line; the special types keep the single space set above.
            // The switch tests the basic type passed in, before it is combined with the element.
            String descriptionStr = DiceDescriptions.GetDiceDescription( dicetypeforviewing, elementfordice);

            switch (dicetypeforviewing)
            {
                case DiceType.Locked:

                    descriptionStr = "?????????????  ???? ????? ? ??? ???? ? ??? ?????? ??.";
                 
                    break;
                case DiceType.PlansReady:

                    descriptionStr = SEngine.Localization.Localization.GetText(1433);//"This Dice is ready to be unlocked with YOGURT for MORE POWER!";
                   
                    break;
                case DiceType.PlansPurchased:

                    descriptionStr = SEngine.Localization.Localization.GetText(1434);//"This Dice has been unlocked and is ready to be created!";
                                          
                    break;
                case DiceType.EmptySlot:

                    descriptionStr = SEngine.Localization.Localization.GetText(1435);//"Create Recipes from the Dice in Recipe Inventory!";
                
                    break;

                  default :

                    DiceLevelUnlockedAt = SEngine.Localization.Localization.GetText(2281) + "LVL "+LevelUnlockedAt;
                    break;
            }

            dice.vLocation = new Vector2(256f , 320f);

            dice.scale = 8f;

            // From here on, dicetypeforviewing holds the combined type, which sets the heading.
            dicetypeforviewing = DiceDescriptions.GetDiceTypeFromBasicTypeAndElement(dicetypeforviewing, elementfordice);

            string SpriteString;

            heading = Dice.GetDiceTypeToSTring(dicetypeforviewing, out SpriteString);

            tutorialbox = new TutorialBox();

            float TutorialBoxScale = 3f;

            tutorialbox.SetUpTutorial( descriptionStr, GameFont,  ActiveTutorialMode.None,true,
                new Vector2( 512f,180f),
                "XXXXXXXXXXXXXXXXXXXXXXXXX",
                TutorialBoxScale,false);

            tutorialbox.paragraph.ff_frame.SetForSpeech();

          

        }

        public void UpdateDiceOPedia(float DeltaTime, Vector2[] MultiTouchTapArray, DiceOPedia.DicopediaButton dicopediabutton, Player localplayer)
        {


            float Deltatimemult = 1f;

            bool BackButtonPressed = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);


            // A hardware back press overrides the on-screen result with whatever
            // canPressBackButton reports.
            if(localplayer.playerinput.BackbuttonPressed)
            {

                BackButtonPressed = TestButton.canPressBackButton(backbutton);


            }


            // A first tap entry with X at or above zero that did not press back multiplies the
            // box's time step by 2000, so a tap pushes its timing far ahead in one frame.
            if (MultiTouchTapArray[0].X >= 0 && BackButtonPressed == false )
            {

                Deltatimemult = 2000f;


            }



           tutorialbox.UpdateTutorialBox(DeltaTime * Deltatimemult);

            if(BackButtonPressed)
            {
                if(dicopediabutton.ShowingDiceOpedia)
                {

                    // The page is left only while the button reports it as showing. Clearing the
                    // input flag keeps the same back press from being handled again.
                    localplayer.playerinput.BackbuttonPressed = false;

                    CharacterSelect.characterlevelbar.BringBackOnExistingBar();

                    dicopediabutton.ReturnToDiceCustomizationScreen();

                    Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectDice);

                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    
                }
                

                

            }

        }

        public void DrawDicePedia(SpriteBatch pointspritebatch, SpriteFont GameFont , Texture2D HUDSheet, Texture2D SpriteSheet, Vector2 Offset, Game1 Game1instance)
        {

            // The die is drawn first, then the box and heading, so the text draws over the die.
            dice.DrawDice(pointspritebatch, SpriteSheet, GameFont, Offset, 1f, false, false, Game1instance,0f,true);

            tutorialbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset);

            

            TextFunctions.DrawJustifiedText(heading, 6f * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(512f, 60f + 50f * SEngine.Sengine.UltraWideSreenUpwardsMultiplier) + Offset, Color.White, 1f, GameFont, pointspritebatch, true,true);
           
            TextFunctions.DrawTextWithDropShadow(DiceLevelUnlockedAt, 3f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(1000f, 700f )+ Offset, Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);

            backbutton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, Offset);


        }

    }
}
