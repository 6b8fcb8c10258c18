/*
 * Holds the player's currencies, daily event stamina, evolution-cube counters and the end time of
 * a paid affinity boost. It also holds two display helpers: a conditional please-wait line and a
 * pooled particle burst for poison deaths. PlayerStats keeps its counters in NumberObfiscatorV1
 * holders, and every constructor creates them through CreatePlayerStats. CreatePlayerStats also
 * creates the DateTimeManager that GetServerCorrectDateTime reads for every time-based decision.
 * CheckNewEvent rolls daily state over when the calendar day changes, and the stamina, cube and
 * setter methods change it in between. SaveStats and the BinaryReader constructor must write and
 * read fields in the same fixed order, including one evolution record per pet, so a field added to
 * one must be added to the other at the same position.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using PixelDice.Font;

using SEngine.Localization;
using SEngine.Objects;
using SEngine.Time;

namespace PixelDice
{
    public class PlayerStats
    {
        /// <summary>
        /// Created by CreatePlayerStats; GetServerCorrectDateTime dereferences it, so time-based
        /// methods depend on a constructor having run CreatePlayerStats first.
        /// </summary>
        public DateTimeManager datetimemanager;

        /// <summary>
        /// Date of the last daily rollover in CheckNewEvent; only its day, month and year are
        /// compared, and it keeps its default value until a date outside year 1 has been seen.
        /// </summary>
        private DateTime LastEventDay;
        /// <summary>
        /// Time of the most recent MadeIAP call, saved and loaded with the other stats.
        /// </summary>
        private DateTime LastPurchase;
        /// <summary>
        /// End time of the affinity multiplier: HasAffinityMultiplier compares it with the current
        /// time and MadeIAP pushes it forward; it is the last value in the save stream, after the
        /// pet evolution data.
        /// </summary>
        private DateTime ENdP;
        
        /// <summary>
        /// Daily event stamina, overwritten by CheckNewEvent on a new day, lowered by
        /// UseEventStamina and raised by WatchedAddForStamina.
        /// </summary>
        private NumberObfiscatorV1 eventstamnina;
        private NumberObfiscatorV1 coins;
        private NumberObfiscatorV1 UncutDice;
        private NumberObfiscatorV1 PhoenixUps;

        /// <summary>
        /// Cubes held are spent by USeEvolutonCubes and added by FoudnEvoCube; EvoCubeFoundToday
        /// acts as a 0/1 flag that CheckNewEvent clears at each daily rollover.
        /// </summary>
        private NumberObfiscatorV1 EvolutionCubesHeld;
        private NumberObfiscatorV1 EvoCubeFoundToday;
        /// <summary>
        /// Ints recorded during the current event day; a rollover replaces it with an empty list,
        /// and it is saved as a count followed by each value.
        /// </summary>
        public List<int> Opened = new List<int>();

        /// <summary>
        /// Random value from 0 to 3, chosen at each daily rollover.
        /// </summary>
        public int EvoTID;
        
        /// <summary>
        /// Compared with SetDifficultyArea.Easy in FoudnEvoCube to choose a grant of 1 or 2 cubes.
        /// </summary>
        public int LastDifficultyForEvent;

        public PlayerStats()
        {
            InitializePlayerLanguage();
            CreatePlayerStats();
        }

        /// <summary>
        /// Adds 20 days of multiplier time. If ENdP has already passed, the days count from now;
        /// otherwise they stack onto what is left. Example: with ENdP 5 days ahead, a purchase
        /// leaves it 25 days ahead, while with ENdP expired it becomes now plus 20 days.
        /// </summary>
        public void MadeIAP()
        {
            bool YesServerTime;
            if (ENdP < GetServerCorrectDateTime(out YesServerTime))
            {
                ENdP = GetServerCorrectDateTime(out YesServerTime);
                ENdP = ENdP.AddDays(20);
            }
            else
            {
                ENdP = ENdP.AddDays(20);
            }
            LastPurchase = GetServerCorrectDateTime(out YesServerTime);
        }

        /// <summary>
        /// True while the current time has not passed ENdP; the end instant itself still counts as
        /// active.
        /// </summary>
        public bool HasAffinityMultiplier()
        {
            bool YesServerTime;
            if (ENdP >= GetServerCorrectDateTime(out YesServerTime))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns whole days left when at least one full day remains, otherwise whole hours, with
        /// IsDays telling which; it returns 0 once expired. Example: 2.7 days left gives 2 with
        /// IsDays true, 0.5 days left gives 12 with IsDays false, and truncation makes 59 minutes
        /// left report 0 hours.
        /// </summary>
        public int GetAffinityHoursLeft(out bool IsDays)
        {
            IsDays = false;
            bool YesServerTime;

            TimeSpan Current = new TimeSpan(ENdP.Ticks);
            TimeSpan Tnow = new TimeSpan(GetServerCorrectDateTime(out YesServerTime, true).Ticks);

            if (Tnow < Current)
            {
                int Days = (int)(Current.TotalDays - Tnow.TotalDays);
                if (Days > 0)
                {
                    IsDays = true;
                    return Days;
                }
                else
                {
                    IsDays = false;
                    return (int)(Current.TotalHours - Tnow.TotalHours);
                }
            }
                return 0;
        }



        /// <summary>
        /// Takes the current time from datetimemanager and reports through WasServerTime whether it
        /// came from the server; a server result also clears the static
        /// ServerDateTime.GettingDateTimeFromServer flag.
        /// </summary>
        public DateTime GetServerCorrectDateTime(out bool WasServerTime, bool QuickGet = false)
        {
           
            DateTime ReturnDateTime = datetimemanager.GetDateTimeNow(out WasServerTime);

            if(WasServerTime == true)
            {
                
                ServerDateTime.GettingDateTimeFromServer = false;
            }
            

            return ReturnDateTime;
        }

        /// <summary>
        /// Builds fresh stats for an existing player: each non-null pet on each hero has its
        /// affinity forced to 0 and its evolution reset, and null PetMonsters arrays and null pet
        /// slots are skipped.
        /// </summary>
        public PlayerStats(Player localplayer)
        {
            InitializePlayerLanguage();
            if (localplayer.heroes != null)
            for (int x=0; x<localplayer.heroes.Length; x++)
            {
              if(localplayer.heroes[x].PetMonsters != null)
                for (int i = 0; i < localplayer.heroes[x].PetMonsters.Length; i++)
                {
                    if (localplayer.heroes[x].PetMonsters[i] != null)
                    {
                        localplayer.heroes[x].PetMonsters[i].Affinity.ForceSetNewValue(0);

                        localplayer.heroes[x].PetMonsters[i].ResetEvo();
                    }
                }
            }

            CreatePlayerStats();
        }

        /// <summary>
        /// Allocates new holders and a new DateTimeManager, replacing any existing ones; the dates,
        /// Opened, EvoTID and LastDifficultyForEvent are left untouched.
        /// </summary>
        public void CreatePlayerStats()
        {
            eventstamnina = new NumberObfiscatorV1();
            coins = new NumberObfiscatorV1();
            EvoCubeFoundToday = new NumberObfiscatorV1();
            EvolutionCubesHeld = new NumberObfiscatorV1();
            UncutDice = new NumberObfiscatorV1();
            PhoenixUps = new NumberObfiscatorV1();



            datetimemanager = new DateTimeManager();
        }
        /// <summary>
        /// Static, so it is shared by every PlayerStats instance and outlives any one of them;
        /// InitializePlayerLanguage calls SetLanguage only when the detected language differs from
        /// it.
        /// </summary>
        internal static Language SelectedLanguage;
        /// <summary>
        /// Picks the system language when LoadFontSet reports it as localized, and English
        /// otherwise. Localization setup and font initialization each run only while
        /// FontHolder.HasInit is false, so repeated calls skip them. The language is applied, and
        /// localization reloaded if fonts exist, only when it differs from SelectedLanguage.
        /// </summary>
        public void InitializePlayerLanguage()
        {
            if (FontHolder.HasInit == false)
            {
                Localization.SetupLocalization((int)StringID.Count, 10, SystemLanguage.LanguageToString, "Localization");
            }

            Language intitLanguage;
            if (LoadFontSet.CheckIfLanguageLocalized(SystemLanguage.GetSystemLanguage()))
            {
                intitLanguage = SystemLanguage.GetSystemLanguage();
            }
            else
            {
                intitLanguage = Language.English;
            }

            if (!PixelDice.Font.FontHolder.HasInit)
            {
                PixelDice.Font.FontHolder.InitializeFonts(AssetContainer.contentmanager, intitLanguage);
            }
            if (intitLanguage != SelectedLanguage)
            {
                SetLanguage(intitLanguage);
                if (FontHolder.HasInit)
                {
                   Localization.ReloadLocalization();
                }
            }
        }

        public int GetPhoenix()
        {
            return PhoenixUps.SmartGetValue(false);
        }
        /// <summary>
        /// Each setter reads the holder once and discards that value before overwriting it with
        /// ForceSetNewValue.
        /// </summary>
        public void SetPhoenix(int NewDice)
        {
            PhoenixUps.SmartGetValue(false);
            PhoenixUps.ForceSetNewValue(NewDice);
        }
        public int GetUncutDice()
        {
            return UncutDice.SmartGetValue(false);
        }
        public void SetUncutDice(int NewDice)
        {
            UncutDice.SmartGetValue(false);
            UncutDice.ForceSetNewValue(NewDice);
        }
        public int GetCoins()
        {
            return coins.SmartGetValue(false);
        }
        public void SetCoins(int NewCoins)
        {
            coins.SmartGetValue(false);
            coins.ForceSetNewValue(NewCoins);
        }

        /// <summary>
        /// Updates the static selection only on change, but always forwards the language to
        /// Localization and logs it to the console, even when it is unchanged.
        /// </summary>
        public void SetLanguage(Language _language)
        {
            if (SelectedLanguage != _language)
            {
                SelectedLanguage = _language;
                
            }
            Localization.SetUserLanguage(_language);
            Console.WriteLine("language changed to: " + _language.ToString());
        }
        public Language GetLanguage()
        {
            return SelectedLanguage;
        }

        /// <summary>
        /// Only a flag value of exactly 1 counts as found.
        /// </summary>
        public bool HasFoundTodaysEvoStone()
        {
            if (EvoCubeFoundToday.SmartGetValue(false, 1) == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lowers stamina by one, passing 0 as the minimum threshold.
        /// </summary>
        public void UseEventStamina()
        {
            eventstamnina.SmartAddValue_MinimumThreshold(false, -1, 0);
        }
        /// <summary>
        /// Spends USe cubes only if at least that many are held, and returns whether it did;
        /// nothing changes on failure. Example: holding 3, USe 2 leaves 1 and returns true, while
        /// USe 5 returns false and keeps 3.
        /// </summary>
        public bool USeEvolutonCubes(int USe)
        {
            if (GetEvoCubesHeld(false) >= USe)
            {
                EvolutionCubesHeld.SmartAddValue_MinimumThreshold(false, -USe, 0);
                return true;
            }
            return false;
        }
        public int GetEvoCubesHeld(bool QuickGet)
        {
            return EvolutionCubesHeld.SmartGetValue(QuickGet);
        }
        /// <summary>
        /// Grants cubes at most once per daily flag. The flag is set to 1 before the event check,
        /// so a find outside the Nether Realm event uses up the day's find without adding cubes.
        /// Inside the event, Easy gives 1 cube and any other difficulty gives 2.
        /// </summary>
        public void FoudnEvoCube()
        {
            if (EvoCubeFoundToday.SmartGetValue(false, 1) == 0)
            {
               
                
                    EvoCubeFoundToday.ForceSetNewValue(1);
                    
                    if (GameFlags.InNetherRealmLegendOfEvil == true) 
                    {
                        if (LastDifficultyForEvent == (int)SetDifficultyArea.Easy)
                        {
                            EvolutionCubesHeld.SmartAddValue_MinimumThreshold(false, 1, 0);
                        }
                        else
                        {
                            EvolutionCubesHeld.SmartAddValue_MinimumThreshold(false, 2, 0);
                        }
                    }
              
            }
        }

        public void WatchedAddForStamina()
        {
            eventstamnina.SmartAddValue_MinimumThreshold(false, 1, 0);
        }
        public int GetEventStamina()
        {
            return eventstamnina.SmartGetValue(false);
        }

        /// <summary>
        /// Runs the daily rollover when the current calendar date differs from LastEventDay; day,
        /// month and year are compared, so the time of day is ignored. Stamina is overwritten
        /// rather than added to, so stamina left over from the previous day is lost.
        /// </summary>
        public void CheckNewEvent()
        {
            bool YesServerTime;
            // The stamina values below are fractions of this: (int)(4 * 0.25f) = 1 and (int)(4 *
            // 0.5f) = 2.
            int MaximumEventstamina = 4;
            DateTime Now = GetServerCorrectDateTime(out YesServerTime);


            if (LastEventDay.Day != Now.Day || LastEventDay.Month != Now.Month || LastEventDay.Year != Now.Year)
            {
                // A date in year 1, as DateTime's default value has, sets stamina to 1 without
                // recording LastEventDay, so the full rollover still runs once a real date
                // arrives.
                if (Now.Year == 1)
                {
                    eventstamnina.ForceSetNewValue((int)(MaximumEventstamina * 0.25f));
                }
                else
                
                {
                    eventstamnina.ForceSetNewValue((int)(MaximumEventstamina * 0.5f));
                    EvoCubeFoundToday.ForceSetNewValue(0);
                    // Random.Next excludes its upper bound, so EvoTID becomes 0, 1, 2 or 3.
                    EvoTID = Game1.Rnd.Next(0, 4);
                    // A new list replaces the old one rather than clearing it, so any other
                    // reference to the old list keeps its values.
                    Opened = new List<int>();

                    // Recorded only in this branch, so the full rollover happens once per calendar
                    // day.
                    LastEventDay = Now; 
                }
               

                

                
            }
        }
        /// <summary>
        /// Reads a stream written by SaveStats in exactly its order: two dates, six holders, the
        /// Opened list, one evolution record per pet, then ENdP. Every hero's PetMonsters array and
        /// every pet must be non-null. The hero and pet counts must match those at save time, or
        /// every later read is misaligned. No language setup is done here.
        /// </summary>
        public PlayerStats(BinaryReader reader, Player localplayer, int VersionNumberFromLoad)
        {
            
            // Creates the holders first so that there is something to load into; this also
            // replaces the DateTimeManager.
            CreatePlayerStats();
            long readdate = reader.ReadInt64();
            // ToBinary and FromBinary keep the DateTime's Kind along with its ticks.
            LastEventDay = DateTime.FromBinary(readdate);

            readdate = reader.ReadInt64();
            LastPurchase = DateTime.FromBinary(readdate);

            EvolutionCubesHeld.LoadObfiscatorValuesFromFile(reader);
            EvoCubeFoundToday.LoadObfiscatorValuesFromFile(reader);
            eventstamnina.LoadObfiscatorValuesFromFile(reader);
            coins.LoadObfiscatorValuesFromFile(reader);
            UncutDice.LoadObfiscatorValuesFromFile(reader);
            PhoenixUps.LoadObfiscatorValuesFromFile(reader);

            // Saves older than version 1159 still contain all six holders, but their coin,
            // uncut-dice and phoenix values are replaced from the Player's own counts and the
            // static Player.ShopItems_PhoenixUpItemsStored.
            if (VersionNumberFromLoad < 1159)
            {
                UncutDice.ForceSetNewValue(localplayer.UncutDiceCount);
                coins.ForceSetNewValue(localplayer.Coins);
                PhoenixUps.ForceSetNewValue(Player.ShopItems_PhoenixUpItemsStored);
            }



            // Count followed by that many ints; ReadInt32 throws EndOfStreamException if the
            // stream ends early.
            int OpenCount = reader.ReadInt32();
            Opened = new List<int>();
            for(int i = 0; i < OpenCount;i ++)
            {
                Opened.Add(reader.ReadInt32());
                
            }
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                for (int j = 0; j < localplayer.heroes[i].PetMonsters.Length; j++)
                {
                    localplayer.heroes[i].PetMonsters[j].LoadEvo(reader);
                }
            }
            readdate = reader.ReadInt64();
            ENdP = DateTime.FromBinary(readdate);
        }
        /// <summary>
        /// Mirror of the loading constructor, so the field order here and there must stay
        /// identical; localplayer must have the same heroes and pets that will be present at load
        /// time.
        /// </summary>
        public void SaveStats(BinaryWriter writer, Player localplayer)
        {
            
            writer.Write(LastEventDay.ToBinary());
            writer.Write(LastPurchase.ToBinary());

            EvolutionCubesHeld.SaveObfiscator(writer);
            EvoCubeFoundToday.SaveObfiscator(writer);
            eventstamnina.SaveObfiscator(writer);
            coins.SaveObfiscator(writer);
            UncutDice.SaveObfiscator(writer);
            PhoenixUps.SaveObfiscator(writer);

            writer.Write(Opened.Count);
            for(int i = 0;i < Opened.Count;i ++)
            {
                writer.Write(Opened[i]);

                
            }
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                for (int j = 0; j < localplayer.heroes[i].PetMonsters.Length; j++)
                {
                    localplayer.heroes[i].PetMonsters[j].SaveEvo(writer);
                }
            }
            writer.Write(ENdP.ToBinary());
        }
    }

    /// <summary>
    /// Draws a localized please-wait line only while a screen fade is active, the next state is
    /// HuntingGroundsSetUp and the static DrawMessage flag has been set.
    /// </summary>
    class PleaseWaitMessage
    {
        internal static bool DrawMessage;
        internal static void DrawPleaseWait(Game1 Game1Instance, SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
            if (Game1.screenfade.FadeActive && Game1.nextgamestate == GameState.HuntingGroundsSetUp && DrawMessage == true)
            {
                SEngine.TextFunctions.DrawJustifiedText(Localization.GetText((int)StringID.PleaseWait), 3f,
                 new Vector2(512, 500), Color.White, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch);
            }
        }
    }

    /// <summary>
    /// Particle burst backed by a static pool: the first instance builds 60 particles and later
    /// instances reuse them, so Deactivate or a spawn through one instance affects what every
    /// instance draws. EffectActive is per instance and is recomputed from the shared pool on each
    /// update.
    /// </summary>
    public class PoisonDeathEffect
    {
        public bool EffectActive;

        /// <summary>
        /// The three static arrays run in parallel: the same index holds a particle, its bounce
        /// motion and its fade flag.
        /// </summary>
        static GameObject[] PoisonEffects;

        static VerticalBounceController[] bouncer;

        static bool[] allowfades;

        /// <summary>
        /// Builds the pool only while PoisonEffects is still null; each particle is a white pixel
        /// drawn with its origin at its bottom centre and starts inactive.
        /// </summary>
        public PoisonDeathEffect()
        {
            EffectActive = false;

            if (PoisonEffects == null)
            {

                PoisonEffects = new GameObject[60];
                allowfades = new bool[60];
                bouncer = new VerticalBounceController[60];
                for (int x = 0; x < PoisonEffects.Length; x++)
                {
                    allowfades[x] = false;

                    PoisonEffects[x] = new GameObject();
                    PoisonEffects[x].DrawRect = Game1.WhitePixelRect;
                    PoisonEffects[x].SetDrawOriginToCentre();
                    PoisonEffects[x].DrawOrigin.Y = PoisonEffects[x].DrawRect.Height;
                    PoisonEffects[x].SetAllColours(0.8f, 0, 1f);
                    PoisonEffects[x].bActive = false;
                }
            }
        }

        /// <summary>
        /// Hides every pooled particle at once without touching EffectActive; the next update sets
        /// it to false because nothing is active.
        /// </summary>
        public void Deactivate()
        {
            for (int x = 0; x < PoisonEffects.Length; x++)
            {
                PoisonEffects[x].bActive = false;
            }
        }

        /// <summary>
        /// The overloads pass defaults down the chain: colour (0.8, 0, 1), scale multiplier 1,
        /// speed 1, 30 particles, a target colour equal to the start colour with transition time 0,
        /// and floor height 0.
        /// </summary>
        public void SpawnPosionDeathEffect(Vector2 EnemyvLocation_IncludingOffsetFromFloor)
        {
            SpawnPosionDeathEffect(EnemyvLocation_IncludingOffsetFromFloor, new Vector3(0.8f, 0, 1f));
        }

        public void SpawnPosionDeathEffect(Vector2 EnemyvLocation_IncludingOffsetFromFloor, Vector3 Clr)
        {
            SpawnPosionDeathEffect(EnemyvLocation_IncludingOffsetFromFloor, Clr, 1f, 1, 30);
        }

        public void SpawnPosionDeathEffect(Vector2 EnemyvLocation_IncludingOffsetFromFloor, Vector3 Clr, float ScaleMultiplier, float StartingSpd, int SpawnCount)
        {
            SpawnPosionDeathEffect(EnemyvLocation_IncludingOffsetFromFloor, Clr, ScaleMultiplier, StartingSpd, SpawnCount, Clr, 0);
        }

        public void SpawnPosionDeathEffect(Vector2 EnemyvLocation_IncludingOffsetFromFloor, Vector3 Clr, float ScaleMultiplier, float StartingSpd, int SpawnCount, Vector3 TargetClr, float TimeForClrTransition)
        {
            SpawnPosionDeathEffect(EnemyvLocation_IncludingOffsetFromFloor, Clr, ScaleMultiplier, StartingSpd, SpawnCount, TargetClr, TimeForClrTransition, false, 0);
        }

        /// <summary>
        /// Claims up to SpawnCount inactive slots in index order; if fewer are free, only those
        /// spawn and the rest of the request is dropped.
        /// </summary>
        public void SpawnPosionDeathEffect(Vector2 EnemyvLocation_IncludingOffsetFromFloor, Vector3 Clr, float ScaleMultiplier, float StartingSpd, int SpawnCount, Vector3 TargetClr, float TimeForClrTransition, bool EnableFadeBeforeLanding, float FloorHeight)
        {
            float MinMaxCustomSpawnSpeed = StartingSpd;

            int MaxSpawnCount = SpawnCount;

            for (int x = 0; x < PoisonEffects.Length; x++)
            {

                if (PoisonEffects[x].bActive == false && MaxSpawnCount > 0)
                {
                    MaxSpawnCount--;
                    PoisonEffects[x].SetColours(false, TimeForClrTransition, Clr.X, Clr.Y, Clr.Z, TargetClr.X, TargetClr.Y, TargetClr.Z);
                    // Next(40, 80) gives 40 to 79, and times 0.2 that is 8 to 15.8 before
                    // ScaleMultiplier.
                    PoisonEffects[x].scale =  Game1.Rnd.Next(40, 80);
                    PoisonEffects[x].scale = PoisonEffects[x].scale * 0.2f * ScaleMultiplier;

                    EffectActive = true;

                    PoisonEffects[x].SetAlpha(false, 0f, 1f, 1f);


                    PoisonEffects[x].bActive = true;

                    PoisonEffects[x].vLocation = EnemyvLocation_IncludingOffsetFromFloor;


                    // A new bouncer for each spawn, so no motion carries over from the slot's
                    // previous particle.
                    bouncer[x] = new VerticalBounceController();

                    // Example with StartingSpd 1: X is -100..99 and Y is -200..-101, each times
                    // 10, giving X -1000..990 and Y -2000..-1010; Y is negative for any positive
                    // StartingSpd.
                    bouncer[x].SetUp_DropItem(1, 1, 0.1f, EnemyvLocation_IncludingOffsetFromFloor, new Vector2(Game1.Rnd.Next(-100, 100) * MinMaxCustomSpawnSpeed, Game1.Rnd.Next(-200, -100) * MinMaxCustomSpawnSpeed) * 10, 0.5f, 0.3f, 1f);

                    // Cleared on each spawn, so the fade waits until the bouncer stops falling.
                    allowfades[x] = false;

                    bouncer[x].SetFlootHeight(FloorHeight);
                }
            }
        }



        /// <summary>
        /// EffectActive is rebuilt from scratch, so it turns false on the first update after the
        /// last particle deactivates.
        /// </summary>
        public void UpdatePoisonDeathEffect(float DeltaTime)
        {
            EffectActive = false;

            for (int x = 0; x < PoisonEffects.Length; x++)
            {
                if (PoisonEffects[x].bActive == true)
                {
                    EffectActive = true;


                    PoisonEffects[x].UpdateColours(DeltaTime);

                    bouncer[x].UpdateBouncer(DeltaTime);


                    PoisonEffects[x].vLocation = bouncer[x].Position;

                    // A particle that is no longer falling, or has its fade flag set, fades out
                    // and frees its slot once alpha reaches 0.
                    if (bouncer[x].Falling == false || allowfades[x] == true)
                    {
                        // The target-alpha check starts the fade once instead of restarting it
                        // every frame.
                        if (PoisonEffects[x].fTargetAlpha != 0)
                        {
                            PoisonEffects[x].SetAlpha(true, 0.5f, 1, 0);
                        }
                        if (PoisonEffects[x].fAlpha == 0)
                        {
                            PoisonEffects[x].bActive = false;
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Draws only active slots, at the positions copied from the bouncers by the last update.
        /// </summary>
        public void DrawPoisonDeathEffect(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {

            for (int x = 0; x < PoisonEffects.Length; x++)
            {
                if (PoisonEffects[x].bActive == true)
                {
                    PoisonEffects[x].WorldOffsetDraw(pointspritebatch, SpriteSheet);
                }

            }
        }


    }
}
