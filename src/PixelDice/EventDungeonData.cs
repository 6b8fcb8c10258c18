/*
 * Picks a daily event dungeon from the server-corrected date and answers questions about it: which
 * monster and boss sets apply, what a chest holds, how many enemies appear, the boss's health and
 * scale, the dungeon's name and when the event ends. CheckSetEvent sets the shared static state
 * (currentevent, RandomSeed, ThisHero, RoomCount) that the other methods read, so it needs to run
 * before them. Several methods build a fresh Random from RandomSeed, so they repeat the same
 * values for the whole day. The monster and boss tables are built by CreateMonsters and indexed by
 * the event's integer value.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace PixelDice
{
    class EventDungeonData
    {
       
        /// <summary>
        /// Changes only in CheckSetEvent, and only when the server time is reported as valid; until
        /// then it keeps its previous value, which starts as the enum's zero value.
        /// </summary>
        static internal CurrentEventType currentevent;
        /// <summary>
        /// Day of year times year, set in CheckSetEvent; every Random built from it yields the same
        /// sequence, so values drawn from it stay fixed for the day.
        /// </summary>
        static private int RandomSeed;
        static internal HeroType ThisHero;
        static int RndSeed;
        /// <summary>
        /// Starts at 1 and becomes 4 once CheckSetEvent has run.
        /// </summary>
        static int RoomCount = 1;
        /// <summary>
        /// Checks are ordered: the evolution cube wins only while today's stone is unfound; after
        /// that, the same index falls through to the opened check, so a found cube chest can report
        /// AlreadyOpen. Otherwise the reward tier depends only on whether the last event difficulty
        /// was above zero.
        /// </summary>
        static internal TreasureContents GetTreasureContentgs(int Index, Player player)
        {



            if (player.stats.EvoTID == Index)
            {
                
                if (player.stats.HasFoundTodaysEvoStone() == false)
                {
                   
                    return TreasureContents.EvolutionCube;
                }
               
            }
            if (player.stats.Opened.Contains(Index))
            {
                return TreasureContents.AlreadyOpen;
            }
          
            if (player.stats.LastDifficultyForEvent > 0)
            {
                return TreasureContents.Money_High;
            }
            else
            {
                return TreasureContents.Money_Mid;
            }
          
        }
        static EventDungeons.MonsterSet[] monsters;
        static EventDungeons.MonsterSet[] Bosses;
        /// <summary>
        /// Rebuilds both tables from scratch on every call, replacing the arrays and their lists.
        /// Bosses is filled only here, so GetBoss fails unless GetMonsters, GetMonsterIndex or
        /// IsThisAnEventDungeonMonster has run first. Each slot is the set for the event with that
        /// integer value.
        /// </summary>
        static void CreateMonsters()
        {

            Bosses = new EventDungeons.MonsterSet[16];
            for (int i = 0; i < Bosses.Length; i++)
            {
                Bosses[i] = new EventDungeons.MonsterSet();
            }


            Bosses[0].MonsrerIDs.Add(321);
            Bosses[0].MonsrerIDs.Add(311);
            Bosses[0].MonsrerIDs.Add(158);
            Bosses[0].MonsrerIDs.Add(251);

            Bosses[1].MonsrerIDs.Add(303);
            Bosses[1].MonsrerIDs.Add(90);
            Bosses[1].MonsrerIDs.Add(175);
            Bosses[1].MonsrerIDs.Add(166);
            Bosses[1].MonsrerIDs.Add(135);

            Bosses[2].MonsrerIDs.Add(41);
            Bosses[2].MonsrerIDs.Add(233);
            Bosses[2].MonsrerIDs.Add(232);
            Bosses[2].MonsrerIDs.Add(279);
            Bosses[2].MonsrerIDs.Add(261);

            Bosses[3].MonsrerIDs.Add(48);
            Bosses[3].MonsrerIDs.Add(170);
            Bosses[3].MonsrerIDs.Add(142);
            Bosses[3].MonsrerIDs.Add(176);

            Bosses[4].MonsrerIDs.Add(148);
            Bosses[4].MonsrerIDs.Add(288);
            Bosses[4].MonsrerIDs.Add(257);
            Bosses[4].MonsrerIDs.Add(290);

            Bosses[5].MonsrerIDs.Add(305);
            Bosses[5].MonsrerIDs.Add(143);
            Bosses[5].MonsrerIDs.Add(276);
            Bosses[5].MonsrerIDs.Add(103);
            Bosses[5].MonsrerIDs.Add(159);

            Bosses[6].MonsrerIDs.Add(147);
            Bosses[6].MonsrerIDs.Add(325);
            Bosses[6].MonsrerIDs.Add(60);
            Bosses[6].MonsrerIDs.Add(43);
            Bosses[6].MonsrerIDs.Add(177);

            Bosses[7].MonsrerIDs.Add(265);
            Bosses[7].MonsrerIDs.Add(267);
            Bosses[7].MonsrerIDs.Add(280);
            Bosses[7].MonsrerIDs.Add(268);
            Bosses[7].MonsrerIDs.Add(271);

            Bosses[8].MonsrerIDs.Add(242);
            Bosses[8].MonsrerIDs.Add(294);
            Bosses[8].MonsrerIDs.Add(125);
            Bosses[8].MonsrerIDs.Add(254);
            Bosses[8].MonsrerIDs.Add(270);

            Bosses[9].MonsrerIDs.Add(310);
            Bosses[9].MonsrerIDs.Add(322);
            Bosses[9].MonsrerIDs.Add(274);
            Bosses[9].MonsrerIDs.Add(299);
            Bosses[9].MonsrerIDs.Add(139);

            Bosses[10].MonsrerIDs.Add(179);
            Bosses[10].MonsrerIDs.Add(324);
            Bosses[10].MonsrerIDs.Add(168);
            Bosses[10].MonsrerIDs.Add(161);
            Bosses[10].MonsrerIDs.Add(173);

            Bosses[11].MonsrerIDs.Add(106);
            Bosses[11].MonsrerIDs.Add(117);
            Bosses[11].MonsrerIDs.Add(264);
            Bosses[11].MonsrerIDs.Add(4);
            Bosses[11].MonsrerIDs.Add(91);

            Bosses[12].MonsrerIDs.Add(307);
            Bosses[12].MonsrerIDs.Add(157);
            Bosses[12].MonsrerIDs.Add(245);
            Bosses[12].MonsrerIDs.Add(151);
            Bosses[12].MonsrerIDs.Add(166);

            Bosses[13].MonsrerIDs.Add(327);
            Bosses[13].MonsrerIDs.Add(317);
            Bosses[13].MonsrerIDs.Add(304);
            Bosses[13].MonsrerIDs.Add(301);
            Bosses[13].MonsrerIDs.Add(124);

            Bosses[14].MonsrerIDs.Add(319);
            Bosses[14].MonsrerIDs.Add(329);
            Bosses[14].MonsrerIDs.Add(309);
            Bosses[14].MonsrerIDs.Add(312);
            Bosses[14].MonsrerIDs.Add(244);

            Bosses[15].MonsrerIDs.Add(328);
            Bosses[15].MonsrerIDs.Add(120);
            Bosses[15].MonsrerIDs.Add(266);
            Bosses[15].MonsrerIDs.Add(160);

            // Regular monster sets; one ID may sit in several sets, for example 314 appears in
            // sets 0, 2 and 10.
            monsters = new EventDungeons.MonsterSet[16];
            for (int i = 0; i < monsters.Length; i++)
            {
                monsters[i] = new EventDungeons.MonsterSet();
            }

            monsters[0].MonsrerIDs.Add(119);
            monsters[0].MonsrerIDs.Add(286);
            monsters[0].MonsrerIDs.Add(305);
            monsters[0].MonsrerIDs.Add(311);
            monsters[0].MonsrerIDs.Add(314);
            monsters[0].MonsrerIDs.Add(321);

            monsters[1].MonsrerIDs.Add(44);
            monsters[1].MonsrerIDs.Add(96);
            monsters[1].MonsrerIDs.Add(140);
            monsters[1].MonsrerIDs.Add(309);
            monsters[1].MonsrerIDs.Add(313);

            monsters[2].MonsrerIDs.Add(41);
            monsters[2].MonsrerIDs.Add(42);
            monsters[2].MonsrerIDs.Add(93);
            monsters[2].MonsrerIDs.Add(148);
            monsters[2].MonsrerIDs.Add(253);
            monsters[2].MonsrerIDs.Add(314);

            monsters[3].MonsrerIDs.Add(48);
            monsters[3].MonsrerIDs.Add(64);
            monsters[3].MonsrerIDs.Add(287);
            monsters[3].MonsrerIDs.Add(293);
            monsters[3].MonsrerIDs.Add(329);
            monsters[3].MonsrerIDs.Add(330);

            monsters[4].MonsrerIDs.Add(105);
            monsters[4].MonsrerIDs.Add(250);
            monsters[4].MonsrerIDs.Add(256);
            monsters[4].MonsrerIDs.Add(285);
            monsters[4].MonsrerIDs.Add(317);
            monsters[4].MonsrerIDs.Add(321);

            monsters[5].MonsrerIDs.Add(70);
            monsters[5].MonsrerIDs.Add(154);
            monsters[5].MonsrerIDs.Add(252);
            monsters[5].MonsrerIDs.Add(254);
            monsters[5].MonsrerIDs.Add(305);
            monsters[5].MonsrerIDs.Add(318);

            monsters[6].MonsrerIDs.Add(46);
            monsters[6].MonsrerIDs.Add(141);
            monsters[6].MonsrerIDs.Add(172);
            monsters[6].MonsrerIDs.Add(258);
            monsters[6].MonsrerIDs.Add(323);
            monsters[6].MonsrerIDs.Add(325);

            monsters[7].MonsrerIDs.Add(55);
            monsters[7].MonsrerIDs.Add(99);
            monsters[7].MonsrerIDs.Add(153);
            monsters[7].MonsrerIDs.Add(298);
            monsters[7].MonsrerIDs.Add(318);
            monsters[7].MonsrerIDs.Add(326);

            monsters[8].MonsrerIDs.Add(19);
            monsters[8].MonsrerIDs.Add(28);
            monsters[8].MonsrerIDs.Add(51);
            monsters[8].MonsrerIDs.Add(167);
            monsters[8].MonsrerIDs.Add(306);
            monsters[8].MonsrerIDs.Add(320);

            monsters[9].MonsrerIDs.Add(73);
            monsters[9].MonsrerIDs.Add(101);
            monsters[9].MonsrerIDs.Add(159);
            monsters[9].MonsrerIDs.Add(171);
            monsters[9].MonsrerIDs.Add(310);
            monsters[9].MonsrerIDs.Add(322);

            monsters[10].MonsrerIDs.Add(168);
            monsters[10].MonsrerIDs.Add(179);
            monsters[10].MonsrerIDs.Add(235);
            monsters[10].MonsrerIDs.Add(257);
            monsters[10].MonsrerIDs.Add(314);
            monsters[10].MonsrerIDs.Add(324);
            

            monsters[11].MonsrerIDs.Add(63);
            monsters[11].MonsrerIDs.Add(84);
            monsters[11].MonsrerIDs.Add(174);
            monsters[11].MonsrerIDs.Add(300);
            monsters[11].MonsrerIDs.Add(319);
            monsters[11].MonsrerIDs.Add(326);
          

            monsters[12].MonsrerIDs.Add(123);
            monsters[12].MonsrerIDs.Add(135);
            monsters[12].MonsrerIDs.Add(291);
            monsters[12].MonsrerIDs.Add(292);
            monsters[12].MonsrerIDs.Add(307);
            monsters[12].MonsrerIDs.Add(315);

            monsters[13].MonsrerIDs.Add(160);
            monsters[13].MonsrerIDs.Add(162);
            monsters[13].MonsrerIDs.Add(173);
            monsters[13].MonsrerIDs.Add(281);
            monsters[13].MonsrerIDs.Add(301);
            monsters[13].MonsrerIDs.Add(327);

            monsters[14].MonsrerIDs.Add(26);
            monsters[14].MonsrerIDs.Add(155);
            monsters[14].MonsrerIDs.Add(284);
            monsters[14].MonsrerIDs.Add(302);
            monsters[14].MonsrerIDs.Add(312);
            monsters[14].MonsrerIDs.Add(316);

            monsters[15].MonsrerIDs.Add(88);
            monsters[15].MonsrerIDs.Add(95);
            monsters[15].MonsrerIDs.Add(107);
            monsters[15].MonsrerIDs.Add(128);
            monsters[15].MonsrerIDs.Add(308);
            monsters[15].MonsrerIDs.Add(328);

        }
        /// <summary>
        /// Rebuilds the tables and returns the live list for the current event, so changes to the
        /// returned list alter the table until the next rebuild.
        /// </summary>
        static internal List<int> GetMonsters()
        {
            CreateMonsters();
            return monsters[(int)currentevent].MonsrerIDs;
        } 
        /// <summary>
        /// Order matters: the event and seed are set before CheckNewEvent is called, and RoomCount
        /// is fixed afterwards.
        /// </summary>
        static internal void CheckSetEvent(Player player)
        {
                   
            bool XX;
            DateTime CorrectTime = player.stats.GetServerCorrectDateTime(out XX);
            int ff = CorrectTime.DayOfYear;
            RndSeed = ff;

            // The out flag from the server time call decides whether the event may change; without
            // it, the event stays as it was while the seed and hero still follow the local result.
            if (XX == true)
            {
                // Cycles through the events by day; for example, day 45 with a Count of 16 gives
                // event 13.
                currentevent = (CurrentEventType)(ff % (int)CurrentEventType.Count);
            }

            RandomSeed = ff * CorrectTime.Year;

            Random rrand = new Random(RandomSeed);


            // Up to three draws in 0..3: a first 0 is kept, any other value is redrawn, and a 3 on
            // the second draw is redrawn once more. This weights the hero toward 0 and away from
            // 3; for example, draws 2, 3, 1 give hero 1.
            int Rnd = rrand.Next(0, 4);
            if (Rnd > 0)
            {
                Rnd = rrand.Next(0, 4);
            }
            if (Rnd > 2)
            {
                Rnd = rrand.Next(0, 4);
            }

            ThisHero = (HeroType)Rnd;


            player.stats.CheckNewEvent();

            RoomCount = 4; ;

        }
    

        static internal bool HasEvent()
        {
            return true;
        }
        /// <summary>
        /// Returns midnight at the start of the day after the corrected time; for example, 14:30 on
        /// any day gives 00:00 of the next day. QuickGet is passed straight through to the server
        /// time call.
        /// </summary>
        static internal DateTime GetEndTime(PixelDice.Player player,bool QuickGet)
        {

            bool XXX;
            DateTime CorrectTime = player.stats.GetServerCorrectDateTime(out XXX,QuickGet);





            DateTime FixedDate = new DateTime(CorrectTime.Year, CorrectTime.Month, CorrectTime.Day);

            FixedDate = FixedDate.AddDays(1);

            return FixedDate;
        }

        static internal int GetRoomCount()
        {
            return RoomCount;
        }

        /// <summary>
        /// Uses the first draw from the day's seed: Next(4, 5) can only return 4, and Next(2, 4)
        /// returns 2 or 3, so the lower difficulty gets 2 or 3 enemies per day.
        /// </summary>
        static internal int GetNumberOfEnemies(PixelDice.Player player)
        {
           
            Random rrnd = new Random(RandomSeed);
            if ( player.stats.LastDifficultyForEvent > 0)
            {
                
                return rrnd.Next(4, 5);
            }
            else
            {
                
                return rrnd.Next(2, 4);
            }
        }




        static internal int GetBossBaseID()
        {
            return GetBoss();
        }

        /// <summary>
        /// Unlike the boss pick, this uses the shared Game1.Rnd, so each call can return a
        /// different monster from the current event's set.
        /// </summary>
        static internal int GetMonsterIndex()
        {
            if (monsters == null)
            {
                CreateMonsters();
            }

            return monsters[(int)currentevent].MonsrerIDs[Game1.Rnd.Next(0,
                monsters[(int)currentevent].MonsrerIDs.Count)];

        }

        /// <summary>
        /// Each call returns a new generator starting at the same point in the day's sequence.
        /// </summary>
        static internal Random GETEventRandom()
        {

            Random rnd = new Random(RandomSeed);
            return rnd;
        }


        /// <summary>
        /// Health is twice the boss's starting health and doubled again above difficulty zero; for
        /// example, a starting health of 50 gives 100, or 200 at higher difficulty. Scale is a
        /// whole number from 60 to 119, fixed for the day by the seed. The incoming _Scale value is
        /// overwritten.
        /// </summary>
        static internal void SetUpBossBasics(ref float _Scale, out int Health, int LastDifficultyForEvent)
        {

            Health = MonsterData.monstersdataobjects[GetBoss()].StartingHealth * 2;
            if (LastDifficultyForEvent > 0)
            {
                Health *= 2;
            }

            Random meRnd = new Random(RandomSeed);
            _Scale = meRnd.Next(60, 120);

        }

        /// <summary>
        /// Takes the first draw of a fresh seeded generator, so the same boss is returned all day
        /// for a given event; Bosses must already be built.
        /// </summary>
        static internal int GetBoss()
        {
            Random rnd = new Random(RandomSeed);
            int Outside = rnd.Next(0, Bosses[(int)currentevent].MonsrerIDs.Count);

            return Bosses[(int)currentevent].MonsrerIDs[Outside];

        }

        /// <summary>
        /// Any value without a case, including Count, yields "No Name".
        /// </summary>
        static internal string GetEventDungeonName(CurrentEventType eventtype)
        {

            switch (eventtype)
            {
                case CurrentEventType.LOE_FairyGhost:
                    {
                        return "Lakeside Forest";
                    }
                case CurrentEventType.LOE_GhostForest:
                    {
                        return "Ghost Forest";
                    }
                case CurrentEventType.LOE_GhostGraveyard:
                    {
                        return "Graveyard";
                    }
                case CurrentEventType.LOE_GhostWreck:
                    {
                        return "Wreck";
                    }
                case CurrentEventType.LOE_BlueLanterns:
                    {
                        return "Silent Lake";
                    }
                case CurrentEventType.LOE_FairyGarden:
                    {
                        return "Dark Mountains";
                    }
                case CurrentEventType.LOE_ClarionForest:
                    {
                        return "Clarion Forest";
                    }
                case CurrentEventType.LOE_Cliffs:
                    {
                        return "Atlas Cliff";
                    }
                case CurrentEventType.LOE_Swamp:
                    {
                        return "Lost Swamp";
                    }
                case CurrentEventType.TDD2PinkBlossom:
                    {
                        return "Pink Forest";
                    }
                case CurrentEventType.TDD2EmeraldCaves:
                    {
                        return "Emerald Caves";
                    }
                case CurrentEventType.TDD2_Cliffs:
                    {
                        return "Cliffs";
                    }
                case CurrentEventType.TDD2_TrainStation:
                    {
                        return "Train Station";
                    }
                case CurrentEventType.TLV_WaterSpring:
                    {
                        return "Water Spring";
                    }
                case CurrentEventType.TLV_Forge:
                    {
                        return "Forge";
                    }
                case CurrentEventType.TLV_BrownLake:
                    {

                        return "Brown Lake";
                    }
                default:
                    {
                        return "No Name";
                       
                    }
            }//end switch
        }

        /// <summary>
        /// Scans sets in index order and reports the first set holding the ID, so an ID shared by
        /// several sets reports the lowest event index. Only the regular monster sets are searched,
        /// not the boss sets.
        /// </summary>
        static internal bool IsThisAnEventDungeonMonster(int MonsterID, out CurrentEventType dungeontype)
        {

            if(monsters == null)
            {
                CreateMonsters();
            }
            for (int i = 0; i < (int)CurrentEventType.Count; i++)
            {
                for (int j = 0; j < monsters[i].MonsrerIDs.Count; j++)
                {
                    if (monsters[i].MonsrerIDs[j] == MonsterID)
                    {
                        dungeontype = (CurrentEventType)i;
                        return true; ;
                    }
                }
            }

            // Count serves as the "no dungeon" result when no set matches.
            dungeontype = CurrentEventType.Count;
            return false;
           
        }
    }
}
