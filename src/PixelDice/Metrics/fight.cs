/*
 * Records one "fight" metrics event per SetFight call. KeenStart opens it, Common.SetCommon adds
 * the player's common fields and returns an id, KeenAddEvent calls add the fields, and KeenClose
 * ends it. The fields cover the attacker hero, up to three party pets, dice and damage totals,
 * shop-item flags, map location and the defender party. Most values are read from static game
 * state, chiefly AttackPowerCalculator's metrics counters and Game1's mode flags, so they reflect
 * that state at the moment of the call. AllFightBattleID is shared static state that
 * SetAllFightBattleID replaces and every SetFight reports.
 */
namespace PixelDice.Metrics
{
    class fight
    {

        //Generate unique identifier if not generated for 1 dice roll battle
        internal static string AllFightBattleID = " ";
        /// <summary>
        /// Replaces the shared id with a fresh one from UniqueIdentifier, starting a new group for
        /// the fight events recorded after it.
        /// </summary>
        public static void SetAllFightBattleID()
        {
            fight.AllFightBattleID = UniqueIdentifier.GenerateUniqueIdentifier();
        }

            //Metrics
            public static void SetFight(Player localplayer,Hero hero, SmartObject[] monsters, bool RoomWasWon,bool isquit)
        {
            // Set to true just above, so the event is always recorded.
            bool OKtoFireMetrics = true;
            if (OKtoFireMetrics)
            {
                //Production
                //fire the event
                string sollenex_event_descriptor = "fight";
                // KeenStart comes before SetCommon and the KeenAddEvent calls, which add to the
                // event it opens.
                SollenexApple.mInstance.KeenStart(sollenex_event_descriptor);

                string UniqueEventID = Metrics.Common.SetCommon(localplayer);

                string Attacker_StringValue = "null";
                int Attacker_intvalue = -1;
        
                //dice stuff
                pvp_results.UniqueEventID = UniqueEventID;
                // The id returned by SetCommon is also copied into pvp_results.UniqueEventID on
                // the line above, and is reported here as battle_id.
                SollenexApple.mInstance.KeenAddEvent("battle_id", UniqueEventID);
                SollenexApple.mInstance.KeenAddEvent("battle_all_fight_id", fight.AllFightBattleID);
           
                //hero
                if (hero.CharacterName != null)
                {
                    // Only added when the name is non-null, so the event can lack
                    // attacker_hero_name altogether.
                    Attacker_StringValue = hero.CharacterName;
                    SollenexApple.mInstance.KeenAddEvent("attacker_hero_name", Attacker_StringValue);
                }
                // hero and hero.battledata are dereferenced without checks, so both must be
                // non-null when SetFight is called.
                Attacker_intvalue = hero.battledata.CurrentXPLevel;
                SollenexApple.mInstance.KeenAddEvent("attacker_hero_level", Attacker_intvalue);

                // These totals come from static AttackPowerCalculator counters, not from the hero
                // object, so they hold whatever the battle code last wrote there.
                Attacker_intvalue = AttackPowerCalculator.metrics_player_onesrolled;
                SollenexApple.mInstance.KeenAddEvent("attacker_ones_rolled", Attacker_intvalue);

                Attacker_intvalue = AttackPowerCalculator.metrics_DamageDealt_hero;
                SollenexApple.mInstance.KeenAddEvent("attacker_hero_damage_dealt", Attacker_intvalue);

                Attacker_intvalue = hero.battledata.Health;
                SollenexApple.mInstance.KeenAddEvent("attacker_hero_health_remain", Attacker_intvalue);



                //pet Monsters

                int petmonsters_counter = 0;
                // Each entry is an index into hero.PetMonsters, and entries of -1 or lower are
                // skipped. A slot only counts when the pet, its battledata and its CharacterName
                // are all non-null.
                for (int counter = 0; counter < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; counter++)
                {
                    //Make sure that this pet monster is in the party
                   
                    if( hero.PetMonstersAssignToParty_IndexFromPetMonsters[counter]>-1 &&   hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[counter]].petmonster!=null&&    hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[counter]].petmonster.battledata != null 
                        && hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[counter]].petmonster.CharacterName != null)
                    {
                        // Fields are numbered by qualifying pets, not by slot position. Example:
                        // slot indexes [-1, 4, 2] make PetMonsters[4] monster 1, paired with
                        // metrics_DamageDealt_monster0, and PetMonsters[2] monster 2, paired with
                        // metrics_DamageDealt_monster1. A fourth qualifying pet adds no fields.
                        if(petmonsters_counter==0)
                        {
                            Attacker_StringValue = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[counter]].petmonster.CharacterName;
                            SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_name", Attacker_StringValue);

                            Attacker_intvalue = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[counter]].petmonster.battledata.CurrentXPLevel;
                            SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_level", Attacker_intvalue);

