/*
 * Turns the story element chosen by StoryCheck, plus a step number, into what one step of that
 * cutscene shows. GetStoryState picks a sequence from StoryCheck.ActiveStoryElement, then a step
 * from ID. It fills the out parameters with the event type, text from Localization or
 * TransitionalText, and the LastEvent and BeyondLastEvent flags. Some steps also change game
 * state, such as raising and saving progress, opening the store link, starting the capture-dice
 * tutorial, enabling bargain offers or opening the purchase overlay, and do so each time that step
 * is requested. For most sequences, an ID past the final step returns both flags true with empty
 * text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using PixelDice.FirstTimeBuyer_bargains;

namespace PixelDice
{
    class StoryCueSheet
    {
        /// <summary>
        /// For most sequences, the step with LastEvent true is the last one with content, and the
        /// next ID returns LastEvent and BeyondLastEvent together. The element branches test
        /// distinct enum values, so their order does not change the result. localplayer is used
        /// only by steps with side effects, and GameFont only by the purchase overlay step.
        /// </summary>
        internal static void GetStoryState(ref int ID,
            out string BoxText,
            out StoryEventType storyeventtype,
            out float HoldTime,
            out Vector2 Position,
            out bool LastEvent,
            out bool BeyondLastEvent,
            Player localplayer, SpriteFont GameFont)
        {
            // Defaults for every call: a plain tap box with empty text, zero hold time, position
            // (300, 100) and both flags false. The branches below change only the event type, the
            // text and the two flags, so HoldTime and Position always come back as set here.
            storyeventtype = StoryEventType.TextBoxWaitForTap;
            BoxText = "";
            HoldTime = 0;
            Position = new Vector2(300, 100);
            LastEvent = false;
            BeyondLastEvent = false;
            // FirstLevelComplete has three steps, and the last one uses the coin text box type. An
            // ID of 3 or above ends the sequence.
            if (StoryCheck.ActiveStoryElement == StoryElement.FirstLevelComplete)
            {
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(553);
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(554);
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWithCoinsForTap;
                    BoxText = Localization.GetText(555);
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.DiceRecipeGuyUnlocked)
            {
                // DiceRecipeGuyUnlocked has two steps and ends on the coin text box.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(556);
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWithCoinsForTap;
                    BoxText = Localization.GetText(557);
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.ShopGuyUnlocked)
            {
                // ShopGuyUnlocked has two plain text steps; its last step stays a plain tap box
                // rather than the coin type.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(558);
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(559);
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.ActivistsUnlocked)
            {
                // ActivistsUnlocked has four plain text steps, IDs 0 to 3, with ID 3 marked last.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(560);
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(561);
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(562);
                }
                else if (ID == 3)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(563);
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.RateOurGame)
            {

                if (ID == 0)
                {
                    // Step 0 raises saved progress to minimum values before showing its text.
                    // Completed counts rise to at least 7 in area 0 and 5 in area 1, and unlocked
                    // counts to at least 7 and 6. Higher values are kept, e.g. an area 1
                    // completion count of 8 stays 8 while 3 becomes 5. The player is then saved
                    // with a second argument of 0, so this write happens every time step 0 is
                    // requested.
                    if (Player.CompletedLevelsPerArea[0] < 7)
                    {
                        Player.CompletedLevelsPerArea[0] = 7;
                    }

                    if (Player.CompletedLevelsPerArea[1] < 5)
                    {
                        Player.CompletedLevelsPerArea[1] = 5;
                    }

                    if (Player.UnlockedLevelsPerArea[0] < 7)
                    {
                        Player.UnlockedLevelsPerArea[0] = 7;
                    }

                    if (Player.UnlockedLevelsPerArea[1] < 6)
                    {
                        Player.UnlockedLevelsPerArea[1] = 6;
                    }

                    SaveLoad.SaveThisPlayer(localplayer, 0);
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(571);
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(572);
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(573);
                }
                else if (ID == 3)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(574);
                }
                else if (ID == 4)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(575);
                }
                else if (ID == 5)
                {
                    // The final step opens the store page through AppStoreLinker before returning
                    // the coin text box, so requesting step 5 again opens the page again.
                    AppStoreLinker.OpenAppStore(SEngine.ExternalLinks.AppStorePage);
                    storyeventtype = StoryEventType.TextBoxWithCoinsForTap;
                    BoxText = Localization.GetText(576);
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.CaptureDiceGuyUnlocked)
            {
                // CaptureDiceGuyUnlocked has fifteen steps, IDs 0 to 14, mixing tap boxes with
                // capture-dice mini-game steps. No step sets LastEvent true, so the sequence ends
                // only when ID reaches 15, which returns both flags true.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(564);
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(565);
                    LastEvent = false;
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    // From step 2 on, text comes from TransitionalText fields instead of
                    // Localization.GetText.
                    BoxText = TransitionalText.CaptureDiceUnlcoked3;
                    LastEvent = false;
                }
                else if (ID == 3)
                {
                    // Step 3 starts the demo. It sets the tutorial mode, switches the overlay to
                    // capture set-up and sets hero 0's target X position to 0. It returns no text,
                    // so BoxText stays empty.
                    storyeventtype = StoryEventType.CaptureDiceMiniGameNoTextBox;
                    Game1.tutorialmode = ActiveTutorialMode.CaptureDiceGameDemo01;
                    GameOverlayController.gameloopOverLayMode = GameLoopOverLayMode.CaptureMonsterGameSetUp;
                    localplayer.heroes[0].SetTargetWorldPositionX(0f);
                    LastEvent = false;
                }
                else if (ID == 4)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked4; ;
                    LastEvent = false;
                }
                else if (ID == 5)
                {
                    // Step 5 shows the mini-game with no box and leaves BoxText at its empty
                    // default.
                    storyeventtype = StoryEventType.CaptureDiceMiniGameNoTextBox;
                    LastEvent = false;
                }
                else if (ID == 6)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked5;
                    LastEvent = false;
                }
                else if (ID == 7)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked6;
                    LastEvent = false;
                    // Step 7 sets StorySceneManager.TutorialCaptureGame_GoToNextPhase while
                    // returning its text.
                    StorySceneManager.TutorialCaptureGame_GoToNextPhase = true;
                }
                else if (ID == 8)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked7;
                    LastEvent = false;
                }
                else if (ID == 9)
                {
                    // Step 9 clears StorySceneManager.BlockCaptureDiceRollButton and shows no
                    // text. Steps 9 to 13 never assign LastEvent, so they keep the default false.
                    StorySceneManager.BlockCaptureDiceRollButton = false;
                    storyeventtype = StoryEventType.CaptureDiceMiniGameNoTextBox;
                }
                else if (ID == 10)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked8;
                }
                else if (ID == 11)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked9;
                }
                else if (ID == 12)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked10; ;
                }
                else if (ID == 13)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked11; ;
                }
                else if (ID == 14)
                {
                    // Step 14 is the last step with content, yet it still returns LastEvent false.
                    storyeventtype = StoryEventType.CaptureDiceMiniGameNoTextBox;
                    LastEvent = false;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.MonsterBargainPerson)
            {
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    // Step 0 sets FirstTimeBuyerSystem.EnableThisItemFromStoryCueSheet and
                    // IAP_OverLayController.ForceMonsterBargains, three steps before step 3 opens
                    // the purchase overlay.
                    FirstTimeBuyerSystem.EnableThisItemFromStoryCueSheet = true;
                    IAP_OverLayController.ForceMonsterBargains = true;
                    BoxText = Localization.GetText(587);
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(588);
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(589);
                }
                else if (ID == 3)
                {
                    // The final step activates the purchase overlay for the local player with the
                    // passed font. This is the only use of GameFont.
                    Game1.iapoverlay.ActivateIAP(localplayer, true, GameFont);
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(590);
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.MinerGuyUnlocked)
            {
                // MinerGuyUnlocked has five steps, 0 to 4, and ends on the coin text box.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(582);
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(583);
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(584);
                }
                else if (ID == 3)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(585);
                }
                else if (ID == 4)
                {
                    storyeventtype = StoryEventType.TextBoxWithCoinsForTap;
                    BoxText = Localization.GetText(586);
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.ItemsGuyUnlocked)
            {
                // ItemsGuyUnlocked has five plain text steps. It is chosen by the separate level
                // 201 check that runs after the else-if chain in
                // StoryCheck.CheckLevelCompleteForStory.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(577);
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(578);
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(579);
                    LastEvent = false;
                }
                else if (ID == 3)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(580);
                    LastEvent = false;
                }
                else if (ID == 4)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(581);
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.KingdomOfCourageGuyFound)
            {
                // KingdomOfCourageGuyFound has five plain steps with text taken from
                // TransitionalText rather than Localization; step 4 is last.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.MultiPlayerReval01;
                    LastEvent = false;
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.MultiPlayerReval02;
                    LastEvent = false;
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.MultiPlayerReval03;
                    LastEvent = false;
                }
                else if (ID == 3)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.MultiPlayerReval04;
                    LastEvent = false;
                }
                else if (ID == 4)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.MultiPlayerReval05;
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.BiologistMet)
            {
                // BiologistMet has the same five-step shape as the sequence above, also with
                // TransitionalText text.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.BiologistReveal01;
                    LastEvent = false;
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.BiologistReveal02;
                    LastEvent = false;
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.BiologistReveal03;
                    LastEvent = false;
                }
                else if (ID == 3)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.BiologistReveal04;
                    LastEvent = false;
                }
                else if (ID == 4)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.BiologistReveal05;
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.ArchitectMet)
            {
                // ArchitectMet has four steps, with step 3 marked last; ID 4 returns both flags
                // true.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.ArchitectReveal01;
                    LastEvent = false;
                }
                else if (ID == 1)
                {
                    // Step 1 uses the coin text box type in the middle of the sequence, unlike the
                    // other sequences, which place it on their final step.
                    storyeventtype = StoryEventType.TextBoxWithCoinsForTap;
                    BoxText = TransitionalText.ArchitectReveal02;
                    LastEvent = false;
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.ArchitectReveal03;
                    LastEvent = false;
                }
                else if (ID == 3)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.ArchitectReveal04;
                    LastEvent = true;
                }
                else if (ID == 4)
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            //Risky tower maps
            else if (StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFirstFloor)
            {
                // A player with HighestLevelReachedInRiskyTower above 0 starts three steps in.
                // Their ID 0 maps to step 3 and ID 1 to the shop step 4, so ID 2 already ends the
                // sequence. A first-time player sees steps 0 to 4 unchanged.
                int IDforActiveCustomLogic = ID;
                if (localplayer.HighestLevelReachedInRiskyTower > 0)
                {
                    IDforActiveCustomLogic += 3;
                }

                if (IDforActiveCustomLogic == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(1448);
                }
                else if (IDforActiveCustomLogic == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(1449);
                }
                else if (IDforActiveCustomLogic == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(1450);
                }
                else if (IDforActiveCustomLogic == 3)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(1451);
                }
                else if (IDforActiveCustomLogic == 4)
                {
                    // Step 4 switches to the tower shop event type and is the last step.
                    storyeventtype = StoryEventType.TowerShop;
                    BoxText = Localization.GetText(1452);
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor6)
            {
                // Every Risky Tower shop floor chosen after the first lands here. ID 0 is a single
                // tower shop step marked last, and any other ID ends the sequence.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TowerShop;
                    BoxText = Localization.GetText(1465);
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else
            {
                // Any other element gets a single step that reuses text ID 577, the same text as
                // ItemsGuyUnlocked step 0.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = Localization.GetText(577);
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
        }
    }
}
