/*
 * Lets the hero and a second character appear together on screen, plus helpers for related monster
 * screens. The portrait manager builds two bottom-anchored sprites and two offset lerpers in
 * SetUpMonsterHunterPortraits, which must run before any other member touches them. Each frame it
 * advances both lerpers and copies their offsets into the sprites' draw locations. The other types
 * keep a fixed-length list of random upcoming indices for each monster box, drive a fuse confirm
 * button whose text and enabled state come from rank and level cap, run a growing and fading
 * effect, build a '~'-separated text list of the places a monster is found, and wrap a back
 * button.
 */
using System;
using System.Collections.Generic;
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PixelDice.ShopInterirors;
namespace PixelDice
{
    /// <summary>
    /// Holds one hero sprite and one non-hero sprite, each paired with its own lerper. Every SetUp*
    /// method except SetUpMonsterHunterPortraits only swaps the non-hero sprite's sheet rectangle,
    /// so they assume the objects already exist.
    /// </summary>
    class MonsterHunter_CharacterPortraitManager
    {
        GameObject MonsterHunterPortrait;
        GameObject HeroPortrait;
        Lerp_OffsetManager HeroPosition;
        Lerp_OffsetManager HunterPosition;
        /// <summary>
        /// Shared Y used for both the origin and the target of every lerp set here, so both
        /// characters stand on the same line. SetTargetsToLeft and SetMoreCentral read the value
        /// stored by SetUpMonsterHunterPortraits.
        /// </summary>
        public float floorHeight;
        /// <summary>
        /// Multiplies the X scale of the non-hero sprite when it is drawn. With the default of -1
        /// the sprite is mirrored horizontally. BeginMonsterRevealForJeep sets it to 1, which draws
        /// the sprite unmirrored.
        /// </summary>
        public float NonHeroCharacterDirectionMultiplier ;
        public MonsterHunter_CharacterPortraitManager()
        {
            NonHeroCharacterDirectionMultiplier = -1;
        }
        /// <summary>
        /// Each setter swaps the rectangle and then sets origin Y to the new rectangle's height,
        /// which anchors the sprite at its bottom edge. For a rectangle 40 pixels tall the origin
        /// is 40, so the feet land on vLocation.Y whatever the sprite's height.
        /// </summary>
        public void SetUpErrorPortraits()
        {
            this.MonsterHunterPortrait.DrawRect = CharacterRectangles.OfficerJoe;
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
        }
        public void SetUpRacoon()
        {
            this.MonsterHunterPortrait.DrawRect = CharacterRectangles.ShopKeeperWife;
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
        }
        public void SetUpArchitect()
        {
            this.MonsterHunterPortrait.DrawRect = CharacterRectangles.Architect;
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
        }

