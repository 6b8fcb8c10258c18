/*
 * Drives the shop train car's characters and speech box: the player's hero, a shopkeeper, a
 * masseuse, and a TutorialBox that shows their lines. SetUpShopKeeperGuy builds a fresh box each
 * time it is called and picks an opening line. That line comes from the shopkeeper or, when there
 * is none, from a message chosen by level. PurchaseSelected and ActivateSimpelDescription later
 * replace the box's text through CreateTextBox. UpdateShopKeeperGuy counts down a pause before
 * letting the box advance, and walks the hero toward a target offset held in an internal static
 * field that code outside the class can set. Static state is shared by every instance and lasts
 * beyond each controller: the intro randomizer, the message count, the facing and target values,
 * and the first-message flag.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Localization;


namespace PixelDice
{
    /// <summary>
    /// Holds the state for one shop scene. The constructor only builds sprites, and
    /// SetUpShopKeeperGuy must run before any method that touches TextBox, since the box is created
    /// there.
    /// </summary>
    class ShopKeeperController
    {
        /// <summary>
        /// Created anew by each SetUpShopKeeperGuy call. CreateTextBox, ActivateSimpelDescription
        /// and PurchaseSelected dereference it, as do the update and draw methods while
        /// TextBoxIsActive, so all of them require that setup has run.
        /// </summary>
        TutorialBox TextBox;
        /// <summary>
        /// Shared by every controller and created only once, by the first constructor, so the
        /// sequence of intro lines for later visits carries on across instances.
        /// </summary>
        static UniqueRandomizer uniquerandomizer;

        /// <summary>
        /// Seconds left before the box starts taking taps and updating. UpdateShopKeeperGuy
        /// subtracts DeltaTime each frame, and the box runs only once this drops below zero.
        /// </summary>
        float PauseTimer = 0;
        /// <summary>
        /// Box position for shopkeeper and purchase text; the no-shopkeeper branch of setup uses
        /// (60, 530) instead.
        /// </summary>
        static Vector2 DefaultPosForTextBox = new Vector2(60, 40);
        /// <summary>
        /// Copied into the hero's IsOpponnet on each update, and reset to false by every
        /// constructor.
        /// </summary>
        internal static bool PlayerCharacterIsFacingLeft = false;
        GameObject ShopKeeper;
        SmartObject PlayerCharacter;
        /// <summary>
        /// Hero's base position in unscaled units, set in the constructor and multiplied by the
        /// hero's scale on each update.
        /// </summary>
        Vector2 PlayerLocation;

        /// <summary>
        /// Gates updating and drawing of the box. Setup clears it when there is no shopkeeper and
        /// the level has no matching message.
        /// </summary>
        bool TextBoxIsActive = true;

        /// <summary>
        /// Current horizontal offset added to the hero's position; it moves toward
        /// TargetPlayerCharacterOffset at a fixed speed.
        /// </summary>
        float PlayerCharacterOffset = 0;
        /// <summary>
        /// Where the hero should stand. Because it is static, code outside this instance can set it
        /// to make the hero walk.
        /// </summary>
        internal static float TargetPlayerCharacterOffset = 0;

        GameObject masseuse;
        /// <summary>
        /// Counts setup calls across all instances. While it is zero, the intro comes from a fixed
        /// pair of lines instead of the shared randomizer.
        /// </summary>
        static int SHopKeeperMessageCount = 0;
        /// <summary>
        /// When set, the next setup call replaces whatever pause it chose with 0.4 seconds and
        /// clears the flag, so it applies to one setup only.
        /// </summary>
        internal static bool FirstMessageAfterSetUp = false;

        /// <summary>
        /// Recorded by PurchaseSelected so ActivateSimpelDescription knows which item's plain
        /// description to show.
        /// </summary>
        ShopButtonType CurrentPurchaseType;
        /// <summary>
        /// Stops ActivateSimpelDescription from rebuilding the box on repeated calls. CreateTextBox
        /// clears it whenever any new text is shown.
        /// </summary>
        bool SimpleDescriptionActive=false;
        public ShopKeeperController(Hero hero)
        {
            // Resets the shared facing and target values, so a new scene starts facing right with
            // no walk pending, matching the instance's zero offset.
            PlayerCharacterIsFacingLeft = false;
            TargetPlayerCharacterOffset = 0;
            PlayerCharacter = hero;
            if (uniquerandomizer == null)
            {
                uniquerandomizer = new UniqueRandomizer(0, 24);
            }

            // ShopKeeper is null in a freshly constructed instance, so this block runs on every
            // construction; it also sets the hero's position, scale and draw origin.
            if (ShopKeeper == null)
            {
                ShopKeeper = new GameObject();
                ShopKeeper.DrawRect = CharacterRectangles.ShopKeeper;
                ShopKeeper.SetDrawOriginToCentre();
                ShopKeeper.DrawOrigin.Y = ShopKeeper.DrawRect.Height; //Drawn from base of character.
                ShopKeeper.vLocation = new Vector2(-106, -16);

                // The hero stands 24 units left of the shopkeeper, at the same height.
                PlayerLocation = new Vector2(-130, -16);

                // The hero and shopkeeper share one scale so they match in size; the masseuse uses
                // the same product.
                ShopKeeper.scale = Game1.PixelScale * ScrollingDungeonController.ScrollingDungeonScale;
                PlayerCharacter.scale = ShopKeeper.scale;
                PlayerCharacter.SetDrawOriginToCentre();
                PlayerCharacter.DrawOrigin.Y = PlayerCharacter.DrawRect.Height; //Drawn from base of character.
            }

            if (masseuse == null)
            {
                masseuse = new GameObject();
                masseuse.scale = Game1.PixelScale * ScrollingDungeonController.ScrollingDungeonScale;
                masseuse.DrawRect = CharacterRectangles.masseuse;
                masseuse.SetDrawOriginToCentre();
                masseuse.DrawOrigin.Y = masseuse.DrawRect.Height; //Drawn from base of character.
                // While the spa car is active, X here is overwritten with -250 on every draw.
                masseuse.vLocation = new Vector2(0, -16);
            }

        }

        /// <summary>
        /// Resets the pause, picks the opening line and its box position, bumps the shared message
        /// count, then builds the box. The count is incremented after GetShopKeeperTextForIntro
        /// reads it, so the very first call in the game sees zero.
        /// </summary>
        public void SetUpShopKeeperGuy(SpriteFont GameFont) //Happens once per train entered.
        {
            TextBox = new TutorialBox();
            PauseTimer = 0;

            string TextToDisplay = "";
            Vector2 posfortextbox = DefaultPosForTextBox;
            if (ShopController.ShopHasShopKeeper)
            {
                TextToDisplay = GetShopKeeperTextForIntro();
                // With a shopkeeper, a 1.5 second pause comes before the intro, and the stamina
                // tutorial text replaces the usual greeting.
                PauseTimer = 1.5f;
                if (StaminaSpaController.StaminaTutrialActive)
                    TextToDisplay = Localization.GetText(479);
            }
            else
            {
                // Levels are offset by one when choosing text: level 3 shows 611, 4 shows 612, 5
                // shows 613 and 6 shows 614. For example, ActiveevelNow 4 equals 3 + 1 and picks
                // 612. Any other level hides the box for this controller.
                int ExtraLevelForTextReferecning = 1;
                posfortextbox = new Vector2(60, 530);

                if (Game1.ActiveevelNow == (2 + ExtraLevelForTextReferecning))
                    TextToDisplay = Localization.GetText(611);
                else if (Game1.ActiveevelNow == (3 + ExtraLevelForTextReferecning))
                    TextToDisplay = Localization.GetText(612);
                else if (Game1.ActiveevelNow == (4 + ExtraLevelForTextReferecning))
                    TextToDisplay = Localization.GetText(613);
                else if (Game1.ActiveevelNow == (5 + ExtraLevelForTextReferecning))
                    TextToDisplay = Localization.GetText(614);
                else
                    TextBoxIsActive = false;

                // Set even when the box is hidden; it then has no effect, because the update skips
                // the box.
                PauseTimer = 0.3f;
            }

            if(FirstMessageAfterSetUp)
            {
                FirstMessageAfterSetUp = false;
                PauseTimer = 0.4f;

            }
            SHopKeeperMessageCount += 1;
            // Mode 0 asks CreateTextBox for the speech frame, which it applies only when the shop
            // has a shopkeeper; otherwise the frame keeps whatever SetUpTutorial gave it.
            if (TextBoxIsActive)
                CreateTextBox(TextToDisplay, GameFont, posfortextbox, 0);
        }


        /// <summary>
        /// Loads text into the existing box and chooses its frame style: 0 is speech and needs a
        /// shopkeeper, 1 is shop info, 2 is the masseuse. Other values, or 0 without a shopkeeper,
        /// leave the frame as SetUpTutorial left it. Showing any new text this way also re-arms the
        /// simple description.
        /// </summary>
        public void CreateTextBox(string TextToDisplay, SpriteFont GameFont, Vector2 PosForTextBox, int ShopKeeper_ShopKeeperInfo_Masseuse)
        {
            SimpleDescriptionActive = false;
         
            TextBox.SetUpTutorial(TextToDisplay, GameFont, ActiveTutorialMode.None, true, PosForTextBox, "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3, false);

            if (ShopController.ShopHasShopKeeper && (ShopKeeper_ShopKeeperInfo_Masseuse == 0))
                TextBox.paragraph.ff_frame.SetForSpeech();
            else if (ShopKeeper_ShopKeeperInfo_Masseuse == 1)
                TextBox.paragraph.ff_frame.SetForShopKeeperInfo();
            else if (ShopKeeper_ShopKeeperInfo_Masseuse == 2)
                TextBox.paragraph.ff_frame.SetForMasseuese();


        
        }

        /// <summary>
        /// Shows the plain description of the last purchase selected, once per selection. It does
        /// nothing if the description is already shown, and PurchaseSelected re-arms it through
        /// CreateTextBox.
        /// </summary>
        public void ActivateSimpelDescription(SpriteFont GameFont)
        {
            if(!SimpleDescriptionActive)
            {
                // A single space is kept for purchase types without a description, so the box
                // still gets non-empty text.
                string SimpleDescription = " ";
                if (CurrentPurchaseType == ShopButtonType.XPBoostSmall)
                    SimpleDescription = Localization.GetText(2080);
                else if (CurrentPurchaseType == ShopButtonType.XPBoostMedium)
                    SimpleDescription = Localization.GetText(2081);
                else if (CurrentPurchaseType == ShopButtonType.XPBoostLarge)
                    SimpleDescription = Localization.GetText(2082);
                else if (CurrentPurchaseType == ShopButtonType.XPFocus)
                    SimpleDescription = Localization.GetText(2083);
                else if (CurrentPurchaseType == ShopButtonType.XPShield)
                    SimpleDescription = Localization.GetText(2084);
                else if (CurrentPurchaseType == ShopButtonType.MonsterCatcher)
                    SimpleDescription = Localization.GetText(2085);
                else if (CurrentPurchaseType == ShopButtonType.PheonixUp)
                    SimpleDescription = Localization.GetText(2087);
                else if (CurrentPurchaseType == ShopButtonType.PheonixUp_Upgrade)
                    SimpleDescription = Localization.GetText(2088);
                else if (CurrentPurchaseType == ShopButtonType.MonsterCatcherUpgrade)
                    SimpleDescription = Localization.GetText(2086);
                else if (CurrentPurchaseType == ShopButtonType.AffinityBonus)
                    SimpleDescription = "Affinity Bonus X2:~Everytime you make a premium purchase, we add another 20 days to your affinity multiplier.~Reaching maximum affinity and then evolving your monsters allows monsters to roll a 7, and take on their new evolved form!";
                // Mode 1 applies the info frame, and the colour call below then overrides it. The
                // flag must be set after CreateTextBox, because that call clears it.
                CreateTextBox(SimpleDescription, GameFont, DefaultPosForTextBox, 1);
                SimpleDescriptionActive = true;
                TextBox.paragraph.ff_frame.SetForStandardColour();
                // The navigation sound plays only when the description is actually built, not on
                // ignored repeat calls.
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                
            }
        }


        /// <summary>
        /// Records the purchase, sets a 0.7 second pause, picks a random line for that item and
        /// shows it. The Masseuse flag takes precedence over the button type. Any button type
        /// without a branch keeps the placeholder text.
        /// </summary>
        public void PurchaseSelected(ShopButtonType buttontype,SpriteFont  GameFont, bool Masseuse, Player localplayer)
        {
            CurrentPurchaseType = buttontype;
            string TextToDisplay = "NULL";
            PauseTimer = 0.7f;

            // Frame mode for CreateTextBox: 1 (info) for shop items, changed to 2 for the
            // masseuse.
            int ShopKeeper_ShopKeeperInfo_Masseuse = 1;
            if(Masseuse)
            {
                ShopKeeper_ShopKeeperInfo_Masseuse = 2;
                // Next(0, 8) yields 0 to 7. Values 6 and 7 both fall to the last branch, so text
                // 316 is twice as likely as each of the others.
                int MessageSelectRandomValue = Game1.Rnd.Next(0, 8);
                if (MessageSelectRandomValue == 0)
                    TextToDisplay = Localization.GetText(310);
                else if (MessageSelectRandomValue == 1)
                    TextToDisplay = Localization.GetText(311);
                else if (MessageSelectRandomValue == 2)
                    TextToDisplay = Localization.GetText(312);
                else if (MessageSelectRandomValue == 3)
                    TextToDisplay = Localization.GetText(313);
                else if (MessageSelectRandomValue == 4)
                    TextToDisplay = Localization.GetText(314);
                else if (MessageSelectRandomValue == 5)
                    TextToDisplay = Localization.GetText(315);
                else
                    TextToDisplay = Localization.GetText(316);

                // The stamina tutorial always overrides the random masseuse line.
                if (StaminaSpaController.StaminaTutrialActive)
                    TextToDisplay = Localization.GetText(309);
            }
            else if(buttontype == ShopButtonType.XPBoostSmall)
            {
                // Each item branch draws an index with an exclusive upper bound; here 0 to 3
                // selects one of four branches.
                int n = Game1.Rnd.Next(0, 4);
                if (n == 0)
                    TextToDisplay = Localization.GetText(507);
                else if (n == 1)
                    TextToDisplay = Localization.GetText(508);
                else  if (n == 2)
                    TextToDisplay = Localization.GetText(508);
                else 
                    TextToDisplay = Localization.GetText(509);
        }
            else if (buttontype == ShopButtonType.XPBoostMedium)
            {
                int n = Game1.Rnd.Next(0, 4);
                if (n == 0)
                    TextToDisplay = Localization.GetText(511);
                else if (n == 1)
                    TextToDisplay = Localization.GetText(512);
                else if (n == 2)
                    TextToDisplay = Localization.GetText(513);
                else
                    TextToDisplay = Localization.GetText(514);
            }
            else if (buttontype == ShopButtonType.XPBoostLarge)
            {
                int n = Game1.Rnd.Next(0, 4);
                if (n == 0)
                    TextToDisplay = Localization.GetText(515);
                else if (n == 1)
                    TextToDisplay = Localization.GetText(516);
                else if (n == 2)
                    TextToDisplay = Localization.GetText(517);
                else
                    TextToDisplay = Localization.GetText(518);
            }
            else if (buttontype == ShopButtonType.XPFocus)
            {
                int n = Game1.Rnd.Next(0, 4);
                if (n == 0)
                    TextToDisplay = Localization.GetText(519);
                else if (n == 1)
                    TextToDisplay = Localization.GetText(520);
                else if (n == 2)
                    TextToDisplay = Localization.GetText(521);
                else
                    TextToDisplay = Localization.GetText(522);
            }
            else if (buttontype == ShopButtonType.XPShield)
            {
                int n = Game1.Rnd.Next(0, 4);
                if (n == 0)
                    TextToDisplay = Localization.GetText(523);
                else if (n == 1)
                    TextToDisplay = Localization.GetText(524);
                else if (n == 2)
                    TextToDisplay = Localization.GetText(525);
                else
                    TextToDisplay = Localization.GetText(526);
            }
            else if (buttontype == ShopButtonType.MonsterCatcher)
            {
                int n = Game1.Rnd.Next(0, 4);
                if (n == 0)
                    TextToDisplay = Localization.GetText(527);
                else if (n == 1)
                    TextToDisplay = Localization.GetText(528);
                else if (n == 2)
                    TextToDisplay = Localization.GetText(529);
                else
                    TextToDisplay = Localization.GetText(530);
            }
            else if (buttontype == ShopButtonType.PheonixUp)
            {
                // Eight outcomes, 0 to 7, with 7 reaching the final branch.
                int n = Game1.Rnd.Next(0, 8);
                if (n == 0)
                    TextToDisplay = Localization.GetText(535);
                else if (n == 1)
                    TextToDisplay = Localization.GetText(536);
                else if (n == 2)
                    TextToDisplay = Localization.GetText(537);
                else if (n == 3)
                    TextToDisplay = Localization.GetText(538);
                else if (n == 4)
                    TextToDisplay = Localization.GetText(539);
                else if (n == 5)
                    TextToDisplay = Localization.GetText(540);
                else if (n == 6)
                    TextToDisplay = Localization.GetText(540);
                else
                    TextToDisplay = Localization.GetText(542);
            }
            else if (buttontype == ShopButtonType.PheonixUp_Upgrade)
            {
                // Next(0, 5) gives 0 to 4; 4 falls through to the last text.
                int n = Game1.Rnd.Next(0, 5);
                if (n == 0)
                    TextToDisplay = Localization.GetText(543);
                else if (n == 1)
                    TextToDisplay = Localization.GetText(544);
                else if (n == 2)
                    TextToDisplay = Localization.GetText(545);
                else if (n == 3)
                    TextToDisplay = Localization.GetText(546);
                else
                    TextToDisplay = Localization.GetText(547);
            }
            else if (buttontype == ShopButtonType.MonsterCatcherUpgrade)
            {
                int n = Game1.Rnd.Next(0, 5);
                if (n == 0)
                    TextToDisplay = Localization.GetText(548);
                else if (n == 1)
                    TextToDisplay = Localization.GetText(549);
                else if (n == 2)
                    TextToDisplay = Localization.GetText(550);
                else if (n == 3)
                    TextToDisplay = Localization.GetText(551);
                else
                    TextToDisplay = Localization.GetText(552);
            }
            else if (buttontype == ShopButtonType.AffinityBonus)
            {
                // Three outcomes: 0 and 1 pick their own lines, and 2 takes the last.
                int n = Game1.Rnd.Next(0, 3);
                if (n == 0)
                    TextToDisplay = "Evolving monsters requires that you become very close friends. Having an affinity bonus is a way of boosting that bonding experience. Who says you can't buy love?";
                else if (n == 1)
                    TextToDisplay = "Imagine getting double the affinity for your time in battle? With this boost you can evolve your monsters faster than ever!";
                else
                    TextToDisplay = "Evolution involves fighting many battles with your monsters, having this boost means you can evolve them in half the time! In this world, we all want things faster... My mother used to say patience is a virtue.";

                // The null check lets the method run without a player. The remaining time is
                // prepended only when a multiplier is present.
                if (localplayer != null && localplayer.stats.HasAffinityMultiplier())
                {
                    bool IsDays;
                    // GetAffinityHoursLeft reports through IsDays which unit the returned number
                    // is in. For example, 5 with IsDays true yields the prefix "Multiplier Active:
                    // 5 days remaining", joined to the chosen line by a tilde, the same separator
                    // the description strings use.
                    int remaining = localplayer.stats.GetAffinityHoursLeft(out IsDays);
                    if(!IsDays)
                        TextToDisplay = "Multiplier Active: " + remaining + " hours remaining~" + TextToDisplay;
                    else
                        TextToDisplay = "Multiplier Active: " + remaining + " days remaining~" + TextToDisplay;

                }
            }
            // Replaces the current box content, which also clears SimpleDescriptionActive.
            CreateTextBox(TextToDisplay, GameFont, DefaultPosForTextBox, ShopKeeper_ShopKeeperInfo_Masseuse);
        }



        /// <summary>
        /// The first message overall (count zero) is one of two fixed lines chosen with Game1.Rnd;
        /// later messages take their index from the shared UniqueRandomizer.
        /// </summary>
        public string GetShopKeeperTextForIntro()
        {
            string TextToDisplay = "";
            if (SHopKeeperMessageCount == 0)
            {
                int messageForSelection = Game1.Rnd.Next(0, 2);
                if (messageForSelection == 0)
                    TextToDisplay = Localization.GetText(480);
                else
                    TextToDisplay = Localization.GetText(481);
            }
            else
            {
                // Indices 0 to 23 map in order to texts 482 to 505, so 10 gives 492; any other
                // value falls to 506.
                int uniqueVarForText = uniquerandomizer.GetValue();
                if(uniqueVarForText == 0)
                TextToDisplay = Localization.GetText(482);
                else if (uniqueVarForText == 1)
                    TextToDisplay = Localization.GetText(483);
                else if (uniqueVarForText == 2)
                    TextToDisplay = Localization.GetText(484);
                else if (uniqueVarForText == 3)
                    TextToDisplay = Localization.GetText(485);
                else if (uniqueVarForText == 4)
                    TextToDisplay = Localization.GetText(486);
                else if (uniqueVarForText == 5)
                    TextToDisplay = Localization.GetText(487);
                else if (uniqueVarForText == 6)
                    TextToDisplay = Localization.GetText(488);
                else if (uniqueVarForText == 7)
                    TextToDisplay = Localization.GetText(489);
                else if (uniqueVarForText == 8)
                    TextToDisplay = Localization.GetText(490);
                else if (uniqueVarForText == 9)
                    TextToDisplay = Localization.GetText(491);
                else if (uniqueVarForText == 10)
                    TextToDisplay = Localization.GetText(492);
                else if (uniqueVarForText == 11)
                    TextToDisplay = Localization.GetText(493);
                else if (uniqueVarForText == 12)
                    TextToDisplay = Localization.GetText(494);
                else if (uniqueVarForText == 13)
                    TextToDisplay = Localization.GetText(495);
                else if (uniqueVarForText == 14)
                    TextToDisplay = Localization.GetText(496);
                else if (uniqueVarForText == 15)
                    TextToDisplay = Localization.GetText(497);
                else if (uniqueVarForText == 16)
                    TextToDisplay = Localization.GetText(498);
                else if (uniqueVarForText == 17)
                    TextToDisplay = Localization.GetText(499);
                else if (uniqueVarForText == 18)
                    TextToDisplay = Localization.GetText(500);
                else if (uniqueVarForText == 19)
                    TextToDisplay = Localization.GetText(501);
                else if (uniqueVarForText == 20)
                    TextToDisplay = Localization.GetText(502);
                else if (uniqueVarForText == 21)
                    TextToDisplay = Localization.GetText(503);
                else if (uniqueVarForText == 22)
                    TextToDisplay = Localization.GetText(504);
                else if (uniqueVarForText == 23)
                    TextToDisplay = Localization.GetText(505);
                else
                    TextToDisplay = Localization.GetText(506);
            }

            return TextToDisplay;
        }



        /// <summary>
        /// Runs each frame. It counts down the pause, lets the box react to taps and advance once
        /// the pause is over, then places the hero and steps its walk.
        /// </summary>
        public void UpdateShopKeeperGuy(float DeltaTime, Vector2 TrainPosition,Vector2[] MultiTouchTapArray, Player localplayer)
        {
            PauseTimer -= DeltaTime;
            if (TextBoxIsActive && PauseTimer < 0)
            {
                // Taps are checked before the box updates in the same frame.
                TextBox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
                TextBox.UpdateTutorialBox(DeltaTime);
            }
            //Position the character between the train ints' position and scrolling track.
            Vector2 Location = ((PlayerLocation * PlayerCharacter.scale * new Vector2(1, Game1.ScreenRatioUpwardsMultiplier.Y)) + TrainPosition + new Vector2(PlayerCharacterOffset, 0));
            PlayerCharacter.vLocation = Location;
            float Speed = 0;
            // Facing is synced from the static flag every frame, so changes made elsewhere take
            // effect on the next update.
            PlayerCharacter.IsOpponnet = PlayerCharacterIsFacingLeft;
            // The walking animation advances only while the offsets differ. Exact equality is
            // reached because both directions clamp to the target.
            if (PlayerCharacterOffset != TargetPlayerCharacterOffset)
            {
                PlayerCharacter.animationstate = AnimationState.Walking;
                PlayerCharacter.UpdateAnimation(DeltaTime);

                // Units per second. At DeltaTime 0.1 the offset moves 20 per frame, so from -45
                // toward a target of -50 it would pass to -65; it is clamped to -50, which also
                // switches the hero back to standing.
                float WalkingSpeed = 200;
                if (PlayerCharacterOffset > TargetPlayerCharacterOffset)
                {

                    PlayerCharacterOffset -= (WalkingSpeed * DeltaTime);
                    Speed = -100;

                    if (PlayerCharacterOffset < TargetPlayerCharacterOffset)
                    {
                        PlayerCharacterOffset = TargetPlayerCharacterOffset;
                        PlayerCharacter.SetStandingDrawRectangle();
                        PlayerCharacter.animationstate = AnimationState.Standing;
                    }
                }
                else
                {
                    Speed = 100;
                    PlayerCharacterOffset += (WalkingSpeed * DeltaTime);
                    if (PlayerCharacterOffset > TargetPlayerCharacterOffset)
                    {
                        PlayerCharacterOffset = TargetPlayerCharacterOffset;
                        PlayerCharacter.SetStandingDrawRectangle();
                        PlayerCharacter.animationstate = AnimationState.Standing;
                    }
                }
            }
            else
            {
                // Covers the case where the offsets already match while the hero is still in the
                // walking state, so it returns to standing.
                if (PlayerCharacter.animationstate == AnimationState.Walking)
                {
                    PlayerCharacter.animationstate = AnimationState.Standing;
                    PlayerCharacter.SetStandingDrawRectangle();
                }
            }

        }

        /// <summary>
        /// Draws the masseuse when the spa car is active, then the hero, then the shopkeeper when
        /// the shop has one; the text box is drawn separately by DrawShopGuyTextBox. Each sprite's
        /// local location is multiplied by its scale and the screen ratio, then the train position
        /// and scroll offset are added.
        /// </summary>
        public void DrawShopKeeperGuy(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, Vector2 Trainposition, Vector2 TarinScrollOffset)
        {
            if (StaminaSpaController.StaminaSpaTrainCarActive)
            {
                // Forces the masseuse's X every frame, overriding the value set in the
                // constructor.
                masseuse.vLocation.X = -250;
                // The horizontal scale is negated here, as it is for the shopkeeper below.
                masseuse.Draw(pointspritebatch, SpriteSheet, (masseuse.vLocation * masseuse.scale * new Vector2(1, Game1.ScreenRatioUpwardsMultiplier.Y)) + Trainposition + TarinScrollOffset, new Vector2(-masseuse.scale, masseuse.scale), 0f, true, masseuse.DrawRect, masseuse.fAlpha, masseuse.GetColour());
            }



            // The hero's position comes from UpdateShopKeeperGuy, so only the scroll offset is
            // passed here.
            PlayerCharacter.SimpleDrawCharacter(pointspritebatch, SpriteSheet, false, TarinScrollOffset);

            if (ShopController.ShopHasShopKeeper)
                ShopKeeper.Draw(pointspritebatch, SpriteSheet, ShopKeeper.vLocation * ShopKeeper.scale * new Vector2(1, Game1.ScreenRatioUpwardsMultiplier.Y) + Trainposition + TarinScrollOffset, new Vector2(-ShopKeeper.scale, ShopKeeper.scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0f, true, ShopKeeper.DrawRect, ShopKeeper.fAlpha, ShopKeeper.GetColour());

        }

        /// <summary>
        /// Draws only while TextBoxIsActive, which skips a box that setup left without text.
        /// </summary>
        public void DrawShopGuyTextBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet)
        {
            if (TextBoxIsActive)
            {
                TextBox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
            }

        }
    }
}
