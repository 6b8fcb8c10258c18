/*
 * Runs the achievements screen: a paged grid of entries, a detail view for the chosen entry, and
 * the Back and OK buttons that move between them. Setup builds the grid and the Back button and
 * places the page lerps; it must run before the per-frame UpdateAchievementViwer and
 * DrawAchievementViewer calls, which rely on the objects it creates. Each frame, Update advances
 * every lerp, reads taps and the hardware back flag, and retargets the lerps to start a slide;
 * Draw renders each part at its lerp's current offset. Selecting an entry fills a TutorialBox
 * through SetAchievementMessage. Update returns false once the Back slide-out has finished,
 * telling the caller to leave the screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Dynamic;
using System.Linq;
using SEngine;
using SEngine.Localization;
using PixelDice;

namespace PixelDice
{
    /// <summary>
    /// Holds the viewer's mode as a few flags (entry chosen, entry closing, leaving, page flip in
    /// progress) that Update sets and Update or Draw clears.
    /// </summary>
    class Achievement_Viewer
    {
        Lerp_OffsetManager mLerpControllerForCurrentPage = new Lerp_OffsetManager();//bring the achievement grid on and off_screen
        Lerp_OffsetManager mLerpControllerForOtherPage = new Lerp_OffsetManager();//supporter of achievement grid 2
        /// <summary>
        /// Slides the enlarged copy of the chosen entry between (-ReferenceScreenRes.X, 328) and
        /// (200, 328). Draw reads its offset only while an entry is chosen.
        /// </summary>
        Lerp_OffsetManager mLerpSelectedEntry = new Lerp_OffsetManager();

        /// <summary>
        /// Created anew by every Setup call, so page position and selection do not survive a
        /// re-entry to the screen.
        /// </summary>
        private Achievements_EntriesGrid achievementgrid;
        /// <summary>
        /// Entry whose detail view is showing. It is also written when a page-arrow entry is
        /// tapped, and cleared only once the OK button has slid past the left edge.
        /// </summary>
        private Achievement_Entry mSelectedEntry;
        /// <summary>
        /// Scale passed to every SetUpTutorial call in SetAchievementMessage.
        /// </summary>
        private float mTutScale = 3.0f;
        /// <summary>
        /// Position passed to every SetUpTutorial call. The on-screen slide of the text comes from
        /// mLerpText's offset at draw time.
        /// </summary>
        private Vector2 mTutPos = new Vector2(500, 230);
        /// <summary>
        /// Fixed string passed unchanged to every SetUpTutorial call, next to position and scale.
        /// </summary>
        private string mTutLength = "HHHHHHHHHHHHHHHHHHHHHHHHHH";
        /// <summary>
        /// Replaced with a new instance on each SetAchievementMessage call. It is drawn only while
        /// mIsEntryChosen is true.
        /// </summary>
        private TutorialBox mTutbox;
        /// <summary>
        /// True from the tap that opens an entry until its OK button has left the screen. While it
        /// is true the grid is not updated, and Draw shows the detail view.
        /// </summary>
        private bool mIsEntryChosen = false;
        /// <summary>
        /// Set when OK or the hardware back button closes the detail view. It keeps the detail view
        /// alive until the OK slide-out finishes.
        /// </summary>
        private bool mIsEntryClosed = false;
        /// <summary>
        /// Set when Back is pressed. While it is set, Update watches the Back button's X and
        /// returns false once the button is past either screen edge.
        /// </summary>
        private bool mIsLerping = false;
        /// <summary>
        /// True during a page flip, so Draw also renders the outgoing page. Draw clears it once the
        /// other-page lerp completes.
        /// </summary>
        private bool mIsLerpPageOff = false;
        /// <summary>
        /// Drives the slide of the tutorial text box; Draw reads its lerpoffsetmanager offset.
        /// </summary>
        private ShopLerper mLerpText = new ShopLerper();
        /// <summary>
        /// Null until the first entry is opened, and replaced by a new button on each later
        /// opening. Update and Draw check it for null before use.
        /// </summary>
        private UIButton mOK = null;
        /// <summary>
        /// Built in Setup at (100, 550). The OK button is created at the same spot, so the two swap
        /// places as the detail view opens and closes.
        /// </summary>
        private UIButton mBack = null;
        /// <summary>
        /// Shared speed for every lerp and button lerper on this screen, so all slides take the
        /// same time.
        /// </summary>
        private float mLerpSpeed = 1.7f;

        /// <summary>
        /// Reason for seperating out so the string can be localized
        /// 
        /// </summary>
        public void SetAchievementMessage(Achievement_Entry _entry,SpriteFont _gameFont)
        {
            // A new box on every call, so nothing from the previously shown entry carries over. A
            // type with no matching case keeps this fresh box without any SetUpTutorial call.
            mTutbox = new TutorialBox();
            // Worked example: Build_10Dice unlocked gives GetText(773) + "~~" + GetText(807);
            // locked, it gives GetText(794) + GetText(807).
            switch (_entry.mAchievementType)
            {
                case AchievementType.Level_AnyHeroToLevel1:
                    
                    // The unlock test reads mSelectedEntry, not _entry, so mSelectedEntry must
                    // already hold the entry being described. UpdateAchievementViwer assigns it
                    // just before calling here.
                    if(mSelectedEntry.IsAchievementUnlocked())
                    {
                        // All calls in this switch share the font, ActiveTutorialMode.None, true,
                        // and the three m-Tut fields. Only the text differs between cases.
                        mTutbox.SetUpTutorial(Localization.GetText(761) + "~~" +
                            Localization.GetText(795) /*"You have gained your first experience points!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        // The locked form has no "~~" and no title, only the shared prefix id and
                        // this entry's description id.
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(795), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }


                    break;
                // Title 762, description 796; locked text is 794 + 796.
                case AchievementType.Level_AnyHeroToLevel10:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(762) + "~~" + 
                            Localization.GetText(796) /*"You have gained 10 experience points!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(796), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Level_AnyHeroToLevel30:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(763) + "~~" + 
                            Localization.GetText(797) /*"You have gained 30 experience points!" */, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(797), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Level_AnyHeroToLevel50:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(764) + "~~" + 
                            Localization.GetText(798) /*"You have gained 50 experience points!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(798), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                // First of the capture cases: title 765, description 799.
                case AchievementType.Capture_your1stmonster:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(765) + "~~" + 
                            Localization.GetText(799) /*"You have captured your first monster!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(799), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Capture_30monsters:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(766) + "~~" + 
                            Localization.GetText(800) /*"You have captured your 30 monsters!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(800), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Capture_100monsters:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(767) + "~~" + 
                            Localization.GetText(801) /*"You have captured your first 100 monsters!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(801), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;

                // The unique-capture cases continue the same run: titles 768 to 770 with
                // descriptions 802 to 804.
                case AchievementType.Capture_20UniqueMonsters:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(768) + "~~" + 
                            Localization.GetText(802) /*"You have captured your first 20 unique monsters!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(802), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Capture_40UniqueMonsters:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(769) + "~~" + 
                            Localization.GetText(803) /*"You have captured your first 40 unique monsters!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(803), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Capture_100UniqueMonsters:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(770) + "~~" + 
                            Localization.GetText(804) /*"You have captured your first 100 unique monsters!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        // Same locked form as the other cases: prefix 794 followed by description
                        // 804.
                        mTutbox.SetUpTutorial(Localization.GetText(794) + Localization.GetText(804), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Release_1Monster:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(771) + "~~" + 
                            Localization.GetText(805) /*"You have released your first monster!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(805), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                // Dice-building cases: titles 772 to 774, descriptions 806 to 808.
                case AchievementType.Build_your1stDice:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(772) + "~~" + 
                            Localization.GetText(806) /*"You have assembled your first dice!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(806), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Build_10Dice:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(773) + "~~" + 
                            Localization.GetText(807) /*"You have built 10 dice!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(807), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Build_50Dice:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(774) + "~~" + 
                            Localization.GetText(808) /*"You have built 50 dice!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(808), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                // Unlock cases for Wizard, Ninja and Hunter use titles 775 to 777 and descriptions
                // 809 to 811.
                case AchievementType.Unlock_Wizard:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(775) + "~~" + 
                            Localization.GetText(809) /*"You have unlocked the Wizard!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(809), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Unlock_Ninja:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(776) + "~~" + 
                            Localization.GetText(810) /*"You have unlocked the Ninja!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(810), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Unlock_Hunter:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(777) + "~~" + 
                            Localization.GetText(811) /*"You have unlocked the Hunter!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(811), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.ObtainItem_AttackAPull:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(778) + "~~" + 
                            Localization.GetText(812) /*"You have obtain the Attack-A-Pull Sticker!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(812), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Smash_1Dice:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(779) + "~~" + 
                            Localization.GetText(813) /*"You have smash your first dice!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(813), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Smash_10Dice:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(780) + "~~" + 
                            Localization.GetText(814) /*"You have smash 10 dice!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(814), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                // Capture-dice cases: titles 781 and 782, descriptions 815 and 816.
                case AchievementType.Build_15CaptureDiceToWizard:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(781) + "~~" + 
                            Localization.GetText(815) /*"You have assembled 15 capture dice to Wizard!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(815), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Build_50CaptureDiceToWizard:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(782) + "~~" + 
                            Localization.GetText(816) /*"You have built 50 Capture Dice to Wizard!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(816), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Complete_50Quests:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(783) + "~~" + 
                            Localization.GetText(817) /*"You have completed 50 quest!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(817), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Kill_200Monsters:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(784) + "~~" + 
                            Localization.GetText(818) /*"You have killed 200 monsters!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(818), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Capture_HeartBeaterMonster:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(785) + "~~" + 
                            Localization.GetText(819) /*"You have captured first Heart-Beater Monster!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(819), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Roll_2000DiceDamage:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(786) + "~~" + 
                            Localization.GetText(820) /*"You have roll 2000 damage with Dice!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(820), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Train_MonsterTolvl30:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(787) + "~~" + 
                            Localization.GetText(821) /*"You have trained a Monster to level 30!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(821), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                // The PVP cases use titles 788 to 792 and descriptions 822 to 826.
                case AchievementType.Defeat_1inPVP:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(788) + "~~" +
                            Localization.GetText(822)/*"You have won an PVP Battle!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(822), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Defeat_10inPVP:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(789) + "~~" +
                             Localization.GetText(823) /*"You have won +10 PVP Battles!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(823), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Defeat_50inPVP:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        // Title 790 with description 824, keeping the 34 gap.
                        mTutbox.SetUpTutorial(Localization.GetText(790) + "~~" +
                            Localization.GetText(824), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(824), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Defeat_100inPVP:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(791) + "~~" +
                             Localization.GetText(825)/*"You have won +100 PVP Battles!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(825), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                case AchievementType.Defeat_500inPVP:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(792) + "~~" +
                             Localization.GetText(826) /*"You have won +500 PVP Battles!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(826), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
                // Last case in the run: title 793 and description 827. Id 794 sits between the two
                // ranges and prefixes every locked message.
                case AchievementType.Steal_500TrophyDice:
                    if (mSelectedEntry.IsAchievementUnlocked())
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(793) + "~~" +
                             Localization.GetText(827) /*"You have stole +500 Trophy Dice!"*/, _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    else
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(794) /*"Reach "*/ + Localization.GetText(827), _gameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale);
                    }
                    break;
            }
        }//SetAchievementMessage
        /// <summary>
        /// try and grab the requested achievement entry
        /// </summary>
        public Achievement_Entry GetAchievementEntry(AchievementType _type)
        {
            return achievementgrid.GetAchievementEntry(_type);
        }

        /// <summary>
        /// Resets the screen to its entry state: flags cleared, no selection, no OK button, a new
        /// grid, and a Back button that slides in from the right. Call it each time the screen is
        /// opened, before any update or draw.
        /// </summary>
        public void Setup()
        {
            // Switches the shared screen heading to the achievements title as the screen opens.
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.Achievements);
            mIsEntryChosen = false;
            mIsEntryClosed = false;
            mIsLerping = false;
            mIsLerpPageOff = false;
            mSelectedEntry = null;
            // Clears any OK button left from an earlier visit, so Update and Draw skip it until an
            // entry is opened.
            mOK = null;
            mBack = null;

            achievementgrid = new Achievements_EntriesGrid();
            achievementgrid.SetUpEntriesGrid();

            // Back sits at (100, 550). The second vector is passed the same way for the OK button
            // later.
            mBack = new UIButton(new Vector2(100, 550), new Vector2(100, 4));
            mBack.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);
            mBack.SetTitle(Localization.GetText(1367) /*"Back"*/);

            // The current page starts at twice the screen width to the right and slides to (0, 0),
            // so the grid enters from the right.
            mLerpControllerForCurrentPage.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X * 2, 0), new Vector2(0, 0));
            mLerpControllerForCurrentPage.SetLerpSpeed(mLerpSpeed);

            // The other page is parked at twice the screen height below, with the same start and end, so
            // it stays out of view until a page flip gives it a real slide.
            mLerpControllerForOtherPage.SetUpCustomLerp(new Vector2(0, Game1.ReferenceScreenRes.Y * 2), new Vector2(0, Game1.ReferenceScreenRes.Y * 2));
            mLerpControllerForOtherPage.SetLerpSpeed(mLerpSpeed);
        }
        /// <summary>
        /// Per-frame logic. Returns false only on the frame after the Back slide-out carries the
        /// button past a screen edge; otherwise it returns true. Callers must have run Setup first,
        /// since mBack, achievementgrid and the lerps it configures are used with no null check.
        /// </summary>
        public bool UpdateAchievementViwer(float _deltaTime,Vector2[] _multiTouchTapArray,SpriteFont _gameFont,Player localplayer) {
            

            // All lerps advance before any input is read, so retargeting below starts from this
            // frame's positions.
            mLerpControllerForCurrentPage.UpdateLerp(_deltaTime);
            mLerpControllerForOtherPage.UpdateLerp(_deltaTime);
            mBack.UpdateLerper(_deltaTime);
            mLerpSelectedEntry.UpdateLerp(_deltaTime);

            // The grid is frozen while the detail view is open.
            if (!mIsEntryChosen)
            {
                achievementgrid.UpdateAchievmentGrid(_deltaTime);
            }

            // The leave test runs after the lerps advance. This frame's position decides, and no
            // further input is handled once the button is off-screen.
            if (mIsLerping)
            {
                // Back lerps to the right when leaving, so X >= ReferenceScreenRes.X is the usual
                // trigger. X < 0 also ends the screen.
                if (mBack.GetPos().X < 0 || mBack.GetPos().X >= Game1.ReferenceScreenRes.X)
                {
                    mIsLerping = false;
                    return false;
                }
            }

            // mOK is null until the first entry is opened, so its lerper only advances once it
            // exists.
            if (mOK != null)
            {
                mOK.UpdateLerper(_deltaTime);
            }

            // This block assumes mOK and mTutbox are set; both are created in the same step that
            // sets mIsEntryChosen.
            if (mIsEntryChosen)
            {
                mLerpText.Update(_deltaTime);
                mTutbox.UpdateTutorialBox(_deltaTime);
                mSelectedEntry.UpdateEntry(_deltaTime);

                // Once closing, the detail view stays drawn until OK has slid past the left edge.
                // Only then are the flag and the selection cleared.
                if (mIsEntryClosed)
                {
                    if (mOK.GetPos().X < 0)
                    {
                        mIsEntryChosen = false;
                        mSelectedEntry = null;
                    }
                }

                bool checktoleavescreen = false;

                // The OK tap is checked every frame while the view is open, including during its
                // own slide-out.
                checktoleavescreen = mOK.IsButtonClicked(_deltaTime, _multiTouchTapArray);
                // The hardware back button acts as OK only while OK is on-screen (X >= 0), so it
                // cannot retrigger during the exit slide.
                if (localplayer.playerinput.BackbuttonPressed)
                {
                    if (mOK != null)
                    {
                        if (mOK.GetPos().X >= 0)
                        {
                            checktoleavescreen = true;
                        }
                    }
                }


                if (checktoleavescreen)
                {
                    // Clearing the flag here stops the same press from also firing the Back
                    // handling further down this frame, which would leave the screen instead of
                    // closing the entry.
                    localplayer.playerinput.BackbuttonPressed = false;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    mIsEntryClosed = true;
                    // The grid returns from twice the screen height above to (0, 0), reversing the
                    // upward slide used when the entry was opened.
                    mLerpControllerForCurrentPage.SetUpCustomLerp(new Vector2(0, -Game1.ReferenceScreenRes.Y * 2), new Vector2(0, 0));
                    mLerpControllerForCurrentPage.SetLerpSpeed(mLerpSpeed);
                    // Back is reset to its home spot and re-lerped in from the left, since it left
                    // to the left when the entry opened.
                    mBack.SetPos(new Vector2(100, 550));
                    mBack.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
                    mOK.LerpOffScreen();
                    // The enlarged entry slides from (200, 328) to a full screen width left of the
                    // origin, the reverse of its entry slide.
                    mLerpSelectedEntry.SetUpCustomLerp(new Vector2(200, 328), new Vector2(-Game1.ReferenceScreenRes.X, 328));
                    mLerpSelectedEntry.SetLerpSpeed(mLerpSpeed);
                    mLerpText.LerpOffscreen();
                }

            }

            // The grid is hit-tested with the current page's lerp offset, the same offset
            // DrawCurrentPage uses. The returned entry decides between a page flip and a detail
            // view.
            if (achievementgrid.IsAnyAchievementSelected(_deltaTime, _multiTouchTapArray, new Vector2(mLerpControllerForCurrentPage.Offset.X, mLerpControllerForCurrentPage.Offset.Y)))
            {
                mSelectedEntry = achievementgrid.GetSelectedAchievement();
                // mDirectional 2 is the next-page arrow and 1 the previous-page arrow; any other
                // value opens the entry's details.
                if (mSelectedEntry.mDirectional == 2)//a new page
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                    achievementgrid.GoToNextPage();
                    // Setting this makes Draw render the outgoing page on the other-page lerp
                    // until that slide completes.
                    mIsLerpPageOff = true;
                    // On a page flip the outgoing page moves up by twice the screen height on
                    // the other page's lerp while the new page comes up from below on the current
                    // page's lerp. For the previous
                    // page both directions are reversed.
                    mLerpControllerForOtherPage.SetUpCustomLerp(new Vector2(0, 0), new Vector2(0, -Game1.ReferenceScreenRes.Y * 2));
                    mLerpControllerForOtherPage.SetLerpSpeed(mLerpSpeed);
                    mLerpControllerForCurrentPage.SetUpCustomLerp(new Vector2(0, Game1.ReferenceScreenRes.Y * 2), new Vector2(0, 0));
                    mLerpControllerForCurrentPage.SetLerpSpeed(mLerpSpeed);
                }
                else if(mSelectedEntry.mDirectional == 1)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                    achievementgrid.GoToPreviousPage();
                    // Previous page: the outgoing page goes down to twice the screen height while
                    // the new page comes down from twice the height above.
                    mIsLerpPageOff = true;
                    mLerpControllerForOtherPage.SetUpCustomLerp(new Vector2(0, 0), new Vector2(0, Game1.ReferenceScreenRes.Y * 2));
                    mLerpControllerForOtherPage.SetLerpSpeed(mLerpSpeed);
                    mLerpControllerForCurrentPage.SetUpCustomLerp(new Vector2(0, -Game1.ReferenceScreenRes.Y * 2), new Vector2(0, 0));
                    mLerpControllerForCurrentPage.SetLerpSpeed(mLerpSpeed);
                }
                else//an achievement from the page is selected
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                    // mIsEntryClosed is reset here, so reopening an entry during a close slide
                    // cancels that close.
                    mIsEntryChosen = true;
                    mIsEntryClosed = false;

                    // mSelectedEntry was assigned above, which SetAchievementMessage requires for
                    // its unlock test.
                    SetAchievementMessage(mSelectedEntry,_gameFont);

                    mSelectedEntry.SwichToSelectedView();
                    // The entry enters from a full screen width left of the origin and stops at
                    // (200, 328).
                    mLerpSelectedEntry.SetUpCustomLerp(new Vector2(-Game1.ReferenceScreenRes.X, 328), new Vector2(200, 328));
                    mLerpSelectedEntry.SetLerpSpeed(mLerpSpeed);
                    // The grid slides up and out to twice the screen height above while the detail
                    // view is shown.
                    mLerpControllerForCurrentPage.SetUpCustomLerp(new Vector2(0, 0), new Vector2(0, -Game1.ReferenceScreenRes.Y * 2));
                    mLerpControllerForCurrentPage.SetLerpSpeed(mLerpSpeed);
                    // Back exits to the left while the new OK button enters at Back's spot from
                    // the same side.
                    mBack.LerpOffScreen(UIObject.LERP_TYPE.LEFT);
                    mOK = new UIButton(new Vector2(100, 550), new Vector2(100, 4));
                    mOK.SetTitle(Localization.GetText(1368) /*"OK"*/);
                    mOK.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
                    mLerpText.SetUp();
                }
            }


            // Back is checked every frame, even while an entry is open, and leaves the whole
            // screen rather than closing the entry.
            bool backPressed = false;

            backPressed = mBack.IsButtonClicked(_deltaTime, _multiTouchTapArray);
            // The hardware back flag counts only while Back is on-screen. When the detail view has
            // already consumed the flag this frame, this test finds it false.
            if (localplayer.playerinput.BackbuttonPressed)
            {
                if (mBack != null)
                {
                    if (mBack.GetPos().X >= 0)
                    {
                        backPressed = true;
                    }
                }
            }
            if (backPressed)
            {
                // The flag is consumed so other screens do not react to the same press.
                localplayer.playerinput.BackbuttonPressed = false;
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                // From now on the early-return check at the top watches the Back button, ending
                // the screen once it is past an edge.
                mIsLerping = true;
                mBack.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                // The page slides right from wherever it is now to twice the screen width, keeping
                // its current Y, so an exit started mid-slide does not jump.
                mLerpControllerForCurrentPage.SetUpCustomLerp(new Vector2(mLerpControllerForCurrentPage.Offset.X, mLerpControllerForCurrentPage.Offset.Y), new Vector2(Game1.ReferenceScreenRes.X * 2, mLerpControllerForCurrentPage.Offset.Y));
                mLerpControllerForCurrentPage.SetLerpSpeed(mLerpSpeed);
            }

            // Still on this screen; the caller keeps calling update and draw.
            return true;
        }
        /// <summary>
        /// Draws in back-to-front order: the grid pages, then the detail view, then the buttons on
        /// the second sprite batch. Draw also clears mIsLerpPageOff, so a page flip's end is
        /// detected here rather than in Update.
        /// </summary>
        public void DrawAchievementViewer(SpriteBatch _pointSpriteBatch,SpriteBatch _pointSpriteBatchToPlayer,SpriteFont _gameFont,Texture2D _HUDSheet,Texture2D _spriteSheet){

            //draw the curpage
            achievementgrid.DrawCurrentPage(_pointSpriteBatch, _HUDSheet, _spriteSheet, _gameFont, new Vector2( mLerpControllerForCurrentPage.Offset.X,  mLerpControllerForCurrentPage.Offset.Y));

            // During a flip both pages are drawn: the current one at its offset and the outgoing
            // one at the other-page offset.
            if (mIsLerpPageOff)
            {
                if (!mLerpControllerForOtherPage.IsLerpComplete())
                {
                    achievementgrid.DrawOtherPage(_pointSpriteBatch, _HUDSheet, _spriteSheet, _gameFont, new Vector2(mLerpControllerForOtherPage.Offset.X, mLerpControllerForOtherPage.Offset.Y));
                }
                else
                {
                    // Once the other-page slide completes, the outgoing page is no longer drawn.
                    mIsLerpPageOff = false;
                }
            }
            // Stays true through the OK slide-out, so the entry and text keep drawing while they
            // leave.
            if (mIsEntryChosen)
            {
                // The entry and the text box follow separate lerps, so they can move
                // independently.
                Vector2 mChosenLerp = new Vector2(mLerpSelectedEntry.Offset.X, mLerpSelectedEntry.Offset.Y);
                mSelectedEntry.DrawSelectedEntry(_pointSpriteBatch, _HUDSheet, _spriteSheet, _gameFont,mChosenLerp);

                mTutbox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet, new Vector2(mLerpText.lerpoffsetmanager.Offset.X, mLerpText.lerpoffsetmanager.Offset.Y));
            }

            // Once created, OK stays non-null after closing and keeps being drawn at its
            // off-screen position until the next Setup.
            if (mOK != null)
            {
                mOK.DrawButton(_pointSpriteBatchToPlayer,_spriteSheet,_gameFont);
            }

            

            

            // Back is drawn unconditionally, relying on Setup having created it.
            mBack.DrawButton(_pointSpriteBatchToPlayer, _spriteSheet, _gameFont);
            
        }
    }
}
