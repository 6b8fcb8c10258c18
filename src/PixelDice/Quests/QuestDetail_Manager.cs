/*
 * Shows the detail page for one quest: a text box describing the quest's objective, a "Swap to New
 * Quest" button with an uncut dice beside it, and a mini status bar. QuestDetail_Manager owns
 * these parts and drives their update and draw each frame. Each element is laid out one screen
 * width (1024) to the right of the slide offset passed in. Pressing the button plays a sound and
 * opens an in-game premium purchase popup. The static PremiumPopUpActive flag on
 * InGamePremiumPurchase is read here to suppress further presses while that popup is open.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine.Rendering;

namespace PixelDice.Quests
{
    class DetailTextBox
    {
        TutorialBox tutbox;

        /// <summary>
        /// QuestIndex 0 reads Quest1's objective type and 1 reads Quest2's. Any other value,
        /// including negatives or numbers above 2, falls through to Quest3's.
        /// </summary>
        public DetailTextBox(int QuestIndex, SpriteFont GameFont)
        {
             QuestObjecteType Quest_ObjectiveType;
         
            if (QuestIndex == 0)
              { Quest_ObjectiveType = (QuestObjecteType)QuestManager.Quest1_ObjectiveType; }
            else if (QuestIndex == 1)
              { Quest_ObjectiveType = (QuestObjecteType)QuestManager.Quest2_ObjectiveType; }
            else
              { Quest_ObjectiveType = (QuestObjecteType)QuestManager.Quest3_ObjectiveType; }



            string Detailstring = QuestDescriptions.GetDetailTextSTring(Quest_ObjectiveType);
           

            tutbox = new TutorialBox();
            // The box is set up at the origin because its screen position is supplied on every
            // draw call instead.
            tutbox.SetUpTutorial(Detailstring, GameFont, ActiveTutorialMode.None, true, new Vector2(0f,0f), "XXXXXXXXXXXXXXXXXXXXXXXX",3,false);
            tutbox.paragraph.ff_frame.SetForQuest(0);
        }

        public void UpdateDetailTextBox(float DeltaTime)
        {
            tutbox.UpdateTutorialBox(DeltaTime);
        }

        public void DrawTextButton(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, float Offset)
        {
            // With Offset at -1024 the box lands at x = 150, since the page sits one screen width
            // to the right of its offset.
            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, new Vector2( Offset+150+1024, 280));
        }
    }

    class Detail_CycleButton
    {
        UncutDice uncutdice;

        FramedButton SpendDiceButton;
            
        public Detail_CycleButton(Player localplayer)
        {
            SpendDiceButton = new FramedButton(ButtonResult.GoBack, new Vector2(750, 300), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, true, false, false, true, localplayer);
            SpendDiceButton.SetToAlternateButtonSize(2);
            SpendDiceButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            SpendDiceButton.ButtonText.scale = 3.3f;
            SpendDiceButton.SetButtonText(true, "Swap to", "New Quest");
            SpendDiceButton.SetButtonType(true);
            SpendDiceButton.SetToGreen();

            uncutdice = new UncutDice();
            uncutdice.SetUpUncutDice();
            uncutdice.vLocation = new Vector2(900,300);
        }

        public bool UpdateCycleButton(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            uncutdice.UpdateUncutDice(DeltaTime);
            // The button's press result is taken first and may then be overridden below.
            bool CycleQuest = SpendDiceButton.UpdateButton(MultiTouchTapArray, DeltaTime);

         

            // While the purchase popup is shown, a press is discarded, so the button cannot start
            // another purchase on top of it.
            if (InGamePremiumPurchase.PremiumPopUpActive == true)
            { CycleQuest = false; }

            return CycleQuest;
        }

        public void Draw_CycleButtons(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet, SpriteFont GameFont)
        {

            // The dice and button are shifted by the same 1024 as the text box, so all three slide
            // together.
            uncutdice.DrawUncutDice(pointspritebatch, Offset + new Vector2(1024,0), SpriteSheet, false);
            SpendDiceButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset+new Vector2(1024,0), 1);
          
        }
    }
    class QuestDetail_Manager
    {
        MenuStatusBar_MiniStatusBar ministatusbar;

        DetailTextBox DetailTextBox;
        Detail_CycleButton DetailCycleButton;

        internal static bool CycleQuest = false;

        InGamePremiumPurchase IngamepremiumPurchase;

        public QuestDetail_Manager(int QuestIndex, SpriteFont GameFont, Player localplayer)
        {
            DetailCycleButton = new Detail_CycleButton(localplayer);

            DetailTextBox = new DetailTextBox(QuestIndex, GameFont);

            ministatusbar = new MenuStatusBar_MiniStatusBar();
            ministatusbar.SetUpNewMiniStatusBar(true, false, false);
        }

        public void Exit()
        {
            // Exit only animates the status bar away. The other elements leave through the offsets
            // passed to the draw method.
            ministatusbar.LerpOffScreen();
        }

        public void UpdateQuestDetail_Manager(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont, float Offset)
        {
            DetailTextBox.UpdateDetailTextBox(DeltaTime);
            // The button reacts only once the page has fully slid in. For example, Offset -1024
            // passes this check, while -1000 (mid-slide) does not.
            if (Offset < -1023)
            {
                if (DetailCycleButton.UpdateCycleButton(DeltaTime, MultiTouchTapArray))
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                    InGamePremiumPurchase.EnableBuyingSetQuest();
                    // Each confirmed press builds a new popup, replacing any earlier instance held
                    // in this field.
                    IngamepremiumPurchase = new InGamePremiumPurchase();
                    IngamepremiumPurchase.SetUpInGamePremiumPurchase(localplayer, 0);
                }

            }

            // The field stays null until the first press. After that the popup is updated every
            // frame, even while the page is sliding.
            if (IngamepremiumPurchase != null)
            { IngamepremiumPurchase.UpdateInGamePremiumPurchase(DeltaTime, MultiTouchTapArray, localplayer, GameFont, 0, false); }

            ministatusbar.UpdateMenuStatusBar(DeltaTime);
        }


        public void DrawQuestDetail_Manager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, float Offset, QuestEntry questentry,
            Player localplayer, float MainPageOffsetForExit)
        {
            // MainPageOffsetForExit is added to every element's position, so the whole page moves
            // as one when leaving.
            DetailTextBox.DrawTextButton(GameFont, pointspritebatch, HUDSheet, Offset+ MainPageOffsetForExit);

            // The quest entry uses the same 1024 shift plus a 30-pixel left margin.
            questentry.DrawQuestEntry(pointspritebatch, GameFont, HUDSheet, new Vector2(30f + Offset + 1024 + MainPageOffsetForExit, 50), true, 736);

            DetailCycleButton.Draw_CycleButtons(pointspritebatch, new Vector2(Offset+ MainPageOffsetForExit, 0), SpriteSheet, GameFont);

            if (IngamepremiumPurchase != null)
            { IngamepremiumPurchase.DrawInGamePremiumPurchase(pointspritebatch, SpriteSheet, GameFont); }

            ministatusbar.DrawMiniStatusBar(pointspritebatch, HUDSheet, SpriteSheet, GameFont, localplayer);
        }
    }
}
