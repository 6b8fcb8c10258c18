/*
 * Runs a story cutscene: it places one or two non-player characters beside the hero and steps
 * through cues from StoryCueSheet, showing text boxes, spawning reward coins or opening the
 * risky-tower store, until the last cue is finished. SetUpStoryScene must run before
 * updateStoryRoom and DrawStoryRoom, because those two use the characters, lerper and tutorial box
 * that it builds. EventID is the cursor into the cue sheet, and each accepted cue moves it on by
 * one. Static flags on StorySceneManager pass state back and forth with the capture-dice tutorial
 * game. ElementSprites separately draws small element icons on dice and health bars, and
 * SetUpElementSprites has to run before any of its draw methods.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.RiskyTower;
using Rectangle = Microsoft.Xna.Framework.Rectangle;

namespace PixelDice
{ 
    /// <summary>
    /// A story character sprite whose look depends on the active story element and which stands
    /// just to the right of the hero's target position.
    /// </summary>
    class StoryNPC__Character : GameObject
    {
        /// <summary>
        /// The first two checks are separate ifs, and the rest form one else-if chain.
        /// ActiveStoryElement holds one value, so at most one branch sets the look. If no branch
        /// matches, DrawRect and scale are left as they were.
        /// </summary>
        public void SetUpharacter(Hero hero,bool IsSecondCharacter = false)
        {


            if (StoryCheck.ActiveStoryElement == StoryElement.TeacherMet)
            {
                DrawRect = CharacterRectangles.Teacher;
                scale = Game1.PixelScale;
            }

            if (StoryCheck.ActiveStoryElement == StoryElement.DiceRecipeGuyUnlocked)
            {
                DrawRect = CharacterRectangles.DiceOlogistShopGuy;
                scale = Game1.PixelScale;

            }
            if (StoryCheck.ActiveStoryElement == StoryElement.ShopGuyUnlocked)
            {
                DrawRect = CharacterRectangles.ShopKeeper;
                scale = Game1.PixelScale;
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.ActivistsUnlocked)
            {
                DrawRect = CharacterRectangles.GetActivistMRect();
                scale = Game1.PixelScale;
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.MonsterBargainPerson)
            {

                DrawRect = CharacterRectangles.GetMonsterBargainsRectangle();
                scale = Game1.PixelScale;
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.MinerGuyUnlocked)
            {

                DrawRect = CharacterRectangles.MinerGuy;
                // The miner scene has two characters, and the second one gets its own sprite
                // rectangle.
                if (IsSecondCharacter)
                {

                    DrawRect = CharacterRectangles.GetDiceSmasherGuysRect();
                }
                scale = Game1.PixelScale;
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.KingdomOfCourageGuyFound)
            {

                DrawRect = CharacterRectangles.KingdomOfCourage;
                scale = Game1.PixelScale;
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.ItemsGuyUnlocked)
            {

                DrawRect = CharacterRectangles.ItemsKid;
                scale = Game1.PixelScale;
            }

            else if (StoryCheck.ActiveStoryElement == StoryElement.RateOurGame)
            {

                DrawRect = CharacterRectangles.Teacher;
                scale = Game1.PixelScale;
            }
            else if(StoryCheck.ActiveStoryElement == StoryElement.CaptureDiceGuyUnlocked)
            {
                DrawRect = CharacterRectangles.MonsterHunter;
                scale = Game1.PixelScale;
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.BiologistMet)
            {
                DrawRect = CharacterRectangles.Biologist;
                scale = Game1.PixelScale;
            }
            else if(StoryCheck.ActiveStoryElement == StoryElement.ArchitectMet)
            {
                DrawRect = CharacterRectangles.Architect;
                scale = Game1.PixelScale;
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFirstFloor
                     || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor6
                     || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor11
                     || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor16
                     || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor21
                     || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor26
                     || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor31
                     || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor36
                     || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor41
                     || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor46)
            {

                DrawRect = CharacterRectangles.Teacher;
                scale = Game1.PixelScale;
            }

            // Places the character so the hero's half width, the character's half width and a
            // 100-unit gap all fit between their centres. The hero's width is also scaled by this
            // character's scale. For example, with hero and character widths of 16 and 20 and a
            // scale of 4, X moves right by 32 + 40 + 100 = 172.
            float horizontalSpacingBetweenCharacters = 100;
            vLocation = hero.GetTargetWorldPosition();
            vLocation.X += (((hero.DrawRect.Width * 0.5f) * scale) + ((DrawRect.Width * 0.5f) * scale) + horizontalSpacingBetweenCharacters);
            // Writes to shared static camera state. The X value is the hero's X plus half the
            // unscaled hero width plus half the gap, so with a hero width of 16 it is the hero's X
            // + 58.
            Game1.TargetWorldOriginandScale.X = hero.GetTargetWorldPosition().X + ((hero.DrawRect.Width * 0.5f) + (horizontalSpacingBetweenCharacters * 0.5f));
            SetDrawOriginToCentre();
            // Centring first and then setting Y to the full height anchors the sprite at bottom
            // centre, so vLocation marks where its feet are.
            DrawOrigin.Y = DrawRect.Height;

            if (IsSecondCharacter)
            {
                // Added after the spacing above, so the second character stands a further 150
                // units to the right of where the first one is placed.
                vLocation.X += 150;
            }

        }

        public void DrawStoryNPC_Character(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            // The horizontal scale is negated while the vertical scale stays positive. Offset
            // comes from the caller, which passes the NPC lerp value as an X shift.
            WorldOffsetDraw(pointspritebatch,SpriteSheet,vLocation + Offset,new Vector2(-scale, scale),0, true);

        }

    }


    /// <summary>
    /// Drives a cutscene cue by cue. Each update waits for taps, the back button, store completion
    /// or tutorial flags, and then calls SetUpStoryEvent to read the next cue.
    /// </summary>
    class StorySceneManager
    {
        /// <summary>
        /// Its Value is used as a horizontal draw offset for the characters, and the capture
        /// tutorial also reads it to decide when that tutorial is over.
        /// </summary>
        private LerpHandler_Float lerperforNPC;
        /// <summary>
        /// Index of the next cue. StoryCueSheet receives it by ref, and SetUpStoryEvent increments
        /// it once a cue is accepted, so checks made after a setup see the index of the following
        /// cue.
        /// </summary>
        private int EventID;
        private float HoldTime;
        private float ElementTimer;
        private StoryNPC__Character NPC_character;
        private StoryNPC__Character NPC_characterTwo;
        private TutorialBox tutbox;
        /// <summary>
        /// Set by the cue sheet. While it is true, UpdateStoryComplete checks whether the scene can
        /// end.
        /// </summary>
        private bool LastEvent;
        public bool StoryComplete;
        /// <summary>
        /// Follows StoryComplete only in the tower-store case.
        /// </summary>
        public bool AutoSkipToEndOfCutScene;

        /// <summary>
        /// Countdown in seconds. Until it drops below zero, updateStoryRoom runs no story logic.
        /// </summary>
        private float StartDelay;
        private bool TwoCharactersNotOne;

        private PixelDice.RiskyTower.RiskyTowerStore riskytowerstore;

        /// <summary>
        /// Static flags that are read and written outside this class by the capture-dice tutorial,
        /// which is how that game and the cutscene signal each other.
        /// </summary>
        internal static bool BlockCaptureDiceRollButton;
        internal static bool TutorialCaptureGame_VsIsOffScreen;
        internal static bool TutorialCaptureGame_GoToNextPhase;
        internal static bool TutorialCaptureGame_IsComplete;
        internal static bool TutorialCaptureGame_ScreenTapped;
        private StoryEventType EventType;

        private bool CaptureDiceSngleCheckBoolean;

        /// <summary>
        /// Short cooldown after a tap. A tap that finishes the text cannot also advance to the next
        /// cue before this runs out.
        /// </summary>
        private float tapDelay;

        /// <summary>
        /// Resets the tutorial flags and hides the hero and monster HUD bars. The characters are
        /// built before the first cue is set up because SpawnCoinsAndItems places coins at
        /// NPC_character.vLocation. TutorialCaptureGame_ScreenTapped is not reset here.
        /// </summary>
        public void SetUpStoryScene( Hero hero,SpriteFont GameFont, Game1 Game1Instance)
        {
            TutorialCaptureGame_IsComplete = false;
            BlockCaptureDiceRollButton = false;
            CaptureDiceSngleCheckBoolean = false;
            TutorialCaptureGame_GoToNextPhase = false;
            TutorialCaptureGame_VsIsOffScreen = false;
            lerperforNPC = new LerpHandler_Float();
            AutoSkipToEndOfCutScene = false;
            NPC_character = new StoryNPC__Character();
            NPC_character.SetUpharacter(hero, false);
            TwoCharactersNotOne = false;
            // Only the miner scene uses a second character. Its presence is recorded in
            // TwoCharactersNotOne so that DrawStoryRoom knows to draw it.
            if (StoryCheck.ActiveStoryElement == StoryElement.MinerGuyUnlocked)
            {
                TwoCharactersNotOne = true;
                NPC_characterTwo = new StoryNPC__Character();
                NPC_characterTwo.SetUpharacter(hero, true);
            }
            LastEvent = false;
            EventID = 0;
            Hero.DrawHudBarForHero = false;
            Monster.DrawHealthBarsForMonsters = false;
            StoryComplete = false;
            SetUpStoryEvent(GameFont, Game1Instance);
            // Set after the first cue is prepared, so the scene waits 1.5 seconds before it reacts
            // to input.
            StartDelay = 1.5f;

        }

        /// <summary>
        /// Loads the cue at EventID and prepares what it needs. The out values overwrite EventType,
        /// HoldTime and LastEvent even when the cue is skipped. A skipped cue creates no new box
        /// and does not increment EventID.
        /// </summary>
        private void SetUpStoryEvent(SpriteFont GameFont, Game1 Game1Instance)
        {
            string text;
            Vector2 TutorialBoxVectorCentre = Vector2.Zero;
            bool SkipEvent = false;
            tapDelay = 0.2f;
            // EventID is passed by ref, so the cue sheet may move it before this method increments
            // it.
            StoryCueSheet.GetStoryState(ref EventID, out text, out EventType, out HoldTime, out TutorialBoxVectorCentre, out LastEvent, out SkipEvent, Game1Instance.localplayer, GameFont);

            if (!SkipEvent)
            {
                if (EventType == StoryEventType.TextBoxWithCoinsForTap)
                {
                    SpawnCoinsAndItems(Game1Instance);
                }
                else if (EventType == StoryEventType.TowerShop)
                {
                    riskytowerstore = new RiskyTowerStore(GameFont);
                }
                else if (EventType == StoryEventType.CaptureDiceMiniGameNoTextBox && EventID < 10)
                {
                    lerperforNPC.SetLerp(false, 400, 0f, 1f);
                }
                ++EventID;
                ElementTimer = 0f;

                // A new TutorialBox is created only for text cues. Other cue types keep the box
                // from the last text cue, which later code still reads.
                if (EventType == StoryEventType.TextBoxWaitForTap || EventType == StoryEventType.TextBoxWithCoinsForTap || EventType == StoryEventType.CaptureDiceMiniGameWithTextBox)
                {
                    tutbox = new TutorialBox();
                    // These checks run after the increment, so 5 and 7 refer to the cues read at
                    // indexes 4 and 6 when the cue sheet leaves EventID unchanged.
                    if ((EventID == 5 || EventID == 7) && Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
                    {
                        tutbox.SetUpTutorial(text, GameFont, ActiveTutorialMode.None, true, TutorialBoxVectorCentre + new Vector2(-50, 130), "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3f, false);
                    }
                    else if ((EventID == 8 || EventID == 9) && Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
                    {
                        tutbox.SetUpTutorial(text, GameFont, ActiveTutorialMode.None, true, new Vector2(40, 100), "HHHHHHHHHHHH", 3f, false);
                        // Set on the capture demo's cues 8 and 9. It is cleared again only by
                        // SetUpStoryScene.
                        BlockCaptureDiceRollButton = true;
                    }
                    else
                    {
                        tutbox.SetUpTutorial(text, GameFont, ActiveTutorialMode.None, true, TutorialBoxVectorCentre, "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3f, false);
                    }

                    tutbox.paragraph.ff_frame.SetForSpeech();
                }
            }
        }

        /// <summary>
        /// Spawns reward pickups at the first character's position for the active story element.
        /// Elements without a branch spawn nothing.
        /// </summary>
        public void SpawnCoinsAndItems(Game1 Game1Instance)
        {
            // One LootObject is reused, so each SetUpLootItem call must come right before the
            // spawn call it configures.
            LootObject NewLoot = new LootObject();
            Vector2 coinOffset = new Vector2(0, -30);

            if (StoryCheck.ActiveStoryElement == StoryElement.DiceRecipeGuyUnlocked)
            {
                // Five coins carrying normal shards come first, followed by seven single coins,
                // each with one shard of a different type.
                NewLoot.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.normal, 4);
                Game1Instance.SpawnGameCoinsWithValues(5, NPC_character.vLocation + coinOffset, NewLoot);
                NewLoot.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.rare, 1);
                Game1Instance.SpawnGameCoinsWithValues(1, NPC_character.vLocation + coinOffset, NewLoot);
                NewLoot.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.rare, 1);
                Game1Instance.SpawnGameCoinsWithValues(1, NPC_character.vLocation + coinOffset, NewLoot);
                NewLoot.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.Ultra_Rare, 1);
                Game1Instance.SpawnGameCoinsWithValues(1, NPC_character.vLocation + coinOffset, NewLoot);
                NewLoot.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.fire, 1);
                Game1Instance.SpawnGameCoinsWithValues(1, NPC_character.vLocation + coinOffset, NewLoot);
                NewLoot.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.Health, 1);
                Game1Instance.SpawnGameCoinsWithValues(1, NPC_character.vLocation + coinOffset, NewLoot);
                NewLoot.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.Forest, 1);
                Game1Instance.SpawnGameCoinsWithValues(1, NPC_character.vLocation + coinOffset, NewLoot);
                NewLoot.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.water, 1);
                Game1Instance.SpawnGameCoinsWithValues(1, NPC_character.vLocation + coinOffset, NewLoot);

                // Doubles the velocity of every coin in Game1Instance.coins. This includes any
                // coins that were already active, not just the ones spawned above.
                foreach (Coins coin in Game1Instance.coins)
                {
                    coin.Velocity.X *= 2f;
                    coin.Velocity.Y *= 2f;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.TeacherMet)
            {
                NewLoot.SetUpLootItem(LootType.PhoenixUp, 0, DiceShardType.Count, 3);
                Game1Instance.SpawnGameCoinsWithValues(5, NPC_character.vLocation + coinOffset, NewLoot);
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.MinerGuyUnlocked)
            {
                NewLoot.SetUpLootItem(LootType.UncutDice, 0, DiceShardType.Count, 3);
                Game1Instance.SpawnGameCoinsWithValues(5, NPC_character.vLocation + coinOffset, NewLoot);
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.ArchitectMet)
            {
                NewLoot.SetUpLootItem(LootType.BuildingMaterials, 0, DiceShardType.Count, 3);
                Game1Instance.SpawnGameCoinsWithValues(5, NPC_character.vLocation + coinOffset, NewLoot);
            }
        }

        /// <summary>
        /// Both timers count down every frame, even during the start delay. Once the delay has
        /// passed, input is routed by cue type, and the completion check runs at the end of every
        /// update.
        /// </summary>
        public void updateStoryRoom(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Game1 Game1Instance, Player localplayer)
        {
            
            StartDelay -= DeltaTime;
            tapDelay -= DeltaTime;

            if (StartDelay < 0)
            {
                lerperforNPC.UpdateLerpHandler(DeltaTime);

                if (EventType == (int)StoryEventType.TextBoxWaitForTap || StoryEventType.TextBoxWithCoinsForTap == EventType || StoryEventType.CaptureDiceMiniGameWithTextBox == EventType)
                {
                    tutbox.UpdateTutorialBox(DeltaTime);

                    // The back button works like a tap but ignores tapDelay. If the text is still
                    // appearing it finishes it, otherwise it moves to the next cue.
                    if (localplayer.playerinput.BackbuttonPressed)
                    {
                        if (GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.CaptureMonsterGame || GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.CaptureMonsterGameSetUp)
                        {
                            // During the capture overlay, back acts only at EventID 0–8 and 11–13.
                            // For example, 9, 10 and anything from 14 up are ignored, so the
                            // player cannot skip past tutorial steps that wait on the mini-game.
                            if ((EventID < 9 || EventID >= 11) && EventID < 14) 
                            {
                                if (tutbox.paragraph.ParagraphIsComplete)
                                {
                                    SetUpStoryEvent(GameFont, Game1Instance);
                                    tapDelay = 0.2f;
                                }
                                else
                                {
                                    tutbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                                }
                            }
                        }
                        else
                        {
                            if (tutbox.paragraph.ParagraphIsComplete)
                            {
                                SetUpStoryEvent(GameFont, Game1Instance);
                                tapDelay = 0.2f;
                            }
                            else
                            {
                                tutbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                            }
                        }
                    }


                    else
                    {
                        // Each positive tap in the array is handled in turn. A tap either finishes
                        // the text or, once tapDelay has run out, advances. The tap array seems to mark
                        // empty slots with non-positive coordinates.
                        foreach (Vector2 tap in MultiTouchTapArray)
                        {
                            if(tap.X > 0 && tap.Y > 0)
                            {
                                if (!tutbox.paragraph.ParagraphIsComplete)
                                {
                                    tutbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                                    // Restarting the cooldown here stops a second tap in the same
                                    // frame from completing the text and also advancing.
                                    tapDelay = 0.2f;
                                }
                                else if (tapDelay <= 0)
                                {
                                    SetUpStoryEvent(GameFont, Game1Instance);
                                    tapDelay = 0.2f;
                                }

                            }
                        }
                    }
                }
                else if (EventType == StoryEventType.TowerShop)
                {
                    riskytowerstore.UpdateRiskyTowerStore(DeltaTime, MultiTouchTapArray, GameFont, localplayer);
                }

                // Mini-game cues with no text box advance only when the tutorial game raises
                // TutorialCaptureGame_VsIsOffScreen, at specific EventID values.
                if (EventType == StoryEventType.CaptureDiceMiniGameNoTextBox)
                {
                    // This is a separate if, so the chain below runs in the same frame with the
                    // new EventID. Because the flag was cleared first, none of the chain's flag
                    // checks fire again this frame.
                    if (TutorialCaptureGame_VsIsOffScreen && EventID == 4)
                    {
                        CaptureDiceSngleCheckBoolean = true;
                        SetUpStoryEvent(GameFont, Game1Instance);
                        TutorialCaptureGame_VsIsOffScreen = false;

                    }


                    // The flag is left set at 6. If the next cue is also of this type and EventID
                    // is then 7, the branch below advances again on the next update, clears the
                    // flag and starts the next phase.
                    if (TutorialCaptureGame_VsIsOffScreen && EventID == 6)
                    {
                        SetUpStoryEvent(GameFont, Game1Instance);
                     
                    }
                    else if (TutorialCaptureGame_VsIsOffScreen && EventID == 7)
                    {
                        SetUpStoryEvent(GameFont, Game1Instance);
                        TutorialCaptureGame_VsIsOffScreen = false;
                        TutorialCaptureGame_GoToNextPhase = true;
                    }
                    else if (TutorialCaptureGame_VsIsOffScreen && EventID == 10)
                    {
                        SetUpStoryEvent(GameFont, Game1Instance);
                    }
                    else if (EventID == 15 && Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01 && lerperforNPC.Value > 1000)
                    {
                        TutorialCaptureGame_IsComplete = true;
                    }
                    // With no text box of its own, this cue uses the tutorial box left over from
                    // the last text cue.
                    tutbox.CheckForTapToSkipText(MultiTouchTapArray, true,localplayer);





                }
                else if (EventType == StoryEventType.CaptureDiceMiniGameWithTextBox)
                {
                    if (EventID == 5 && TutorialCaptureGame_ScreenTapped)
                    {
                        
                        if (tutbox.paragraph.ParagraphIsComplete == true)
                        {
                            TutorialCaptureGame_GoToNextPhase = true;
                            SetUpStoryEvent(GameFont, Game1Instance);
                        }
                    }
                    else if (EventID == 7 || EventID == 8 || EventID == 9 || EventID == 11 || EventID == 12 || EventID == 13 || EventID == 14)
                    {
                        if (TutorialCaptureGame_ScreenTapped)
                        { 
                            if (tutbox.paragraph.ParagraphIsComplete && (EventID == 9 || EventID == 10 || EventID == 11))
                            {
                                TutorialCaptureGame_GoToNextPhase = true;
                                SetUpStoryEvent(GameFont, Game1Instance);
                            }
                            else if (tutbox.paragraph.ParagraphIsComplete && (EventID == 14))
                            {
                                lerperforNPC.SetLerp(false, 1500, 0f, 0.7f);
                                SetUpStoryEvent(GameFont, Game1Instance);
                            }
                            else if (EventID >= 12 && EventID < 14 && tutbox.paragraph.ParagraphIsComplete)
                            {
                                SetUpStoryEvent(GameFont, Game1Instance);
                            }
                            else if (tutbox.paragraph.ParagraphIsComplete)
                            {
                                TutorialCaptureGame_GoToNextPhase = true;
                                SetUpStoryEvent(GameFont, Game1Instance);
                            }
                        }
                    }

                    // Tap-to-skip is turned off while EventID is 9–11.
                    if (EventID != 9 && EventID != 10 && EventID != 11)
                    {
                        tutbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                    }
                }
                UpdateStoryComplete(Game1Instance);
            }
        }

        /// <summary>
        /// Only the final cue can end the scene. Capture mini-game cue types never set
        /// StoryComplete here, so they rely on TutorialCaptureGame_IsComplete instead.
        /// </summary>
        private void UpdateStoryComplete(Game1 GameInstance)
        {
            if (LastEvent == true)
            {
                if (EventType == (int)StoryEventType.TextBoxWaitForTap || StoryEventType.TextBoxWithCoinsForTap == EventType)
                {
                    if (tutbox.paragraph.ParagraphIsComplete)
                    {
                        StoryComplete = true;
                    }
                }
                else if (EventType == StoryEventType.TowerShop)
                {
                    // This runs every update, so while the store is complete the song request
                    // repeats on each call.
                    StoryComplete = riskytowerstore.StoreIsComplete;
                    AutoSkipToEndOfCutScene = StoryComplete;
                    if (StoryComplete)
                    {
                        MusicManager.playsong(SongTitle.RandomBattleMusic, ref GameInstance.MusicMngr, true);
                    }
                }
              

                // A coin cue stays incomplete while any coin in Game1Instance.coins is still
                // active. This overrides the paragraph check above, so the scene waits for every
                // coin to finish.
                if (EventType == StoryEventType.TextBoxWithCoinsForTap)
                {
                    foreach (var coin in GameInstance.coins)
                    {
                        if (coin.bActive)
                        {
                            StoryComplete = false;
                        }
                    }
                }
            }
        }

        public void DrawStoryRoom(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer)
        {
            // Both characters get the same lerp offset, so they slide together.
            NPC_character.DrawStoryNPC_Character(pointspritebatch, SpriteSheet,new Vector2(lerperforNPC.Value,0));
            if (TwoCharactersNotOne)
            {
                NPC_characterTwo.DrawStoryNPC_Character(pointspritebatch, SpriteSheet, new Vector2(lerperforNPC.Value, 0));
            }


            if (EventType == (int)StoryEventType.TextBoxWaitForTap || StoryEventType.TextBoxWithCoinsForTap== EventType || StoryEventType.CaptureDiceMiniGameWithTextBox == EventType)
            {

                // In the capture demo the box is drawn with the second sprite batch passed in, not
                // the main one.
                if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
                {
                    tutbox.DrawTutorialBox(GameFont,pointspritebatchtoplayer,HUDSheet);
                }
                else
                {
                    tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
                }
            }
            else if (EventType == StoryEventType.TowerShop)
            {
                    riskytowerstore.DrawRiskyTowerStore(pointspritebatch, HUDSheet,GameFont, pointspritebatchtoplayer, SpriteSheet);
            }

        }

        public static bool isCurrentlyPlayingCaptureDiceTutorial;
    }

    class StorySceneManager_DiceRecipe
    {
    }

    class ElementSprites
    {
        /// <summary>
        /// Icons shared across the program. They stay null until SetUpElementSprites runs.
        /// </summary>
        static GameObject FireSprite;
        static GameObject ForestSprite;
        static GameObject WaterSprite;
        static GameObject AttackSprite;
        static GameObject PoisonSprite;
        static GameObject HealthSprite;
        /// <summary>
        /// Each icon is a 9×9 source rectangle from one column of the HUD sheet at x = 495, drawn
        /// at scale 3 and centred on its position.
        /// </summary>
        internal static void SetUpElementSprites()
        {
            HealthSprite = new GameObject();
            HealthSprite.DrawtoRectangle = true;
            HealthSprite.DrawRect = new Rectangle(495, 236, 9, 9);
            HealthSprite.scale = 3.0f;
            HealthSprite.SetAlpha(false,0,0,0);
            HealthSprite.SetDrawOriginToCentre();

            AttackSprite = new GameObject();
            AttackSprite.DrawtoRectangle = true;
            AttackSprite.DrawRect = new Rectangle(495, 226, 9, 9);
            AttackSprite.scale = 3.0f;
            AttackSprite.SetAlpha(false, 0, 0, 0);
            AttackSprite.SetDrawOriginToCentre();

            PoisonSprite = new GameObject();
            PoisonSprite.DrawtoRectangle = true;
            PoisonSprite.DrawRect = new Rectangle(495, 245, 9, 9);
            PoisonSprite.scale = 3.0f;
            PoisonSprite.SetAlpha(false, 0, 0, 0);
            PoisonSprite.SetDrawOriginToCentre();
         
            FireSprite = new GameObject();
            FireSprite.DrawtoRectangle = true;
            FireSprite.DrawRect = new Rectangle(495, 198, 9, 9);
            FireSprite.scale = 3.0f;
            FireSprite.SetAlpha(false, 0, 0, 0);
            FireSprite.SetDrawOriginToCentre();

            ForestSprite = new GameObject();
            ForestSprite.DrawtoRectangle = true;
            ForestSprite.DrawRect = new Rectangle(495, 207, 9, 9);
            ForestSprite.scale = 3.0f;
            ForestSprite.SetAlpha(false, 0, 0, 0);
            ForestSprite.SetDrawOriginToCentre();

            WaterSprite = new GameObject();
            WaterSprite.DrawtoRectangle = true;
            WaterSprite.DrawRect = new Rectangle(495, 216, 9, 9);
            WaterSprite.scale = 3.0f;
            WaterSprite.SetAlpha(false, 0, 0, 0);
            WaterSprite.SetDrawOriginToCentre();

        }

        public static void DrawElementOnDice(Vector2 DiceLocation,float DiceScale,Rectangle DiceDrawRectangle, Vector2 DiceDrawOrigin,float AlphaOverride, SpriteBatch pointspritebatch,Texture2D HUDSheet,Element_Or_AttackType element)
        {
            // Neutral uses the attack icon. Elements other than the four listed draw nothing, and
            // the health and poison icons are never selected here.
            switch (element)
            {
               
                case Element_Or_AttackType.Neutral:
                    DrawElementOnDice(AttackSprite, DiceLocation, DiceScale, DiceDrawRectangle, DiceDrawOrigin, AlphaOverride, pointspritebatch, HUDSheet);
                    break;
                case Element_Or_AttackType.Fire:
                    DrawElementOnDice(FireSprite, DiceLocation, DiceScale, DiceDrawRectangle, DiceDrawOrigin, AlphaOverride, pointspritebatch, HUDSheet);
                    break;
                case Element_Or_AttackType.Forest:
                    DrawElementOnDice(ForestSprite, DiceLocation, DiceScale, DiceDrawRectangle, DiceDrawOrigin, AlphaOverride, pointspritebatch, HUDSheet);
                    break;
                case Element_Or_AttackType.Water:
                    DrawElementOnDice(WaterSprite, DiceLocation, DiceScale, DiceDrawRectangle, DiceDrawOrigin, AlphaOverride, pointspritebatch, HUDSheet);
                    break;

            }


        }

        public static void DrawElementOnHealthBar(Vector2 AboveHeadOrigin, float AlphaMultiplier, Element_Or_AttackType element, SpriteBatch pointspritebatch, Texture2D HUDSheet, float HealthBarDrawWidth, float AlphaForOtherElementsToBeUsedAsmultiplier)
        {

            // Same element-to-icon mapping as DrawElementOnDice. Note that the private overload
            // takes HUDSheet before the sprite batch.
            switch (element)
            {
                
                case Element_Or_AttackType.Neutral:
                    DrawElementOnHealthBar(AttackSprite, AboveHeadOrigin, AlphaMultiplier, HUDSheet, pointspritebatch, HealthBarDrawWidth, AlphaForOtherElementsToBeUsedAsmultiplier);
                    break;
                case Element_Or_AttackType.Fire:
                    DrawElementOnHealthBar(FireSprite, AboveHeadOrigin, AlphaMultiplier, HUDSheet, pointspritebatch, HealthBarDrawWidth, AlphaForOtherElementsToBeUsedAsmultiplier);
                    break;
                case Element_Or_AttackType.Forest:
                    DrawElementOnHealthBar(ForestSprite, AboveHeadOrigin, AlphaMultiplier, HUDSheet, pointspritebatch, HealthBarDrawWidth, AlphaForOtherElementsToBeUsedAsmultiplier);
                    break;
                case Element_Or_AttackType.Water:
                    DrawElementOnHealthBar(WaterSprite, AboveHeadOrigin, AlphaMultiplier, HUDSheet, pointspritebatch, HealthBarDrawWidth, AlphaForOtherElementsToBeUsedAsmultiplier);
                    break;
            }

        }

        private static void DrawElementOnHealthBar(GameObject ElementSprite, Vector2 AboveHeadOrigin, float AlphaMultiplier, Texture2D HUDSheet, SpriteBatch pointspritebatch, float HealthBarDrawWidth, float AlphaForOtherElementsToBeUsedAsmultiplier)
        {

            // The icon sits 15 units above and to the left of the bar's left end, pushed further
            // left as the last argument grows. For example, with a bar width of 100 it moves 50 +
            // 8 = 58 left at 0 and 83 left at 1, and it is drawn at scale 2.
            ElementSprite.Draw(pointspritebatch, HUDSheet,
                AboveHeadOrigin - new Vector2((HealthBarDrawWidth * 0.5f) + 8 + 25 * AlphaForOtherElementsToBeUsedAsmultiplier, 15), 2f, 0, true, ElementSprite.DrawRect, AlphaMultiplier, Color.White);
        }

        public static void DrawElementOnMonster(Vector2 MonsterLocation, float MonsterScale, Rectangle MonsterRect, Vector2 DiceDrawOrigin, float AlphaOverride, SpriteBatch pointspritebatch, Texture2D HUDSheet, Element_Or_AttackType element)
        {

            switch (element)
            {
                case Element_Or_AttackType.Fire:
                    break;
                case Element_Or_AttackType.Water:
                    break;
                case Element_Or_AttackType.Forest:
                    break;
                case Element_Or_AttackType.Neutral:
                    break;
            }


        }


        private static void DrawElementOnMonster(GameObject ElementSprite, Vector2 MonsterLocation, float MonsterScale, Rectangle DiceDrawRectangle, Vector2 DiceDrawOrigin, float AlphaOverride, SpriteBatch pointspritebatch, Texture2D HUDSheet)
        {

            // The icon is raised above the monster by its rectangle height plus 10, multiplied by
            // MonsterScale. For example, a height of 20 at scale 3 puts it 90 units up.
            ElementSprite.WorldOffsetDraw(pointspritebatch, HUDSheet, new Vector2(MonsterLocation.X, MonsterLocation.Y - (DiceDrawRectangle.Height + 10) * MonsterScale)
                , new Vector2(2, 2), 0, true, ElementSprite.DrawRect, AlphaOverride, Color.White, 4, false);
        }

        private static void DrawElementOnDice(GameObject ElementSprite, Vector2 DiceLocation, float DiceScale, Rectangle DiceDrawRectangle, Vector2 DiceDrawOrigin, float AlphaOverride, SpriteBatch pointspritebatch, Texture2D HUDSheet)
        {
            // The icon is moved by half the scaled dice size and drawn at half the dice scale. For
            // example, a 16×16 dice at scale 4 moves it by (32, 32) and draws the 9-pixel icon at
            // scale 2.
            ElementSprite.Draw(pointspritebatch, HUDSheet, DiceLocation + new Vector2(DiceDrawRectangle.Width, DiceDrawRectangle.Height) * 0.5f * DiceScale, DiceScale * 0.5f, 0, true);
        }



    }

}