        public void SetUpQuestsGuy()
        {
            this.MonsterHunterPortrait.DrawRect = CharacterRectangles.QuestFreedomFighter;
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
        }
        public void SetUpCinemaGuy()
        {
            this.MonsterHunterPortrait.DrawRect = CharacterRectangles.CinemaUsher;
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
        }
        /// <summary>
        /// Values outside the four cases leave DrawRect as it was, but the origin is still
        /// recomputed from it after the switch.
        /// </summary>
        public void SetUpCosPlayGuy(ShopInterirors.CosPlayConventionHall.CosplayCharacter CosPlayCharacterToGet)
        {
            switch (CosPlayCharacterToGet)
            {
                case ShopInterirors.CosPlayConventionHall.CosplayCharacter.Adventure:
                    MonsterHunterPortrait.DrawRect = CharacterRectangles.Jour; break;
                case ShopInterirors.CosPlayConventionHall.CosplayCharacter.Link:
                    MonsterHunterPortrait.DrawRect = CharacterRectangles.Linc; break;
                case ShopInterirors.CosPlayConventionHall.CosplayCharacter.Tyrant:
                    MonsterHunterPortrait.DrawRect = CharacterRectangles.Tyrant; break;
                case ShopInterirors.CosPlayConventionHall.CosplayCharacter.MasterChef:
                    MonsterHunterPortrait.DrawRect = CharacterRectangles.GetMasterChefRect(); break;
            }
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
        }
        public void SetForTyrtant()
        {
            this.MonsterHunterPortrait.DrawRect = CharacterRectangles.Tyrant;
        }
        public void SetUpSaleCamp()
        {
            this.MonsterHunterPortrait.DrawRect = CharacterRectangles.GetLarryGoogleRect();
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
        }
        public void SetUpMigrationScreen()
        {
            this.MonsterHunterPortrait.DrawRect = CharacterRectangles.CostumeShopPerson();
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
        }
        public void SetUpCosPlayCostumeShop()
        {

            this.MonsterHunterPortrait.DrawRect = CharacterRectangles.CostumeShopPerson();
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
        }
        public void SetUpCryoCostumeShop()
        {

            this.MonsterHunterPortrait.DrawRect = CharacterRectangles.CryoPerson;
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
        }
        public void SetUpMiner()
        {
            this.MonsterHunterPortrait.DrawRect = CharacterRectangles.GetDiceSmasherGuysRect();
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
            // Besides the rectangle, this setter also moves both lerps to the left-hand layout.
            this.SetTargetsToLeft();
        }
        public void SetUpSollenexPortraits()
        {
            this.MonsterHunterPortrait.DrawRect = CharacterRectangles.SolleviaAnts;
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
        }
        public void SetUpKingdonPortraits()
        {
            this.MonsterHunterPortrait.DrawRect = CharacterRectangles.KingdomOfCourage;
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
        }
        public void SetUpTeacher()
        {
            this.MonsterHunterPortrait.DrawRect = CharacterRectangles.Teacher;
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
        }
        /// <summary>
        /// Both characters start 200 pixels beyond opposite screen edges. The hero travels from x
        /// -200 to x 200, and the other character from ReferenceScreenRes.X + 200 to x 450, leaving
        /// a 250-pixel gap between them.
        /// </summary>
        public void SetTargetsToLeft()
        {         
            this.HeroPosition.SetUpCustomLerp(new Vector2(-200, this.floorHeight), new Vector2(200, this.floorHeight));
            this.HunterPosition.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X + 200, this.floorHeight), new Vector2(450, this.floorHeight));
        }

        /// <summary>
        /// Uses the same start points as SetTargetsToLeft with targets at 412 and 712, keeping the
        /// two characters 300 pixels apart nearer the middle of the screen.
        /// </summary>
        public void SetMoreCentral()
        {
            this.HeroPosition.SetUpCustomLerp(new Vector2(-200, this.floorHeight), new Vector2(412, this.floorHeight));
            this.HunterPosition.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X + 200, this.floorHeight), new Vector2(712, this.floorHeight));
        }

        /// <summary>
        /// Creates both sprites and both lerpers, so it must be called before every other member
        /// except LerpBackToPedia and the two null-checked jeep methods. The flag picks the
        /// non-hero rectangle.
        /// </summary>
        public void SetUpMonsterHunterPortraits(Hero hero, bool MonsterHunter_NotShop, float _floorheight = 620)
        {
            // Both sprites use this scale. For example, a ScreenRationReductionMultiplier.Y of 0.8
            // draws the sprites at 8 times their sheet size.
            float Multiplier = 10 * Game1.ScreenRationReductionMultiplier.Y;

            this.MonsterHunterPortrait = new GameObject();
            this.MonsterHunterPortrait.scale = Multiplier;
            if (MonsterHunter_NotShop)
            {
                this.MonsterHunterPortrait.DrawRect = CharacterRectangles.MonsterHunter;
            }
            else
            {
                this.MonsterHunterPortrait.DrawRect = CharacterRectangles.DiceOlogistShopGuy;
            }
            // Centering first sets origin X to the middle of the sprite. The next line then
            // overrides only Y, giving a bottom-centre anchor.
            this.MonsterHunterPortrait.SetDrawOriginToCentre();
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;

            this.HeroPortrait = new GameObject();
            this.HeroPortrait.scale = Multiplier;
            this.HeroPortrait.DrawRect = hero.DrawRect;
            this.HeroPortrait.SetDrawOriginToCentre();
            this.HeroPortrait.DrawOrigin.Y = this.HeroPortrait.DrawRect.Height;

            this.HunterPosition = new Lerp_OffsetManager();
            this.HeroPosition = new Lerp_OffsetManager();

            // Must be stored before the lerps below are built, because their Y coordinates read
            // it.
            this.floorHeight = _floorheight;

            // The default layout slides the hero to x 500 and the other character to x 800.
            this.HeroPosition.SetUpCustomLerp(new Vector2(-200, this.floorHeight), new Vector2(500, this.floorHeight));
            this.HunterPosition.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X + 200, this.floorHeight), new Vector2(800, this.floorHeight));
        }

        /// <summary>
        /// Recomputes the bottom-centre anchor because the new hero rectangle may differ in size
        /// from the old one.
        /// </summary>
        public void SetNewHeroAfterCostumeChange(int TemplateArrayIndex, int Skin)
        {
            this.HeroPortrait.DrawRect = Hero.GetHeroRectangle(TemplateArrayIndex, Skin);
            this.HeroPortrait.SetDrawOriginToCentre();
            this.HeroPortrait.DrawOrigin.Y = this.HeroPortrait.DrawRect.Height;
        }

        /// <summary>
        /// Unlike the preset layouts, this method takes full start and end points, so floorHeight
        /// is not applied.
        /// </summary>
        public void SetupCustomLerp(Vector2 _originHero, Vector2 _targetHero, Vector2 _originHunter, Vector2 _targetHunter)
        {
            this.HeroPosition.SetUpCustomLerp(_originHero, _targetHero);
            this.HunterPosition.SetUpCustomLerp(_originHunter, _targetHunter);
        }


        /// <summary>
        /// Any nonzero frame shows the second rectangle with the normal anchor. On frame 0, the
        /// origin one pixel below the rectangle's bottom lifts the sprite by one sheet pixel, which
        /// becomes scale screen pixels once drawn.
        /// </summary>
        public void DoSpecialUpdateForRankUp(int Frame)
        {
            if (Frame == 0)
            {
                this.MonsterHunterPortrait.DrawRect = CharacterRectangles.QuestFreedomFighter;
                this.MonsterHunterPortrait.DrawOrigin.Y = 1 + this.MonsterHunterPortrait.DrawRect.Height;
            }
            else
            {
                this.MonsterHunterPortrait.DrawRect = CharacterRectangles.QuestFreedomFighterFrame1;
                this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
            }
        }

        /// <summary>
        /// Call this every frame before drawing. The lerpers advance first, so the locations copied
        /// afterwards reflect this frame's movement.
        /// </summary>
        public void UpdateMonsterHunterPortraits(float DeltaTime)
        {
            this.HeroPosition.UpdateLerp(DeltaTime);
            this.HunterPosition.UpdateLerp(DeltaTime);
            this.HeroPortrait.vLocation = new Vector2(this.HeroPosition.Offset.X, this.HeroPosition.Offset.Y);
            this.MonsterHunterPortrait.vLocation = new Vector2(this.HunterPosition.Offset.X, this.HunterPosition.Offset.Y);
        }
        /// <summary>
        /// Completion is judged by the hero's lerp alone.
        /// </summary>
        public bool IsLerpComplete()
        {
            return this.HeroPosition.IsLerpComplete();
        }
        /// <summary>
        /// Null checks let this run even if SetUpMonsterHunterPortraits was never called. Both
        /// lerpers are sent off at speed 2.
        /// </summary>
        public void LerpBackToPedia()
        {
            if (this.HunterPosition != null)
            {
                this.HunterPosition.LerpOffScreen(true, false);
                this.HunterPosition.SetLerpSpeed(2);
            }
            if (this.HeroPosition != null)
            {
                this.HeroPosition.LerpOffScreen(true, false);
                this.HeroPosition.SetLerpSpeed(2);
            }
        }
        /// <summary>
        /// Only TargetOffset.X is written. The targets 450 and 200 match the ones set by
        /// SetTargetsToLeft.
        /// </summary>
        public void ResetForJeepScreenLerp()
        {
            if (this.HunterPosition != null)
            {
                this.HunterPosition.TargetOffset.X = 450;
            }
            if (this.HeroPosition != null)
            {
                this.HeroPosition.TargetOffset.X = 200;
            }
        }
        /// <summary>
        /// Sends the hero far off to the left at x -2048 and unmirrors the other character. There
        /// are no null checks here, so setup must already have run.
        /// </summary>
        public void BeginMonsterRevealForJeep()
        {
            this.HeroPosition.TargetOffset.X = -2048;
            this.HunterPosition.TargetOffset.X = 350;
            this.NonHeroCharacterDirectionMultiplier = 1;
        }
        /// <summary>
        /// Another jeep layout, with targets of 240 for the non-hero character and 100 for the
        /// hero. Like the reset above, it is skipped for any lerper that is null.
        /// </summary>
        public void SetForJeepScreenLerp()
        {
            if (this.HunterPosition != null)
            {
                this.HunterPosition.TargetOffset.X = 240;
            }
            if (this.HeroPosition != null)
            {
                this.HeroPosition.TargetOffset.X = 100;
            }
        }
        /// <summary>
        /// The hero is drawn with uniform scale at location plus Offset. For the other character,
        /// Offset is multiplied by ScreenRatioUpwardsMultiplier and Y scale by its Y component,
        /// while X scale carries the direction sign. For example, direction -1 and scale 10 give an
        /// X scale of -10, a mirrored sprite.
        /// </summary>
        public void DrawMonsterHunterPortrait(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {

            this.HeroPortrait.Draw(pointspritebatch, SpriteSheet, this.HeroPortrait.vLocation + Offset, this.HeroPortrait.scale, 0, true);
            this.MonsterHunterPortrait.Draw(pointspritebatch, SpriteSheet, this.MonsterHunterPortrait.vLocation + (Offset * SEngine.Sengine.ScreenRatioUpwardsMultiplier), 
                new Vector2(NonHeroCharacterDirectionMultiplier * this.MonsterHunterPortrait.scale, this.MonsterHunterPortrait.scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0,
                true, this.MonsterHunterPortrait.DrawRect,
                this.MonsterHunterPortrait.fAlpha, this.MonsterHunterPortrait.GetColour());

        }
    }

    /// <summary>
    /// Marked Serializable, so instances can go through .NET binary serialization. Each instance
    /// holds the upcoming picks for one monster box.
    /// </summary>
    [Serializable()]
    class MonsterHunterReleaseSceenPrediction
    {
        internal static int LengthOfFuture = 3;
        public List<int> TheFuture;
        /// <summary>
        /// Replaces any existing list with three indices. Random.Next gives each one in [0,
        /// NumberOfEntriesInBox); a count of 0 yields 0, and a negative count throws.
        /// </summary>
        public void SetUpNewFuture(int NumberOfEntriesInBox)
        {
            this.TheFuture = new List<int>();
            for (int i = 0; i < 3; i++)
            {
                this.TheFuture.Add(Game1.Rnd.Next(0, NumberOfEntriesInBox));
            }
        }
        /// <summary>
        /// Works like a queue: the oldest pick at index 0 is dropped and a new one is appended, so
        /// the length stays constant. It needs a non-empty list, since RemoveAt(0) throws on an
        /// empty one.
        /// </summary>
        public void MoveTheFuture(int NumberOfEntriesInBox)
        {
            this.TheFuture.RemoveAt(0);
            this.TheFuture.Add(Game1.Rnd.Next(0, NumberOfEntriesInBox));
        }
        /// <summary>
        /// Rebuilds the box array and then replaces the player's whole prediction list. The
        /// prediction at index i is sized from box i, so the two lists stay aligned by index.
        /// </summary>
        internal static void SetUpNewList()
        {
            MonsterHunter.MonsterBoxDataArrayHolder.SetUpArray();
            Player.monsterhunterpredictions = new List<MonsterHunterReleaseSceenPrediction>();
            for (int i = 0; i < PixelDice.MonsterHunter.MonsterBoxDataArrayHolder.boxcontntsarray.Length; i++)
            {
                MonsterHunterReleaseSceenPrediction PredictionToAdd = new MonsterHunterReleaseSceenPrediction();
                PredictionToAdd.SetUpNewFuture(PixelDice.MonsterHunter.MonsterBoxDataArrayHolder.boxcontntsarray[i].ArrayOfMonstersInsideBox.Length);
                Player.monsterhunterpredictions.Add(PredictionToAdd);
            }
        }
    }
    class Enhance_DragController
    {
        public Enhance_DragController()
        {
        }
    }
    /// <summary>
    /// Wraps one OK button that is created lazily. LerpingOffScreen marks a pending rebuild, which
    /// UpdateDNAButton performs once the old button has reached its target.
    /// </summary>
    class FuseButtons
    {
        CharacterSelect_OKButton_NonStatic button;
        int MonsterIDThatWasSelected;
        bool LerpingOffScreen;
        public FuseButtons()
        {
            // Sentinel meaning no selection. NewMonsterSelected treats any value at or below -1
            // the same way.
            this.MonsterIDThatWasSelected = -10;
        }
        /// <summary>
        /// Rebuilds the button from scratch each time at (824, 460) and clears the pending-rebuild
        /// flag. The state comes from comparing the monster's XP level with the level cap for its
        /// rank, where 4 is the top rank.
        /// </summary>
        public void ActivateButton(bool IsSameMonsterType, Player localplayer, int SelectedlocalplayerID)
        {
            this.LerpingOffScreen = false;
            this.button = new CharacterSelect_OKButton_NonStatic();
            this.button.ActivateNewButton(localplayer, new Vector2(824, 460));
            int MaxRank = 4;
            int RankOfMonster = localplayer.heroes[SelectedlocalplayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.Rank_WorstZero_S5;
            int XPLevelOfMonster = localplayer.heroes[SelectedlocalplayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel;
            // At the cap: rank 4 is disabled as fully maxed. A lower rank is enabled for the same
            // type and disabled for a different type. For example, rank 2 at cap(2) with a
            // different type ends up disabled.
            if (XPLevelOfMonster == GameBalancing_LevelCap.GetLevelCap(RankOfMonster))
            {
                if (RankOfMonster == MaxRank)
                {
                    this.button.OKButton.enabled = false;
                    this.button.OKButton.GoldenFlashingText = true;
                    this.button.OKButton.SetToError();
                    this.button.OKButton.SetButtonText(true, "Monster Is", "Fully Maxed");
                }
                else if (RankOfMonster < MaxRank)
                {
                    if (IsSameMonsterType)
                    {
                        this.button.OKButton.SetButtonText(true, Localization.GetText(1783), Localization.GetText(1784));
                    }
                    else
                    {
                        this.button.OKButton.SetButtonText(true, "Level", "Is At Max");
                        this.button.OKButton.enabled = false;
                        this.button.OKButton.GoldenFlashingText = true;
                        this.button.OKButton.SetToError();
                    }
                }
            }
            else if (XPLevelOfMonster < GameBalancing_LevelCap.GetLevelCap(RankOfMonster))
            {
                if (RankOfMonster == MaxRank)
                {
                    if (IsSameMonsterType)
                    {
                        this.button.OKButton.SetButtonText(true, "Rank", "Is At Max");
                        this.button.OKButton.enabled = false;
                        this.button.OKButton.GoldenFlashingText = true;
                        this.button.OKButton.SetToError();
                    }
                    else
                    {
                        this.button.OKButton.SetButtonText(true, Localization.GetText(1785), Localization.GetText(1786));
                    }
                }
                else if (RankOfMonster < MaxRank)
                {
                    if (IsSameMonsterType)
                    {
                        this.button.OKButton.SetButtonText(true, Localization.GetText(1783), Localization.GetText(1784));
                    }
                    else
                    {
                        this.button.OKButton.SetButtonText(true, Localization.GetText(1785), Localization.GetText(1786));
                    }
                }
            }
            // Applied whichever branch ran. The button speeds up, grows by 20 percent, and has its
            // rectangle width forced to 40.
            this.button.OKButton.LerpSpeedMultiplier = 3;
            this.button.OKButton.scale *= 1.2f;
            this.button.OKButton.DrawRect.Width = 40;
        }
        /// <summary>
        /// Returns true on the frame the button reports a press and plays the confirm sound then.
        /// While a rebuild is pending, the button is rebuilt once its location exactly equals its
        /// active target.
        /// </summary>
        public bool UpdateDNAButton(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, int IDOfHeldMonster, int SelectedlocalplayerID)
        {
            bool Load = false;
            if (this.button != null)
            {
                Load = this.button.UpdateOKButton(MultiTouchTapArray, DeltaTime);
            }
            if (this.LerpingOffScreen)
            {
                if (this.button.OKButton.vLocation == this.button.OKButton.ActiveTargetLocation)
                {
                    // The same-type flag is true when both monster IDs map to the same unevolved
                    // index. Rebuilding clears LerpingOffScreen, so this fires only once per
                    // selection.
                    this.ActivateButton(GameFlags.TryToGetUnevolveMonsterIndex(IDOfHeldMonster) == GameFlags.TryToGetUnevolveMonsterIndex(this.MonsterIDThatWasSelected), localplayer, SelectedlocalplayerID);
                }
            }
            if (Load)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
            }
            return Load;
        }
        /// <summary>
        /// The first valid selection creates the button, which assumes a different type. A
        /// selection at or below -1 only sends it off. A valid one sends it off and flags the
        /// rebuild. The ID is stored last, so the rebuild compares against the new selection.
        /// </summary>
        public void NewMonsterSelected(int _MonsterIDThatWasSelected, Player localplayer, int SelectedlocalplayerID)
        {
            if (this.button == null && _MonsterIDThatWasSelected > -1)
            {
                ActivateButton(false, localplayer, SelectedlocalplayerID);
            }
            if (_MonsterIDThatWasSelected <= -1)
            {
                this.button.LerpOffForNewButton(true);
                this.button.OKButton.LerpSpeedMultiplier = 3;

            }
            else
            {
                this.button.LerpOffForNewButton(false);
                this.button.OKButton.LerpSpeedMultiplier = 3;
                this.LerpingOffScreen = true;
            }
            this.MonsterIDThatWasSelected = _MonsterIDThatWasSelected;
        }
        /// <summary>
        /// Uses speed multiplier 1, slower than the 3 set after each selection.
        /// </summary>
        public void LerpOffSCreen()
        {
            if (this.button != null)
            {
                this.button.LerpOffForNewButton(true);
                this.button.OKButton.LerpSpeedMultiplier = 1;
            }
        }
        public void DrawDNAButton(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset)
        {
            if (this.button != null)
            {
                this.button.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, Offset);
            }
        }
    }
    /// <summary>
    /// A GameObject that grows and fades after an optional delay. bActive starts false and doubles
    /// as the busy flag.
    /// </summary>
    class FuseEffect : GameObject
    {
        SmartObject DNAMonster;
        bool RankUp;
        public float Delay;
        LerpHandler_Float lerper;
        public FuseEffect()
        {
            this.bActive = false;
        }
        /// <summary>
        /// Returns false and changes nothing while an effect is already running, so callers can try
        /// another instance.
        /// </summary>
        public bool StartNewFusionEffect(bool _RankUp, float DelayForSpawn)
        {
            bool Sucess = false;
            if (!this.bActive)
            {
                this.bActive = true;
                Sucess = true;
                RankUp = _RankUp;
                this.LaunchEffect(DelayForSpawn);
            }
            return Sucess;
        }
        /// <summary>
        /// The delay counts down first. Once it reaches zero, colours update and scale follows the
        /// float lerper. The effect switches off only when fAlpha is exactly 0.
        /// </summary>
        public void UpdateFusionEffect(float DeltaTime)
        {
            if (this.bActive)
            {
                this.Delay -= DeltaTime;
                if (Delay <= 0)
                {
                    this.UpdateColours(DeltaTime);
                    lerper.UpdateLerpHandler(DeltaTime);
                    this.scale = this.lerper.Value;
                    if (this.fAlpha == 0)
                    {
                        this.bActive = false;
                    }
                }
            }
        }
        /// <summary>
        /// The two variants differ only in the second SetAlpha argument (0.2 vs 0.4) and the second
        /// SetLerp argument (3 vs 2).
        /// </summary>
        void LaunchEffect(float DelayForSpawn)
        {
            this.Delay = DelayForSpawn;
            if (this.RankUp)
            {
                this.SetAlpha(false, 0.2f, 1, 0);
                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, 3, 1, 2);
            }
            else
            {
                this.SetAlpha(false, 0.4f, 1, 0);
                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, 2, 1, 2);
            }
        }
    }
    /// <summary>
    /// Builds the location text for the monster codex.
    /// </summary>
    class GetMonsterLocations
    {
        /// <summary>
        /// A boss gets one fixed prefix plus its level name and sets IsBoss. Any other monster
        /// appends one '~'-terminated entry per LevelsFoundIn value, so two unlocked levels give
        /// "A~B~". An empty array gives "" apart from the event suffix.
        /// </summary>
        internal static string GetMonsterLocationsAsString(int MonsterIndex, out bool IsBoss, Hero hero)
        {
            IsBoss = false;
            string text = "";
            int BossLevel = 0;
            if (BossData.IsThisMonsterABoss(MonsterIndex, out BossLevel))
            {
                WorldMapZone zone = WorldMapZone.Arena;
                int level=0;
                bool NotUsed;
                // The unlock flag is ignored for bosses, so a boss level name shows even before
                // the level is reached.
                GetzoneandLevel(BossLevel, out zone, out level, out NotUsed);
                IsBoss = true;
                text = Localization.GetText(1787) + Game1.GetLevelName(level, zone);
            }
            else
            {
                for (int i = 0; i < MonsterData.monstersdataobjects[MonsterIndex].LevelsFoundIn.Length; i++)
                {
                    WorldMapZone zone = WorldMapZone.NearbyVillage;
                    int level = 0;
                    bool LevelIsUnlocked;
                    GetzoneandLevel(MonsterData.monstersdataobjects[MonsterIndex].LevelsFoundIn[i], out zone, out level, out LevelIsUnlocked);
                    if (!LevelIsUnlocked)
                    {
                        text = text + "???????~";
                    }
                    else
                    {
                        // The level is unlocked, but the hero's XP level is below the monster's
                        // requirement. The level name is followed by more text, the required XP
                        // level, and a closing bracket.
                        if (MonsterData.monstersdataobjects[MonsterIndex].XPLevelRequiredToAppear > hero.battledata.CurrentXPLevel)
                        {
                            text = text + Game1.GetLevelName(level, zone) + Localization.GetText(1788) + MonsterData.monstersdataobjects[MonsterIndex].XPLevelRequiredToAppear + ")";
                            text = text + "~";
                        }
                        else
                        {
                            text = text + Game1.GetLevelName(level, zone);
                            // Compares the whole accumulated text, so this replacement can only
                            // happen when the first entry's name is "NULL".
                            if (text == "NULL")
                            {
                                text = "monster hunter";
                            }
                            text = text + "~";
                        }
                    }
                }
                CurrentEventType TypeFound;
                // Event-dungeon monsters get one extra entry after all their levels.
                if (EventDungeonData.IsThisAnEventDungeonMonster(MonsterIndex, out TypeFound))
                {
                    text += Localization.GetText(2720);
                    text = text + "~";
                }
            }
            return text;
        }
        /// <summary>
        /// Decodes a packed level number: the hundreds give the zone, and the last two digits minus
        /// one give a zero-based level. For 305, zone 3 is ForestofTrees and level is 4.
        /// </summary>
        internal static void GetzoneandLevel(int LevelFromMonsterData, out WorldMapZone mapzone, out int level, out bool LevelIsUnlocked)
        {
            level = (LevelFromMonsterData % 100) - 1;
            LevelIsUnlocked = true;
            int zoneInt = LevelFromMonsterData / 100;
            // zoneInt indexes CompletedLevelsPerArea, so it must be in range. A level counts as
            // unlocked when completions in that zone reach its one-based number, for example at
            // least 5 for 305.
            if (Player.CompletedLevelsPerArea[zoneInt] < level + 1)
            {
                LevelIsUnlocked = false;
            }
            // Zone 0, and any zone number above 5, keeps NearbyVillage.
            mapzone = WorldMapZone.NearbyVillage;
            if (zoneInt == 1)
            {
                mapzone = WorldMapZone.ValleyofTombs;
            }
            else if (zoneInt == 2)
            {
                mapzone = WorldMapZone.CavesofHotFire;
            }
            else if (zoneInt == 3)
            {
                mapzone = WorldMapZone.ForestofTrees;
            }
            else if (zoneInt == 4)
            {
                mapzone = WorldMapZone.Lake;
            }
            else if (zoneInt == 5)
            {
                mapzone = WorldMapZone.RiskyTower;
            }
        }
    }
    /// <summary>
    /// Wraps a single GoBack framed button at (830, 550), which the constructor fully configures.
    /// </summary>
    class LocationsButton
    {
        FramedButton Back_OKButton;
        public LocationsButton(Player localplayer)
        {
            this.Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(830, 550), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, false, localplayer);
            this.Back_OKButton.SetToAlternateButtonSize(2);
            this.Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            this.Back_OKButton.SetButtonText(false, Localization.GetText(1372), "");
            this.Back_OKButton.SetButtonType(false);
            this.Back_OKButton.SetButtonType(true);
        }
        public void LerpOff()
        {
            this.Back_OKButton.LerpOffScreen();
        }
        /// <summary>
        /// Returns false while no button exists.
        /// </summary>
        public bool UpdateLocationsButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool Result = false;
            if (this.Back_OKButton != null)
            {
                Result = this.Back_OKButton.UpdateButton(MultiTouchTapArray, DeltaTime);
            }
            return Result;
        }
        public void DrawLocationsButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if (this.Back_OKButton != null)
            {
               
                // The same sprite sheet and batch are passed twice, along with the ultra-wide
                // downward multiplier.
                this.Back_OKButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
            }
        }
    }
}
