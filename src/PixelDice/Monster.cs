/*
 * Builds the enemy creatures of a dice battle and draws them both in battle and as menu or pedia
 * icons. The constructor fills a BattleData from a template, either through SetRandomMonster and
 * SetMonsterData or, for bosses, later through SetBossData and SetDataForBoss. Template values are
 * read from MonsterData.monstersdataobjects and copied into battledata, DrawRect, HeadHeight,
 * scale and the AI dice-roll limits, which the draw methods use afterwards. DrawSmartObject
 * renders the battle view, health bar and capture prompt. SetUpMonsterMenuScreen,
 * SetUpMonsterPediaColours and DrawMenuMonsters handle the menu and pedia views. Static fields
 * such as BossDataArrayIndexForCurrentLevelBoss and QuestionMarkAlpha are shared by all instances.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using System;
using System.Linq;
using System.IO;

namespace PixelDice
{
    /// <summary>
    /// Marked serializable so instances can go through .NET serialization; the static fields below
    /// belong to the type and are not part of an instance's serialized state.
    /// </summary>
    [Serializable()]
    public class Monster : SmartObject
    {
        /// <summary>
        /// Static, so one flag governs health-bar drawing for every monster; each constructor call
        /// sets it back to true.
        /// </summary>
        public static bool DrawHealthBarsForMonsters;

        /// <summary>
        /// Marks an empty slot. SetMonsterData sets it true on every path, and
        /// SetUpMonsterPediaColours clears it for any index above -1, so after
        /// SetUpMonsterMenuScreen it matches whether the index was -1.
        /// </summary>
        public bool isNullMonster;

        /// <summary>
        /// Fades the close-up frames in DrawMenuMonsters and ForceDrawTheFrames: their alpha is 0.1
        /// times this value, and the close-up branch draws nothing while it is 0 or below.
        /// </summary>
        public float ExtraAlphaForDrawingMenuBox;
        /// <summary>
        /// Shared multiplier for the close-up image alpha in DrawMenuMonsters, applied to both the
        /// fixed 27-by-27 sheet region and the monster sprite.
        /// </summary>
        public static float QuestionMarkAlpha;
        public static bool QuestionMarkAlphaFading;

        public int Rank_WorstZero_S5; // A= 4, B = 3, C = 2, D = 1, E = 0

        /// <summary>
        /// Static and shared: set by the constructor's boss branch and read by SetDataForBoss, so
        /// the constructor must have run for the current level first. It is -1 in the event realm,
        /// where SetDataForBoss takes its data from EventDungeonData and returns before indexing
        /// BossDataArray.
        /// </summary>
        internal static int BossDataArrayIndexForCurrentLevelBoss;


        /// <summary>
        /// A MonsterLevel of -1 requests a boss. Passing true for setmenumonster skips the random
        /// pick, leaving battledata at its defaults, so the health bar built below starts from the
        /// default Health. HeroXPLevel only filters the ordinary level pool in SetRandomMonster.
        /// </summary>
        public Monster(Random Rnd, int MonsterLevel, int index, bool setmenumonster, int HeroXPLevel =0)
        {
            // Starts every monster at rank 0, which GetRankToString turns into "E".
            Rank_WorstZero_S5 = 0;

            isNullMonster = false;
            if (MonsterLevel == -1)
            {
                Boss = true;
            }
            else
            {
                Boss = false;
            }
            IsOpponnet = true;

            DrawHealthBarsForMonsters = true;

            TemplateCharacterArrayIndexID = index;

            // A fresh BattleData and item holder for each monster; SetRandomMonster writes into
            // this object, so it must exist before that call.
            battledata = new BattleData();
            battledata.itemsheld = new ItemsHeldByCharacter();


            if (!setmenumonster)
            {
                SetRandomMonster(MonsterLevel, Rnd,HeroXPLevel);

            }

            // Catchability is worked out in stages. It defaults to true, then PVP, a player with
            // no levels played, and a capture-dice requirement while capture dice are disabled can
            // each force it false. SetDataForBoss also sets it false for bosses.
            CanBeCaught = true;
            HasBeenCaught = false;

            if (Game1.PVP_Active)
            {
                CanBeCaught = false;
            }







            // The default target is 3/10 of the reference width; the boss branch replaces it with
            // 3/4.
            SetTargetWorldPosition(new Vector2((((Game1.ReferenceScreenRes.X) * (3f / 10f)) + 0f), 0));

            // Built after SetRandomMonster so the bar starts from the template's starting health;
            // SetBossData rebuilds it once the boss health is set.
            battledata.characterhealthbar = new CharacterHealthBar(battledata.Health);




            MonsterSelected = false;
            AllowCharacterMovement = false;



            vLocation.Y = 0;
            // Random.Next excludes its upper bound. With a reference width of 1000 this gives an X
            // from 600 to 1199, so the monster can start past the right edge of the reference
            // width.
            vLocation.X = Rnd.Next((int)(Game1.ReferenceScreenRes.X * 0.6f), (int)(Game1.ReferenceScreenRes.X * 1.2f));





            WalkSpeed = 1200;
            FallSpeed = 1;




            // Bosses override the defaults above with Falling set and a slower WalkSpeed of 500.
            if (Boss == true)
            {
                Falling = true;
                WalkSpeed = 500;

                if (GameFlags.InNetherRealmLegendOfEvil)
                {
                    BossDataArrayIndexForCurrentLevelBoss = -1;
                }
                else 
                {
                    // There is no break, so if several entries name the current level the last one
                    // wins. If none match, the static index keeps its value from an earlier boss.
                    for (int Index = 0; Index < BossDataArray.bossDataArray.Length; Index++)
                    {
                        if (BossDataArray.bossDataArray[Index].AssociatedLevel == Game1.ActiveevelNow)
                        {
                            BossDataArrayIndexForCurrentLevelBoss = Index;
                        }
                    }
                }




                SetTargetWorldPosition(new Vector2(((Game1.ReferenceScreenRes.X) * (3f / 4f)), 0));

            }

            // Runs after the boss and normal setup, so the selection rectangle copies the scale in
            // effect at this point.
            SetUpBasicMonsterInfo();

            // A player with no levels played yet cannot catch anything.
            if (Player.LevelsPlayed < 1)
            {
                CanBeCaught = false;
            }


            tooPowerfull_PlayerhasnoCaptureDice = false;

            // A template that needs capture dice while the capture-dice feature is disabled is
            // flagged as too powerful. DrawSmartObject uses that flag to still show the capture
            // prompt.
            if ((battledata.CaptureDice > 0) && (Game1.Feature_Customization_CaptureDiceDisabled == true))
            {
                CanBeCaught = false;
                tooPowerfull_PlayerhasnoCaptureDice = true;
            }

            UpdateBattleData();


            // Copied last, after SetRandomMonster may have replaced the index passed to the
            // constructor.
            ID = TemplateCharacterArrayIndexID;

        }


        /// <summary>
        /// Ranks outside 0 to 5 fall through the switch and return the default "A"; for example, 7
        /// gives "A".
        /// </summary>
        internal static string GetRankToString(int Rank) //S = 5, A= 4, B = 3, C = 2, D = 1, E = 0
        {
            String ReturnString = "A";
            switch (Rank)
            {
                case 5:
                    ReturnString = "S";
                    break;
                case 4:
                    ReturnString = "A";
                    break;
                case 3:
                    ReturnString = "B";
                    break;
                case 2:
                    ReturnString = "C";
                    break;
                case 1:
                    ReturnString = "D";
                    break;
                case 0:
                    ReturnString = "E";
                    break;
            }
            return ReturnString;
        }


        public void SetUpBasicMonsterInfo()
        {
            // Both draw methods read this object's red channel as the selection overlay's alpha.
            // The scale is copied as a float here, so later scale changes made by the boss setup
            // do not reach it.
            SelectedRectangleColour_UseRedForAlpha = new GameObject();
            SelectedRectangleColour_UseRedForAlpha.DrawRect = Game1.WhitePixelRect;
            SelectedRectangleColour_UseRedForAlpha.SetDrawOriginToCentre();
            SelectedRectangleColour_UseRedForAlpha.SetAlpha(false, 0, 0.5f, 0.5f);
            SelectedRectangleColour_UseRedForAlpha.scale = scale;

            // A red tint starting at alpha 0. DrawSmartObject draws it only while its alpha is
            // above 0, so it stays hidden until that alpha is raised.
            DamageOverLay = new GameObject();
            DamageOverLay.SetAllColours(1, 0, 0);
            DamageOverLay.SetAlpha(false, 0, 0, 0);

            Dead = false;


            SetFlightAndOrigin();
        }

        /// <summary>
        /// Writes the items first, then the battle data. LoadServer reads in the same order, and
        /// the two must stay matched or the stream is read out of step.
        /// </summary>
        public void SaveStreamForServer(BinaryWriter writer)
        {
            battledata.itemsheld.SaveStreamForServer(writer);
            battledata.SaveStreamForServer(writer);

        }

        public void LoadServer(BinaryReader reader)
        {
            battledata.itemsheld.LoadServer(reader);
            battledata.LoadServer(reader);

        }

        /// <summary>
        /// Setting the target to the current location leaves no distance to travel before
        /// ResetForGame.
        /// </summary>
        public void SetUpPetMonster()
        {
            SetTargetWorldPosition(vLocation);
            ResetForGame();
        }

        public void SetUpMonsterMenuScreen(int MaxX, int MaxY, int thisX, int ThisY, int MonsterIndex, int Page, Random Rnd, float DeltaTime, Player PlayerWhoseMonstersWeAreViewing)
        {
            TemplateCharacterArrayIndexID = MonsterIndex;
            SetMonsterData(MonsterIndex, Rnd);
            vLocation = new Vector2(thisX, ThisY);
            SetTargetWorldPosition(vLocation);

            float FinalWidthScale = 5.2f / DrawRect.Width;
            float FinalHeightScale = 5.2f / DrawRect.Height;

            // Fits the larger side of the sprite to 5.5 units before PixelScale. For example, a
            // 22-by-11 rectangle gives min(5.5/11, 5.5/22) = 0.25.
            float FinalScale = Math.Min((float)(5.5f / DrawRect.Height), (float)(5.5f / DrawRect.Width));
            scale = FinalScale;

            scale *= Game1.PixelScale;

            SetDrawOriginToCentre();


            // Must follow SetMonsterData, which leaves isNullMonster true. This call clears it for
            // real indexes and applies the seen or unseen tint.
            SetUpMonsterPediaColours(MonsterIndex, PlayerWhoseMonstersWeAreViewing);

            // The highlight quad always uses an 18-by-18 rectangle, whatever the sprite size.
            highlightquad.SetUpHighlightQuadForMenu(3.1056f, new Rectangle(0, 0, 18, 18));


        }

        public void SetUpMonsterPediaColours(int MonsterIndex, Player PlayerWhoseMonstersWeAreViewing)
        {

            // An index of -1 denotes an empty slot and is never used to index
            // MonstersSeenOrCaptured.
            if (MonsterIndex > -1)
            {
                isNullMonster = false;
                // Values below -1 give black at 0.3 alpha. Because this black tint leaves fRed at
                // 0, DrawMenuMonsters shows the fixed 27-by-27 region instead of the sprite in
                // close-up.
                if (PlayerWhoseMonstersWeAreViewing.MonstersSeenOrCaptured[MonsterIndex] < -1)//Null Seen
                {
                    SetAllColours(0, 0, 0);
                    SetAlpha(false, 0, 0.3f, 0.3f);
                }
                else
                {
                    // A value of exactly -1 gives an opaque dark grey silhouette. Values of 0 or
                    // more leave the current colours untouched.
                    if (PlayerWhoseMonstersWeAreViewing.MonstersSeenOrCaptured[MonsterIndex] == -1) //Just Seen
                    {
                        SetAllColours(0.2f, 0.2f, 0.2f);
                        SetAlpha(false, 0, 1, 1);

                    }
                }
            }
            else
            {
                isNullMonster = true;
            }

            

        }

        /// <summary>
        /// Resets the effect state that DrawSmartObject reads. While PokeSpawningActive is set, it
        /// draws the sprite with PokeSpawnYScale as the vertical scale and a white layer at
        /// PokeSpawnAlpha. A spawn starts flat (Y scale 0); a capture starts at full height (1).
        /// </summary>
        public void PokeSpawn(bool SpawnInsteadOfCapture)
        {
            PokeSpawnComplete = false;
            PokeSpawningActive = true;
            PokespawnTimer = 0;
            if (SpawnInsteadOfCapture)
            {
                PokeSpawnInsteadOfPokeCapture = true;
                PokeSpawnYScale = 0;
            }
            else
            {
                PokeSpawnYScale = 1;
                PokeSpawnInsteadOfPokeCapture = false;

            }
            PokeSpawnAlpha = 1;
            PokeSpawnBool = false;


        }


        /// <summary>
        /// Picks from three sources in priority order: the event realm, then the daily dungeon,
        /// then the per-level pool. Only the level-pool branch checks the SetMonsterData result and
        /// the hero XP requirement.
        /// </summary>
        private void SetRandomMonster(int MonsterLevel, Random Rnd, int HeroXPlevel)
        {
            int RandomNumberMonster = Rnd.Next(0, 10);

            if (MonsterLevel == 0)
            {
                RandomNumberMonster = Rnd.Next(0, 10);
            }

            //************** DUNDEONING* EVENT REALM

            if (GameFlags.InNetherRealmLegendOfEvil == true)
            {
                // The event branch ignores the rarity result of SetMonsterData, so whatever index
                // EventDungeonData returns is used.
                RandomNumberMonster = EventDungeonData.GetMonsterIndex();
                SetMonsterData(RandomNumberMonster, Rnd);
                return;

            }


            //**********DUNDEONING**************************************************************************

            else if (DailyDungeon.DailyDungeonActive == true)
            {
                bool FoundMonster = false;
                int RandomMonsterToPickFromList = -1;


                while (FoundMonster == false)
                {
                    // Each entry pairs a template index (X) with a rarity (Y). An entry is
                    // accepted when Rnd.Next(0, Y) returns 0, so Y = 1 always passes and Y = 4
                    // passes one time in four. A rejected draw picks a fresh entry.
                    RandomMonsterToPickFromList = Rnd.Next(0, DailyDungeonStringConverter.MonstersAndRarityForThisLevel.Length);
                    int Xrare = (int)DailyDungeonStringConverter.MonstersAndRarityForThisLevel[RandomMonsterToPickFromList].Y;
                    int MonsterRandomRare = Rnd.Next(0, Xrare);


                    if (MonsterRandomRare == 0)
                    {
                        FoundMonster = true;
                    }


                }

                TemplateCharacterArrayIndexID = (int)DailyDungeonStringConverter.MonstersAndRarityForThisLevel[RandomMonsterToPickFromList].X;
                // The rarity roll inside SetMonsterData is ignored here, since the list's own
                // rarity has already been applied.
                SetMonsterData(TemplateCharacterArrayIndexID, Rnd);

                return;

            }

            //******************************************

            {
                bool FoundMonster = false;
                // Every rejected attempt has still run SetMonsterData, so battledata holds
                // whichever template was loaded last. The loop ends on the first template that
                // passes both the rarity roll and the XP check.
                while (FoundMonster == false)
                {
                    int MonsterLevelToUse = Game1.ActiveevelNow;

                    // Risky Tower and levels 500 to 600 inclusive draw from the level 1 pool.
                    if ((Game1.RiskyTowerActive == true) || ((MonsterLevelToUse >= 500) && (MonsterLevelToUse <= 600)))
                    {
                        MonsterLevelToUse = 1;
                    }

                    int RandomMonsterToPickFromList = Rnd.Next(0, MonsterData.MonsterIndexesByLevel[MonsterLevelToUse].Length);

                    // The pick's index range comes from the list for MonsterLevelToUse and is
                    // applied to that same list.
                    FoundMonster = SetMonsterData(MonsterData.MonsterIndexesByLevel[MonsterLevelToUse][RandomMonsterToPickFromList], Rnd);



                    if (FoundMonster)
                    {
                        // A template whose XPLevelRequiredToAppear exceeds HeroXPlevel is
                        // rejected. With the default HeroXPLevel of 0, only templates requiring 0
                        // or less can pass.
                        if (HeroXPlevel < MonsterData.monstersdataobjects[MonsterData.MonsterIndexesByLevel[MonsterLevelToUse][RandomMonsterToPickFromList]].XPLevelRequiredToAppear)
                        {
                            FoundMonster = false;
                        }
                    }



                    if (FoundMonster)
                    {
                        // This is the same value SetMonsterData already stored; it is written
                        // again only on success.
                        TemplateCharacterArrayIndexID = MonsterData.MonsterIndexesByLevel[MonsterLevelToUse][RandomMonsterToPickFromList];
                    }

                }

            }



        }

        /// <summary>
        /// The parameter says whether any monster is selected, while this.MonsterSelected is this
        /// monster's own state. An unselected monster fades toward 0.4 while another is chosen; in
        /// the other two cases the target is 1. The fTargetBlue comparison skips SetColours when
        /// the target already matches, so repeated calls in the same state make no new call.
        /// </summary>
        private void FadeOutUnselectedMonsters(bool MonsterSelected)
        {
            float NormaliseAlpha = 0.4f;

            if ((MonsterSelected == true) && (this.MonsterSelected == false))
            {
                if (fTargetBlue != NormaliseAlpha)
                {
                    SetColours(true, 0.2f, 0, 0, 0, NormaliseAlpha, NormaliseAlpha, NormaliseAlpha);

                }
            }


            if ((MonsterSelected == true) && (this.MonsterSelected == true))
            {
                if (fTargetBlue != 1)
                {
                    SetColours(true, 0.2f, 0, 0, 0, 1, 1, 1);
                }


            }

            if ((MonsterSelected == false))
            {
                if (fTargetBlue != 1)
                {
                    SetColours(true, 0.2f, 0, 0, 0, 1, 1, 1);
                }


            }
        }

        /// <summary>
        /// Draws only the translucent frame squares built from Game1.WhitePixelRect, at alpha 0.1
        /// times ExtraAlphaForDrawingMenuBox, without the monster itself. DrawMenuMonsters calls it
        /// only for null monsters.
        /// </summary>
        public void ForceDrawTheFrames(bool MonsterPedia, bool CharacterSlotSpecialDrawCall, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {

            Microsoft.Xna.Framework.Vector2 Offset2 = new Vector2(0.5f, 0.5f);
            // A (0.5, 0.5) origin centres the one-pixel source rectangle on MonsterFrameVector.
            DrawOrigin = Offset2;

            Vector2 MonsterFrameVector = new Vector2((Game1.ReferenceScreenRes.X) * (25f / 100f), (Game1.ReferenceScreenRes.Y) * (0.5f));
            
            float MonsterPediaFrameScale = 5;
            float MonsterPediaFrameScale2 = 5.2f;
            float MonsterIconWidthandHeigth = 7.5f;
            float MonsterFrameBorder = 2f;
            if (MonsterPedia == false)
            {
                MonsterFrameVector = new Vector2((Game1.ReferenceScreenRes.X) * 0.117f, (Game1.ReferenceScreenRes.Y) * (0.35f));
                float MonsterPediaFrameScaleMultiplier = 0.7f;
                // Outside the pedia everything shrinks by 0.7, so 5 becomes 3.5 and 5.2 becomes
                // 3.64. Without CharacterSlotSpecialDrawCall this branch draws nothing.
                MonsterPediaFrameScale *= MonsterPediaFrameScaleMultiplier;
                MonsterPediaFrameScale2 *= MonsterPediaFrameScaleMultiplier;
                MonsterIconWidthandHeigth *= MonsterPediaFrameScaleMultiplier;
                MonsterFrameBorder *= MonsterPediaFrameScaleMultiplier;

                if (CharacterSlotSpecialDrawCall == true)
                {
                    // The size comes from a fixed constant times the screen ratio rather than the
                    // sprite's width, so both slot frames match whatever the monster is.
                    float MonsterFrameSize = 41.411766f * Game1.ScreenRationReductionMultiplier.Y;

                    Draw(pointspritebatch, SpriteSheet, MonsterFrameVector, MonsterFrameSize * MonsterPediaFrameScale, 0, true, Game1.WhitePixelRect, (0.1f) * ExtraAlphaForDrawingMenuBox, Color.White);
                    Draw(pointspritebatch, SpriteSheet, MonsterFrameVector, MonsterFrameSize * MonsterPediaFrameScale2, 0, true, Game1.WhitePixelRect, (0.1f) * ExtraAlphaForDrawingMenuBox, Color.White);


                    // The second pair is mirrored toward the right edge, at the width minus 11.7
                    // percent.
                    MonsterFrameVector = new Vector2(Game1.ReferenceScreenRes.X - ((Game1.ReferenceScreenRes.X) * 0.117f), (Game1.ReferenceScreenRes.Y) * (0.35f));
                    Draw(pointspritebatch, SpriteSheet, MonsterFrameVector, MonsterFrameSize * MonsterPediaFrameScale, 0, true, Game1.WhitePixelRect, (0.1f) * ExtraAlphaForDrawingMenuBox, Color.White);
                    Draw(pointspritebatch, SpriteSheet, MonsterFrameVector, MonsterFrameSize * MonsterPediaFrameScale2, 0, true, Game1.WhitePixelRect, (0.1f) * ExtraAlphaForDrawingMenuBox, Color.White);


                    return;

                }
            }
            else
            {
                // In the pedia the frames scale with this sprite's scale and DrawRect width, at 5
                // and 5.2 times, so the two squares differ by a thin border.
                Draw(pointspritebatch, SpriteSheet, MonsterFrameVector, scale * MonsterPediaFrameScale * DrawRect.Width, 0, true, Game1.WhitePixelRect, (0.1f) * ExtraAlphaForDrawingMenuBox, Color.White);
                Draw(pointspritebatch, SpriteSheet, MonsterFrameVector, scale * MonsterPediaFrameScale2 * DrawRect.Width, 0, true, Game1.WhitePixelRect, (0.1f) * ExtraAlphaForDrawingMenuBox, Color.White);

            }

        }

        /// <summary>
        /// Produces one of three outcomes. A null monster with DrawBondButtonIfNullMonster set gets
        /// a bond slot. A real monster gets a small grid icon when DrawCloseUp is false, or a large
        /// framed close-up otherwise. A null monster without the bond flag draws only the forced
        /// frames, and only if they were requested.
        /// </summary>
        public void DrawMenuMonsters(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, bool DrawCloseUp, bool MonsterPedia, bool CharacterSlotSpecialDrawCall, GameObject MiniDiceFrame, bool DrawBondButtonIfNullMonster, Texture2D HUDSheet, bool ForceDrawFrames, bool ShowingBondedMonsters_NOT_CapturedMonsters, float AlphaMultiplier, Vector2 DrawOffset)
        {

            // ForceDrawFrames only applies to null monsters; real monsters draw their own frames
            // in the close-up branch below.
            if (isNullMonster == false)
            {
                ForceDrawFrames = false;
            }



            bool DoNotForceDrawTheFrames = !(ForceDrawFrames);


            if (ForceDrawFrames == true)
            {
                ForceDrawTheFrames(MonsterPedia, CharacterSlotSpecialDrawCall, pointspritebatch, SpriteSheet);
            }






            if ((isNullMonster == false) || (DrawBondButtonIfNullMonster == true))
            {
                if (isNullMonster == true)
                {


                    // An empty slot is drawn as a mini dice frame at 0.7 of its scale, tinted with
                    // the upgrade colour, plus a "+" offset by (-7, -7).
                    MiniDiceFrame.Draw(pointspritebatch, HUDSheet, vLocation + DrawOffset, (MiniDiceFrame.scale * 0.7f), 0, true, MiniDiceFrame.DrawRect, fAlpha, CustomizationUpgradeColour.UpgradeColour.GetColour());
                    TextFunctions.DrawJustifiedText("+", 4, vLocation + (new Vector2(-7, -7)) + DrawOffset, Color.White, (fAlpha), GameFont, pointspritebatch, true, true);

                }
                else
                {


                    Vector2 RandomFlight = new Vector2(FlightSinValueX * FlightSinMultiplierX, FlightSinValueY * FlightSinMultiplierY);

                    if (DrawCloseUp == false)
                    {


                        float RealAlpha = fAlpha;
                        Color RealColour = GetColour();


                        // The bonded view ignores fade and tint and draws opaque white; otherwise
                        // the caller's AlphaMultiplier scales the current alpha.
                        if(ShowingBondedMonsters_NOT_CapturedMonsters == true)
                        {
                            RealAlpha = 1;
                            RealColour = Color.White;
                        }
                        else
                        {
                            RealAlpha *= AlphaMultiplier;
                        }
               

                        // The flight bob is zeroed so grid icons stay still.
                        RandomFlight *= 0;
                        float HighlightAlphaX = 1;
                        if (MonsterPedia == false)
                        {
                            // Outside the pedia the highlight alpha is RealAlpha times fAlpha, so
                            // fAlpha 0.5 with AlphaMultiplier 1 gives 0.25. The pedia always uses
                            // 1.
                            HighlightAlphaX = RealAlpha * fAlpha;
                        }
                        highlightquad.DrawHighlightQuad(pointspritebatchtoplayer, SpriteSheet,true, vLocation+ DrawOffset, (HighlightAlphaX));
                        Draw(pointspritebatch, SpriteSheet, vLocation + RandomFlight + DrawOffset, scale, 0, true, DrawRect, RealAlpha, RealColour);

                        if ((MonsterSelected == true) || (Attacking == true))
                        {
                            // The overlay's source sits one sprite width plus 1 pixel to the left
                            // of DrawRect on the sheet, and the selection object's red channel is
                            // used as its alpha.
                            Draw(pointspritebatch, SpriteSheet, vLocation + RandomFlight + DrawOffset, scale, 0, true, new Rectangle(DrawRect.X - (DrawRect.Width + 1), DrawRect.Y, DrawRect.Width, DrawRect.Height), SelectedRectangleColour_UseRedForAlpha.fRed, Color.White);
                        }
                    }
                    else
                    {

                        // The close-up is skipped entirely while ExtraAlphaForDrawingMenuBox is 0
                        // or below.
                        if(ExtraAlphaForDrawingMenuBox > 0)
                        {
                            Vector2 Offset2 = new Vector2(0.5f, 0.5f);
                            DrawOrigin = Offset2;

                        Vector2 MonsterFrameVector = new Vector2((Game1.ReferenceScreenRes.X) * (25f / 100f), (Game1.ReferenceScreenRes.Y) * (0.45f));
                        float MonsterPediaFrameScale = 5;
                        float MonsterPediaFrameScale2 = 5.2f;
                        float MonsterIconWidthandHeigth = 7.5f;
                        float MonsterFrameBorder = 2f;


                        if (MonsterPedia == false)
                        {
                            MonsterFrameVector = new Vector2((Game1.ReferenceScreenRes.X) * 0.117f, (Game1.ReferenceScreenRes.Y) * (0.35f));


                            float MonsterPediaFrameScaleMultiplier = 0.7f;
                                


                            MonsterPediaFrameScale *= MonsterPediaFrameScaleMultiplier;
                            MonsterPediaFrameScale2 *= MonsterPediaFrameScaleMultiplier;
                            MonsterIconWidthandHeigth *= MonsterPediaFrameScaleMultiplier;
                            MonsterFrameBorder *= MonsterPediaFrameScaleMultiplier;

                            // Draws the same two mirrored slot frames that ForceDrawTheFrames
                            // draws.
                            if ((CharacterSlotSpecialDrawCall == true) && DoNotForceDrawTheFrames)
                            {
                                float MonsterFrameSize = 41.411766f * Game1.ScreenRationReductionMultiplier.Y;

                                Draw(pointspritebatch, SpriteSheet, MonsterFrameVector, MonsterFrameSize * MonsterPediaFrameScale, 0, true, Game1.WhitePixelRect, (0.1f) * ExtraAlphaForDrawingMenuBox, Color.White);
                                Draw(pointspritebatch, SpriteSheet, MonsterFrameVector, MonsterFrameSize * MonsterPediaFrameScale2, 0, true, Game1.WhitePixelRect, (0.1f) * ExtraAlphaForDrawingMenuBox, Color.White);


                                MonsterFrameVector = new Vector2(Game1.ReferenceScreenRes.X - ((Game1.ReferenceScreenRes.X) * 0.117f), (Game1.ReferenceScreenRes.Y) * (0.35f));
                                Draw(pointspritebatch, SpriteSheet, MonsterFrameVector, MonsterFrameSize * MonsterPediaFrameScale, 0, true, Game1.WhitePixelRect, (0.1f) * ExtraAlphaForDrawingMenuBox, Color.White);
                                Draw(pointspritebatch, SpriteSheet, MonsterFrameVector, MonsterFrameSize * MonsterPediaFrameScale2, 0, true, Game1.WhitePixelRect, (0.1f) * ExtraAlphaForDrawingMenuBox, Color.White);

                            }

                        }
                        else
                        {
                            if (DoNotForceDrawTheFrames == true)
                            {
                                float MonsterFrameScale = 5f;
                                float MonsterFrameScale2 = 5.2f;
                                // The frame side is 18/7 × 5 × 18 × the screen ratio, about 231.4
                                // × the ratio; the 5.2 frame is about 240.7 × the ratio.
                                float CorrectForPixelSize = 18f / 7f;
                                float MonsterPediaFrameWidth = 18;   // THIS IS IN PIXELS
                                Draw(pointspritebatch, SpriteSheet, MonsterFrameVector, CorrectForPixelSize * MonsterFrameScale * MonsterPediaFrameWidth * Game1.ScreenRationReductionMultiplier.Y, 0, true, Game1.WhitePixelRect, (0.1f) * ExtraAlphaForDrawingMenuBox, Color.White);
                                Draw(pointspritebatch, SpriteSheet, MonsterFrameVector, CorrectForPixelSize * MonsterFrameScale2 * MonsterPediaFrameWidth * Game1.ScreenRationReductionMultiplier.Y, 0, true, Game1.WhitePixelRect, (0.1f) * ExtraAlphaForDrawingMenuBox, Color.White);

                            }
                        }


                        // Restores the centred origin changed at the start of the close-up, so the
                        // image draws around its middle.
                        SetDrawOriginToCentre();


                        if (CharacterSlotSpecialDrawCall == false)
                        {
                            // An fRed of 0 comes from the black tint SetUpMonsterPediaColours
                            // gives entries below -1. Those entries show the fixed region at
                            // fAlpha × QuestionMarkAlpha instead of the sprite.
                            if (fRed == 0)
                            {
                                Draw(pointspritebatch, SpriteSheet, RandomFlight + MonsterFrameVector, MonsterIconWidthandHeigth * Game1.ScreenRationReductionMultiplier.Y, 0, true, new Rectangle(181, 102, 27, 27), fAlpha*QuestionMarkAlpha, Color.White, new Vector2(13.5f, 13.5f));

                            }
                            else
                            {
                                // The sprite size is scale × 2.2 × 2 = 4.4 × scale in the pedia.
                                // Elsewhere it is scale × 1.75 × 1.4 = 2.45 × scale, because
                                // MonsterFrameBorder was also cut by 0.7.
                                float MonsterQuestScale = scale * 2.2f;
                                if (MonsterPedia == false)
                                {

                                    MonsterQuestScale = scale * 2.5f *0.7f;
                                }

                                Draw(pointspritebatch, SpriteSheet, RandomFlight + MonsterFrameVector, MonsterQuestScale * MonsterFrameBorder * Game1.ScreenRationReductionMultiplier.Y,0, true, DrawRect, 1 *QuestionMarkAlpha, Color.White);
                            }
                        }
                        }







                    }




                }
            }
        }

        /// <summary>
        /// Draws nothing once Dead is set. The layers go back to front: base sprite, optional
        /// secondary-colour layer, selection overlay, then health bar and capture prompt on the
        /// player batch, element icon, highlight quad, and finally the damage tint.
        /// </summary>
        public override void DrawSmartObject(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, int numberofmonstersstillalive, Texture2D HUDSheet)
        {

            
            if (Dead == false)
            {
                float Reflection = 1;

                if (IsOpponnet == true)
                {
                    // Opponents are mirrored by a negative X scale.
                    Reflection = -1;
                }



                Vector2 FlightVector = Vector2.Zero;



                if (PokeSpawningActive == true)
                {
                    // During the spawn effect there is no flight bob, and PokeSpawnYScale squashes
                    // the height.
                    WorldOffsetDraw(pointspritebatch, SpriteSheet, (vLocation + FlightVector), new Vector2(scale * Reflection, scale * PokeSpawnYScale), 0, true, DrawRect, fAlpha, GetModfiedColour());

                    // A SecondaryColour X of -1 marks a template with no secondary layer.
                    // Otherwise the layer one sprite width plus 1 pixel to the right of DrawRect
                    // is tinted by SecondaryColour times Dungeon.OverrideColour.
                    if (battledata.SecondaryColour.X != -1)
                    {
                        WorldOffsetDraw(pointspritebatch, SpriteSheet, (vLocation + FlightVector), new Vector2(scale * Reflection, scale * PokeSpawnYScale), 0, true, new Rectangle(DrawRect.X + (DrawRect.Width + 1), DrawRect.Y, DrawRect.Width, DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X * Dungeon.OverrideColour.X, battledata.SecondaryColour.Y * Dungeon.OverrideColour.Y, battledata.SecondaryColour.Z * Dungeon.OverrideColour.Z));

                    }

                    if (PokeSpawnAlpha > 0)
                    {
                        // A white layer taken from left of DrawRect, drawn at PokeSpawnAlpha until
                        // that alpha reaches 0.
                        WorldOffsetDraw(pointspritebatch, SpriteSheet, (vLocation + FlightVector), new Vector2(scale * Reflection, scale * PokeSpawnYScale), 0, true, new Rectangle(DrawRect.X - (DrawRect.Width + 1), DrawRect.Y, DrawRect.Width, DrawRect.Height), PokeSpawnAlpha, Color.White,0,true);

                    }




                }
                else
                {
                    FlightVector = new Vector2(FlightSinValueX * FlightSinMultiplierX, FlightSinValueY * FlightSinMultiplierY);



                    {

                        // A poison value of 1 or more draws the whole sprite in purple and skips
                        // the secondary layer.
                        if (battledata.CurrentPoisonValue < 1)
                        {
                            WorldOffsetDraw(pointspritebatch, SpriteSheet, (vLocation + FlightVector), new Vector2(scale * Reflection, scale), 0, true, DrawRect, fAlpha, GetModfiedColour());

                            if (battledata.SecondaryColour.X != -1)
                            {
                                WorldOffsetDraw(pointspritebatch, SpriteSheet, (vLocation + FlightVector), new Vector2(scale * Reflection, scale), 0, true, new Rectangle(DrawRect.X + (DrawRect.Width + 1), DrawRect.Y, DrawRect.Width, DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X * Dungeon.OverrideColour.X, battledata.SecondaryColour.Y * Dungeon.OverrideColour.Y, battledata.SecondaryColour.Z * Dungeon.OverrideColour.Z));

                            }
                        }
                        else
                        {
                            WorldOffsetDraw(pointspritebatch, SpriteSheet, (vLocation + FlightVector), new Vector2(scale * Reflection, scale), 0, true, DrawRect, fAlpha, new Color(178, 0, 255));

                        }
                    }




                    if ((MonsterSelected == true) || (Attacking == true))
                    {
                        WorldOffsetDraw(pointspritebatch, SpriteSheet, (vLocation + FlightVector), new Vector2(scale * Reflection, scale), 0, true, new Rectangle(DrawRect.X - (DrawRect.Width + 1), DrawRect.Y, DrawRect.Width, DrawRect.Height), SelectedRectangleColour_UseRedForAlpha.fRed, Color.White);

                    }

                    // The anchor sits above the head. Height plus flight height, times scale and
                    // the upward screen ratio, is subtracted from Y before conversion to world
                    // space. For example, height 20, flight 4, scale 3 and ratio 1 put it 72 units
                    // up.
                    Vector2 HealthBarTargetLocationInWorldSpace = Game1.TranslateLocationToWorldOffsetandCustomScale(FlightVector + new Vector2(vLocation.X, vLocation.Y - ((DrawRect.Height + FlightHeight) * scale * Game1.ScreenRatioUpwardsMultiplier.Y)), Game1.WorldOriginandScale.Z);

                    if (battledata.capturemessage.bActive == true)
                    {
                        battledata.capturemessage.DrawCanCapture(HealthBarTargetLocationInWorldSpace, pointspritebatchtoplayer, GameFont, SpriteSheet);
                    }

                    if ((DrawHealthBarsForMonsters == true) && (battledata.Dead == false) && (Dead == false))
                    {

                        bool UpdateCustomDicePercentageBecauseOfCaptureDice = false;

                        // The capture prompt is set up only with one monster left, in the
                        // PlayerDiceRolling state, and only while the prompt's bActive is false.
                        // tooPowerfull_PlayerhasnoCaptureDice lets the prompt show even when
                        // CanBeCaught is false.
                        if (numberofmonstersstillalive == 1)
                        {

                            if ((CanBeCaught == true) || (tooPowerfull_PlayerhasnoCaptureDice == true))
                            {

                                if ((Game1.gameroundstate == GameRoundState.PlayerDiceRolling) && (battledata.capturemessage.bActive == false))
                                {
                                    UpdateCustomDicePercentageBecauseOfCaptureDice = true;


                                    battledata.capturemessage.SetUpCaptuerMessage(battledata.Health, tooPowerfull_PlayerhasnoCaptureDice);

                                    battledata.capturemessage.setIsBoss(Boss);


                                    // Sets this monster as the defender before the total percent
                                    // modifier is computed.
                                    ItemEffectsCalculator.SetDefenderEnemyElement(this);
                                    ItemEffectsCalculator.GetTotalPercentModifier();


                                    if (MonsterSelected == false)
                                    {
                                        CharacterDamagePercentOverlay.newEnemyTapped();
                                    }


                                }

                            }

                        }

                        // Opponents show the bar only once vLocation exactly equals the target
                        // position, so not while they are still moving. Non-opponents show it
                        // whenever they are not caught. The element icon below is drawn in either
                        // case.
                        if ((HasBeenCaught == false) && (((vLocation == GetTargetWorldPosition()) && (IsOpponnet == true)) || ((HasBeenCaught == false) && (IsOpponnet == false))))

                        {



                            battledata.characterhealthbar.DrawHealthBar(ref HealthBarTargetLocationInWorldSpace, pointspritebatchtoplayer, SpriteSheet, GameFont, UpdateCustomDicePercentageBecauseOfCaptureDice, false, 1f, false, 50f, 100f, 1f, battledata.ElementType, HUDSheet, battledata.capturemessage.bActive);




                            battledata.poisonstatus.DrawCharactertPoisonStatus(pointspritebatchtoplayer, HealthBarTargetLocationInWorldSpace, HUDSheet, GameFont);

                        }



                        ElementSprites.DrawElementOnMonster(vLocation, scale, DrawRect, DrawOrigin, battledata.characterhealthbar.fAlpha, pointspritebatch, HUDSheet, battledata.ElementType);
                    }


                    if ((MonsterSelected == true) || (Attacking == true))
                    {
                        highlightquad.DrawHighlightQuad(pointspritebatchtoplayer, SpriteSheet, false, vLocation, fAlpha);

                    }



                    if ((DamageOverLay.fAlpha > 0))
                    {
                        // The damage tint uses the same left-hand overlay region as the selection
                        // highlight, coloured red by SetUpBasicMonsterInfo.
                        WorldOffsetDraw(pointspritebatch, SpriteSheet, (vLocation + FlightVector), new Vector2(scale * Reflection, scale), 0, true, new Rectangle(DrawRect.X - (DrawRect.Width + 1), DrawRect.Y, DrawRect.Width, DrawRect.Height), DamageOverLay.fAlpha, DamageOverLay.GetColour());
                    }


                }

                






            }
        }

        public void CheckCaptureMessage(int numberofmonstersstillalive)
        {
            

        }


        /// <summary>
        /// Passes the result of DoPoisonDamage straight back; a true result also sets
        /// battledata.Dying.
        /// </summary>
        public override bool DoPoisonDamageAtStartOfTurn(Game1 Game1Instance, PoisonDeathEffect poisoneffect)
        {

            bool IsPoisoned = DoPoisonDamage(Game1Instance,poisoneffect);


            if((IsPoisoned == true))
            {
                battledata.Dying = true;
            }

            return IsPoisoned;




        }

        /// <summary>
        /// When Dungeon.SkipResetOfDungeon is set, the boss keeps its existing data and only the
        /// return value is computed.
        /// </summary>
        public float SetBossData(int activelevel, Random Rnd, Game1 Game1Instance)
        {


            if (Dungeon.SkipResetOfDungeon == false)
            {

                SetDataForBoss(Game1Instance);


                // Rebuilt because SetDataForBoss replaces the starting health.
                battledata.characterhealthbar = new CharacterHealthBar(battledata.Health);


                SetFlightAndOrigin();



            }



            // The result is 400 divided by the head offset in scaled units, times the screen
            // ratio. HeadHeight 20, FlightHeight 0 and scale 4 give 400 / 80 = 5 before the ratio
            // is applied.
            float HeadOffset = ((HeadHeight + FlightHeight) * scale);

            HeadOffset = 400f / HeadOffset;
            HeadOffset *= Game1.ScreenRationReductionMultiplier.Y;


            return HeadOffset;







        }


        /// <summary>
        /// The base template comes from Risky Tower floor data, the event realm, or BossData
        /// through the static boss index, and the daily dungeon overrides all three. Scale restarts
        /// from PixelScale and is then multiplied by the boss multiplier of the active mode.
        /// </summary>
        private void SetDataForBoss(Game1 Game1Instance)
        {
            CanBeCaught = false;
            bool RandomMonsterFight = true;

            Flying = false;

            DrawtoRectangle = true;
            battledata.TurnRate = 1;
            battledata.OverrideRandomTurn = -1;

            scale = Game1.PixelScale;
            FlightHeight = 0;


            int NewMonsterType = -1;

            int RiskyTower_TowerFloor = -1;


            if (Game1.RiskyTowerActive == true)
            {
                NewMonsterType = PixelDice.RiskyTower.RiskyTower_MonsterData.GetBaseMonsterIDFromRiskyTowerBossMonster(out RiskyTower_TowerFloor, Game1Instance);
            }
            else if(GameFlags.InNetherRealmLegendOfEvil == true)
            {
                NewMonsterType = EventDungeonData.GetBossBaseID();
            }
            else
            {
                NewMonsterType = BossData.GetBaseMonsterIDFromBossMonster(BossDataArrayIndexForCurrentLevelBoss);
            }


            if (DailyDungeon.DailyDungeonActive == true)
            {
                // BossIndex_scale_Health_Colour holds the template index, scale multiplier, health
                // and colour index in positions 0 to 3, as the daily branch below reads them.
                NewMonsterType = DailyDungeonStringConverter.BossIndex_scale_Health_Colour[0];
            }




            DrawRect = MonsterData.monstersdataobjects[NewMonsterType].DrawRectangle;

            battledata.SecondaryColour = MonsterData.monstersdataobjects[NewMonsterType].SecondaryColour;
            battledata.ElementType = MonsterData.monstersdataobjects[NewMonsterType].element;

            HeadHeight = MonsterData.monstersdataobjects[NewMonsterType].DrawRectangle.Height;
            Flying = MonsterData.monstersdataobjects[NewMonsterType].Flying;
            CharacterWidth = MonsterData.monstersdataobjects[NewMonsterType].DrawRectangle.Width;


            if (DailyDungeon.DailyDungeonActive == true)
            {
                CharacterName = DailyDungeonStringConverter.BossName;

                NewMonsterType = DailyDungeonStringConverter.BossIndex_scale_Health_Colour[0];
                scale *= DailyDungeonStringConverter.BossIndex_scale_Health_Colour[1];

                battledata.SetStartingHealth(DailyDungeonStringConverter.BossIndex_scale_Health_Colour[2]);

                ColourConverter.GetColourToVector3FromIndex(DailyDungeonStringConverter.BossIndex_scale_Health_Colour[3],out battledata.SecondaryColour);


                // Daily bosses always use four dice, the first four entries of the template's
                // UnlockableDiceList, so that list must hold at least four.
                battledata.NumberOfDice = 4;

                monsterAIcontroller.MinNumberOfDiceRolls = 2;
                monsterAIcontroller.MaxNumberOfDiceRolls = 8;


                CopyBackUpDiceList(DailyDungeonStringConverter.BossIndex_scale_Health_Colour[0]);

                battledata.ActiveDiceList = new DiceType[battledata.NumberOfDice];

                battledata.WeakPoint = MonsterData.monstersdataobjects[NewMonsterType].WeakpointPrimary;
                // Unlike the normal path, these points are not scaled by
                // ScreenRatioUpwardsMultiplier.
                battledata.AttackOrigin = MonsterData.monstersdataobjects[NewMonsterType].AttackOrigin;

                GameAttackBody.ModelTargetStartPoint = battledata.WeakPoint;
                GameAttackBody.ModelAttackOrigin = battledata.AttackOrigin;



                for (int IndexForDiceToUse = 0; IndexForDiceToUse < battledata.NumberOfDice; IndexForDiceToUse++)
                {
                    battledata.ActiveDiceList[IndexForDiceToUse] = MonsterData.monstersdataobjects[NewMonsterType].UnlockableDiceList[IndexForDiceToUse];
                }




                return;
            }






            CharacterName = MonsterData.monstersdataobjects[NewMonsterType].Name;
            DrawRect = MonsterData.monstersdataobjects[NewMonsterType].DrawRectangle;


            if (Player.CompletedLevelsPerArea[LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap)] > (Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier))
            {
                RandomMonsterFight = true;
            }


            // Boss Dicelocked and diceavailable work backwards from set monsters templates

            battledata.NumberOfDiceLockedToCharacter = MonsterData.monstersdataobjects[NewMonsterType].ActiveDiceList.Length; // ALWAYS SET THE NUMBER OF "LOCKED DICE" to the number that the "MONSTER" that the boss is based on has active/unlocked, so the next monster you capture after the bss starts with those

            //This prevents  you from carrying too many dice from the boss into the next battle if the battle is lost.
            //Conversely you don't start the boss fight without all your normal dice   
            battledata.NumberOfDice = MonsterData.monstersdataobjects[NewMonsterType].ActiveDiceList.Length;


            HeadHeight = MonsterData.monstersdataobjects[NewMonsterType].DrawRectangle.Height;
            Flying = MonsterData.monstersdataobjects[NewMonsterType].Flying;
            CharacterWidth = MonsterData.monstersdataobjects[NewMonsterType].DrawRectangle.Width;


            monsterAIcontroller.MinNumberOfDiceRolls = 2;
            monsterAIcontroller.MaxNumberOfDiceRolls = 8;
            // The Y values of the weak point and attack origin are scaled by the upward screen
            // ratio, and the same scaled values go to both GameAttackBody and battledata.
            GameAttackBody.ModelTargetStartPoint = new Vector2(MonsterData.monstersdataobjects[NewMonsterType].WeakpointPrimary.X, (MonsterData.monstersdataobjects[NewMonsterType].WeakpointPrimary.Y) * Game1.ScreenRatioUpwardsMultiplier.Y);
            battledata.WeakPoint = GameAttackBody.ModelTargetStartPoint;

            GameAttackBody.ModelAttackOrigin = new Vector2(MonsterData.monstersdataobjects[NewMonsterType].AttackOrigin.X, (MonsterData.monstersdataobjects[NewMonsterType].AttackOrigin.Y) * Game1.ScreenRatioUpwardsMultiplier.Y);
            battledata.AttackOrigin = GameAttackBody.ModelAttackOrigin;


            battledata.ActiveDiceList = new DiceType[battledata.NumberOfDice];

            TemplateCharacterArrayIndexID = NewMonsterType;

            for (int IndexForDiceToUse = 0; IndexForDiceToUse < battledata.NumberOfDice; IndexForDiceToUse++)
            {
                battledata.ActiveDiceList[IndexForDiceToUse] = MonsterData.monstersdataobjects[NewMonsterType].ActiveDiceList[IndexForDiceToUse];

            }


            if (Game1.RiskyTowerActive == false)
            {
                // Event bosses take their scale and health from EventDungeonData at the last event
                // difficulty, and return before the BossDataArray lookup. This is why the static
                // index can be -1 for them.
                if (GameFlags.InNetherRealmLegendOfEvil == true)
                {
                    int Health;
                    EventDungeonData.SetUpBossBasics(ref scale, out Health, Game1Instance.localplayer.stats.LastDifficultyForEvent);
                    battledata.SetStartingHealth(Health);
                    return;
                }

                // Normal bosses use the BossDataArray entry for the level found in the
                // constructor.
                scale *= BossDataArray.bossDataArray[BossDataArrayIndexForCurrentLevelBoss].ScaleMultiplier;
                battledata.SetStartingHealth(BossDataArray.bossDataArray[BossDataArrayIndexForCurrentLevelBoss].Health);
            }
            else
            {
                // Risky Tower bosses lock no dice and replace the template dice with the floor's
                // list.
                battledata.NumberOfDiceLockedToCharacter = 0;
                battledata.NumberOfDice = PixelDice.RiskyTower.RiskyTower_MonsterData.RiskyTowerMonsterData[RiskyTower_TowerFloor].ActiveDiceList.Length;


                scale *= PixelDice.RiskyTower.RiskyTower_MonsterData.RiskyTowerMonsterData[RiskyTower_TowerFloor].ScaleMultiplier;
                battledata.SetStartingHealth(PixelDice.RiskyTower.RiskyTower_MonsterData.RiskyTowerMonsterData[RiskyTower_TowerFloor].Health);

                battledata.ActiveDiceList = new DiceType[battledata.NumberOfDice];

                for (int IndexForDiceToUse = 0; IndexForDiceToUse < battledata.NumberOfDice; IndexForDiceToUse++)
                {
                    battledata.ActiveDiceList[IndexForDiceToUse] = PixelDice.RiskyTower.RiskyTower_MonsterData.RiskyTowerMonsterData[RiskyTower_TowerFloor].ActiveDiceList[IndexForDiceToUse];
                    // Writes into AvalableBackUpDiceTypesList by position without resizing it, so
                    // that array must already hold at least as many entries as the floor's dice
                    // list.
                    battledata.AvalableBackUpDiceTypesList[IndexForDiceToUse] = PixelDice.RiskyTower.RiskyTower_MonsterData.RiskyTowerMonsterData[RiskyTower_TowerFloor].ActiveDiceList[IndexForDiceToUse];

                }

                // A fresh item holder replaces any items held, then receives the floor's item IDs.
                battledata.itemsheld = new ItemsHeldByCharacter();
                battledata.itemsheld.SetUpItemsForRiskyTower(PixelDice.RiskyTower.RiskyTower_MonsterData.RiskyTowerMonsterData[RiskyTower_TowerFloor].ItemsbyID);
            }


        }

        /// <summary>
        /// Resets the visual and battle fields, then copies the template's values. Returns false
        /// only when the template's Rarity is above 1 and the roll misses; the data is loaded
        /// either way.
        /// </summary>
        public bool SetMonsterData(int MonsterType,Random Rnd)
        {
            TemplateCharacterArrayIndexID = MonsterType;

            bool SuccessfulSpawn = true;
            int MonsterSpawnRarity = 1;

            Flying = false;

            DrawtoRectangle = true;
            battledata.TurnRate = 1;
            battledata.OverrideRandomTurn = -1;

            scale = Game1.PixelScale;
            FlightHeight = 0;


            bool NullMonster = false;


            // An index of -1 loads the data of template 1 but keeps the name "Null Monster", and
            // TemplateCharacterArrayIndexID stays -1.
            if (MonsterType == -1)
            {
                MonsterType = 1;
                NullMonster = true;
            }






            // These are the defaults for indexes past the end of the table: name "Null Monster", a
            // 1-by-1 rectangle and rarity 1, so such a spawn always succeeds.
            CharacterName = "Null Monster";
            // Set true on every path; nothing in this method clears it.
            isNullMonster = true;
            DrawtoRectangle = true;
            DrawRect = new Rectangle(0, 0, 1, 1);

            if (MonsterType < MonsterData.monstersdataobjects.Length)
            {
                CharacterName = MonsterData.monstersdataobjects[MonsterType].Name;
                DrawRect = MonsterData.monstersdataobjects[MonsterType].DrawRectangle;
                battledata.NumberOfDiceLockedToCharacter = MonsterData.monstersdataobjects[MonsterType].LockedDice;
                battledata.SetStartingHealth(MonsterData.monstersdataobjects[MonsterType].StartingHealth);
                battledata.SetDiceList(MonsterData.monstersdataobjects[MonsterType].ActiveDiceList);
                battledata.TurnRate = MonsterData.monstersdataobjects[MonsterType].TurnRate;
                battledata.TargetAttackPoints = MonsterData.monstersdataobjects[MonsterType].TargetAttackPoints;
                battledata.ElementType = MonsterData.monstersdataobjects[MonsterType].element;
                battledata.HPBonusForLevelUp = MonsterData.monstersdataobjects[MonsterType].HPBonusForLevelUp;
                battledata.WeakPoint = MonsterData.monstersdataobjects[MonsterType].WeakpointPrimary;
                battledata.AttackOrigin = MonsterData.monstersdataobjects[MonsterType].AttackOrigin;
                HeadHeight = MonsterData.monstersdataobjects[MonsterType].DrawRectangle.Height;
                CharacterWidth = MonsterData.monstersdataobjects[MonsterType].DrawRectangle.Width;

                FlightHeight = MonsterData.monstersdataobjects[MonsterType].MonsterFlightHeight;
                Flying = MonsterData.monstersdataobjects[MonsterType].Flying;

                battledata.CaptureDice = MonsterData.monstersdataobjects[MonsterType].Resistance_CaptureDiceCount;
                // Gives battledata its own array of the template's unlockable dice.
                CopyBackUpDiceList(MonsterType);
                monsterAIcontroller.MinNumberOfDiceRolls = MonsterData.monstersdataobjects[MonsterType].MinDiceRolls;
                monsterAIcontroller.MaxNumberOfDiceRolls = MonsterData.monstersdataobjects[MonsterType].MaxDiceRolls;
                MonsterSpawnRarity = MonsterData.monstersdataobjects[MonsterType].Rarity;
            }


            if (NullMonster == true)
            {
                CharacterName = "Null Monster";
                isNullMonster = true;
            }


            // Runs after the template's flight values are copied, so it sees the loaded
            // FlightHeight and Flying.
            SetFlightAndOrigin();

            if ((MonsterSpawnRarity > 1))
            {
                // With Rarity 3, Rnd.Next(0, 3) gives 0, 1 or 2 and only 0 succeeds, a
                // one-in-three chance.
                int RandomNumberRarity = Rnd.Next(0, MonsterSpawnRarity);

                if (RandomNumberRarity != 0)
                {
                    SuccessfulSpawn = false;
                }

            }




            return SuccessfulSpawn;




        }



        /// <summary>
        /// Allocates a new array sized to the template's UnlockableDiceList and copies each entry,
        /// so later writes into battledata's array leave the template's array unchanged.
        /// </summary>
        public void CopyBackUpDiceList(int MonsterType)
        {
            battledata.AvalableBackUpDiceTypesList = new DiceType[MonsterData.monstersdataobjects[MonsterType].UnlockableDiceList.Length];
            for (int Index = 0; Index < battledata.AvalableBackUpDiceTypesList.Length; Index++)
            {
                battledata.AvalableBackUpDiceTypesList[Index] = MonsterData.monstersdataobjects[MonsterType].UnlockableDiceList[Index];
            }
        }
    }
}
