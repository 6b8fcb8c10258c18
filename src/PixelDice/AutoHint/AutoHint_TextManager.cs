/*
 * Builds and shows the auto-hint panels: a random tip box, and a list of pending upgrades for each
 * character that the player flips through. HintChecker.SetUpNewHintList adds up the player's
 * shards, items and seen monsters. It then makes a CharacterHintData for each unlocked hero and
 * each captured pet, and keeps the ones with a major upgrade, or all of them on request. Each
 * CharacterHintData counts its open slots, buildable dice and plans once at setup and later draws
 * them as text rows. SetUpForOverlayView must run before UpdateEntry and DrawEntry, which slide
 * the current entry sideways with one lerp and change the index with wraparound.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PixelDice.AutoHint
{
    class AutoHint_TextManager
    {
        /// <summary>
        /// Static, so every tip box draws from one shared randomizer built with bounds 0 and 9.
        /// </summary>
        static UniqueRandomizer randomizer = new UniqueRandomizer(0, 9);

        TutorialBox tutbox;
        public void SetupText(SpriteFont GameFont)
        {

            int RandomIndex = randomizer.GetValue();
            string HintText;
            // Indices 0 to 9 map in order to text IDs 615 to 624; any other value falls back to
            // the first tip.
            switch (RandomIndex)
            {
                case 0: HintText = SEngine.Localization.Localization.GetText(615); break;
                case 1: HintText = SEngine.Localization.Localization.GetText(616); break;
                case 2: HintText = SEngine.Localization.Localization.GetText(617); break;
                case 3: HintText = SEngine.Localization.Localization.GetText(618); break;
                case 4: HintText = SEngine.Localization.Localization.GetText(619); break;
                case 5: HintText = SEngine.Localization.Localization.GetText(620); break;
                case 6: HintText = SEngine.Localization.Localization.GetText(621); break;
                case 7: HintText = SEngine.Localization.Localization.GetText(622); break;
                case 8: HintText = SEngine.Localization.Localization.GetText(623); break;
                case 9: HintText = SEngine.Localization.Localization.GetText(624); break;

                default: HintText = SEngine.Localization.Localization.GetText(615); break;
            }

            // A new box replaces the old one on each call; UpdateAutointText and DrawAutoHintText
            // need SetupText to have run at least once.
            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(HintText, GameFont, ActiveTutorialMode.None, true,
                new Vector2(400, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3, false);

            tutbox.paragraph.ff_frame.SetForSpeech();


        }

        public void UpdateAutointText(float DeltaTime)
        {
            tutbox.UpdateTutorialBox(DeltaTime);
        }

        public void DrawAutoHintText(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet, Vector2 Offset)
        {
            this.tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset);
        }
    }


    /// <summary>
    /// Upgrade summary for one hero or pet, filled once by SetUpCharacterHintData.
    /// HasSOmetingMajorToUpgrade marks upgrades the player can act on now. HasSomethingToUpgrade is
    /// set whenever the major flag is set during setup, and also for plans or dice that still need
    /// coins, and for empty capture slots when shards are held.
    /// </summary>
    class CharacterHintData
    {
        public SmartObject Character;
        public int HeroUnnasignedMonsterSlots;
        public int MonstersNotAssignedToSlot;
        public bool HasEmptyMonsterSlots;
        public bool IsHero;
        public int DicePlansAvailableToBuy;
        public int DiceThatCanBeBuilt;
        public int DicePlansAvailableToBuyThatPlayerCanAFford;
        public int DIceThatCanBeBuiltWithExistingShards;
        public int EmptyUnlockedDiceSlots;
        public int SpareDice;
        public int CaptureDiceEmptySlots;
        public int EmptyItemSlots;
        public bool MonsterAtMaxRank;
        /// <summary>
        /// Static: all entries share one pair of arrow buttons, rebuilt on every setup call.
        /// </summary>
        static ArrowButton arrowbutton;
        static ArrowButton arrowbuttonleft;

        /// <summary>
        /// Counters such as CapturedMonsters and EmptyUnlockedDiceSlots are only ever incremented
        /// here and never reset, so each instance is set up once; HintChecker makes a new one for
        /// every character.
        /// </summary>
        public void SetUpCharacterHintData(SmartObject _Character, bool _IsHero, Player localplayer, int TotalAvailableItems, int NumberOfShards,
            bool DoNotBlockAction, Hero_PetMonsterController petmonstercontroller, bool CanAffordNextPhoenixUpLevel, bool _CanAffordNextMonsterCatcherLevel,
            int NumberOfPhoenixUpThatCanBePurchased, int TotalAvaialbleUnnassignedItems)
        {


            // These are static, so every entry sees the values from the most recent setup call.
            CharacterHintData.NumberOfPhoenixUpCanBeBought = NumberOfPhoenixUpThatCanBePurchased;
            CharacterHintData.CanBuyNextPhoenixLevel = CanAffordNextPhoenixUpLevel;
            CharacterHintData.CanAffordNextMonsterCatcherLevel = _CanAffordNextMonsterCatcherLevel;
            CharacterHintData.NumberOfExtraItemsThePlayerHasStored = TotalAvaialbleUnnassignedItems;
            TotalShardsheldbyplayer = NumberOfShards;


            arrowbutton = new ArrowButton(true);
            arrowbutton.scale = 4;
            arrowbutton.vLocation = new Vector2(1024 - 54, 590);

            arrowbuttonleft = new ArrowButton(false);
            arrowbuttonleft.scale = 4;
            // Mirrors the right arrow: 1024 − 970 puts the left arrow at X 54, the same distance
            // from the left edge.
            arrowbuttonleft.vLocation = new Vector2(1024 - arrowbutton.vLocation.X, 590);





            this.HasSomethingToUpgrade = false;
            this.LevelledUpToCUrrentLevelCap = false;
            this.HasSOmetingMajorToUpgrade = false;

            this.Character = _Character;
            this.IsHero = _IsHero;

           
            this.HasEmptyMonsterSlots = false;

            // The hero monster-slot counts are gathered only when the caller allows it; otherwise
            // they stay 0 and DrawEntry shows no slot row.
            if (DoNotBlockAction == true)
            {
                if (_IsHero == true)
                {
                    Hero hero = (Hero)this.Character;

                    for (int t = 0; t < hero.PetMonsters.Length; t++)
                    {
                        if (hero.PetMonsters[t].MonsterID > -1)
                        {
                            this.CapturedMonsters++;
                        }
                    }

                    for (int t = 0; t < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; t++)
                    {
                        if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[t] > -1)
                        {
                            this.MonstersInSlots++;
                        }
                    }

                    // With 3 unlocked slots and 1 filled there are 2 free slots; with 4 captured
                    // pets and 1 slotted, 3 are waiting. DrawEntry picks its message from these
                    // two values.
                    this.HeroUnnasignedMonsterSlots = hero.MonsterSlotsUnlocked - this.MonstersInSlots;
                    this.MonstersNotAssignedToSlot = this.CapturedMonsters - this.MonstersInSlots;


                    // Heroes are marked as at their cap; only monsters are checked against
                    // GetLevelCap below.
                    LevelledUpToCUrrentLevelCap = true;


                    int[] MonstersInParty = new int[0];
                    this.HasEmptyMonsterSlots = hero.CheckIfBackUpMonsterSlotsAreFull(MonstersInParty);

                }
            }

            this.DicePlansAvailableToBuy = 0;
            if (_Character is Hero)
            {
                Hero hero = (Hero)this.Character;
                // Both calculators return the plans ready for purchase, and through an out
                // argument how many of those the player can afford.
                this.DicePlansAvailableToBuy = DIcePlansUnlockingCalculator.GetNumberOfPlansReadyForPurchaseForThisHero(_Character, hero.herotype, out bool PlansHave_bEvenWhenGoldInsufficient, out int Diy, out this.DicePlansAvailableToBuyThatPlayerCanAFford, localplayer);
            }
            else
            {
                this.DicePlansAvailableToBuy = DIcePlansUnlockingCalculator.getNumberOfPlansReadyToBuyForThisMonster(petmonstercontroller,
                   out bool AnyPlansAvailble_bEvenWhenGoldInsufficient, out this.DicePlansAvailableToBuyThatPlayerCanAFford, localplayer);
            }


            // Plans count as major only when at least one is both ready and affordable.
            if (this.DicePlansAvailableToBuyThatPlayerCanAFford > 0 && this.DicePlansAvailableToBuy > 0)
            {
                this.HasSOmetingMajorToUpgrade = true;
            }


            if (Game1.Feature_Customization_DiceCustomizationDisabled == false)
            {

                for (int t = 0; t < this.Character.battledata.ActiveDiceList.Length; t++)
                {
                    if (this.Character.battledata.ActiveDiceList[t] == DiceType.EmptySlot)
                    {
                        this.EmptyUnlockedDiceSlots++;
                    }
                }

                // sDiceStatus and AvalableBackUpDiceTypesList are read with the same index, so
                // they must stay parallel.
                for (int t = 0; t < this.Character.battledata.sDiceStatus.Length; t++)
                {
                    if (this.Character.battledata.sDiceStatus[t].dicestatus == DiceStatus.Unlocked_PlansPurchased)
                    {
                        this.DiceThatCanBeBuilt++;
                        this.HasSOmetingMajorToUpgrade = true;


                        int TotalShardsNeeded = 0;
                        bool HaveEnoughShards = false;

                        HaveEnoughShards = DiceBuilder.DoesPlayerHaveEnoughShardsForThisDice_FromDiceType(localplayer, this.Character.battledata.AvalableBackUpDiceTypesList[t], this.Character.battledata.ElementType, out TotalShardsNeeded);


                        // A die is buildable now if the shard check passes, or if the very rare
                        // shard stock alone covers the total needed.
                        if (HaveEnoughShards == true || TotalShardsNeeded <= localplayer.DiceShardInventory.VeryRareShardCount)
                        {
                            this.DIceThatCanBeBuiltWithExistingShards++;
                            this.HasSOmetingMajorToUpgrade = true;
                        }
                    }
                    else if (this.Character.battledata.sDiceStatus[t].dicestatus == DiceStatus.Unlocked_And_Built)
                    {
                        SpareDice++;
                    }

                    // SpareDice ends as built dice minus dice assigned to a slot, whatever their
                    // status: 3 built with 2 assigned gives 1.
                    if (this.Character.battledata.sDiceStatus[t].SlotAssignedTo >= 0)
                    {
                        SpareDice--;
                    }
                }
            }


            int MaxCaptureDice = CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(this.Character.battledata.CurrentXPLevel, this.Character is Hero);
            // Only values above zero trigger anything below or in DrawEntry.
            CaptureDiceEmptySlots = MaxCaptureDice - this.Character.battledata.CaptureDice;

            if (Game1.Feature_Customization_CaptureDiceDisabled == false)
            {
                // Free capture slots with any shards on hand give only a minor upgrade; this never
                // sets the major flag.
                if (NumberOfShards > 0 && CaptureDiceEmptySlots > 0)
                {
                    HasSomethingToUpgrade = true;
                }
            }



            if (Game1.Feature_Customization_ItemCustomiation_Disabled == false)
            {
                int EquippedItems = 0;
                for (int t = 0; t < this.Character.battledata.itemsheld.items.Length; t++)
                {
                    if (this.Character.battledata.itemsheld.items[t].ItemID > 0)
                    {
                        EquippedItems++;
                    }
                }
                // Four item slots are assumed, and an ID of 0 or less counts as empty: one item
                // with a positive ID leaves 3 empty.
                this.EmptyItemSlots = 4 - EquippedItems;

            }

            if (Game1.Feature_Enhance_FuseDisabled == false)
            {
                if (this.IsHero == false)
                {
                    // The player's seen-or-captured count for this monster's unevolved form
                    // decides whether a same-type DNA merge is offered.
                    if (localplayer.MonstersSeenOrCaptured[GameFlags.TryToGetUnevolveMonsterIndex(this.Character.TemplateCharacterArrayIndexID)] > 0)
                    {
                        DNA_SameTypeMergaAvailaale = true;
                    }


                    Monster monster = (Monster)this.Character;

                    // Rank 4 counts as the top rank, which blocks the merge hint.
                    if (monster.Rank_WorstZero_S5 == 4)
                    {
                        MonsterAtMaxRank = true;
                    }

                    if (this.Character.battledata.CurrentXPLevel >= GameBalancing_LevelCap.GetLevelCap(monster.Rank_WorstZero_S5))
                    {
                        LevelledUpToCUrrentLevelCap = true;
                    }


                }
            }



            // Any of these sets both flags. Empty item slots count only when the player holds
            // unassigned items, and a merge counts only below max rank.
            if (
                    (this.DicePlansAvailableToBuyThatPlayerCanAFford > 0 && this.DicePlansAvailableToBuy > 0) ||
                    this.DIceThatCanBeBuiltWithExistingShards > 0
                    || this.EmptyUnlockedDiceSlots > 0 ||
                    this.HeroUnnasignedMonsterSlots > 0 ||
                        (
                        (this.EmptyItemSlots > 0 && TotalAvailableItems > 0) ||
                        (DNA_SameTypeMergaAvailaale == true && MonsterAtMaxRank == false)
                        )
                )
            {
                this.HasSOmetingMajorToUpgrade = true;
                this.HasSomethingToUpgrade = true;
            }

            // Dice waiting to be built, or plans ready to buy, count as minor even when the player
            // can't afford them.
            if (this.DiceThatCanBeBuilt > 0 || this.DicePlansAvailableToBuy > 0)
            {
                this.HasSomethingToUpgrade = true;
            }
        }

        public static int NumberOfPhoenixUpCanBeBought;

        public static bool CanBuyNextPhoenixLevel;
        public static bool CanAffordNextMonsterCatcherLevel;

        public static int NumberOfExtraItemsThePlayerHasStored;













        public int CapturedMonsters = 0;
        public int MonstersInSlots = 0;


        public bool HasSomethingToUpgrade;
        public bool HasSOmetingMajorToUpgrade;

        public bool DNA_SameTypeMergaAvailaale;
        public int TotalShardsheldbyplayer;
        public bool LevelledUpToCUrrentLevelCap;




        public List<DiceType> dicetypesthatcanbebuilt;

        /// <summary>
        /// Only the first tap slot is read, and only when there is more than one entry. Offset
        /// carries the lerp position, so the zones slide with the panel. With Offset (0,0), a tap
        /// at (800,500) is Right, (100,500) is Left, and (500,500) is neither.
        /// </summary>
        public void UpdateArrowTaps(Vector2[] MultiTouchTapArray, Vector2 Offset, out bool LeftPressed, out bool RightPressed, int TotalNumberOfEntries)
        {

            RightPressed = false;
            LeftPressed = false;
            if (TotalNumberOfEntries > 1)
            {
                // X must be positive, which also rejects a tap that was moved to (-1000,-1000).
                if (MultiTouchTapArray[0].X > 0 && (MultiTouchTapArray[0].Y) > 400 + Offset.Y)
                {
                    if ((MultiTouchTapArray[0].X) > 700 + Offset.X)
                    {
                        //Right
                        RightPressed = true;


                    }
                    else if ((MultiTouchTapArray[0].X) < (320 + Offset.X))
                    {
                        //Left
                        LeftPressed = true;
                    }
                }
            }
        }
        /// <summary>
        /// Draws a bordered background, a thumbnail of the character, its name, then hint rows 35
        /// units apart; the DNA and capture rows are skipped once six rows are used.
        /// </summary>
        public void DrawEntry(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset,
            int NumberOfDNA, int NumberOfShards, int TotalNumberOfEntries)
        {
            // Character.Draw is used with the white pixel to paint two filled boxes centred at
            // (512,590): 970×230 in light blue, then 962×222 in dark blue, which leaves a 4-unit
            // border.
            this.Character.Draw(pointspritebatch, SpriteSheet, new Vector2(512, 590) + Offset, new Vector2(1024 - 54, 230),
              0, true, Game1.WhitePixelRect, 1f, new Color(0, 198, 255), new Vector2(0.5f, 0.5f));
            this.Character.Draw(pointspritebatch, SpriteSheet, new Vector2(512, 590) + Offset, new Vector2(1024 - 62, 222),
              0, true, Game1.WhitePixelRect, 1f, new Color(59, 86, 125), new Vector2(0.5f, 0.5f));




            // Scale, origin and location are saved and restored after the thumbnail, so the shared
            // character object is left as it was.
            float oldscale = this.Character.scale;

            Vector2 oldorigin = this.Character.DrawOrigin;
            Vector2 oldloc = this.Character.vLocation;

            // Fits the sprite into a 100-unit box, then enlarges it: a 50×25 rectangle gives
            // min(2,4) = 2, times 1.8 = 3.6, times the screen multiplier.
            this.Character.scale = Math.Min(100f / Character.DrawRect.Width, 100f / Character.DrawRect.Height);
            this.Character.scale *= 1.8f;
            this.Character.scale *= Game1.ScreenRationReductionMultiplier.Y;

            this.Character.SetDrawOriginToCentre();
            this.Character.vLocation = new Vector2(170, 590) + Offset;


            this.Character.SimpleDrawCharacter(pointspritebatch, SpriteSheet, false);

            this.Character.vLocation = oldloc;
            this.Character.scale = oldscale;
            this.Character.DrawOrigin = oldorigin;
            int t = 0;
            // Row t is drawn at TextOrigin + (0, 35·t); the name takes row 0.
            Vector2 TextOrigin = new Vector2(600, 505) + Offset;


            TextFunctions.DrawJustifiedText(this.Character.CharacterName, 3.5f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, TextOrigin, Color.White,
                1, GameFont, pointspritebatch, true, true);
            t++;











            // If pets are waiting, one fixed message is shown. Otherwise the free slot count is
            // shown with text 1387 left out when the count is exactly 1; the later count rows
            // follow the same rule.
            if (this.HeroUnnasignedMonsterSlots > 0)
            {
                if (this.MonstersNotAssignedToSlot > 0)
                {
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1373),

                        3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                        TextOrigin + new Vector2(0, t * 35), Color.White,
                   1, GameFont, pointspritebatch, true, true);

                }
                else
                {
                    string s = SEngine.Localization.Localization.GetText(1387);
                    if (this.HeroUnnasignedMonsterSlots == 1)
                    {
                        s = "";
                    }
                    TextFunctions.DrawJustifiedText(this.HeroUnnasignedMonsterSlots + SEngine.Localization.Localization.GetText(1374) + s + SEngine.Localization.Localization.GetText(1375),


                        3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                        TextOrigin + new Vector2(0, t * 35), Color.White,
                   1, GameFont, pointspritebatch, true, true);
                }
                t++;

            }

            if (this.DIceThatCanBeBuiltWithExistingShards > 0)
            {
                TextFunctions.DrawJustifiedText(this.DIceThatCanBeBuiltWithExistingShards + SEngine.Localization.Localization.GetText(1376),


                    3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                    TextOrigin + new Vector2(0, t * 35), Color.White,
               1, GameFont, pointspritebatch, true, true);
                t++;
            }
            else
            {
                // Reached only when nothing can be built with current shards, so this shows every
                // die that is waiting: 3 waiting gives 3.
                if (this.DiceThatCanBeBuilt - this.DIceThatCanBeBuiltWithExistingShards > 0)
                {
                    int Diff = this.DiceThatCanBeBuilt - this.DIceThatCanBeBuiltWithExistingShards;
                    TextFunctions.DrawJustifiedText(Diff + SEngine.Localization.Localization.GetText(1377),


                        3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                        TextOrigin + new Vector2(0, t * 35), Color.White,
                   1, GameFont, pointspritebatch, true, true);
                    t++;
                }
            }

            if (this.EmptyUnlockedDiceSlots > 0)
            {
                string s = SEngine.Localization.Localization.GetText(1387);
                if (this.EmptyUnlockedDiceSlots == 1)
                {
                    s = "";
                }


                TextFunctions.DrawJustifiedText(this.EmptyUnlockedDiceSlots + SEngine.Localization.Localization.GetText(1378) + s + SEngine.Localization.Localization.GetText(1379),

                    3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                    TextOrigin + new Vector2(0, t * 35), Color.White,
               1, GameFont, pointspritebatch, true, true);
                t++;
            }



            if (this.DicePlansAvailableToBuy > 0)
            {
                string s = SEngine.Localization.Localization.GetText(1387);
                if (this.DicePlansAvailableToBuy == 1)
                {
                    s = "";
                }
                TextFunctions.DrawJustifiedText(this.DicePlansAvailableToBuy + SEngine.Localization.Localization.GetText(1380) + s + SEngine.Localization.Localization.GetText(1381),


                    3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                    TextOrigin + new Vector2(0, t * 35), Color.White,
               1, GameFont, pointspritebatch, true, true);
                t++;
            }

            if (this.EmptyItemSlots > 0)
            {
                string s = SEngine.Localization.Localization.GetText(1387);
                if (this.EmptyItemSlots == 1)
                {
                    s = "";
                }
                TextFunctions.DrawJustifiedText(this.EmptyItemSlots + SEngine.Localization.Localization.GetText(1382) + s + SEngine.Localization.Localization.GetText(1383),


                    3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                    TextOrigin + new Vector2(0, t * 35), Color.White,
               1, GameFont, pointspritebatch, true, true);
                t++;
            }

            if (Game1.Feature_Enhance_FuseDisabled == false)
            {
                if (this.IsHero == false && this.DNA_SameTypeMergaAvailaale == true && this.MonsterAtMaxRank == false)
                {

                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1384),


                        3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                        TextOrigin + new Vector2(0, t * 35), Color.White,
                       1, GameFont, pointspritebatch, true, true);
                    t++;

                    // Drawing this row also sets the entry's major flag.
                    this.HasSOmetingMajorToUpgrade = true;
                }
                // t < 6 skips this row and the capture row once six rows, counting the name, are
                // in use. NumberOfDNA is the number of monster types seen.
                if (t < 6 && this.IsHero == false && NumberOfDNA > 0 && LevelledUpToCUrrentLevelCap == false)
                {
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1385),


                        3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                        TextOrigin + new Vector2(0, t * 35), Color.White,
                       1, GameFont, pointspritebatch, true, true);
                    t++;

                }
            }





            if (t < 6 && CaptureDiceEmptySlots > 0 && NumberOfShards > 0 && Game1.Feature_Customization_CaptureDiceDisabled == false)
            {
                // Shows no more than the shards can fill: 3 empty slots and 1 shard show 1.
                int shownShardCount = Math.Min(CaptureDiceEmptySlots, NumberOfShards);
                TextFunctions.DrawJustifiedText(shownShardCount + SEngine.Localization.Localization.GetText(1386),


                    3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                    TextOrigin + new Vector2(0, t * 35), Color.White,
                   1, GameFont, pointspritebatch, true, true);
            }




            // Arrows show under the same entry-count rule that UpdateArrowTaps uses.
            if (TotalNumberOfEntries > 1)
            {
                arrowbutton.DrawCycleArrow(pointspritebatch, SpriteSheet, Offset);
                arrowbuttonleft.DrawCycleArrow(pointspritebatch, SpriteSheet, Offset);
            }
        }

    }


    /// <summary>
    /// Owns the hint list and the sliding-panel state. Call SetUpNewHintList, then
    /// SetUpForOverlayView, before UpdateEntry or DrawEntry.
    /// </summary>
    class HintChecker
    {
        public LerpHandler_Float lerper;
        public List<CharacterHintData> characters_with_hints;

        int NumberOfItems;
        int NumberOfShards;
        int NumberOfDNA;

        public int NumberofMajorEntries;

        public bool UpdatesAreReadyForLevelSelectScreen;

        public bool HasSomethingToUpgrade;
        public bool HasSOmetingMajorToUpgrade;


        public void SetUpNewHintList(Player localplayer, bool IncludeAllCharacters)
        {
            this.NumberofMajorEntries = 0;
            this.UpdatesAreReadyForLevelSelectScreen = false;
            // Total of all seven shard types; it is passed to every entry and to DrawEntry.
            this.NumberOfShards = 0;
            this.NumberOfShards += localplayer.DiceShardInventory.FireShardCount;
            this.NumberOfShards += localplayer.DiceShardInventory.ForestShardCount;
            this.NumberOfShards += localplayer.DiceShardInventory.HealthShardCount;
            this.NumberOfShards += localplayer.DiceShardInventory.NormalShardCount;
            this.NumberOfShards += localplayer.DiceShardInventory.RareShardCount;
            this.NumberOfShards += localplayer.DiceShardInventory.VeryRareShardCount;
            this.NumberOfShards += localplayer.DiceShardInventory.WaterShardCount;
            // Counts item kinds with a positive count, not units.
            for (int t = 0; t < localplayer.ItemsCollected_Unassigned.Length; t++)
            {
                if (localplayer.ItemsCollected_Unassigned[t] > 0)
                {
                    NumberOfItems++;
                }
            }

            // Counts monster types with a positive seen-or-captured count.
            for (int t = 0; t < localplayer.MonstersSeenOrCaptured.Length; t++)
            {
                if (localplayer.MonstersSeenOrCaptured[t] > 0)
                {
                    NumberOfDNA++;
                }
            }


            this.characters_with_hints = new List<CharacterHintData>();

            int PhoenixUpReadyForpurchase = 0;

            bool CanAffordNextPhoenixUpLevel = false;
            bool CanAfordNextMonsterCatcherLevel = false;


            if (localplayer.Coins >= GameBalancing_ItemCosts.ItemCosts_PheonixUp)
            {
                // The number of Phoenix Up purchases the coins cover: 250 coins at a cost of 100
                // give floor(2.5) = 2.
                PhoenixUpReadyForpurchase = (int)Math.Floor(localplayer.Coins / (float)GameBalancing_ItemCosts.ItemCosts_PheonixUp);

            }

            if (localplayer.Coins >= GameBalancing_ItemCosts.GetCostOfNextMonsterCatcherLevel())
            {
                CanAfordNextMonsterCatcherLevel = true;
            }

            if (localplayer.Coins >= GameBalancing_ItemCosts.GetCostOfNextLevelOfPhoenixUp())
            {
                CanAffordNextPhoenixUpLevel = true;
            }



            // Total units across all kinds: counts of 2 and 3 give 5 here, but 2 kinds above.
            int NumberOfItemsAssigned = 0;
            for (int t = 0; t < localplayer.ItemsCollected_Unassigned.Length; t++)
            {
                if (localplayer.ItemsCollected_Unassigned[t] > 0)
                {
                    NumberOfItemsAssigned += localplayer.ItemsCollected_Unassigned[t];
                }
            }

            // Only unlocked heroes are visited. Each adds its own entry, then one for each
            // captured pet (MonsterID above -1), so pets follow their hero in the list.
            for (int t = 0; t < Game1.TotalNumberOfHeroes; t++)
            {
                if (localplayer.heroes[t].IsUnlocked == true)
                {
                    CharacterHintData data = new CharacterHintData();
                    // The hero monster-slot checks run only after more than two levels have been
                    // played.
                    data.SetUpCharacterHintData(localplayer.heroes[t], true, localplayer, NumberOfItems, NumberOfShards, Player.LevelsPlayed > 2, null, CanAffordNextPhoenixUpLevel,
                        CanAfordNextMonsterCatcherLevel, PhoenixUpReadyForpurchase, NumberOfItemsAssigned);

                    // With IncludeAllCharacters every character is listed, but the major flag
                    // still follows real major upgrades only. The minor flag is checked for every
                    // character, listed or not.
                    if (data.HasSOmetingMajorToUpgrade == true || IncludeAllCharacters == true)
                    {
                        this.characters_with_hints.Add(data);
                        if (data.HasSOmetingMajorToUpgrade == true)
                        {
                            HasSOmetingMajorToUpgrade = true;
                        }
                    }
                    if (data.HasSomethingToUpgrade == true)
                    {
                        HasSomethingToUpgrade = true;
                    }

                    for (int z = 0; z < localplayer.heroes[t].PetMonsters.Length; z++)
                    {
                        if (localplayer.heroes[t].PetMonsters[z].MonsterID > -1)
                        {
                            data = new CharacterHintData();
                            data.SetUpCharacterHintData(localplayer.heroes[t].PetMonsters[z].petmonster, false, localplayer, NumberOfItems, NumberOfShards, Player.LevelsPlayed > 2,
                                localplayer.heroes[t].PetMonsters[z], CanAffordNextPhoenixUpLevel,
                        CanAfordNextMonsterCatcherLevel, PhoenixUpReadyForpurchase, NumberOfItemsAssigned);

                            if (data.HasSOmetingMajorToUpgrade == true || IncludeAllCharacters == true)
                            {
                                this.characters_with_hints.Add(data);
                                if (data.HasSOmetingMajorToUpgrade == true)
                                {
                                    HasSOmetingMajorToUpgrade = true;
                                }
                            }

                            if (data.HasSomethingToUpgrade == true)
                            {
                                HasSomethingToUpgrade = true;
                            }
                        }
                    }
                }
            }



            // NumberofMajorEntries ends at 1 when the major flag is set, otherwise 0; it does not
            // count entries.
            if (HasSOmetingMajorToUpgrade == true)
            {
                this.NumberofMajorEntries++;
            }

        }


        bool IsLateralLerping;
        /// <summary>
        /// UpdateEntry treats SetLerp's second argument as the target and the third as the start,
        /// so the panel slides in from 1024 to 0.
        /// </summary>
        public void SetUpForOverlayView()
        {
            this.IsLateralLerping = false;
            this.lerper = new LerpHandler_Float();
            this.lerper.SetLerp(true, 0, 1024, 3f);

        }

        /// <summary>
        /// Returns the index, possibly changed; the caller must store it and pass it back. A change
        /// is accepted only when the panel is settled at target 0, within 30 units. Right lerps to
        /// -1024; on arrival the index goes up and the next entry slides in from 1024. Left does
        /// the mirror of this. Past the last entry the index wraps to 0, and below 0 it wraps to
        /// the last.
        /// </summary>
        public int UpdateEntry(float DeltaTime, int EntryIndex, Vector2[] MultiTouchTapArray)
        {


            this.lerper.UpdateLerpHandler(DeltaTime);
            bool Left, Right;
            characters_with_hints[EntryIndex].UpdateArrowTaps(MultiTouchTapArray,
                   new Vector2(this.lerper.Value, 0), out Left, out Right, characters_with_hints.Count());
            if (Math.Abs(this.lerper.Value - this.lerper.TargetValue) < 30)
            {
                if (this.lerper.TargetValue == 0)
                {
                    if (Left == true)
                    {
                        this.IsLateralLerping = true;
                        lerper.SetLerp(true, 1024, 0, 4f);
                    }
                    else if (Right == true)
                    {
                        this.IsLateralLerping = true;
                        lerper.SetLerp(true, -1024, 0, 4f);
                    }
                }
            }

            if (this.IsLateralLerping == true)
            {
                // Equality must be exact, so the index changes only when the lerper lands exactly
                // on its target.
                if (this.lerper.Value == this.lerper.TargetValue)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                    this.IsLateralLerping = false;
                    if (this.lerper.Value == -1024)
                    {
                        EntryIndex++;

                        lerper.SetLerp(true, 0, 1024, 4f);
                        if (EntryIndex > characters_with_hints.Count() - 1)
                        {
                            EntryIndex = 0;
                        }

                    }
                    else if (this.lerper.Value == 1024)
                    {
                        EntryIndex--;
                        lerper.SetLerp(true, 0, -1024, 4f);
                        if (EntryIndex < 0)
                        {
                            EntryIndex = characters_with_hints.Count() - 1;
                        }
                    }
                }
            }

            return EntryIndex;
        }

        public void DrawEntry(int EntryIndex, SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {

            // The lerp value becomes an extra horizontal offset, so the panel and its tap zones
            // move together.
            this.characters_with_hints[EntryIndex].DrawEntry(GameFont, pointspritebatch, SpriteSheet, new Vector2(this.lerper.Value, 0) + Offset, this.NumberOfDNA, this.NumberOfShards,
                characters_with_hints.Count());
        }
    }


    class HintSmartObjectArray
    {
        
    }
}
