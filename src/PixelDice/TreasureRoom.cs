/*
 * Runs the treasure room, which works in one of three modes chosen at setup. In risky tower mode
 * all work is handed to RiskyTowerTreasureRoom. In event mode the chest contents come from
 * EventDungeonData and the index of each opened chest is recorded. Otherwise GameBalancing fills
 * the chests, and an optional deal-no-deal panel lets the player pay to destroy the lamest crate.
 * SetUpTreasureRoom must run before the update and draw methods, which branch the same way.
 * TreasureRoom and TreasureRoom_deal_no_deal share the static chest counters. StolenDiceController
 * slides in a trophy dice message and then spawns the dice once.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    /// <summary>
    /// Room controller: the caller sets it up, then updates and draws it each frame until
    /// RoomComplete turns true.
    /// </summary>
    class TreasureRoom
    {

        /// <summary>
        /// Created only by the non-risky setup branches; update and draw return before touching it
        /// in risky tower mode.
        /// </summary>
        TreasureChest[] treasurechests;

        bool ChestHasBeenSelected;
        /// <summary>
        /// Seconds since the last non-risky setup. It drives the prompt fade-in and the timing of
        /// the fatigue exit.
        /// </summary>
        public float ScreenTimer;
        int NumberOfChests;
        /// <summary>
        /// Starts at 1 and is set to 0.75 inside the chest setup loops, so any room with one or
        /// more chests ends up at 0.75.
        /// </summary>
        public float TargetWorldScaleAsDictatedByNumberOfTreasureChests = 1f;

        /// <summary>
        /// Kept within 0 to 1. It is the alpha of the prompt text, which rises after one second and
        /// falls once a chest is picked.
        /// </summary>
        float RewardTextAlpha;

        public bool RoomComplete;
        /// <summary>
        /// Index of the first chest picked; later picks in the same room are ignored.
        /// </summary>
        int SelectedChestForOpening;
        /// <summary>
        /// Set to 1 on selection, but it only counts down once the picked chest reports
        /// OpenComplete.
        /// </summary>
        float CoolDownTimerAfterSelection;
        public bool MessageTospawnMoneyHasBeenSent;

        bool DealNoDealEnabled;
        /// <summary>
        /// Set as soon as the player picks a chest; from then on the deal-no-deal panel is neither
        /// updated nor drawn.
        /// </summary>
        bool treasurechesthasbeendestroyed;

        TreasureRoom_deal_no_deal DealNoDeal;
        /// <summary>
        /// Static so the deal-no-deal classes and GameBalancing calls can read them. The normal
        /// setup resets it to the chest count.
        /// </summary>
        internal static int NumberOfUnexplodedChests;
        internal static int NumberOfChestsDestroyed;

        /// <summary>
        /// Computed only in the normal setup branch, so event rooms keep whatever value the
        /// previous room left.
        /// </summary>
        bool HeroIsFatigued;

        TutorialBox tutorialboxForFatigueMessage;
        public RiskyTowerTreasureRoom riskyTowerTreasureRoom;
        bool AllEventLootCollected;




      



        /// <summary>
        /// Picks the mode, builds the chests and resets per-room state. Each branch after the risky
        /// check rebuilds treasurechests from scratch.
        /// </summary>
        public void SetUpTreasureRoom(int ChestCount, int Rarity_0To4, Random Rnd, Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID, Game1 Game1Instance, ref Microsoft.Xna.Framework.Content.ContentManager MusicMngr)
        {

            AllEventLootCollected = false;
            // Returns early, so every other field keeps its value from the previous room.
            if (Game1.RiskyTowerActive)
            {
                riskyTowerTreasureRoom = new RiskyTowerTreasureRoom(ref MusicMngr, localplayer, Game1Instance);


                return;
            }



            // The event room gives chest i the event contents for index i and skips fatigue and
            // deal-no-deal.
            if (GameFlags.InNetherRealmLegendOfEvil)
            {
                
                ChestHasBeenSelected = false;
                RoomComplete = false;
                NumberOfChests = ChestCount;

                treasurechests = new TreasureChest[NumberOfChests];
                for (int i = 0; i < NumberOfChests; i++)
                {
                    treasurechests[i] = new TreasureChest(i);
                }


                for (int i = 0; i < treasurechests.Length;i++ )
                {
                    treasurechests[i].bActive = true;
                    treasurechests[i].SetUpTreasuerChests(NumberOfChests, EventDungeonData.GetTreasureContentgs(i, Game1Instance.localplayer), Game1Instance);
                    if (i >= ChestCount)
                        treasurechests[i].bActive = false;

                    this.TargetWorldScaleAsDictatedByNumberOfTreasureChests = 0.75f;
                }


                ScreenTimer = 0;
                RewardTextAlpha = 0;

                // Opened gains one index per chest picked in event rooms. Only an exact count of
                // four marks all loot as taken.
                AllEventLootCollected = localplayer.stats.Opened.Count == 4;

                if (this.AllEventLootCollected)
                {
                    tutorialboxForFatigueMessage = new TutorialBox();
                    // The box title is the literal text that the draw method also shows as the
                    // prompt in this state.
                    tutorialboxForFatigueMessage.SetUpTutorial("ALL LOOT TAKEN", GameFont, ActiveTutorialMode.None, true, new Vector2(300, 200), SEngine.Localization.Localization.GetText(36), 3f);
                }

                return;
            }


            // The hero counts as fatigued unless the single-player stamina life count is above
            // zero, so zero or a negative count both mean fatigued.
            HeroIsFatigued = true;
            if (Player.StaminaLifeCount_SinglePlayer > 0)
              HeroIsFatigued = false;

            if (HeroIsFatigued)
            {
                tutorialboxForFatigueMessage = new TutorialBox();
                tutorialboxForFatigueMessage.SetUpTutorial(SEngine.Localization.Localization.GetText(36), GameFont, ActiveTutorialMode.None, true, new Vector2(300, 200), SEngine.Localization.Localization.GetText(36), 3f);

                // A fatigued visit still records a treasure chest metric, with zero values and the
                // final flag set.
                Metrics.treasure_chest.Set_Treasure_Chest(0, 0, 0, 0, true, localplayer);
            }

            treasurechesthasbeendestroyed = false;
            RoomComplete = false;
            NumberOfChests = ChestCount;



            // The returned array can differ in length from the request. The chest count then
            // follows the array so that tc[i] is always in range below.
            TreasureContents[] tc = GameBalancing.SetTreasureChestContents(NumberOfChests, Rarity_0To4, Rnd);
            if (tc.Length != NumberOfChests)
                NumberOfChests = tc.Length;

            treasurechests = new TreasureChest[NumberOfChests];
            for (int i = 0; i < NumberOfChests; i++)
            {
                treasurechests[i] = new TreasureChest(i);
            }
            // Resetting the counters here gives deal-no-deal a full set of unexploded chests. For
            // example, 5 chests start as 5 unexploded and 0 destroyed.
            NumberOfChestsDestroyed = 0;
            NumberOfUnexplodedChests = NumberOfChests;
            ChestHasBeenSelected = false;
            for (int i = 0; i < treasurechests.Length; i++)
            {
                treasurechests[i].bActive = true;
                treasurechests[i].SetUpTreasuerChests(NumberOfChests, tc[i], Game1Instance);
                // This can only trigger when balancing returned more contents than ChestCount. In
                // that case the extra chests exist but are deactivated.
                if (i >= ChestCount)
                    treasurechests[i].bActive = false;

                this.TargetWorldScaleAsDictatedByNumberOfTreasureChests = 0.75f;
            }
            ScreenTimer = 0;
            RewardTextAlpha = 0;
            






            // Deal-no-deal needs both a nonzero ActiveevelNow and the balancing switch; either one
            // alone leaves it off.
            DealNoDealEnabled = false;

            if (Game1.ActiveevelNow != 0)
                DealNoDealEnabled = true;

            if (!GameBalancing.IsDealNoDealEnabled())
                DealNoDealEnabled = false;


            // Reset on every normal setup, even when deal-no-deal stays off, so the metric always
            // reports this room only.
            PixelDice.TreasureRoom_deal_no_deal.ChestsDetonated_ForMetrics = 0;
            if (DealNoDealEnabled)
            {
                DealNoDeal = new TreasureRoom_deal_no_deal();
                DealNoDeal.SetUpDealOrNoDeal(this.treasurechests, localplayer, GameFont);
            }
        }

        /// <summary>
        /// The out values are cleared first, so the caller sees no reward unless a chest pays out
        /// this frame. If two chests paid out in the same frame, the later array index would win.
        /// </summary>
        public void UpdateTreasureRoom(float Deltatime, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, Player localplayer, int SelectedLocalPlayerID, out bool ChestIsGivingReward, out int MoneyInChest_OrItemID, out Vector2 TouchedChestLocation, out bool MoneyInChectNotItem, SpriteFont GameFont, List<Coins> coins, int CascadeCoinsWaitingToBeSpawned)
        {


            MoneyInChectNotItem = false;
            ChestIsGivingReward = false;
            TouchedChestLocation = Vector2.Zero;
            MoneyInChest_OrItemID = 0;

            if (Game1.RiskyTowerActive)
            {
                this.riskyTowerTreasureRoom.UpdateRiskyTowerTreasure(MultiTouchTapArray, Deltatime, localplayer, SelectedLocalPlayerID);
                // RoomComplete mirrors the risky room's flag, so the caller checks a single field
                // in every mode.
                RoomComplete = riskyTowerTreasureRoom.RoomComplete;
                return;
            }

            ScreenTimer += Deltatime;

            // Fatigue counts only outside event rooms, while all-loot-taken counts only inside
            // them. In both cases the chests are never updated. RoomComplete turns true after 0.5
            // seconds, and the hero's walk target is set to X 2000 only after 1.3 seconds, so at
            // 0.6 seconds the room is complete but the hero has not been sent off yet.
            if ((this.HeroIsFatigued && !GameFlags.InNetherRealmLegendOfEvil) || AllEventLootCollected)
            {

                if (this.tutorialboxForFatigueMessage != null)
                    this.tutorialboxForFatigueMessage.UpdateTutorialBox(Deltatime);

                if (ScreenTimer > 1.3f)
                {
                    // The target is written only when it differs, so repeated frames past 1.3
                    // seconds leave it alone.
                    if (localplayer.heroes[SelectedLocalPlayerID].GetTargetWorldPosition().X != 2000)
                    {
                        localplayer.heroes[SelectedLocalPlayerID].SetTargetWorldPositionX(2000);
                    }
                }

                if (ScreenTimer > 0.5f)
                {
                    RoomComplete = true;
                }

                return;
            }

            bool chestjustchosennow = false;
            for (int i = 0; i < treasurechests.Length; i++)
            {
                
                    // Every chest is updated every frame and is told whether a pick already
                    // happened. Only the first chest to report a pick while none is selected is
                    // recorded.
                    chestjustchosennow = treasurechests[i].UpdateTreasureChest(MultiTouchTapArray, ChestHasBeenSelected, Deltatime, localplayer, SelectedLocalPlayerID);
                    if (chestjustchosennow && !ChestHasBeenSelected)
                    {
                        treasurechesthasbeendestroyed = true;
                        CoolDownTimerAfterSelection = 1;
                        ChestHasBeenSelected = true;
                        SelectedChestForOpening = i;

                        if (GameFlags.InNetherRealmLegendOfEvil)
                            localplayer.stats.Opened.Add(i);
                    }


                    if (treasurechests[i].GiveRewardToPlayerThisFrame == true)
                    {

                        if (treasurechests[i].containsCoins)
                            MoneyInChectNotItem = true;
                        ChestIsGivingReward = true;
                        MoneyInChest_OrItemID = treasurechests[i].CoinValue_OR_ItemID;
                        // The reward spawn point sits 64 units above the chest; a chest at (400,
                        // 300) gives (400, 236).
                        TouchedChestLocation = treasurechests[i].vLocation - new Vector2(0, 64);
                    }


                
            }


            // The prompt starts fading in at one second and reaches full alpha at two seconds.
            // After a pick it drops from 1 to 0 in half a second.
            if (ScreenTimer > 1 && !ChestHasBeenSelected)
            {
                RewardTextAlpha += Deltatime;
            }
            else if (ChestHasBeenSelected)
            {
                RewardTextAlpha -= Deltatime * 2;
            }
            RewardTextAlpha = MathHelper.Clamp(RewardTextAlpha, 0, 1);


            // Completion needs a pick, the picked chest fully opened, one more second of cooldown,
            // and no active coins left. Coins still flying keep the room open past the cooldown.
            if (ChestHasBeenSelected)
            {
                if (treasurechests[SelectedChestForOpening].OpenComplete == true)
                {
                    CoolDownTimerAfterSelection -= Deltatime;
                    if (CoolDownTimerAfterSelection <= 0)
                    {
                        bool CoinsStillActive = false;

                        foreach (Coins c in coins)
                        {
                            if (c.bActive)
                                CoinsStillActive = true;
                        }

                        if (!CoinsStillActive)
                            RoomComplete = true;
                    }
                }
            }


            if (DealNoDealEnabled)
            {
                // The panel runs only until a chest is picked.
                if (!this.treasurechesthasbeendestroyed)
                    DealNoDeal.UpdateDealNoDeal(this.treasurechests, MultiTouchTapArray, Deltatime, localplayer, GameFont);
                
            }


        }

        /// <summary>
        /// Draws the chests first, then either the fatigue box or the prompt text, sun rays and
        /// deal-no-deal panel on top.
        /// </summary>
        public void DrawTreasureRoom(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch blendbatch, SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet, Player localplayer, Texture2D TowerSheet)
        {

            if (Game1.RiskyTowerActive)
            {
                riskyTowerTreasureRoom.DrawRiskyTreasureRoom(pointspritebatch, TowerSheet, SpriteSheet, pointspritebatchtoplayer, GameFont, localplayer);
                return;
            }



            for (int i = 0; i < treasurechests.Length; i++)
                treasurechests[i].DrawTreasureChest(pointspritebatch, SpriteSheet);




            // Drawn whenever all event loot is taken, independent of the fatigue branch below.
            if (this.AllEventLootCollected == true)
            {
                if (this.tutorialboxForFatigueMessage != null)
                    this.tutorialboxForFatigueMessage.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
            }


            if (HeroIsFatigued)
            {
                // The box is only created when the hero is fatigued at setup, so this relies on
                // that setup having run.
                tutorialboxForFatigueMessage.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
                          
            }
            else
            {
                for (int i = 0; i < treasurechests.Length; i++)
                    treasurechests[i].DrawSunRays(pointspritebatch, SpriteSheet, GameFont, HUDSheet);


                // The default prompt text is replaced by text 1980 for a single chest. A literal
                // overrides both when all event loot is taken.
                string StringToDisplay = SEngine.Localization.Localization.GetText(1979);

                if (NumberOfChests == 1)
                {
                    StringToDisplay = SEngine.Localization.Localization.GetText(1980);
                }

                if (this.AllEventLootCollected)
                {
                    StringToDisplay = "ALL LOOT TAKEN";
                }


                // Anchored at the horizontal centre and 89% down the reference resolution.
                Vector2 screenPos = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.89f);

                // Drawn twice at the same spot: goldenrod at the fade alpha, then the ray colour
                // at 30% of it as a tint over the top.
                TextFunctions.DrawJustifiedText(StringToDisplay, 7, screenPos, Color.Goldenrod, RewardTextAlpha, GameFont, pointspritebatchtoplayer, true, true, StringToDisplay);
                TextFunctions.DrawJustifiedText(StringToDisplay, 7, screenPos, AwesomeRay.Ray.GetColour(), RewardTextAlpha * 0.3f, GameFont, pointspritebatchtoplayer, true, false, StringToDisplay);



                if (DealNoDealEnabled)
                {
                    if (!this.treasurechesthasbeendestroyed)
                        DealNoDeal.DrawDealNoDeal(pointspritebatch, SpriteSheet, GameFont, HUDSheet, localplayer);
                }
            }

        }
    }

    /// <summary>
    /// Deal-no-deal panel: one button that pays to destroy the lamest unexploded crate, plus a mini
    /// status bar that advances after each paid smash.
    /// </summary>
    class TreasureRoom_deal_no_deal
    {


        public bool DealNoDealActive;
        int ChestCount;


        Treasure_DealNoDealButtons dealbuttons;
        DealNoDeal_MiniHudManager HudManager;

        string PercString;
        string BuyString;
        internal static int ChestsDetonated_ForMetrics;
      

        /// <summary>
        /// Creates the HUD and the buttons. The chest array passed in is not kept; the update
        /// method receives it again each frame.
        /// </summary>
        public void SetUpDealOrNoDeal(TreasureChest[] treasurechests, Player localplayer, SpriteFont GameFont)
        {


            HudManager = new DealNoDeal_MiniHudManager();

            PercString = GameBalancing.PercentChanceOfRareCrate + SEngine.Localization.Localization.GetText(984);

            BuyString = SEngine.Localization.Localization.GetText(983);


            dealbuttons = new Treasure_DealNoDealButtons();
            dealbuttons.SetUpDealButtons(localplayer, GameFont);

        }


        /// <summary>
        /// Reads the pressed button, charges the player and destroys a crate. Smashing is only
        /// possible while more than two chests remain unexploded. The status bar updates every
        /// frame whether or not anything was pressed.
        /// </summary>
        public void UpdateDealNoDeal(TreasureChest[] treasurechests, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, SpriteFont GameFont)
        {


            ButtonResult selectedbutton = dealbuttons.UpdateDealButtons(MultiTouchTapArray, DeltaTime, localplayer, GameFont);

            bool ASelectionHasBeenMade = false;

            if (selectedbutton != ButtonResult.None)
            {
                if (selectedbutton == ButtonResult.DealNoDeal_DestroyLameCrate)
                {

                    if (TreasureRoom.NumberOfUnexplodedChests > 2)
                    {

                        int cost;
                        bool USEGEMS;
                        // Cost and currency depend on the remaining and total chest counts. For
                        // example, 5 chests with 1 destroyed pass 4 and 5.
                        string s = GameBalancing.GetTreasureChestSmashingStringandCost(TreasureRoom.NumberOfUnexplodedChests, TreasureRoom.NumberOfUnexplodedChests + TreasureRoom.NumberOfChestsDestroyed, out USEGEMS, out cost);


                        // When USEGEMS is true the cost is taken from Coins. Otherwise it comes
                        // from uncut dice.
                        if (USEGEMS == true)
                        {
                            if (localplayer.Coins >= cost)
                            {
                                localplayer.AddOrRemoveCoins(-cost);
                                ASelectionHasBeenMade = true;


                            }
                        }
                        else
                        {

                            // Both the count check and the use attempt must succeed before the
                            // smash counts.
                            if (localplayer.UncutDiceCount >= cost)
                            {
                                if (UncutDice.AttemptToUseUncutDice(cost, localplayer))
                                    ASelectionHasBeenMade = true;
                            }
                        }
                        // The sound plays for any smash request while more than two chests remain,
                        // whether or not it was paid for.
                        Game1.PlaySpecificSoundEffect(SoundEffectType.PVP_BreakLock);

                        if (ASelectionHasBeenMade)
                        {
                            Game1.QuestTracker.questtracker.ChestDestroyedInTreasureRoom();
                            // Moving one chest from unexploded to destroyed keeps their sum equal
                            // to the room's chest count, which the next cost lookup relies on.
                            TreasureRoom.NumberOfUnexplodedChests--;
                            TreasureRoom.NumberOfChestsDestroyed++;
                            TreasureChest.DestroyLamestCrate(treasurechests);

                            ASelectionHasBeenMade = true;
                            ChestsDetonated_ForMetrics++;
                        }
                    }
                }

                // Only a paid smash sends the button off screen. Its layout and cost text are
                // rebuilt when it arrives at its target.
                if (ASelectionHasBeenMade == true)
                {
                    dealbuttons.LerpOffScreen(false);
                    HudManager.CycleToNextBar();
                }
            }

            HudManager.UpdateMiniStatusBar(DeltaTime, dealbuttons);
        }

        public void DrawDealNoDeal(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet, Player localplayer)
        {
            dealbuttons.DrawDealButtons(pointspritebatch, SpriteSheet, GameFont, HUDSheet);
            HudManager.DRawMiniStatusBar(pointspritebatch, HUDSheet, SpriteSheet, GameFont, localplayer);
        }




    }



    /// <summary>
    /// The deal button and its cost tutorial box. Their layout is rebuilt after each smash from the
    /// current static chest counts.
    /// </summary>
    class Treasure_DealNoDealButtons
    {

        FramedButton[] DealButtons;
        bool LerpBackOn;
        bool LerpingOfSCreen;
        TutorialBox tutorialbox;


        public void SetUpDealButtons(Player localplayer, SpriteFont GameFont)
        {
            SetUpNewLayout(localplayer, GameFont);


        }

        /// <summary>
        /// Builds the single smash button only while more than two chests remain unexploded.
        /// Otherwise only the tutorial box offset changes. The tutorial text is rebuilt each time,
        /// so it shows the current cost.
        /// </summary>
        private void SetUpNewLayout(Player localplayer, SpriteFont GameFont)
        {
            LerpingOfSCreen = false;

            float scale = 0.9f;
            float TextScale = 4.2f;

            Microsoft.Xna.Framework.Vector2 TutorialVectorOffset = new Microsoft.Xna.Framework.Vector2(100, 75);


            if (TreasureRoom.NumberOfUnexplodedChests > 2)
            {


                DealButtons = new FramedButton[1];
                DealButtons[0] = new FramedButton(ButtonResult.DealNoDeal_DestroyLameCrate, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 220), false, 1, scale, true, 0, false, true, false, true, localplayer);
                DealButtons[0].SetToAlternateButtonSize(4);
                DealButtons[0].scale = TextScale;

                DealButtons[0].SetButtonText(false, SEngine.Localization.Localization.GetText(983), "");


            }
            else
            {
                TutorialVectorOffset = new Vector2(300, 200);
            }



            tutorialbox = new TutorialBox();
            bool UseGems;
            int abc;

            tutorialbox.SetUpTutorial(GameBalancing.GetTreasureChestSmashingStringandCost(TreasureRoom.NumberOfUnexplodedChests, TreasureRoom.NumberOfUnexplodedChests + TreasureRoom.NumberOfChestsDestroyed, out UseGems, out abc), GameFont, ActiveTutorialMode.None, true, TutorialVectorOffset, "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3f);
        }


        /// <summary>
        /// Indexes the first button, so it needs a layout that created DealButtons.
        /// </summary>
        public void LerpOffScreen(bool _LerpBackOn)
        {
            LerpBackOn = _LerpBackOn;
            DealButtons[0].LerpOffScreen();

            LerpingOfSCreen = true;

        }
        /// <summary>
        /// The tutorial box ticks only once the button has settled within 15 units of its target
        /// and is not leaving. Buttons update at 1.2 times real time, and the first press in array
        /// order is the one returned.
        /// </summary>
        public ButtonResult UpdateDealButtons(Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, SpriteFont GameFont)
        {
            if (LerpingOfSCreen == false && DealButtons != null)
            {
                if ((DealButtons[0].vLocation - DealButtons[0].ActiveTargetLocation).Length() < 15)
                {

                    tutorialbox.UpdateTutorialBox(DeltaTime);
                    
                }
            }



            bool bButtonPressed = false;
            ButtonResult selectedButton = ButtonResult.None;

            if (DealButtons != null)
                for (int i = 0; i < DealButtons.Length; i++)
                {
                    if (bButtonPressed == false)
                    {
                        bButtonPressed = DealButtons[i].UpdateButton(MultiTouchTapArray, DeltaTime * 1.2f);

                        if (bButtonPressed)
                            selectedButton = DealButtons[i].buttonresult;


                    }
                }


            // Once the leaving button reaches its target exactly, the layout is rebuilt, which
            // also clears LerpingOfSCreen.
            if (LerpingOfSCreen)
            {
                if (DealButtons[0].ActiveTargetLocation == DealButtons[0].vLocation)
                {
                    SetUpNewLayout(localplayer, GameFont);
                }
            }


            return selectedButton;

        }


        /// <summary>
        /// Same settled test as the update and draw methods but with a looser 25-unit threshold, so
        /// it can report true a little earlier.
        /// </summary>
        public bool IsComingOnSCreenAndISNowOnSCreen()
        {
            bool returnval = false;

            if (LerpingOfSCreen == false && DealButtons != null)
            {
                if ((DealButtons[0].vLocation - DealButtons[0].ActiveTargetLocation).Length() < 25)
                {

                    returnval = true;
                }
            }
            return returnval;
        }

        public void DrawDealButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            if (LerpingOfSCreen == false && DealButtons != null)
            {
                if ((DealButtons[0].vLocation - DealButtons[0].ActiveTargetLocation).Length() < 15)
                {
                    // The cost box is hidden once two or fewer chests remain, matching the update
                    // method's refusal to smash.
                    if (TreasureRoom.NumberOfUnexplodedChests > 2)
                    {
                        tutorialbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
                    }
                }
            }

            if (DealButtons != null)
                for (int i = 0; i < DealButtons.Length; i++)
                {
                    DealButtons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
                }

        }
    }


    /// <summary>
    /// Shows the stolen trophy dice message and spawns the dice once the message lerp finishes.
    /// </summary>
    class StolenDiceController
    {

        /// <summary>
        /// Static, so every controller shares one loot object; setup only sets its type.
        /// </summary>
        static LootObject lob = new LootObject();

        bool DiceHaveBeenGiven;

        TrophyDiceMessage TrophyMessage;
        bool Exiting;

        bool DiceSpawned;

        /// <summary>
        /// Restarts the message lerp and allows one more dice spawn.
        /// </summary>
        public void SetUpNewStolenDiceController(Game1 game1instance)
        {
            Vector2 webtarget = Vector2.Zero;

            lob.loottype = LootType.TrophyDice;


            TrophyMessage = new TrophyDiceMessage();
            TrophyMessage.SetUpTrophyDiceMessage();
            DiceSpawned = false;
        }

        /// <summary>
        /// Re-arms the message lerp with the setup call's two positions swapped and a final
        /// argument of 1 instead of 2.5.
        /// </summary>
        public void LerpOff()
        {

            TrophyMessage.lerper.SetLerp(false, -600, 0, 1f);
        }

        /// <summary>
        /// Exiting is forced true on each call, so the result turns true on every frame once the
        /// lerp value equals its target. The dice spawn only on the first of those frames.
        /// </summary>
        public bool UpdateStolenTrophyDice(float DeltaTime, SmartObject[] monsters, Game1 game1instance)
        {
            bool ReturnValue = false;

            Exiting = true;

            TrophyMessage.dUpdateTrophyDiceMessage(DeltaTime);

            if ((Exiting == true) && (TrophyMessage.lerper.Value == TrophyMessage.lerper.TargetValue))
            {


                ReturnValue = true;

                Vector2 returnvector = Vector2.Zero;

                if (DiceSpawned == false)
                {
                    for (int i = 0; i < monsters.Length; i++)
                    {
                        // The last dying Monster in array order sets the spawn point; with none,
                        // the dice spawn at Vector2.Zero. Every element must be non-null, because
                        // battledata is read before the type test.
                        if (monsters[i].battledata.Dying == true)
                        {
                            if (monsters[i] is Monster)
                            {
                                returnvector = monsters[i].vLocation;
                            }

                        }
                    }

                    // The opponent's vulnerable dice plus the bonus stake are spawned, matching
                    // the count the message shows.
                    game1instance.SpawnGameCoinsWithValues(PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow, returnvector, lob);
                    DiceSpawned = true;
                }
            }

            return ReturnValue;
        }


        public void DrawStolenTrophyDice(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet)
        {
            TrophyMessage.DrawTrophyDiceMessage(pointspritebatch, SpriteSheet, GameFont);
        }



    }


    /// <summary>
    /// Holds the lerped vertical offset for the trophy dice banner.
    /// </summary>
    class TrophyDiceMessage
    {
        float offscreenpositipon = -600;
        public LerpHandler_Float lerper;
        public void SetUpTrophyDiceMessage()
        {

            lerper = new LerpHandler_Float();
            // Setup starts the banner lerp with 0 and the off-screen value -600 as its positions,
            // over 2.5.
            lerper.SetLerp(true, 0, offscreenpositipon, 2.5f);

        }

        public void dUpdateTrophyDiceMessage(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);


        }


        public void DrawTrophyDiceMessage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {



            // The banner Y is 200 plus the lerp value, so a value of -600 puts it at -400, above
            // the screen, and 0 puts it at 200. The count matches the number of dice spawned.
            TextFunctions.DrawJustifiedText((PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow) + SEngine.Localization.Localization.GetText(1981), 6, new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X * 0.5f, 200 + lerper.Value), Microsoft.Xna.Framework.Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);





        }




    }

}
