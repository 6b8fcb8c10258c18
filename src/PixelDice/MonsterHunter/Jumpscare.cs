/*
 * Builds the monster-hunter overlay: a cache of box contents, a ten-slot monster grid, a purchase
 * panel with rotating hint text, a go-hunt button, a bouncing jeep and dialogue boxes, all tied
 * together by MonsterHunterScreenManager. Each frame the manager updates its shared lerper and
 * passes lerper.Value to the main sub-screen, and Value + 1024 to the buy screen, so one offset
 * slides both screens together. Pressing go-hunt, confirming a purchase, returning and exiting
 * each just re-aim that lerper and flip the state flags. MonsterBoxDataArrayHolder.SetUpArray must
 * have run before any MonsterBoxDisplayHandler is built, because page setup indexes its array
 * directly.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


using SEngine.Particles;

using Microsoft.Xna.Framework.Audio;


using SEngine.Text;

using SEngine;



namespace PixelDice.MonsterHunter
{
    /// <summary>
    /// Process-wide cache of box contents, built lazily and then shared by every display handler.
    /// </summary>
    static class MonsterBoxDataArrayHolder
    {
        /// <summary>
        /// One contents object per box, indexed by page number; stays null until SetUpArray runs.
        /// </summary>
        internal static MonsterHunterBoxContentsArray[] boxcontntsarray;

        internal static void SetUpArray()
        {
            // The null check makes repeated calls do nothing, so the array and its objects are
            // built once and keep the same instances afterwards.
            if (boxcontntsarray == null)
            {
                boxcontntsarray = new MonsterHunterBoxContentsArray[MonsterHunterBoxContentsArray.NumberOfBoxes];

                for (int i = 0; i < boxcontntsarray.Length; i++)
                {
                    // Each box is constructed from its own index, so slot i always describes box
                    // i.
                    boxcontntsarray[i] = new MonsterHunterBoxContentsArray(i);
                }
            }
        }
    }

    /// <summary>
    /// Owns the ten grid entries shown for one page and forwards update and draw calls to each of
    /// them in array order.
    /// </summary>
    class MonsterBoxDisplayHandler
    {
        MonsterBoxEntry[] monsterboxentries;
        float MonserBoxActivationTimer;
        int NumberOfEntriesActive;

        public MonsterBoxDisplayHandler(int PageNumber, Player localplayer)
        {
            SetUpNewPage(PageNumber, localplayer);
        }

        /// <summary>
        /// Fills all ten slots with empty entries (MonsterIndex -1) first, so update and draw never
        /// meet a null slot. It then overwrites the first slots with real monsters and finally
        /// refreshes every entry against the player's current seen or captured state. A box holding
        /// 7 monsters leaves slots 7 to 9 empty, and those draw nothing.
        /// </summary>
        public void SetUpNewPage(int PageNumber, Player localplayer)
        {
            monsterboxentries = new MonsterBoxEntry[10];

            for (int i = 0; i < monsterboxentries.Length; i++)
            {
                // Placeholders get rarity 0 and the page's box length as their table size.
                // PageNumber must therefore be a valid box index even in weekly mode.
                monsterboxentries[i] = new MonsterBoxEntry(-1, i, localplayer, MonsterBoxDataArrayHolder.boxcontntsarray[PageNumber].ArrayOfMonstersInsideBox.Length, 0);
            }

            int NumberOfMonstersHere = MonsterBoxDataArrayHolder.boxcontntsarray[PageNumber].ArrayOfMonstersInsideBox.Length;

            // In weekly mode the monster count, IDs and rarities come from the weekly list instead
            // of the page's box.
            if (Game1.overlaymode == OverlayMode.WeeklyMonster)
            {
                NumberOfMonstersHere = WeeklyMonsters.MonstersAvailableByID.MonstersAvailable.Length;
            }

            for (int j = 0; j < NumberOfMonstersHere; j++)
            {
                // Only ten slots exist, so any monsters past the tenth are skipped.
                if (j < 10)
                {
                    if (Game1.overlaymode == OverlayMode.WeeklyMonster)
                    {
                        monsterboxentries[j] = new MonsterBoxEntry(WeeklyMonsters.MonstersAvailableByID.MonstersAvailable[j], j, localplayer, WeeklyMonsters.MonstersAvailableByID.MonstersAvailable.Length, WeeklyMonsters.MonstersAvailableByID.MonstersAvailableRarity[j]);
                    }
                    else
                    {
                        monsterboxentries[j] = new MonsterBoxEntry(MonsterBoxDataArrayHolder.boxcontntsarray[PageNumber].ArrayOfMonstersInsideBox[j].MonsterID, j, localplayer, MonsterBoxDataArrayHolder.boxcontntsarray[PageNumber].ArrayOfMonstersInsideBox.Length, MonsterBoxDataArrayHolder.boxcontntsarray[PageNumber].ArrayOfMonstersInsideBox[j].Rarity);
                    }
                }
            }

            // Re-runs layout and colouring for every slot after the real entries have been placed,
            // using the player's seen or captured values as they stand now.
            for (int i = 0; i < monsterboxentries.Length; i++)
            {
                monsterboxentries[i].SetUpMonsterBox( localplayer);
            }
        }

        /// <summary>
        /// Advances each entry's staggered scale-in timer.
        /// </summary>
        public void UpdateMonsterBoxDisplayHandler(float DeltaTime)
        {
            for (int i = 0; i < monsterboxentries.Length; i++)
            {
                monsterboxentries[i].UpdateMonsterBox(DeltaTime);
            }
        }

        /// <summary>
        /// XOffset is the screen slide offset, added to every entry's x position.
        /// </summary>
        public void DrawMonsterBoxDisplayHandler(SpriteBatch pointspritebatch, Texture2D SpriteSheet, float XOffset)
        {
            for (int i = 0; i < monsterboxentries.Length; i++)
            {
                monsterboxentries[i].DrawMonsterBox(pointspritebatch, SpriteSheet, XOffset );
            }
        }

    }


    /// <summary>
    /// One cell of the monster grid: five columns per row, with MonsterIndex -1 marking an empty
    /// cell.
    /// </summary>
    class MonsterBoxEntry : GameObject
    {
        public int MonsterIndex;
        int ArrayColumn, ArrayRow;

        /// <summary>
        /// Scales a 24-pixel frame to fill one row; with a RowHeight of 100 this is about 4.17.
        /// </summary>
        float FrameScale;

        /// <summary>
        /// True when the player's seen or captured value for this monster is below -2; such a
        /// monster is drawn as a black silhouette.
        /// </summary>
        bool NotYetSeen;

        int TotalNumberOfEntriesForThisTable;
        int ArrayIndex;
        /// <summary>
        /// Seconds to wait before this entry starts growing; it is 0.05 s per array index, so the
        /// entries appear one after another.
        /// </summary>
        float ScaleUpDelay;
        /// <summary>
        /// Runs from 0 to 1 and multiplies only the monster sprite's scale, not the frame or the
        /// badges.
        /// </summary>
        float ScaleMultiplier;
        int Rarity;
        /// <summary>
        /// Set only when the player's value is exactly -1; it stops the sprite alpha from following
        /// the shared flash.
        /// </summary>
        bool SeenNotCaptured;

        readonly Rectangle RarityRect;

        /// <summary>
        /// Static, so it is shared by all entries; every constructor rewrites it from the screen
        /// ratio, and all entries use the most recent value.
        /// </summary>
        static float RowHeight = 100f;

        /// <summary>
        /// Static source rectangle, set lazily on the first construction while its X is still 0.
        /// </summary>
        static Rectangle QuestionMark;

        bool Exclusive;
        readonly Rectangle ExclusiveRect;
        /// <summary>
        /// Draw position of the exclusive badge, placed toward the lower-right of the cell.
        /// </summary>
        public Vector2 vLocationForExclusive;

        public MonsterBoxEntry(int _MonsterIndex, int _ArrayIndex, Player localplayer, int _TotalNumberOfEntriesForThisTable, int _MonsterRarity)
        {

            if(QuestionMark.X == 0)
            {
                QuestionMark = new Rectangle(856, 413, 5, 8);
            }

            // Example: index 3 gives 3 * 0.05 = 0.15 s of delay, and index 9 gives 0.45 s.
            ScaleUpDelay = _ArrayIndex;
            Rarity = _MonsterRarity;

            ScaleUpDelay *= 0.05f;

            ArrayIndex = _ArrayIndex;
            ScaleMultiplier = 0f;

            RowHeight = 100f * Game1.ScreenRationReductionMultiplier.Y;

            TotalNumberOfEntriesForThisTable = _TotalNumberOfEntriesForThisTable;

            MonsterIndex = _MonsterIndex;

            // Column is the index mod 5, and the row follows from the index ranges below; index 7
            // gives column 2, row 1.
            ArrayColumn = ArrayIndex % 5;

            if(ArrayIndex < 5)
            {
                ArrayRow = 0;
            }
            else if(ArrayIndex < 10)
            {
                ArrayRow = 1;
            }
            else
            {
                ArrayRow = 2;
            }

            SetUpMonsterBox(localplayer);


            FrameScale = RowHeight / 24f;

            // Each rarity step moves the label source down 9 pixels in the sheet, so rarity 2
            // reads from y = 431.
            RarityRect = new Rectangle(823, 413 + 9*Rarity, 32, 8);

            ExclusiveRect = new Rectangle(856, 437, 19, 11);


        }




        /// <summary>
        /// Values of -2 and above count as seen and get full colour; -1 additionally marks the
        /// monster as seen but not captured. Lower values tint it black and set NotYetSeen. The
        /// sprite is then scaled so its larger side fits RowHeight - 20: a 40x30 sprite with a
        /// RowHeight of 100 gets a scale of 80 / 40 = 2.
        /// </summary>
        public void SetUpMonsterBox(Player localplayer)
        {
            FrameScale = RowHeight / 24f;

            // Empty slots skip all monster lookups, so MonstersSeenOrCaptured and
            // monstersdataobjects are indexed only with real IDs.
            if (MonsterIndex != -1)
            {

                if (localplayer.MonstersSeenOrCaptured[MonsterIndex] >= -2)
                {
                    NotYetSeen = false;
                    SetAllColours(1f, 1f, 1f);
                    SeenNotCaptured = false;
                    if (localplayer.MonstersSeenOrCaptured[MonsterIndex] == -1)
                    {
                        SeenNotCaptured = true;
                    }
                }
                else
                {
                    SetAllColours(0f, 0f, 0f);
                    NotYetSeen = true;
                }

                DrawRect = MonsterData.monstersdataobjects[MonsterIndex].DrawRectangle;
                SetDrawOriginToCentre();
                scale = Math.Max(DrawRect.Width, DrawRect.Height);

                scale = ((RowHeight - 20)) / scale;


                // A monster whose first entry in LevelsFoundIn is 0 gets the exclusive badge;
                // nothing in this class sets the flag back to false.
                if (MonsterData.monstersdataobjects[MonsterIndex].LevelsFoundIn[0] == 0)
                {
                    Exclusive = true;
                }
            }

            // Cells start at x = 512 - 2 * RowHeight - 200 and step one RowHeight per column, so a
            // RowHeight of 100 gives x = 112, 212 and so on up to 512. Rows start at y = 178 and
            // step down by RowHeight times the upward screen multiplier.
            float TotalWidthPixels = 512 - RowHeight*2;
            bool BestFitX = false;

            if (BestFitX)
            {

                TotalWidthPixels = 512 - RowHeight * ((TotalNumberOfEntriesForThisTable - 1) * 0.5f);
                ArrayRow = 0;
                ArrayColumn = ArrayIndex;
            }
            else
            {
                TotalWidthPixels -= 200;
            }

            vLocation = new Vector2(TotalWidthPixels + RowHeight * ArrayColumn, 178 + RowHeight * ArrayRow * Game1.ScreenRatioUpwardsMultiplier.Y);
            // The badge is offset from the cell origin by RowHeight minus half its scaled size on
            // each axis, and the vertical part is also scaled by the upward multiplier.
            vLocationForExclusive = new Vector2(TotalWidthPixels + RowHeight * ArrayColumn + (RowHeight - ExclusiveRect.Width*FrameScale*0.5f), 178 + RowHeight * ArrayRow * Game1.ScreenRatioUpwardsMultiplier.Y + (RowHeight - ExclusiveRect.Height * FrameScale * 0.5f)* Game1.ScreenRatioUpwardsMultiplier.Y);
        }


        /// <summary>
        /// Counts down the delay first and returns that frame, then grows ScaleMultiplier at 3 per
        /// second, clamped to 1, so an entry reaches full size about 0.33 s after its delay ends.
        /// </summary>
        public void UpdateMonsterBox(float DeltaTime)
        {
            if (ScaleUpDelay > 0)
            {
                ScaleUpDelay -= DeltaTime;
                return;
            }

            if (ScaleMultiplier < 1f)
            {
                ScaleMultiplier += DeltaTime * 3f;
                if(ScaleMultiplier> 1f)
                {
                    ScaleMultiplier = 1f;
                }
            }
        }


        /// <summary>
        /// Empty slots and entries that have not started growing draw nothing. Otherwise it draws
        /// in layers: the rarity-tinted frame, then the monster, the rarity label, a flashing
        /// question mark when unseen, and the exclusive badge.
        /// </summary>
        public void DrawMonsterBox(SpriteBatch pointspritebatch, Texture2D SpriteSheet, float XOffset)
        {
            if (MonsterIndex != -1)
            {
                if (ScaleMultiplier > 0)
                {

                    // Frame tint by rarity: below 1 is gray, 1 is dark slate blue, 2 is
                    // half-strength goldenrod and 3 is medium purple. Any other rarity draws no
                    // frame.
                    if (Rarity < 1)
                    {
                        Draw(pointspritebatch, SpriteSheet, vLocation+new Vector2(XOffset, 0), FrameScale ,0, true, CharacterSelectIcon.HighResFrameRect, 1f, Color.Gray, new Vector2(12, 12));
                    }
                    else if (Rarity == 1)
                    {
                        Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(XOffset, 0), FrameScale, 0, true, CharacterSelectIcon.HighResFrameRect, 1f, Color.DarkSlateBlue, new Vector2(12, 12));
                    }
                    else if (Rarity == 2)
                    {
                        Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(XOffset, 0), FrameScale, 0, true, CharacterSelectIcon.HighResFrameRect, 1f, Color.Goldenrod*0.5f, new Vector2(12, 12));
                    }
                    else if (Rarity == 3)
                    {
                        Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(XOffset, 0), FrameScale, 0, true, CharacterSelectIcon.HighResFrameRect, 1f, Color.MediumPurple, new Vector2(12, 12));
                    }

                    // Entries that are not marked seen-but-not-captured take their alpha from the
                    // shared slower flash, so they pulse in step with each other.
                    if (!SeenNotCaptured)
                    {
                        fAlpha = CharacterSelect.SlowerFlashingForSelect.fRed;
                    }


                    Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(XOffset, 0), scale * ScaleMultiplier, 0, true);

                    Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(XOffset, 0), FrameScale * 0.5f, 0, true, RarityRect, 1f, Color.White, new Vector2(24, 24));

                    if (NotYetSeen)
                    {
                        // Fixed scale 4 with the origin at the centre of the 5x8 glyph; its alpha
                        // follows the mid-speed flash.
                        Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(XOffset, 0), 4, 0, true, QuestionMark, CharacterSelect.MidFlashingForSelect.fRed, Color.White, new Vector2(2.5f, 4f));
                    }

                    if (Exclusive)
                    {
                        Draw(pointspritebatch, SpriteSheet, vLocationForExclusive + new Vector2(XOffset, 0), FrameScale * 0.5f, 0, true, ExclusiveRect, 1f, Color.White, new Vector2(24, 24));
                    }


                }
            }
        }

    }


    /// <summary>
    /// Cost panel for a hunt, made of a confirm button, an uncut-dice icon with the cost and a
    /// rotating hint line. Every element is shifted by BuyLerper.Value, so the lerp slides the
    /// panel in horizontally. SetNewPurchase must run before update or draw, because ConfirmHunt is
    /// created only there.
    /// </summary>
    class PurchaseInfo
    {
        BackOKButton ConfirmHunt;
        UncutDice uncutdice;

        public bool CanAfford;
        public int CostOfThisHunt;

        LerpHandler_Float BuyLerper;

        RandomChanceTextController chancecontroller;

        public PurchaseInfo()
        {
            uncutdice = new UncutDice();
            uncutdice.SetUpUncutDice();

            BuyLerper = new LerpHandler_Float();
            uncutdice.vLocation = new Vector2(784, 420);
            uncutdice.scale = 3;


            chancecontroller = new RandomChanceTextController();
        }

        /// <summary>
        /// Builds a new confirm button on every call and fixes CanAfford from the player's dice
        /// count at this moment; Update does not re-check it.
        /// </summary>
        public void SetNewPurchase(int PriceTier, Player localplayer, int Cost)
        {
            CostOfThisHunt = Cost;

            ConfirmHunt = new BackOKButton(localplayer);
            ConfirmHunt.Back_OKButton.vLocation.X = 784;
            ConfirmHunt.Back_OKButton.vLocation.Y = 580;

            // Both target locations are set to the placed position so they agree with vLocation.
            ConfirmHunt.Back_OKButton.ActiveTargetLocation = ConfirmHunt.Back_OKButton.vLocation;
            ConfirmHunt.Back_OKButton.TargetLocation = ConfirmHunt.Back_OKButton.vLocation;

            ConfirmHunt.Back_OKButton.SetButtonType(true);
            ConfirmHunt.Back_OKButton.DrawRect.Width = 60;

            // Equal counts are affordable: a cost of 5 with 5 dice sets CanAfford and uses the
            // flashing golden label.
            if (CostOfThisHunt <= localplayer.UncutDiceCount)
            {
                CanAfford = true;
                ConfirmHunt.Back_OKButton.SetButtonText(false, TransitionalText.CanGoPOnHuntButton, " ");
                ConfirmHunt.Back_OKButton.GoldenFlashingText = true;
            }
            else
            {
                CanAfford = false;
                ConfirmHunt.Back_OKButton.SetButtonText(false, TransitionalText.CanGoPOnHuntButtonNoMoney, " ");
            }

            ConfirmHunt.Back_OKButton.CanClick = true;

            BuyLerper.SetLerp(true, 0, 1024, 1);
        }

        /// <summary>
        /// A click while unaffordable opens the purchase overlay instead. The method returns true
        /// only for a click while affordable, and leaves starting the hunt to the caller.
        /// </summary>
        public bool UpdatePurchaseInfo(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont)
        {
            bool ConfirmedPurchase = false;
            uncutdice.UpdateUncutDice(DeltaTime);
            bool ClickedOnButton = ConfirmHunt.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

            BuyLerper.UpdateLerpHandler(DeltaTime);

            if(ClickedOnButton && !CanAfford)
            {
                Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
            }
            else if(ClickedOnButton && CanAfford)
            {
                ConfirmedPurchase = true;
            }

            chancecontroller.UpdateRandomChanceContreoller(DeltaTime);

            return ConfirmedPurchase;
        }

        public void DrawPurchaseInfo(SpriteBatch pointspritebatchtoplayer, float XOffset, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            ConfirmHunt.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(BuyLerper.Value + XOffset, 0));

            uncutdice.DrawUncutDice(pointspritebatchtoplayer, new Vector2(BuyLerper.Value + XOffset-40, 0), SpriteSheet, false);

            // The cost text is anchored to the dice icon's location, then shifted by the slide
            // offset plus 30 pixels right and 10 pixels up.
            TextFunctions.DrawTextWithDropShadow("x" + CostOfThisHunt, 8, uncutdice.vLocation + new Vector2( BuyLerper.Value+XOffset+70-40, -10), Color.White, 1f, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes, false, false);
            chancecontroller.DrawTextController(XOffset, GameFont, pointspritebatchtoplayer, SpriteSheet);
        }
    }

    /// <summary>
    /// Cycles through three hint strings. Each string is shown, and after 2.5 s it is faded out;
    /// once alpha reaches 0 the next string is loaded and shown.
    /// </summary>
    class RandomChanceTextController : GameObject
    {
        float Timer;
        /// <summary>
        /// Holds the index of the next string to load, not of the one shown: after string k is
        /// loaded it becomes (k + 1) mod 3.
        /// </summary>
        int Message;

        string stringtodraw;

        public RandomChanceTextController()
        {
            DrawRect = new Rectangle(856, 437, 19, 11);
            // The origin sits at the right edge, so the icon's right side lines up with the text
            // anchor.
            DrawOrigin = new Vector2(DrawRect.Width, 1);

            SetString();
        }

        void SetString()
        {
            switch (Message)
            {
                case 0:
                    stringtodraw = TransitionalText.MonsterHunter_RND1;
                    break;
                case 1:
                    stringtodraw = TransitionalText.MonsterHunter_RND2;
                    break;
                case 2:
                    stringtodraw = TransitionalText.MonsterHunter_RND3;
                    break;
            }
            Message++;

            if(Message > 2)
            {
                Message = 0;
            }

            // Restarts the alpha transition and the timer for the newly loaded string.
            SetAlpha(false, 0.3f, 0, 1);

            Timer = 0;
        }

        public void UpdateRandomChanceContreoller(float DeltaTime)
        {
            UpdateColours(DeltaTime);

            Timer += DeltaTime;

            // Past 2.5 s, a fade-out is requested while the target alpha is still nonzero. The
            // string changes only on a frame where fAlpha is exactly 0.
            if(Timer > 2.5f)
            {
                if (fTargetAlpha != 0)
                {
                    SetAlpha(true, 0.3f, 1, 0);
                }
                else
                {
                    if(fAlpha == 0)
                    {
                        SetString();
                    }
                }
            }
        }

        public void DrawTextController(float XOffset, SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet)
        {
            TextFunctions.DrawTextWithDropShadow(stringtodraw, 3, new Vector2(1010, 725) + new Vector2(XOffset, 0) , Color.White, fAlpha, GameFont,
                pointspritebatchtoplayer, Game1.ReferenceScreenRes, false, true);

            // Message is 2 only while the second string is displayed, so the icon is drawn next to
            // that line alone.
            if(Message == 2)
            {
                Draw(pointspritebatchtoplayer, SpriteSheet, new Vector2(1010, 725) + new Vector2(XOffset, 0), 2, 0, true);
            }
        }
    }

    /// <summary>
    /// Holds the single go-hunt button, mirrored to the right side of a 1024-wide layout.
    /// </summary>
    class GoHuntingScreen
    {
        BackOKButton GoHuntButton;

        public GoHuntingScreen(Player localplayer)
        {
            GoHuntButton = new BackOKButton(localplayer);
            // Mirrors the default x: a default of 100 would place the button at 924. Both targets
            // are kept equal to that position.
            GoHuntButton.Back_OKButton.vLocation.X = 1024 - GoHuntButton.Back_OKButton.vLocation.X;
            GoHuntButton.Back_OKButton.ActiveTargetLocation.X = GoHuntButton.Back_OKButton.vLocation.X;
            GoHuntButton.Back_OKButton.TargetLocation.X = GoHuntButton.Back_OKButton.vLocation.X;

            GoHuntButton.Back_OKButton.SetButtonType(true);
            GoHuntButton.Back_OKButton.SetButtonText(false, TransitionalText.GoHunt, " ");
            GoHuntButton.Back_OKButton.GoldenFlashingText = true;
        }

        /// <summary>
        /// The button is polled only while the slide offset is within 10 pixels of rest, so taps
        /// during a transition are ignored. Each accepted click plays the confirm sound.
        /// </summary>
        public bool UpdateGoHuntingScreen(Vector2[] MultiTouchTapArray, float DeltaTime, float OffsetX)
        {
            bool ReturnVal = false;

            if (Math.Abs(OffsetX) < 10)
            {
                ReturnVal = GoHuntButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                if (ReturnVal)
                {
                    if (Math.Abs(OffsetX) > 20)
                    {
                        ReturnVal = false;
                    }

                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                }
            }

            return ReturnVal;
        }

        public void DrawGoHuntingScreen(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, float XOffset)
        {
            GoHuntButton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(XOffset, 0));
        }
    }

    /// <summary>
    /// Jeep sprite standing at (750, 620), drawn at scale 8. Its x is shifted by its own lerp plus
    /// the screen offset, and while driving it bounces from two summed oscillators.
    /// </summary>
    class Jeep : GameObject
    {
        LerpHandler_Float lerper;

        SinOscillator sinOscilator, sinOscilator2;

        public Vector2 SinSoffset;

        public Jeep()
        {
            DrawRect = new Rectangle(126, 583, 33, 21);
            SetDrawOriginToCentre();
            // The origin is the bottom centre, so the jeep's wheels rest on y = 620 whatever the
            // sprite height.
            DrawOrigin.Y = DrawRect.Height;

            lerper = new LerpHandler_Float();

            lerper.SetLerp(true, 0, 1024, 2);

            vLocation = new Vector2(750, 620);

            sinOscilator = new SinOscillator(true, true, 0.3f, 2);
            sinOscilator2 = new SinOscillator(true, false, 0.333f, 0);

            SinSoffset = new Vector2(0, 0);
        }

        public void Reset()
        {
            lerper.SetLerp(false, 0, 1024, 2);
        }

        public void PressedGoHunt()
        {
            lerper.SetLerp(false, -302, 0, 2);
        }

        public void StartDriving()
        {
            lerper.SetLerp(false, -vLocation.X + 300, 0, 2);
        }

        public void UpdateJeep(float DeltaTime, bool IsDriving)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            if (IsDriving)
            {
                sinOscilator.UpdateSinOscilation(DeltaTime);
                sinOscilator2.UpdateSinOscilation(DeltaTime);
                // Horizontal sway is the sum of both oscillators' X values times 15. Vertical bob
                // is the first oscillator's Y plus 1, left unscaled.
                SinSoffset = new Vector2(sinOscilator.SinOffset.X + sinOscilator2.SinOffset.X, sinOscilator.SinOffset.Y + 1)* new Vector2(15,1);
            }
            else
            {
                if(SinSoffset != Vector2.Zero)
                {
                    // Once driving stops, the offset shrinks by 20% per update; after 10 updates
                    // about 11% of it remains.
                    SinSoffset *= 0.8f;
                }
            }
        }

        public void DrawJeep(Texture2D DungeonTiles, float XOffset, SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, DungeonTiles, vLocation + new Vector2(lerper.Value + XOffset, 0) + SinSoffset, 8, 0, true);
        }
    }


    /// <summary>
    /// Runs the whole overlay. The main sub-screen is drawn at lerper.Value, and the buy screen at
    /// Value + 1024, offset by one screen width. Going hunting, starting a reveal, returning and
    /// exiting each re-aim the same lerper, so one value drives every slide.
    /// </summary>
    class MonsterHunterScreenManager
    {
        public LerpHandler_Float lerper;
        bool Exiting;

        bool ShowingHuntingSelectionScreen;

        SubScreenController mainscreen;
        HuntingScreenBuyViewManager huntingscreenmanager;

        PortraitsAndJeepManager portraitsandjeep;

        MonsterHunter_NewMonsterReveal monsterreveal;
        bool ShowingMonsterReveal;

        float ExitLerperValue;

        /// <summary>
        /// Static flag set when a hunt purchase begins, readable from outside this class.
        /// </summary>
        public static bool isCurrentlyHunting;

        public MonsterHunterScreenManager(Player localplayer, ref int SelectedLocalPlayerID, SpriteFont GameFont)
        {

            PixelDice.Metrics.iap_Transactions.SetLocation(9);

            ShowingMonsterReveal = false;
            // Portraits are built for the hero selected when the overlay opens.
            portraitsandjeep = new PortraitsAndJeepManager(localplayer.heroes[SelectedLocalPlayerID]);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 1024, 3);
            Exiting = false;

            ShowingHuntingSelectionScreen = false;

            mainscreen = new SubScreenController(localplayer, ref SelectedLocalPlayerID, GameFont);

            ExitLerperValue = 0;
        }

        public void UpdateMonsterHunterScreen(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Player localplayer, Vector2[] MultTouchTouchLocations, int SelectedLocalPlayerID)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            bool GoHuntScreen = false;
            bool ExitMonsterAssemblyPrematurely = false;

            // The main sub-screen takes input only while the hunting selection is hidden; its
            // return value asks for an early exit.
            if (ShowingHuntingSelectionScreen == false)
            {
                ExitMonsterAssemblyPrematurely = mainscreen.UpdateSubScreen(DeltaTime, MultiTouchTapArray, Exiting, lerper.Value, out GoHuntScreen, GameFont, localplayer);

                if (GoHuntScreen)
                {
                    portraitsandjeep.PressedGoHunt();
                    lerper.SetLerp(false, -1024, 0, 3);
                    ShowingHuntingSelectionScreen = true;

                    // The buy manager is created on the first go-hunt and reused afterwards. Its
                    // elements are rebuilt each time the player enters.
                    if(huntingscreenmanager == null)
                    {
                        huntingscreenmanager = new HuntingScreenBuyViewManager(GameFont, localplayer);
                    }
                    

                    huntingscreenmanager.SetUpNewElements(GameFont, localplayer);
                }
            }

            // Portraits and the jeep update every frame, whichever screen is showing.
            portraitsandjeep.UpdatePortraitsAndJeep(DeltaTime, mainscreen.HasFreeSlots);

            if(huntingscreenmanager != null)
            {
                bool PurchaseEventStarted;
                // Once created, the buy manager updates every frame, even while the main screen is
                // shown.
                bool ReturningToMainScreen = huntingscreenmanager.UpdateHuntingBuyManager(DeltaTime, GameFont, MultiTouchTapArray, lerper.Value + 1024, MultTouchTouchLocations, localplayer, out PurchaseEventStarted);

                if (ReturningToMainScreen)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    ReturnToMainScreenFromBuyScreen();
                }
                else if(PurchaseEventStarted && !ShowingMonsterReveal)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                    isCurrentlyHunting = true;
                    monsterreveal = new MonsterHunter_NewMonsterReveal(huntingscreenmanager.MonsterBoxPage, huntingscreenmanager.purchaseinfo.CostOfThisHunt, localplayer, SelectedLocalPlayerID);
                    BeginReveal();
                }
               
                if (ShowingMonsterReveal)
                {
                    bool ExitPartyScreen;
                    // The reveal returns an offset that is passed to the portraits and jeep when
                    // drawing.
                    ExitLerperValue = monsterreveal.UpdateMonsterHunterNewMonsterReveal(DeltaTime, localplayer, SelectedLocalPlayerID, MultiTouchTapArray, out ExitPartyScreen);
                }
            }


            if (ExitMonsterAssemblyPrematurely)
            {
                Exit();
            }

            // The exit lerp overshoots to 1100; once it passes 1024, the overlay asks to return to
            // the town view and marks itself as exiting.
            if (Exiting)
            {
                if(lerper.Value > 1024)
                {
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToTownView;
                    Game1.OverlayExiting = true;
                }
            }

        }

        /// <summary>
        /// Slides back to the main screen and clears the reveal flag, so a later purchase can start
        /// a fresh reveal.
        /// </summary>
        void ReturnToMainScreenFromBuyScreen()
        {
            lerper.SetLerp(false, 0, 0, 3);
            ShowingHuntingSelectionScreen = false;
            portraitsandjeep.ReturnToFirstScreen();
            huntingscreenmanager.ExitBackToMain();
            ShowingMonsterReveal = false;
        }

        void BeginReveal()
        {
            ShowingMonsterReveal = true;
            // The reveal sits a second screen width to the left, so the lerp heads for -2048.
            lerper.SetLerp(false, -2048, 0, 3);
            portraitsandjeep.BeginMonsterReveal();
            huntingscreenmanager.BeginMonterreval();
        }

        /// <summary>
        /// Only the first call starts the exit slide; later calls do nothing, so the lerp is not
        /// restarted.
        /// </summary>
        void Exit()
        {
            if(Exiting == false)
            {
                Exiting = true;
                lerper.SetLerp(false, 1100, 0, 3);
            }
        }

        /// <summary>
        /// Draw order matters: the main screen goes first, then the buy screen, then the portraits
        /// and jeep, and the reveal last so it covers everything.
        /// </summary>
        public void DrawMonsterHunterScreen(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Texture2D DungeonTiles, Player localplayer, int SelectedLocalPlayerID)
        {
            mainscreen.drawsubscreen(pointspritebatchtoplayer, SpriteSheet, GameFont, lerper.Value, HUDSheet);

            if(huntingscreenmanager != null)
            {
                huntingscreenmanager.DrawHuntingBuyManager(pointspritebatchtoplayer, SpriteSheet, GameFont, lerper.Value + 1024, HUDSheet, localplayer);
            }

            portraitsandjeep.DrawPortraitsAndJeepManager(mainscreen.HasFreeSlots, DungeonTiles, pointspritebatchtoplayer, SpriteSheet, ExitLerperValue);

            if (ShowingMonsterReveal)
            {
                monsterreveal.DrawMonsterHunterNewMonsterReveal(pointspritebatchtoplayer, SpriteSheet, GameFont, localplayer, SelectedLocalPlayerID);
            }
        }
    
    }

    /// <summary>
    /// Picks a random dialogue line and shows it in a speech-styled tutorial box. A second setup
    /// call replaces the text with a cost message for a purchase.
    /// </summary>
    class MonsterHunterSubScreenTextBoxManager
    {
        TutorialBox tutbox;

        /// <summary>
        /// A run of X characters handed to SetUpTutorial as its template string; the go-hunting box
        /// uses shorter runs.
        /// </summary>
        string Length = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";

        public MonsterHunterSubScreenTextBoxManager(bool PlayerHasSlots, SpriteFont GameFont, bool IsGoHuntingScreen = false)
        {
            string TextToSet = "NULL";

            if (IsGoHuntingScreen)
            {
                // Game1.Rnd.Next(0, 4) yields 0 to 3, which selects one of the cases listed first.
                int RandomDialogue = Game1.Rnd.Next(0, 4);

                Length = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";

                switch (RandomDialogue)
                {
                    case 0:
                        TextToSet = TransitionalText.LetsGoHuntScreen01;
                        break;
                    case 1:
                        TextToSet = TransitionalText.LetsGoHuntScreen02;
                        break;
                    case 2:
                        TextToSet = TransitionalText.LetsGoHuntScreen03;
                        break;
                    case 3:
                        TextToSet = TransitionalText.LetsGoHuntScreen04;
                        break;
                    default:
                        TextToSet = TransitionalText.LetsGoHuntScreen05;
                        break;
                }
            }
            else
            {
                if (PlayerHasSlots)
                {
                    // Next(0, 3) yields 0 to 2, picking one of three lines; the line set depends
                    // on whether the player has free slots.
                    int RandomDialogue = Game1.Rnd.Next(0, 3);
                    switch (RandomDialogue)
                    {
                        case 0:
                            TextToSet = TransitionalText.MonsterCatcherDialogue_ReadyToHunt1;
                            break;
                        case 1:
                            TextToSet = TransitionalText.MonsterCatcherDialogue_ReadyToHunt2;
                            break;
                        default:
                            TextToSet = TransitionalText.MonsterCatcherDialogue_ReadyToHunt3;
                            break;
                    }
                }
                else
                {
                    int RandomDialogue = Game1.Rnd.Next(0, 3);
                    switch (RandomDialogue)
                    {
                        case 0:
                            TextToSet = TransitionalText.MonsterCatcherDialogue_NoSlots1;
                            break;
                        case 1:
                            TextToSet = TransitionalText.MonsterCatcherDialogue_NoSlots2;
                            break;
                        default:
                            TextToSet = TransitionalText.MonsterCatcherDialogue_NoSlots3;
                            break;
                    }
                }
            }

            tutbox = new TutorialBox();

            // The go-hunting box sits at (620, 190), and the other box at (80, 100).
            if (IsGoHuntingScreen)
            {
                tutbox.SetUpTutorial(TextToSet, GameFont, ActiveTutorialMode.None, true, new Vector2(620, 190), "XXXXXXXXXXXXXXXXXXXXXXXXX", 3, false);
            }
            else
            {
                tutbox.SetUpTutorial(TextToSet, GameFont, ActiveTutorialMode.None, true, new Vector2(80, 100), Length, 3, false);
            }

            tutbox.paragraph.ff_frame.SetForSpeech();
        }

        /// <summary>
        /// Uses the same rule as PurchaseInfo, where a cost at or below the dice count is
        /// affordable. The cost is spliced into the message, and unaffordable costs switch the
        /// frame to the error colour.
        /// </summary>
        public void SetFornewPurchase(int Cost, Player localplayer, SpriteFont GameFont, int CostTeir)
        {
            string TextToSet = "NULL";
            bool NormalColour = true;

            if (Cost <= localplayer.UncutDiceCount)
            {
                TextToSet = TransitionalText.HuntAMonster + Cost + " " + SEngine.Localization.Localization.GetText(964);
            }
            else
            {
                TextToSet = TransitionalText.HuntMonsterMoneyNoEnough + Cost + " " + TransitionalText.HuntMonsterMoneyNoEnough2;
                NormalColour = false;
            }

            tutbox.SetUpTutorial(TextToSet, GameFont, ActiveTutorialMode.None, true, new Vector2(620, 190), "XXXXXXXXXXXXXXXXXXXXXXXX", 3, false);

            if (!NormalColour)
            {
                tutbox.paragraph.ff_frame.SetForError();
            }
            else
            {
                tutbox.paragraph.ff_frame.SetForStandardColour();
            }
        }

        public void UpdateMonsterTextBox(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            // Taps are checked before the box advances, so a tap takes effect in the same frame.
            tutbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
            tutbox.UpdateTutorialBox(DeltaTime);
        }

        public void DrawMonsterTextBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, float XOffset)
        {
            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, new Vector2(XOffset, 0));
        }
    }
}
