/*
 * Builds the text shown for one upgrade tree entry and carries out the bookkeeping of buying it.
 * The constructor uses GetDescription to pick the upgrade's localized description, or a reason
 * message when the entry is locked by trophy count or by an unbought earlier rung. It hands that
 * text to a TutorialBox, which the update and draw methods then drive every frame. BuyUprade
 * advances the entry's ladder or applies its monster slot, then records a purchase metric. The
 * constructor must run first, because the other methods read the stored entry and the box it
 * creates.
 */
namespace PixelDice.PVP_UpgradeTree
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using SEngine.Localization;

    /// <summary>
    /// Holds the text box for one tapped entry and applies the purchase for that entry's ladder.
    /// </summary>
    class UpgradeInfoDescription
    {
        /// <summary>
        /// Set up once in the constructor with fixed text, so if the entry's state changes later, a
        /// new UpgradeInfoDescription is needed before different text can show.
        /// </summary>
        TutorialBox tutbox;
        /// <summary>
        /// Held by reference and read again by BuyUprade and GetDescription when each is called, so
        /// they see the entry's EntryIndex, UpgradeClass and upgradetype as they are at that
        /// moment.
        /// </summary>
        UpgradeTreeEntry treeentry;
        public UpgradeInfoDescription(UpgradeTreeEntry _treeentry, SpriteFont GameFont)
        {
            // Must be assigned before GetDescription runs, since GetDescription reads the entry
            // through this field rather than through the parameter.
            this.treeentry = _treeentry;

            // The upgrade description is replaced below when the entry is locked, so locked
            // entries show the reason instead.
            string EntryDescription = GetDescription();

            // Only this state and Locked_PreviousMustBePurchasedFirst replace the text. Buyable
            // (Locked), bought (Unlockd) and Unlocked_NotEnoughTrophyDice entries keep the
            // upgrade's own description.
            if (_treeentry.status == UpgradeTree_EntryState.Locked_NotEnoughTrophyDice)
            {
                // Trophy requirement scales with the entry's rung; with a per-tier cost of 10,
                // rung 3 needs 30. Rung 0 gives 0, which is shown as 1 because GetState also
                // requires at least one trophy.
                int TrophyDiceCost = GameBalanceStats.PVP_UpgradeTreeTrophyDiceCostPerTeir * _treeentry.EntryIndex;
                if (TrophyDiceCost == 0)
                {
                    TrophyDiceCost = 1;
                }

                // The number sits between two localized fragments, so a translation of 843 and 844
                // must read correctly with a plain integer placed between them; a cost of 30
                // becomes fragment, "30", fragment.
                EntryDescription = Localization.GetText(843) + TrophyDiceCost + Localization.GetText(844);
            }
            else if (_treeentry.status == UpgradeTree_EntryState.Locked_PreviousMustBePurchasedFirst)
            {
                // This message carries no rung or cost number, unlike the trophy message above.
                EntryDescription = Localization.GetText(846);
            }

            // Each description owns its own box, so opening the tab for another entry builds a
            // fresh one rather than reusing this text.
            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(EntryDescription, GameFont, ActiveTutorialMode.None, true, new Vector2(700, 200), "XXXXXXXXXXXXXXXXXXX", 3, false);
        }
        
        /// <summary>
        /// Records the purchase before coins are taken; the caller spends the coins and saves
        /// afterwards.
        /// </summary>
        public void BuyUprade(Player localplayer, int Cost)
        {
             // A class with no case here, such as Defence, falls through: no progress is written
             // and no metric is recorded, though the caller still takes the coins.
             switch (treeentry.UpgradeClass)
                {
                 // The ladder progress fields are statics on Player, not members of localplayer,
                 // so the write is shared by every Player instance. Only the cost and metric go
                 // through localplayer.
                 case PVP_UpgradeTree_Class.Attack:

                     // Ladder progress counts bought rungs, so buying rung 4 sets it to 5 and
                     // unlocks rung 5 for purchase.
                     Player.Progress_PVP_Tree_Ladder0 = (byte)(treeentry.EntryIndex + 1);

                     PixelDice.Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.PVPUpgradeTree_T1_BetterRolls, Cost, localplayer);
                     break;


                 // Same rule as Attack, written to the second ladder. Buying rung 0 sets progress
                 // to 1, so on the next build GetState sees 1 > 0 and marks rung 0 bought. Rung 1
                 // then becomes Locked, meaning buyable, if the trophy count is high enough.
                 case PVP_UpgradeTree_Class.Investment:

                     Player.Progress_PVP_Tree_Ladder1 = (byte)(treeentry.EntryIndex + 1);

                     PixelDice.Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.PVPUpgradeTree_T2_Discounts, Cost, localplayer);
                     break;

                 // After this purchase, UpgradeTreeEntry calls the same validator again with apply
                 // false when it is rebuilt, and marks the rung Unlockd if the validator returns
                 // true. That is how a bought slot shows up in the tree.
                 case PVP_UpgradeTree_Class.MonsterSlot:

                     // The monster slot ladder does not write its progress field here; the
                     // validator applies the slot with the apply flag set.
                     UpgradeTreeVallidator_MonsterSlots.CheckMonsterSlot_OrApply(treeentry.EntryIndex, localplayer, true);
                     // The validator's bool result is not checked, so the metric is recorded
                     // whatever it returns.
                     PixelDice.Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.PVPUpgradeTree_T3_MonsterSlots, Cost, localplayer);
                     break;
                }
        }

        /// <summary>
        /// Called each frame while the tab is open, before the buy buttons are checked. Taps are
        /// tested against the box first, then the box is advanced by DeltaTime.
        /// </summary>
        public void updateInfoDescription(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            this.tutbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
            this.tutbox.UpdateTutorialBox(DeltaTime);
        }

        public void DrawinfoDescription(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet, Vector2 HorizontalOffset)
        {
            // Draws the box as UpdateTutorialBox last left it, so a draw before any update shows
            // the box as SetUpTutorial created it.
            this.tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
        }

        /// <summary>
        /// Maps the entry's upgrade type to localized text within its class; any type not listed
        /// gives an empty description.
        /// </summary>
        string GetDescription()
        {
            // Stays empty when the class has no branch below, as with Defence, or when the type
            // has no case. The constructor then passes the empty text to the box unless a lock
            // message replaces it.
            string Description = "";
            // The class is tested before the type, so a type is matched only inside its own
            // class's switch. A type that does not belong to the entry's class gives the empty
            // description.
            if (treeentry.UpgradeClass == PVP_UpgradeTree_Class.Attack)
            {
                // Each class maps 20 types to its own block of text ids, 849 to 868 here, but the
                // ids are not in case order. A new upgrade type needs its own case, or it shows
                // empty text.
                switch (treeentry.upgradetype)
                {
                    case PVP_UpgradeType.Attack_20PercentLessRollAOneOnFirstDiceForAllHeroes:
                        Description = Localization.GetText(849);
                        break;
                    case PVP_UpgradeType.Attack_Adventurer_2percentLessChanceOfRollingAOne:
                        Description = Localization.GetText(855);
                        break;
                    case PVP_UpgradeType.Attack_Adventurer_PermanentlyIncreaseXPBonusOfPetMonsters2Percent:
                        Description = Localization.GetText(850);
                        break;
                    case PVP_UpgradeType.Attack_AllPetMonsters_40percentChanceOfNotRollingAOneOnFirstDice:
                        Description = Localization.GetText(854);
                        break;
                    case PVP_UpgradeType.Attack_Hunter_20PercentLesschanceOfRollingAOneOnFirstDiceForPetMonsters:
                        Description = Localization.GetText(852);
                        break;
                    case PVP_UpgradeType.Attack_Hunter_ElementalMonsters_increasedXP_3percent:
                        Description = Localization.GetText(856);
                        break;
                    case PVP_UpgradeType.Attack_Ninja_50percentlesschanceofrollingaonewithfirstdiceforNinja:
                        Description = Localization.GetText(858);
                        break;
                    case PVP_UpgradeType.Attack_Ninja_NinjaGains_4PercentExtraXPInPVP:
                        Description = Localization.GetText(853);
                        break;
                    case PVP_UpgradeType.Attack_Wizard_ElementalMonstersHPBonus_5percentFromoverroll:
                        Description = Localization.GetText(851);
                        break;
                    case PVP_UpgradeType.Attack_Wizard_HPBonusFromOverroll_IncreasedBy3percent:
                        Description = Localization.GetText(857);
                        break;
                    case PVP_UpgradeType.Attack_Adventurer_ElementalMonsters5percentLMoreHealthFromOverroll:
                        Description = Localization.GetText(859);
                        break;
                    case PVP_UpgradeType.Attack_Wizard_PermanentlyIncreaseXPBonusOfPetMonsters3Percent:
                        Description = Localization.GetText(860);
                        break;
                    case PVP_UpgradeType.Attack_HunterGains_4PercentExtraXPInPVP:
                        Description = Localization.GetText(861);
                        break;
                    case PVP_UpgradeType.Attack_Ninja_gain5percentmorehalthfromoverroll:
                        Description = Localization.GetText(862);
                        break;
                    case PVP_UpgradeType.Attack_AllPetMonsters_70percentChanceOfNotRollingAOneOnFirstDice:
                        Description = Localization.GetText(863);
                        break;
                    case PVP_UpgradeType.Attack_Adventurer_3PercentExtraXPInPVP:
                        Description = Localization.GetText(864);
                        break;
                    case PVP_UpgradeType.Attack_Wizard_40percentlesschanceofrollingaonewithfirstdice:
                        Description = Localization.GetText(865);
                        break;
                    case PVP_UpgradeType.Attack_Hunter_HPBonusFromOverroll_IncreasedBy3percent:
                        Description = Localization.GetText(866);
                        break;
                    case PVP_UpgradeType.Attack_Ninja_2percentLessChanceOfRollingAOne:
                        Description = Localization.GetText(867);
                        break;
                    case PVP_UpgradeType.Attack_AllPetMonsters_Gains_3PercentExtraXP:
                        Description = Localization.GetText(868);
                        break;
                    // Unlisted Attack types keep the empty description rather than falling back to
                    // another text.
                    default:
                        break;
                }
            }
            else if (treeentry.UpgradeClass == PVP_UpgradeTree_Class.Investment)
            {
                // Ids 869 to 888 belong to this class. Several types differ only in percentage or
                // hero, for example the three dice shard chances, and each still has a separate
                // id.
                switch (treeentry.upgradetype)
                {
                    case PVP_UpgradeType.Investment_2percentgreaterchanceofdicesharddrop:
                        Description = Localization.GetText(869);
                        break;
                    case PVP_UpgradeType.Investment_XPFocus5percentCostReduction:
                        Description = Localization.GetText(870);
                        break;
                    case PVP_UpgradeType.Investment_Adventurer10PercentMoreCoinsOnKillingMonsters:
                        Description = Localization.GetText(871);
                        break;
                    case PVP_UpgradeType.Investment_Wizard10PercentMoreCoinsFromTreasureChests:
                        Description = Localization.GetText(872);
                        break;
                    case PVP_UpgradeType.Investment_Hunter_XPShield_5percentcostreduction:
                        Description = Localization.GetText(873);
                        break;
                    case PVP_UpgradeType.Investment_Ninja_2percentreductioninxpmultipliers:
                        Description = Localization.GetText(874);
                        break;
                    case PVP_UpgradeType.Investment_4percentgreaterchanceofdicesharddrop:
                        Description = Localization.GetText(875);
                        break;
                    case PVP_UpgradeType.Investment_Wizard_10percentmorecoins_onkillingmonster:
                        Description = Localization.GetText(876);
                        break;
                    case PVP_UpgradeType.Investment_Hunter_15percentcostreductionforXPFocus:
                        Description = Localization.GetText(877);
                        break;
                    case PVP_UpgradeType.Investment_Adventurer_10percentcostreductionformonstercatcherrental:
                        Description = Localization.GetText(878);
                        break;
                    case PVP_UpgradeType.Investment_ninja_15percentmorecoinsonkillingamonster:
                        Description = Localization.GetText(879);
                        break;
                    // Uncut dice chances use their own ids (880 and 888), separate from the dice
                    // shard cases around them.
                    case PVP_UpgradeType.Investment_10percentgreaterchanceofuncutdicedrop:
                        Description = Localization.GetText(880);
                        break;
                    case PVP_UpgradeType.Investment_adventurer_20percentreductionincostofXPshield:
                        Description = Localization.GetText(881);
                        break;
                    case PVP_UpgradeType.Investment_hunter_15percentreductionincostofmonstercatcher:
                        // This case uses its own text id, next in sequence after the XP shield reduction above.
                        Description = Localization.GetText(882);
                        break;
                    case PVP_UpgradeType.Investment_8percentgreaterchanceofdicesharddrop:
                        Description = Localization.GetText(883);
                        break;
                    case PVP_UpgradeType.Investment_Wizard_10percentreductionincostofmonstercatcher:
                        Description = Localization.GetText(884);
                        break;
                    case PVP_UpgradeType.Investment_Ninja_10PercentMoreCoinsFromTreasureChests:
                        Description = Localization.GetText(885);
                        break;
                    case PVP_UpgradeType.Investment_4percentreductioninxpmultipliers:
                        Description = Localization.GetText(886);
                        break;
                    case PVP_UpgradeType.Investment_10percentgreaterchanceofdicesharddrop:
                        Description = Localization.GetText(887);
                        break;
                    case PVP_UpgradeType.Investment_20percentgreaterchanceofuncutdicedrop:
                        Description = Localization.GetText(888);
                        break;
                    // Unlisted Investment types also keep the empty description.
                    default:
                        break;
                }
            }
            else if (treeentry.UpgradeClass == PVP_UpgradeTree_Class.MonsterSlot)
            {
                // Ids 889 to 908 belong to this class. A type that names several heroes' slots
                // maps to one text covering them all, not one text per hero.
                switch (treeentry.upgradetype)
                {
                    case PVP_UpgradeType.MonsterSlot_Adventurer_Slot1:
                        Description = Localization.GetText(889);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Adventurer_Slot2:
                        Description = Localization.GetText(890);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Hunter_Slot1_Wizard_Slot1:
                        Description = Localization.GetText(891);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Adventurer_Slot3:
                        Description = Localization.GetText(892);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Wizard_Slot2:
                        Description = Localization.GetText(893);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Hunter_Slot2:
                        Description = Localization.GetText(894);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Ninja_Slot1_Ninja_Slot2:
                        Description = Localization.GetText(895);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Wizard_Slot3:
                        Description = Localization.GetText(896);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Hunter_Slot3:
                        Description = Localization.GetText(897);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Adventurer_Slot4:
                        Description = Localization.GetText(898);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Ninja_Slot3:
                        Description = Localization.GetText(899);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Ninja_Slot4:
                        Description = Localization.GetText(900);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Hunter_Slot4_Wizard_Slot4:
                        Description = Localization.GetText(901);
                        break;
                    // One id covers slot 5 for all four heroes named in the type.
                    case PVP_UpgradeType.MonsterSlot_Hunter_Slot5_Wizard_Slot5_Ninja_Slot5_Adventurer_Slot5:
                        Description = Localization.GetText(902);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Adventuer_Slot6_Hunter_Slot6:
                        Description = Localization.GetText(903);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Wizard_Slot6:
                        Description = Localization.GetText(904);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Hunter_Slot7_Ninja_Slot6:
                        Description = Localization.GetText(905);
                        break;
                    case PVP_UpgradeType.MonsterSlot_AdventurerSlot7:
                        Description = Localization.GetText(906);
                        break;
                    case PVP_UpgradeType.MonsterSlot_Wizard_Slot7_Ninja_Slot7:
                        Description = Localization.GetText(907);
                        break;
                    // The last case, id 908, likewise covers slot 8 for all four heroes named in
                    // the type.
                    case PVP_UpgradeType.MonsterSlot_Hunter_Slot8_Wizard_Slot8_Ninja_Slot8_AdventurerSlot8:
                        Description = Localization.GetText(908);
                        break;
                    // Unlisted MonsterSlot types keep the empty description as well.
                    default:
                        break;
                }
            }
            // Returned even when empty. The caller only replaces it for the two lock states, so an
            // unmatched type that is buyable or bought shows a blank box.
            return Description;
        }
    }
}