                            Attacker_intvalue = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[counter]].petmonster.battledata.Health;
                            SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_health_remain", Attacker_intvalue);

                            Attacker_intvalue = AttackPowerCalculator.metrics_DamageDealt_monster0;
                            SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_damage_dealt", Attacker_intvalue);
                        }
                        else if (petmonsters_counter == 1)
                        {
                            Attacker_StringValue = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[counter]].petmonster.CharacterName;
                            SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_name", Attacker_StringValue);

                            Attacker_intvalue = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[counter]].petmonster.battledata.CurrentXPLevel;
                            SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_level", Attacker_intvalue);

                            Attacker_intvalue = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[counter]].petmonster.battledata.Health;
                            SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_health_remain", Attacker_intvalue);

                            Attacker_intvalue = AttackPowerCalculator.metrics_DamageDealt_monster1;
                            SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_damage_dealt", Attacker_intvalue);

                        }
                        else if (petmonsters_counter == 2)
                        {
                            Attacker_StringValue = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[counter]].petmonster.CharacterName;
                            SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_name", Attacker_StringValue);

                            Attacker_intvalue = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[counter]].petmonster.battledata.CurrentXPLevel;
                            SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_level", Attacker_intvalue);

                            Attacker_intvalue = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[counter]].petmonster.battledata.Health;
                            SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_health_remain", Attacker_intvalue);

                            Attacker_intvalue = AttackPowerCalculator.metrics_DamageDealt_monster2;
                            SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_damage_dealt", Attacker_intvalue);

                        }

                        // Incremented only for qualifying slots, so after the loop it holds the
                        // number of pets found.
                        petmonsters_counter++;
                        
                    }
                }

                //Plug in "null" for a missing attacker monster slot
                if (petmonsters_counter < 2)
                {
                    // At most one branch runs. With no qualifying pets only the monster_1 fields
                    // get the string "null", and with one pet only the monster_2 fields do. These
                    // placeholders are strings even where real entries carry ints.
                    if (petmonsters_counter == 0)
                    {
                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_name", "null");
                        petmonsters_counter++;

                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_level", "null");

                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_health_remain", "null");

                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_1_damage_dealt", "null");
                    }

                  
                    else if (petmonsters_counter == 1)
                    {
                        Attacker_StringValue = "no enemy in this slot";
                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_name", "null");

                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_level", "null");

                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_health_remain", "null");

                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_2_damage_dealt", "null");

                        petmonsters_counter++;
                    }


                    else if (petmonsters_counter == 2)
                    {
                        Attacker_StringValue = "no enemy in this slot";
                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_name", "null");
                        Attacker_intvalue = -1;
                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_level", "null");
                        Attacker_intvalue = -1;
                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_health_remain", "null");
                        Attacker_intvalue = -1;
                        SollenexApple.mInstance.KeenAddEvent("attacker_monster_3_damage_dealt", "null");
                    }


                }//end of is counter is less than 2


                //Attacker dice rolled info
                Attacker_intvalue = AttackPowerCalculator.metrics_playerriskydicerolled;
                SollenexApple.mInstance.KeenAddEvent("attacker_total_risky_dice_rolled", Attacker_intvalue);

                Attacker_intvalue = AttackPowerCalculator.metrics_attackertotaldicerolled;
                SollenexApple.mInstance.KeenAddEvent("attacker_total_dice_rolled", Attacker_intvalue);

                Attacker_intvalue = AttackPowerCalculator.metrics_totalattackpoints;
                SollenexApple.mInstance.KeenAddEvent("attacker_total_ap", Attacker_intvalue);

                Attacker_intvalue = AttackPowerCalculator.metrics_totalpoisonpoints;
                SollenexApple.mInstance.KeenAddEvent("attacker_total_pp", Attacker_intvalue);

                Attacker_intvalue = AttackPowerCalculator.metrics_totalhealthdicepoints;
                SollenexApple.mInstance.KeenAddEvent("attacker_total_hp", Attacker_intvalue);

                // Read from Player's static shop-item state, not from localplayer.
                Attacker_intvalue = Player.ShopItems_CurrentXPMultiplierItemLevel;
                SollenexApple.mInstance.KeenAddEvent("attacker_xp_boost_multiplier", Attacker_intvalue);

                // The monster catcher and XP focus states are passed as they are. The XP shield
                // below becomes 1 when active and 0 otherwise.
                SollenexApple.mInstance.KeenAddEvent("attacker_monster_catcher", Player.ShopItems_MonsterCatcherActive);


                bool test = Player.ShopItems_XPFocusActive;
                SollenexApple.mInstance.KeenAddEvent("attacker_xp_focus", Player.ShopItems_XPFocusActive);

                int ShieldCounter = 0;
                if (Player.ShopItems_XPShieldActive == true)
                {
                    ShieldCounter = 1;
                }
                SollenexApple.mInstance.KeenAddEvent("attacker_xp_shield", ShieldCounter);

                Attacker_intvalue = AttackPowerCalculator.metrics_PhoenixUpUsed;
                SollenexApple.mInstance.KeenAddEvent("count_of_pheonix_up_used", Attacker_intvalue);


                Attacker_intvalue = AttackPowerCalculator.metrics_softcurrencyearned;
                SollenexApple.mInstance.KeenAddEvent("attacker_soft_currency_change", Attacker_intvalue);

                SollenexApple.mInstance.KeenAddEvent("is_win", RoomWasWon);
                SollenexApple.mInstance.KeenAddEvent("is_quit", isquit);

                Attacker_intvalue = AttackPowerCalculator.metrics_TurnsTaken;
                SollenexApple.mInstance.KeenAddEvent("total_turns", Attacker_intvalue);

                Attacker_intvalue = AttackPowerCalculator.metrics_defender_totaldicerolled;
                SollenexApple.mInstance.KeenAddEvent("defender_total_dice_rolled", Attacker_intvalue);

                Attacker_intvalue = AttackPowerCalculator.metrics_defender_totalriskydicerolled;
                SollenexApple.mInstance.KeenAddEvent("defender_total_risky_dice_rolled", Attacker_intvalue);


                // Defaults to the current level number, and a mode then overrides it: PVP gives
                // -1, risky tower -2 and daily dungeon -3. PVP is checked first, so it wins if
                // several flags are set. Example: level 12 inside a daily dungeon reports -3.
                Attacker_intvalue = Game1.ActiveevelNow;
                if (Game1.PVP_Active==true)
                {
                    Attacker_intvalue = -1;
                }
                else if(Game1.RiskyTowerActive==true)
                {
                    Attacker_intvalue = -2;
                }
                else if (DailyDungeon.DailyDungeonActive == true)
                {
                    Attacker_intvalue = -3;
                }



                SollenexApple.mInstance.KeenAddEvent("num_map_location", Attacker_intvalue);

                // Here the risky tower is checked before PVP, the reverse of num_map_location's
                // order. A daily dungeon with a null DungeonName keeps the empty string.
                Attacker_StringValue = "";
                if (Game1.RiskyTowerActive == true)
                {
                    Attacker_StringValue = "risky_tower";
                }
                else if (Game1.PVP_Active == true)
                {
                    Attacker_StringValue = "PVP Battle";
                }
                else if (DailyDungeon.DailyDungeonActive == true)
                {
                    if (DailyDungeonStringConverter.DungeonName != null)
                    {
                        Attacker_StringValue = "Daily Dungeon: " + DailyDungeonStringConverter.DungeonName;
                    }
                }
                else
                {
                    // The name index is the level minus ActiveLevelAreaModifier minus one; for
                    // example, level 7 with modifier 2 looks up GetLevelName(4). A null name
                    // becomes "".
                    Attacker_StringValue = Game1.GetLevelName(Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier - 1);
                    if (Attacker_StringValue == null)
                    {
                        Attacker_StringValue = "";
                    }
                }
              

                SollenexApple.mInstance.KeenAddEvent("world_map_location", Attacker_StringValue);

                // Unlike num_map_location, this is always the raw level number, whatever the mode.
                // The assignment inside the call also leaves that number in Attacker_intvalue.
                SollenexApple.mInstance.KeenAddEvent("world_map_index", Attacker_intvalue = Game1.ActiveevelNow);

                // CurrentRoom minus one, so room 1 is reported as 0.
                Attacker_intvalue = Game1.CurrentRoom-1;
                SollenexApple.mInstance.KeenAddEvent("quest_dungeon_area", Attacker_intvalue);

                Attacker_intvalue = AttackPowerCalculator.metrics_enemy_onesrolled;
                SollenexApple.mInstance.KeenAddEvent("defender_ones_rolled", Attacker_intvalue);

                Attacker_intvalue = AttackPowerCalculator.metrics_enemy_totalattackpoints;
                SollenexApple.mInstance.KeenAddEvent("defender_total_ap", Attacker_intvalue);

                Attacker_intvalue = AttackPowerCalculator.metrics_enemy_totalpoisonpoints;
                SollenexApple.mInstance.KeenAddEvent("defender_total_pp", Attacker_intvalue);

                Attacker_intvalue = AttackPowerCalculator.metrics_enemy_totalhealthdice_enemy;
                SollenexApple.mInstance.KeenAddEvent("defenderparty_totalhealthdicepointsrolled", Attacker_intvalue);


                SollenexApple.mInstance.KeenAddEvent("is_boss_battle", Game1.BossActiveNow);

                // Attacker_intvalue is reused as the running highest MaxHealth, starting at 0.
                // Null monsters are skipped, while ones with null battledata still count toward
                // party size.
                Attacker_intvalue = 0;
                int DiffnormalmaxhealthCounter = 0;
                int normalmaxhealth = 0;
                int MonsterCounter = 0;
                for (int x = 0; x < monsters.Length; x++)
                {
                    if (monsters[x] != null)
                    {

                        MonsterCounter++;

                        // Only a monster that strictly raises the running maximum is compared with
                        // its template's StartingHealth, so the modified count covers those
                        // monsters alone. Example: MaxHealth 30 (template 30), 50 (template 40)
                        // and 50 (template 20) give highest 50, default health 40 and a modified
                        // count of 1, because the third does not exceed 50.
                        if (monsters[x].battledata != null && monsters[x].battledata.MaxHealth > Attacker_intvalue)
                        {
                            // TemplateCharacterArrayIndexID must be a valid index into
                            // MonsterData.monstersdataobjects.
                            if(monsters[x].battledata.MaxHealth!=MonsterData.monstersdataobjects[monsters[x].TemplateCharacterArrayIndexID].StartingHealth)
                            {
                                DiffnormalmaxhealthCounter++;
                            }
                            Attacker_intvalue = monsters[x].battledata.MaxHealth;
                            // Tracks the template health of the monster currently holding the
                            // maximum, and stays 0 if no monster has MaxHealth above 0.
                            normalmaxhealth = MonsterData.monstersdataobjects[monsters[x].TemplateCharacterArrayIndexID].StartingHealth;
                        }
                    }
                }
                SollenexApple.mInstance.KeenAddEvent("defender_highest_health", Attacker_intvalue);
                SollenexApple.mInstance.KeenAddEvent("defender_same_monster_default_health", normalmaxhealth);
                SollenexApple.mInstance.KeenAddEvent("defender_party_size", MonsterCounter);



                // In PVP or boss battles the modified count is always reported as 0, whatever the
                // loop counted.
                if (Game1.PVP_Active == true || Game1.BossActiveNow==true)
                {
                    SollenexApple.mInstance.KeenAddEvent("defender_num_modified_monsters", 0);
                }
                else
                {
                    SollenexApple.mInstance.KeenAddEvent("defender_num_modified_monsters", DiffnormalmaxhealthCounter);
                }


                // Only PVP has an opponent id; PVE events carry a fixed placeholder.
                if (Game1.PVP_Active == true)
                {
                    Attacker_StringValue = PVP_GameManager.OpponentID;
                }
                else
                {
                    Attacker_StringValue = "no_opponent_in_pve";
                }
              

                SollenexApple.mInstance.KeenAddEvent("defender_id", Attacker_StringValue);


                SollenexApple.mInstance.KeenClose();

            }//end of if is okay to fire metrics
        }//end of method
    }
}
