/*
 * Shows an in-game Phoenix Up tutorial made of a character sprite, a shop icon and a speech-style
 * tutorial box. The box text depends on whether this tutorial was completed before and whether it
 * is the final message about paying. The update method advances the box and turns a tap into
 * either finishing the paragraph or marking the screen as exiting. Exit slides the character out
 * and records the tutorial flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice
{
    class PhoenixUpTutorialSystem
    {
        bool IsFirstTutoial;

        public string TextBoxString;
        public LerpHandler_Float lerper;
        LerpHandler_Float characterlerper;
        TutorialBox tutbox;
        GameObject Character;
        float ScreenTimer;
        bool IsExiting;
        bool IsFinalMessage;
        Shop_ItemIconButton shopicon;
        public PhoenixUpTutorialSystem(bool FreePheonixes, bool IsFinalMessageTellingPlayerToPay, SpriteFont GameFont, Player localplayer)
        {

            

            // Reads the current tutorial flag. Note that the first-time text is chosen when this
            // tutorial has not been completed yet.
            IsFirstTutoial =
            !Player.TutorialsCompletedArray[

            TutorialArrayConverter.GetTutorialToInt(TutorialType.InGame_PhoenixTutorial)];
            IsFinalMessage = IsFinalMessageTellingPlayerToPay;

            ScreenTimer = 0;
            IsExiting = false;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, -1000, 3f);

            Character = new GameObject();
            Character.DrawRect = CharacterRectangles.Teacher;
            Character.scale = 12;
            Character.SetDrawOriginToCentre();
            // The origin is moved to the left edge of the bottom of the frame, so vLocation (150,
            // 650) anchors the character's bottom-left corner.
            Character.DrawOrigin.X = 0;
            Character.DrawOrigin.Y = Character.DrawRect.Height;
            Character.vLocation = new Vector2(150, 650);
            characterlerper = new LerpHandler_Float();
            characterlerper.SetLerp(true, 0, -600, 3);

            // Increments the shared static count each time an instance is constructed.
            Player.ShopItems_PhoenixUpItemsStored++;







            if (IsFirstTutoial)
            {
                TextBoxString = TransitionalText.PhoenixUpIntroTutorial;
            }
            else
            {
                // Rnd.Next(0, 4) yields 0 to 3, so the default branch handles 3 and each of the
                // four comments is equally likely.
                switch (Game1.Rnd.Next(0, 4))
                {
                    case 0: TextBoxString = TransitionalText.PhoenixUpIntroTutorialComment01; break;
                    case 1: TextBoxString = TransitionalText.PhoenixUpIntroTutorialComment02; break;
                    case 2: TextBoxString = TransitionalText.PhoenixUpIntroTutorialComment03; break;
                    default: TextBoxString = TransitionalText.PhoenixUpIntroTutorialComment04; break;
                }

            }
            // The final-message text overrides whatever was chosen above; if this is also the
            // first run, the next check replaces it once more with a separate variant for that
            // case.
            if (IsFinalMessageTellingPlayerToPay)
            {
                TextBoxString = TransitionalText.PhoenixUpLastFreePhoenix;
            }

            if (IsFinalMessageTellingPlayerToPay && IsFirstTutoial)
            {
                TextBoxString = TransitionalText.PhoenixUpLastFreePhoenix_NoFirstFreePhoenix;
            }




            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(TextBoxString, GameFont, ActiveTutorialMode.None,
                true, new Vector2(100, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4, true);

            tutbox.paragraph.ff_frame.SetForSpeech();


            shopicon = new Shop_ItemIconButton();
            shopicon.SetUpShopIconButton(ShopButtonType.PheonixUp, new Vector2(800, 550), localplayer);
            shopicon.scale = 6;
        }
        public void Exit()
        {
            characterlerper.SetLerp(false, -600, 0, 3);
            tutbox.DeactivateBox();

            // Marks the Phoenix tutorial complete, so later constructions pick a random comment
            // instead of the intro text.
            Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.InGame_PhoenixTutorial)] = true;

            if (IsFinalMessage)
            {
                Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.InGame_FreePhoenixesAreOver)] = true;
            }
        }




        public bool Updatephoenixtutorial(float DeltaTime, Vector2[] MultiTouchTapArray)//return true to go back to the dice IE end it
        {
            bool returntrue = false;
            ScreenTimer+=DeltaTime;
            tutbox.UpdateTutorialBox(DeltaTime);
           
            characterlerper.UpdateLerpHandler(DeltaTime);
            
           
            // A tap is read from the first entry having X at or above zero. While text is still
            // appearing, a tap calls the box update again with a delta of 10 to push the paragraph
            // on; once it is complete, a tap sets IsExiting.
            if (MultiTouchTapArray[0].X>=0)
            {
                if (tutbox.paragraph.ParagraphIsComplete == false)
                {
                    tutbox.UpdateTutorialBox(10);
                }
                else
                {
                    if (IsExiting == false)
                    {
                        IsExiting = true;
                    }
                }
            }


            return returntrue;
        }
        public void DrawPhoenixUpTutorialSystem(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont)
        {

            // The character moves horizontally by characterlerper.Value while the shop icon gets
            // the negated value, so the two slide in opposite directions.
            Character.Draw(pointspritebatchtoplayer,SpriteSheet,Character.vLocation+new Vector2(characterlerper.Value,0),Character.scale,0,true);



            shopicon.DrawShopIconButton(pointspritebatchtoplayer,
            SpriteSheet, 
            new Vector2(- characterlerper.Value,0), 1, false,1,false);


            tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet);
        }
    }
}
