/*
 * Base class for battle characters, both heroes and monsters: it moves a character toward a target
 * world position, steps its walking frames, draws its sprite with an optional second tinted layer
 * and a glow overlay, applies poison each turn and handles tap selection. The usual per-frame path
 * for an opponent is UpdateOpponents, then UpdatePokeSpawn, GenericSmartObjectUpdate (colours,
 * health bar, movement, animation, highlight, poison status) and UpdateFlightSin, and finally
 * UpdateSelectionTaps once the character has reached its target. Most members read and write the
 * shared battledata object, which owns the health bar, poison status and capture message.
 * DamageOverLay is created in ResetForGame, and the update, damage and glow-draw paths use it
 * without a null check, so ResetForGame should run before them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice;
using PixelDice.attack;
using SEngine.Localization;

namespace PixelDice
{
    /// <summary>
    /// Abstract base deriving from GameObject; the Serializable attribute lets the runtime
    /// serializer include its fields.
    /// </summary>
    [Serializable()]
    public abstract class SmartObject : GameObject
    {
        public int ID;

        /// <summary>
        /// Holds stats and owns the health bar, poison status, XP bar and capture message; almost
        /// every method dereferences it with no null check, so it must be assigned before drawing
        /// or updating.
        /// </summary>
        internal BattleData battledata;
        
        /// <summary>
        /// Mirrors drawing through a negative horizontal scale, and decides whether a poison kill
        /// drops coins and fades the character out or leaves it waiting for revival.
        /// </summary>
        public bool IsOpponnet;

        /// <summary>
        /// When true, landing from a fall ends without the camera shake and landing sound.
        /// </summary>
        public bool BlockScreenShake;

        /// <summary>
        /// Created in the constructor at unit scale and zero position; UpdateBattleData copies the
        /// battle points into it.
        /// </summary>
        protected AttackBody mAttackBody;

        public bool CanBeCaught;

        public bool HasBeenCaught;

        public bool tooPowerfull_PlayerhasnoCaptureDice;

        public bool ReadyToAttack;

        public bool Attacking;

        public float LerpOnToScreenTransitionTime = 1.5f;

        public bool Dead;

        public bool MonsterSelected;

        /// <summary>
        /// Height used for the monster tap box, its tap offset and the monster highlight quad.
        /// </summary>
        public int HeadHeight;

        public bool HiddenSelectedForAttack;

        internal static PoisonDeathEffect deatheffect;

        /// <summary>
        /// Added to the draw origin so the sprite is lifted above vLocation; the tap box, coin
        /// spawn and death effect also allow for it.
        /// </summary>
        public int FlightHeight;

        /// <summary>
        /// Width of the monster tap box and of the monster highlight quad.
        /// </summary>
        public int CharacterWidth;

        public string CharacterName;

        /// <summary>
        /// Gates movement toward TargetWorldPosition; UpdateOpponents clears it once the character
        /// arrives.
        /// </summary>
        public bool AllowCharacterMovement;

        /// <summary>
        /// Destination for UpdateCharacterPosition; battle tap selection runs only while vLocation
        /// equals it exactly.
        /// </summary>
        Vector2 TargetWorldPosition;

        float TargetWorldLerpTimer;

        /// <summary>
        /// Walking keeps UpdateCharacterPosition and UpdateAnimation running even at the target;
        /// arrival sets it back to Standing.
        /// </summary>
        public AnimationState animationstate;

        /// <summary>
        /// True only for Hero objects, decided in the constructor.
        /// </summary>
        bool CanAnimate;
        /// <summary>
        /// Walking frame index, cycling 0 to 3.
        /// </summary>
        public int Frame;
        /// <summary>
        /// Seconds per walking frame; the constructor sets 0.05, which is 20 frames a second.
        /// </summary>
        float FrameRate;
        /// <summary>
        /// Time gathered toward the next walking frame.
        /// </summary>
        float FrameTimer;

        /// <summary>
        /// Distance per second, further scaled by FallSpeed.
        /// </summary>
        public float WalkSpeed;

        public bool Falling;
        /// <summary>
        /// Movement multiplier that grows by 2 per second while Falling; UpdateOpponents resets it
        /// to 1 on arrival.
        /// </summary>
        public float FallSpeed = 1f;

        /// <summary>
        /// Flying objects get random sine rates from SetflightValues and a per-frame value from
        /// UpdateFlightSin.
        /// </summary>
        public bool Flying;
        public float FlightSinTimer;
        public float FlightSinRateX;
        public float FlightSinRateY;
        public float FlightSinValueY;
        public float FlightSinValueX;
        public float FlightSinMultiplierX;
        public float FlightSinMultiplierY;

        /// <summary>
        /// Overlay whose colour and alpha give the red damage flash and the green health-bonus
        /// flash; its DrawRect selects the glow frame.
        /// </summary>
        public GameObject DamageOverLay;

        /// <summary>
        /// Index into HeroData.herodataarray for heroes and into Game1's per-round seen-monster
        /// counts when a poison kill happens.
        /// </summary>
        public int TemplateCharacterArrayIndexID;

        public bool Boss;

        public int[] DiceSelectionOrderForInput;
        public int[] TempDiceSelectionOrderForInput;

        public MonsterAIController monsterAIcontroller;

        /// <summary>
        /// White-pixel object colour-cycled every frame; it stays null until ResetForGame, which is
        /// why UpdateWhiteOverlayColourCycle checks it.
        /// </summary>
        public GameObject SelectedRectangleColour_UseRedForAlpha;

        /// <summary>
        /// Updated only while the character is selected or attacking.
        /// </summary>
        public HighlightQuad highlightquad;

        /// <summary>
        /// Set when a non-opponent dies from poison; ResetForGame clears it.
        /// </summary>
        public bool CharacterIsWaitingForRevivalFromPoisonMessage;

        /// <summary>
        /// State for UpdatePokeSpawn: YScale and Alpha are kept in 0 to 1, the timer counts up
        /// while active, the Bool records that the final flash has started and Complete is raised
        /// when the animation ends.
        /// </summary>
        public bool PokeSpawningActive;
        public bool PokeSpawnComplete;
        public bool PokeSpawnInsteadOfPokeCapture;
        public float PokespawnTimer;
        public float PokeSpawnYScale;
        public float PokeSpawnAlpha;
        public bool PokeSpawnBool;

        /// <summary>
        /// Subclasses supply start-of-turn poison handling; DoPoisonDamage below takes the same
        /// parameters and reports a kill through its bool.
        /// </summary>
        public abstract bool DoPoisonDamageAtStartOfTurn(Game1 Game1Instance, PoisonDeathEffect poisoneffect);
        /// <summary>
        /// Read-only access to the attack body; the body itself cannot be swapped from outside.
        /// </summary>
        public AttackBody GameAttackBody { get { return mAttackBody; } }

        public BattleData GameBattleData { get { return battledata; } }

        /// <summary>
        /// Builds the attack body at unit transform, marks the character as not an opponent, and
        /// sets a 0.05 second walking frame interval.
        /// </summary>
        public SmartObject()
        {
            mAttackBody = new AttackBody();
            mAttackBody.UpdateTransform(1, Vector2.Zero, Vector2.Zero, 0, false);
            IsOpponnet = false;
            SetUpCustomVariables();
            FrameRate = 0.05f;
        }

        

        private void SetUpCustomVariables()
        {
            // The type test works in the base constructor because the object's runtime type is
            // already the derived class, so a Hero gets CanAnimate here.
            if (this is Hero)
            {
                CanAnimate = true;
            }
            else
            { CanAnimate = false; }
            Falling = false;
            highlightquad = new HighlightQuad();
            // Each character gets its own AI controller and highlight quad, which ResetForGame
            // replaces again.
            monsterAIcontroller = new MonsterAIController();
        }

        public Vector2 GetTargetWorldPosition()
        {
            return TargetWorldPosition;
        }

        public void SetTargetWorldPosition(Vector2 newLoc)
        {              
            TargetWorldPosition = newLoc;
        }

        /// <summary>
        /// TargetWorldPosition is a field, not a property, so a single axis can be changed in place
        /// while the other keeps its value.
        /// </summary>
        public void SetTargetWorldPositionY(float Value)
        {
            TargetWorldPosition.Y = Value;
        }

        public void SetTargetWorldPositionX(float Value)
        {
            TargetWorldPosition.X = Value;
        }



        /// <summary>
        /// Copies the attack origin and weak point from battledata into the attack body; call it
        /// again whenever those battle points change so the two stay in step.
        /// </summary>
        public void UpdateBattleData()
        {
            mAttackBody.ModelAttackOrigin = battledata.AttackOrigin;
            mAttackBody.ModelTargetStartPoint = battledata.WeakPoint;
        }

        
        public void SetSecondaryRectangle()
        {
        }

        /// <summary>
        /// Draws the character at Position with FusionScale, then the XP bar and a level label.
        /// Scale and alpha are restored afterwards, but vLocation stays at Position and the draw
        /// origin stays centred.
        /// </summary>
        public void DrawOnFusionScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Position, float FusionScale, bool UsePassedInScaleAndAlpha, float Alpha, float ScaleMultiplier)
        {
            this.vLocation = Position;
            float initialScale = this.scale;
            this.scale = FusionScale;
            float initialAlpha = this.fAlpha;
            SetDrawOriginToCentre();
            if (UsePassedInScaleAndAlpha)
            {
                this.fAlpha = Alpha;
                // The multiplier stacks on the fusion scale: a FusionScale of 6 with a multiplier
                // of 0.5 draws at 3.
                this.scale *= ScaleMultiplier;
            }
            
            // With all four arguments supplied, C# overload resolution binds this call to the
            // AllowOpponntFlip overload rather than the one that needs DrawWithGlow defaulted, so
            // no mirroring or glow is applied.
            SimpleDrawCharacter(pointspritebatch, SpriteSheet, false, false);

            battledata.xpbar.DrawXPBar(pointspritebatch, SpriteSheet, GameFont, Position, 1);
            // The label is localized text id 1957 followed by the current XP level, drawn 170
            // units above the character.
            TextFunctions.DrawJustifiedText(Localization.GetText(1957) + battledata.CurrentXPLevel, 3, this.vLocation - new Vector2(0, 170), Color.LightBlue, 1, GameFont, pointspritebatch, true, false);



            this.scale = initialScale;
            this.fAlpha = initialAlpha;
        }

        /// <summary>
        /// Picks the smaller of the two ratios, MonsterMaxSize over width and MonsterMaxSize over
        /// height, so the longer side of DrawRect fits that size, then triples the result.
        /// </summary>
        public float GetFusionScale()
        {
            float FusionScale = 6;
            FusionScale = Math.Min(MonsterPediaMonster.MonsterMaxSize / DrawRect.Width, MonsterPediaMonster.MonsterMaxSize / DrawRect.Height);
            FusionScale *= 3;
            return FusionScale;
        }

        public void SetUpSmartObjectAfterLoad()
        { 
            
        }

        /// <summary>
        /// Dispatches by type: heroes get the treasure-room overload and all others get the
        /// alive-monster-count overload. Both base overloads are empty, so subclasses override
        /// whichever one applies to them.
        /// </summary>
        public virtual void DrawSmartObject(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, bool TreasureRoomActiveNow, Texture2D HUDSheet, int numberofmonstersstillalive)
        {
            if (this is Hero)
            {
                DrawSmartObject(pointspritebatch, SpriteSheet, pointspritebatchtoplayer, GameFont, TreasureRoomActiveNow, HUDSheet);
            }
            else
            {
                DrawSmartObject(pointspritebatch, SpriteSheet, pointspritebatchtoplayer, GameFont, numberofmonstersstillalive, HUDSheet);
            }
        }

        public virtual void DrawSmartObject(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, bool TreasureRoomActiveNow, Texture2D HUDSheet)
        {

        }

        public virtual void DrawSmartObject(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, int numberofmonstersstillalive, Texture2D HUDSheet)
        {

        }

        /// <summary>
        /// Draws the main frame tinted by GetColour. It is mirrored only when flipping is allowed
        /// and the object is an opponent, and the vertical scale is multiplied by
        /// ScreenRatioUpwardsMultiplier.Y.
        /// </summary>
        public void SimpleDrawCharacter(SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool UseCameraShake, bool AllowOpponntFlip = false)
        {
            Vector2 CameraShakeOffset = Vector2.Zero;
            if (UseCameraShake)
            {
                CameraShakeOffset = CameraShake.CameraShakeOffset;
            }
            float FlipValue = 1f;
            if (AllowOpponntFlip && IsOpponnet)
            {
                FlipValue = -1;
            }
            Draw(pointspritebatch, SpriteSheet, vLocation + CameraShakeOffset, new Vector2(scale * FlipValue, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, DrawRect, fAlpha, GetColour());
            // A SecondaryColour X of -1 means there is no second layer. Otherwise a tinted copy of
            // a neighbouring frame is drawn over the first: for monsters it is the frame to the
            // right, for heroes the frame above, with a 1 pixel gap. For DrawRect (100,50,20,30),
            // a monster layer starts at (121,50) and a hero layer at (100,19).
            if (battledata.SecondaryColour.X != -1)
            {
                if (this is Monster)
                {
                    Draw(pointspritebatch, SpriteSheet, vLocation + CameraShakeOffset, new Vector2(scale * FlipValue, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, new Rectangle(DrawRect.X + DrawRect.Width + 1, DrawRect.Y, DrawRect.Width, DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                }
                else
                {
                    Draw(pointspritebatch, SpriteSheet, vLocation + CameraShakeOffset, new Vector2(scale * FlipValue, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true,
                       new Rectangle(DrawRect.X, DrawRect.Y - DrawRect.Height - 1, DrawRect.Width, DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                }
            }
        }

        /// <summary>
        /// Chooses the glow frame next to the main frame: heroes use the one below, monsters the
        /// one to the left. For DrawRect (100,50,20,30) that gives (100,81) and (79,50).
        /// </summary>
        public void SetDamageRect()
        {
            if(this is Hero)
            {
                DamageOverLay.DrawRect = new Rectangle(DrawRect.X, DrawRect.Y + DrawRect.Height + 1, DrawRect.Width, DrawRect.Height);
            }
            else
            {
                DamageOverLay.DrawRect = new Rectangle(DrawRect.X - DrawRect.Width - 1, DrawRect.Y, DrawRect.Width, DrawRect.Height);
            }
        }

        /// <summary>
        /// Unlike the other overloads, mirroring follows the isOpponent argument rather than
        /// IsOpponnet. When glow is requested and the glow rectangle has no width yet, it is worked
        /// out on first use.
        /// </summary>
        public void SimpleDrawCharacter(SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool UseCameraShake, bool isOpponent, bool DrawWithGlow = false)
        {
            if(DrawWithGlow)
            {
                if(DamageOverLay.DrawRect.Width == 0)
                {
                    SetDamageRect();
                }
            }
            Vector2 CameraShakeOffset = Vector2.Zero;
            if (UseCameraShake)
            {
                CameraShakeOffset = CameraShake.CameraShakeOffset;
            }
            if (isOpponent)
            {
                // The opponent's main frame is drawn at full alpha whatever fAlpha is; only the
                // secondary layer and the glow follow fAlpha.
                Draw(pointspritebatch, SpriteSheet, vLocation + CameraShakeOffset, new Vector2(scale * -1, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, DrawRect, 1, GetColour());
                if(battledata.SecondaryColour.X != -1)
                {
                    if (this is Monster)
                    {
                        Draw(pointspritebatch, SpriteSheet, vLocation + CameraShakeOffset, new Vector2(scale * -1, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, new Rectangle(DrawRect.X + DrawRect.Width + 1, DrawRect.Y, DrawRect.Width, DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                    }
                    else
                    {
                        Draw(pointspritebatch, SpriteSheet, vLocation + CameraShakeOffset, new Vector2(scale * -1, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true,
                           new Rectangle(DrawRect.X, DrawRect.Y - (DrawRect.Height + 1), DrawRect.Width, DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                    }
                }
                if (DrawWithGlow)
                {
                    // Glow alpha is the red channel of the shared fast-flashing object times
                    // fAlpha, so it pulses and fades together with the character.
                    Draw(pointspritebatch, SpriteSheet, vLocation + CameraShakeOffset, new Vector2(scale * -1, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, DamageOverLay.DrawRect,  CharacterSelect.FastFlashingLessExtreme.fRed * fAlpha, Color.White);
                }
            }
            else
            {
                // The non-opponent path uses the uniform-scale Draw call, with no screen-ratio
                // stretch and no explicit frame or tint.
                Draw(pointspritebatch, SpriteSheet, vLocation + CameraShakeOffset, scale, 0, true);
                if (battledata.SecondaryColour.X != -1)
                {
                    if (this is Monster)
                    {
                        Draw(pointspritebatch, SpriteSheet, vLocation + CameraShakeOffset, scale, 0, true, new Rectangle(DrawRect.X + DrawRect.Width + 1, DrawRect.Y, DrawRect.Width, DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                    }
                    else
                    {
                        Draw(pointspritebatch, SpriteSheet, vLocation + CameraShakeOffset, scale, 0, true,
                           new Rectangle(DrawRect.X, DrawRect.Y - (DrawRect.Height + 1), DrawRect.Width, DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                    }
                }
                if (DrawWithGlow)
                {
                    Draw(pointspritebatch, SpriteSheet, vLocation + CameraShakeOffset, scale, 0, true, DamageOverLay.DrawRect, CharacterSelect.FastFlashingLessExtreme.fRed * fAlpha, Color.White);
                }
            }
        }

        /// <summary>
        /// Adds a sine offset to the position. Here the secondary layer is always taken from the
        /// frame above, for monsters and heroes alike.
        /// </summary>
        public void SimpleDrawCharacter(SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool UseCameraShake, Vector2 sinOffset)
        {
            Vector2 CameraShakeOffset = Vector2.Zero;
            if (UseCameraShake)
            {
                CameraShakeOffset = CameraShake.CameraShakeOffset;
            }
            if (IsOpponnet)
            {
                Draw(pointspritebatch, SpriteSheet, vLocation + CameraShakeOffset + sinOffset, new Vector2(scale * -1, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, DrawRect, fAlpha, GetColour());
                if (battledata.SecondaryColour.X != -1)
                {
                    Draw(pointspritebatch, SpriteSheet, vLocation + CameraShakeOffset + sinOffset, new Vector2(scale * -1, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, new Rectangle(DrawRect.X, DrawRect.Y - (DrawRect.Height + 1), DrawRect.Width, DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                }
            }
            else
            {
                Draw(pointspritebatch, SpriteSheet, vLocation + CameraShakeOffset + sinOffset, scale, 0, true);
                if (battledata.SecondaryColour.X != -1)
                {
                    Draw(pointspritebatch, SpriteSheet, vLocation + CameraShakeOffset + sinOffset, scale, 0, true, new Rectangle(DrawRect.X, DrawRect.Y - (DrawRect.Height + 1), DrawRect.Width, DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                }
            }
        }

        /// <summary>
        /// Starts fades on the sprite, health bar and poison status and marks the character Dying;
        /// from then on UpdateOpponents only advances colours once the target alpha is zero.
        /// </summary>
        public void SetKillFade() //for when player obliterates opponent
        {
            SetAlpha(true, 0.5f, 1f, 0);
            battledata.characterhealthbar.SetAlpha(true, 0.4f, 1f, 0);
            battledata.Dying = true;
            battledata.poisonstatus.SetAlpha(true, 0.3f, 1f, 0);
        }

        /// <summary>
        /// Brings a dead character back with poison cleared and health set to (Phoenix upgrade
        /// level + 1) times the per-level amount, capped at MaxHealth. For example, level 2 with 10
        /// per level gives 30, or 25 if MaxHealth is 25.
        /// </summary>
        public void revive()
        {
            battledata.CurrentPoisonValue = 0;
            battledata.ReviveRejected_NowPermanentlyDead = false;
            Dead = false;
            battledata.Dead = false;
            battledata.Dying = false;
            int startingHealth = (Player.ShopItems_PheonixUp_UpgradeLevelLevel + 1) * GameBalancing_ItemCosts.PhoenixUp_StartingHealthPerItemLevel;
            if(startingHealth > battledata.MaxHealth)
            {
                startingHealth = battledata.MaxHealth;
            }
            battledata.Health = startingHealth;
            // The bar is zeroed first and then given the new health, so it starts from empty.
            battledata.characterhealthbar.SetHealthBarToSpecificValue(0);
            battledata.characterhealthbar.AddHealth(battledata.Health);
            SetAlpha(false, 1f, 1f, 1f);
            battledata.characterhealthbar.SetAlpha(true, 0.4f, 0f, 1f);
        }

        public void IncreaseHealth(int ExtraHealth)
        {
            battledata.IncreaseHealth(ExtraHealth);
        }


        /// <summary>
        /// Delegates the roll to battledata, then adds NumberOfDice to this turn's spawned total;
        /// each call adds again, so it should be called once per roll.
        /// </summary>
        public void GetDiceValues(out int Low, out int High, Random Rnd, int CurrentAttackValue_JustDice, Game1 Game1Instance, bool IsEvolved)
        {
            Low = 0;
            High = 0;

            battledata.GetDiceValues(out Low, out High, Rnd, true, true, CurrentAttackValue_JustDice, Game1Instance, IsEvolved);

            battledata.TotalDiceSpawnedThisTurn += battledata.NumberOfDice;
        }

        /// <summary>
        /// Moves the character toward TargetWorldPosition while movement is allowed, or at any time
        /// while it is Walking. Heroes switch to the walking state; other types keep the state they
        /// already have.
        /// </summary>
        public void UpdateCharacterPosition(float DeltaTime)
        {
            if ((TargetWorldPosition != vLocation && AllowCharacterMovement) || animationstate == AnimationState.Walking )
            {                
                if (vLocation != TargetWorldPosition || animationstate == AnimationState.Walking)
                {
                    if (this is Hero)
                    {
                        animationstate = AnimationState.Walking;
                    }                
                    bool arrivedatdestination = false;
                    if (Falling)
                    {
                        FallSpeed += DeltaTime * 2;
                    }
                    // The step is WalkSpeed × direction × DeltaTime × FallSpeed. For a character
                    // at (0,0) heading to (10,0) with WalkSpeed 100 and DeltaTime 0.016, it moves
                    // 1.6 units.
                    Vector2 originalDir = TargetWorldPosition - vLocation;
                    originalDir.Normalize();                    
                    vLocation += WalkSpeed * originalDir * DeltaTime * FallSpeed;
                    Vector2 NextFrameDir = TargetWorldPosition - vLocation;
                    NextFrameDir.Normalize();
                    // Overshoot test: if the direction to the target reverses after the step, the
                    // dot product is negative and the character snaps to the target. Starting at
                    // (9,0) with a 1.6 step it reaches 10.6, the new direction is (-1,0), the dot
                    // product is -1, and it snaps to (10,0).
                    float newdir = Vector2.Dot(originalDir, NextFrameDir);
                    if (newdir < 0f)
                    {
                        vLocation = TargetWorldPosition;
                    }
                    // Normalizing a zero vector gives NaN. This happens when the character already
                    // sits on the target, for example while Walking, and the snap then repairs the
                    // NaN position.
                    if (float.IsNaN(newdir))
                    {
                        vLocation = TargetWorldPosition;
                    }
                    if (vLocation == TargetWorldPosition)
                    {
                        arrivedatdestination = true;
                    }
                    if (arrivedatdestination)
                    {
                        // Landing ends Falling and, unless BlockScreenShake is set, shakes the
                        // camera and plays the landing sound. FallSpeed is not reset here.
                        if (Falling)
                        {
                            Falling = false;
                            if (!BlockScreenShake)
                            {
                                CameraShake.BeginCameraShake(Game1.Rnd, 1.5f, 1, true, true, 1.5f);
                                Game1.PlaySpecificSoundEffect(SoundEffectType.InGame_BossLands);
                                }
                        }
                        animationstate = AnimationState.Standing;
                        if (this is Hero)
                        {
                            Frame = 0;
                            SetStandingDrawRectangle();
                        }
                    }                                    
                }
            }
        }

        public void HealthBonusEarned()
        {
            DamageOverLay.SetAllColours(0.4f, 1f, 0.4f);
            DamageOverLay.SetAlpha(false, 0.6f, 0.7f, 0);
        }

        /// <summary>
        /// Only Attack damage lowers health and moves the health bar; every damage type, poison
        /// included, flashes the overlay red.
        /// </summary>
        public void TakeDamage(int DamageTaken, DicePointsType attacktype)
        {
            if (attacktype == DicePointsType.Attack)
            {
                battledata.Health -= DamageTaken;
                battledata.characterhealthbar.TakeDamage(battledata.Health, true);
            }
                DamageOverLay.SetAllColours(1f, 0f, 0f);
            DamageOverLay.SetAlpha(false, 0.3f, 1f, 0);
        }

        /// <summary>
        /// Advances the walking frame at most once per call. Leftover time is kept, but if a whole
        /// extra interval has built up the timer is cleared. With FrameRate 0.05: 0.04 + 0.02
        /// leaves 0.01, while a DeltaTime of 0.2 leaves 0.15, which is reset to 0.
        /// </summary>
        public void UpdateAnimation(float DeltaTime)
        {
            if (animationstate == AnimationState.Walking)
            {
                FrameTimer += DeltaTime;
                if (FrameTimer > FrameRate)
                {
                    FrameTimer -= FrameRate;
                    if (FrameTimer > FrameRate)
                    {
                        FrameTimer = 0;
                    }
                    Frame++;
                    if (Frame > 3)
                    {
                        Frame = 0;
                    }
                    SetAnimationFrame();
                }
            }
        }
        /// <summary>
        /// Walking frames sit to the right of the standing frame with a 1 pixel gap, so frame n
        /// starts at Left + (n+1) × (Width+1). With Left 100 and Width 20, frame 0 starts at 121
        /// and frame 3 at 184. For non-Hero objects the standing reset does nothing, so the shift
        /// is taken from the current rectangle.
        /// </summary>
        public void SetAnimationFrame()
        {
            SetStandingDrawRectangle();
            DrawRect = new Rectangle(DrawRect.Left + DrawRect.Width + 1 + (Frame * (DrawRect.Width + 1)), DrawRect.Top, DrawRect.Width, DrawRect.Height);
        }

        /// <summary>
        /// Heroes only: the default is entry 2's rectangle, replaced by the skin-specific one when
        /// the template index is in range. The origin is then set to the bottom centre so the feet
        /// rest on vLocation.
        /// </summary>
        public void SetStandingDrawRectangle()
        {
            if (this is Hero)
            {
                DrawRect = HeroData.herodataarray[2].DrawRectangle;
                if (TemplateCharacterArrayIndexID < HeroData.herodataarray.Length)
                {
                    DrawRect = Hero.GetHeroRectangle(TemplateCharacterArrayIndexID, ((Hero)this).skin_Appearance);
                }
                SetDrawOriginToCentre();
                DrawOrigin.Y = DrawRect.Height;
            }
        }

        /// <summary>
        /// Restores a character for a new game. The level-up stats are reset first, health is set
        /// from MaxHealth, and the health bar, highlight quad, selection rectangle and an invisible
        /// red damage overlay are all created fresh.
        /// </summary>
        public void ResetForGame()
        {
            CharacterIsWaitingForRevivalFromPoisonMessage = false;

            battledata.NewXPEarnedThisRound = 0;
            battledata.ResetLevelUpStatsAtGameStart();          
            
            battledata.Health = battledata.MaxHealth;
            CanBeCaught = false;
            HasBeenCaught = false;
            battledata.characterhealthbar = new CharacterHealthBar(battledata.Health);
            MonsterSelected = false;
            highlightquad = new HighlightQuad();
            SelectedRectangleColour_UseRedForAlpha = new GameObject();
            SelectedRectangleColour_UseRedForAlpha.DrawRect = Game1.WhitePixelRect;
            SelectedRectangleColour_UseRedForAlpha.SetDrawOriginToCentre();
            SelectedRectangleColour_UseRedForAlpha.SetAlpha(false, 0f, 0.5f, 0.5f);
            SelectedRectangleColour_UseRedForAlpha.scale = scale;
            DamageOverLay = new GameObject();
            DamageOverLay.SetAllColours(1f, 0f, 0f);
            DamageOverLay.SetAlpha(false, 0f, 0f, 0f);
            Dead = false;
            SetDrawOriginToCentre();
            // Putting the origin FlightHeight below the bottom of the frame lifts the sprite. With
            // a frame height of 30 and a FlightHeight of 10 the origin is at 40, so the sprite's
            // bottom is drawn 10 × scale above vLocation.
            DrawOrigin.Y = DrawRect.Height + FlightHeight;
            DamageOverLay.fAlpha = 0;
            DamageOverLay.fTargetAlpha = 0;
            battledata.SetBooleansUpForDiceList();
            battledata.characterhealthbar.ResetHealthBarForGame(battledata);
            battledata.CurrentPoisonValue = 0;

            // The final scale is PixelScale times the growth factor; a PixelScale of 4 and a
            // growth of 1.5 give 6.
            if (battledata.MonsterGrowthScale >= 1f)
            {
                scale = Game1.PixelScale * battledata.MonsterGrowthScale;
            }
            else
            {
                scale = Game1.PixelScale * battledata.MonsterGrowthScale;
            }


        }

        /// <summary>
        /// Flying characters get new random sine parameters before the origin is lifted by
        /// FlightHeight.
        /// </summary>
        public void SetFlightAndOrigin()
        {
            if (Flying)
            {
                SetflightValues();
            }
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height + FlightHeight;
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so rate X falls in 0.80–1.09, rate Y in 0.50–0.99,
        /// multiplier Y in 3.0–5.9 and multiplier X in 1.0–2.9. None of these is ever zero.
        /// </summary>
        public void SetflightValues()
        {
            FlightSinRateX = Game1.Rnd.Next(80, 110);
            FlightSinRateX *= 0.01f;
            FlightSinRateY = Game1.Rnd.Next(50, 100);
            FlightSinRateY *= 0.01f;
            FlightSinMultiplierY = Game1.Rnd.Next(30, 60);
            FlightSinMultiplierY *= 0.1f;
            FlightSinMultiplierX = Game1.Rnd.Next(10, 30);
            FlightSinMultiplierX *= 0.1f;
        }
		
		    public void UpdateWhiteOverlayColourCycle(float DeltaTime)
        {
            if (SelectedRectangleColour_UseRedForAlpha != null)
            {
                SelectedRectangleColour_UseRedForAlpha.ColourCycle(0.3f, 0.5f, 0 ,0 , 0.3f, 0, 0);
                SelectedRectangleColour_UseRedForAlpha.UpdateColours(DeltaTime);
            }
        }

        /// <summary>
        /// Per-frame update shared by all characters. Colours and overlays advance first, then the
        /// health bar and capture message, then movement. Animation runs after movement so it sees
        /// the walking state set this frame. Heroes size the highlight from the full frame and
        /// monsters from HeadHeight and CharacterWidth.
        /// </summary>
        public void GenericSmartObjectUpdate(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            UpdateWhiteOverlayColourCycle(DeltaTime);
            DamageOverLay.UpdateColours(DeltaTime);

            battledata.characterhealthbar.UpdateHealthBar(DeltaTime);
            battledata.capturemessage.UpdateCanCapture(DeltaTime, battledata.CurrentPoisonValue);
            UpdateCharacterPosition(DeltaTime);
            UpdateAnimation(DeltaTime);
            if (MonsterSelected || Attacking)
            {
                if (this is Hero)
                {
                    highlightquad.UpdateHighlightQuad(DeltaTime, scale, vLocation, DrawRect, DrawRect.Height, DrawRect.Width, FlightHeight);
                }
                else
                {
                    highlightquad.UpdateHighlightQuad(DeltaTime, scale, vLocation, DrawRect, HeadHeight, CharacterWidth, FlightHeight);
                }
            }
            battledata.poisonstatus.UpdateCharacterPoisonStatus(DeltaTime, battledata.CurrentPoisonValue, battledata.IsTakingTurnNow, this.IsOpponnet, MonsterSelected, battledata.ReviveRejected_NowPermanentlyDead);

        }


        /// <summary>
        /// Applies poison only to a character that is alive, has health left and has poison above
        /// zero. The health loss is shown on the bar and the poison status, the overlay flashes,
        /// and the capture message records the amount. Returns true when health reaches zero or
        /// below.
        /// </summary>
        public bool DoPoisonDamage(Game1 Game1Instance, PoisonDeathEffect poisoneffect)
        {
            bool obliterated = false;
            if (battledata.CurrentPoisonValue > 0 && Dead == false && battledata.Health > 0)
            {
                    battledata.Health -= battledata.CurrentPoisonValue;
                    battledata.characterhealthbar.TakeHealthWithPoison(battledata.Health);
                    battledata.poisonstatus.TakeDamage();
                TakeDamage(0, DicePointsType.Poison);
                battledata.capturemessage.DiceRolled(battledata.CurrentPoisonValue, true);
                battledata.capturemessage.AttackPerformed();
               

                if (battledata.Health <= 0)
                {
                    obliterated = true;
                    if (IsOpponnet)
                    {
                        if (IsOpponnet)
                        {
                            // An opponent killed by poison drops coins equal to the overkill,
                            // capped at 50, at a point half its height plus its flight height
                            // above vLocation; the death effect spawns at the same point. For
                            // poison 10 against health 7, health ends at -3 and 3 coins drop.
                            Game1Instance.SpawnGameCoinsWithValues(Math.Min(50, -battledata.Health), vLocation + new Vector2(0, (DrawRect.Height * 0.5f + FlightHeight) * -scale), null);
                            poisoneffect.SpawnPosionDeathEffect(vLocation - new Vector2(0, (DrawRect.Height * 0.5f + FlightHeight) * scale),
        new Vector3(0.8f, 0, 1));
                        }
                        battledata.Dying = true;
                        Game1Instance.MonstersSeenThisRound_Temp[TemplateCharacterArrayIndexID]++;
                        SetKillFade();
                    }
                    else
                    {
                        // Non-opponents are not faded out; they wait for the revival message
                        // instead.
                        CharacterIsWaitingForRevivalFromPoisonMessage = true;
                    }
                }
                

                // Poison decays after each tick and is truncated to an int: Neutral characters
                // keep half, others keep 40%. Poison 10 becomes 5 or 4, and poison 1 becomes 0 in
                // both cases, which ends it.
                if(battledata.ElementType == Element_Or_AttackType.Neutral)
                {
                    battledata.CurrentPoisonValue = (int)((battledata.CurrentPoisonValue * 0.5f));
                }
                else
                {
                    battledata.CurrentPoisonValue = (int)((battledata.CurrentPoisonValue * 0.4f));
                }
                
            }
            return obliterated;
        }





        /// <summary>
        /// Tests each tap slot until one hits; a negative X marks a slot that is empty or already
        /// used. Menu mode only tests the full frame against the tap plus Offset and reports the
        /// hit without changing selection.
        /// </summary>
        public bool UpdateSelectionTaps(Vector2[] MultiTouchTapArray, SmartObject[] monsters, bool MenuMonsters, Vector2 Offset, out bool EnemyWasDeselectedNotSelected)
        { 
            EnemyWasDeselectedNotSelected = false;
            bool Tap = false;
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (!Tap)
                {
                    if (MultiTouchTapArray[i].X >= 0)
                    {
                        if (MenuMonsters)
                        {
                            Tap = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i] + Offset);
                        }
                        else
                        {
                            // Battle taps count only while the character is at rest on its target.
                            // The tap is turned into world coordinates and tested against a box
                            // that starts half the head height above vLocation, or above the
                            // flight height plus half the head height for flyers.
                            if (vLocation == TargetWorldPosition)
                            {
                                float VirtualYLocaction = vLocation.Y - (HeadHeight * scale) * 0.5f * Game1.ScreenRatioUpwardsMultiplier.Y;
                                if (Flying)
                                {
                                    float Fh = FlightHeight * scale * Game1.ScreenRatioUpwardsMultiplier.Y;
                                    float hh = HeadHeight * scale * 0.5f * Game1.ScreenRatioUpwardsMultiplier.Y;
                                    VirtualYLocaction = vLocation.Y - (Fh + hh);
                                }

                                float XBonus = 1;
                                float Spacer = 10;
                                float ScaleExtentionX = 1;                                
                                float ScaleExtentionY = 1;
                                // When the world is zoomed out, each side of the box grows so that
                                // its on-screen size is at least 40. For CharacterWidth 15, scale
                                // 2 and zoom 0.5, the size is (15+1) × 2 × 0.5 = 16, so the width
                                // grows by 40/16 = 2.5.
                                if (Game1.WorldOriginandScale.Z < 1)
                                {
                                    float SmallestDimension = (CharacterWidth + 1) * scale * Game1.WorldOriginandScale.Z;
                                    if (SmallestDimension < 40)
                                    {
                                        ScaleExtentionX = 40 / SmallestDimension;
                                    }
                                    SmallestDimension = (HeadHeight + Spacer) * scale * Game1.WorldOriginandScale.Z;
                                    if (SmallestDimension < 40)
                                    {
                                        ScaleExtentionY = 40 / SmallestDimension;
                                    }
                                }
                               
                                Tap = MathStuff.CheckPointCollision(true, new Vector2(vLocation.X, VirtualYLocaction), scale, (CharacterWidth + XBonus) * ScaleExtentionX, (HeadHeight + Spacer) * ScaleExtentionY, Game1.TranslateInputToWorldOffsetandScale(new Vector2(MultiTouchTapArray[i].X, MultiTouchTapArray[i].Y)));

                                if (Tap)
                                {                                    
                                    // A hit toggles selection unless the round is in the dungeon
                                    // intro or the character has no health. Selecting one clears
                                    // every other selected monster, so at most one stays selected.
                                    // Deselecting sets the out flag.
                                    if (Game1.gameroundstate != GameRoundState.DungeonIntro && battledata.Health > 0)
                                    {
                                        MonsterSelected = !MonsterSelected;                                        
                                        if (MonsterSelected)
                                        {                                           
                                            for (int j = 0; j < monsters.Length; j++)
                                            {
                                                if (monsters[j] != this && monsters[j].MonsterSelected)
                                                {
                                                    monsters[j].MonsterSelected = false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            EnemyWasDeselectedNotSelected = true;
                                        }
                                        // The used tap is moved far off-screen so that other
                                        // characters checking the same array do not react to it
                                        // too.
                                        MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                                    }
                                    // A character with no health never reports a tap, though it
                                    // can still use it up.
                                    if (battledata.Health <= 0)
                                    {
                                        Tap = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return Tap;
        }

        /// <summary>
        /// Per-frame update for opponents. A dead character only keeps fading while its target
        /// alpha is zero and it is still visible. A dying character that is fading only updates
        /// colours and the generic state. Otherwise it runs the spawn animation, movement, flight
        /// bobbing and, once it has arrived and selection is enabled outside a rolled-one round
        /// end, tap selection.
        /// </summary>
        public bool UpdateOpponents(float DeltaTime, Vector2[] MultiTouchTapArray, SmartObject[] monsters, bool MonsterSelected, GameRoundState gameroundstate, Random Rnd, out bool EnemyWasDeselectedNotSelected)
        { 
            bool Tap = false;
            EnemyWasDeselectedNotSelected = false;
            

            if (!Dead)
            {
                if (battledata.Dying && this.fTargetAlpha == 0)
                {
                    UpdateColours(DeltaTime);
                    GenericSmartObjectUpdate(DeltaTime);
                }
                else
                {
                    UpdatePokeSpawn(DeltaTime);
                    GenericSmartObjectUpdate(DeltaTime);
                    if(this.AllowCharacterMovement)
                    {
                        if (vLocation == TargetWorldPosition)
                        {
                            FallSpeed = 1;  //sometimes the game is not quite converging on the target
                            AllowCharacterMovement = false;
                        }
                    }                   
                    UpdateFlightSin(DeltaTime);
                    if (vLocation == TargetWorldPosition && Game1.AllowEnemySelection && gameroundstate != GameRoundState.PlayerRoundOverFromRollingOne)
                    {
                        Tap = UpdateSelectionTaps(MultiTouchTapArray, monsters, false, Vector2.Zero, out EnemyWasDeselectedNotSelected);
                    }
                }
            }
            else if (fTargetAlpha == 0 && fAlpha != 0)
            {
                UpdateColours(DeltaTime);
            }
            return Tap;
        }

        /// <summary>
        /// Runs only while PokeSpawningActive. Without the capture flag, YScale shrinks by 1 per
        /// second and Complete is raised at 0, one second after starting from 1.
        /// </summary>
        public void UpdatePokeSpawn(float DeltaTime)
        {
            if(PokeSpawningActive)
            {                          
                if(!PokeSpawnInsteadOfPokeCapture)
                {
                    PokeSpawnYScale -= DeltaTime;
                    if(PokeSpawnYScale <= 0)
                    {
                        PokeSpawnComplete = true;
                    }
                }
                else
                {
                    // With the flag, YScale grows at 6 per second. Past 0.5, alpha falls as it
                    // grows, for example 0.5 at a YScale of 0.75. After YScale reaches 1 and 0.6
                    // seconds have passed, alpha jumps back to 1 and then fades at 3.5 per second.
                    // Complete is raised when that fade reaches zero.
                    if(PokeSpawnYScale < 1)
                    {
                        PokeSpawnYScale += DeltaTime * 6;
                        if (PokeSpawnYScale > 0.5f)
                        {
                            PokeSpawnAlpha = 1 - ((PokeSpawnYScale - 0.5f) * 2);
                        }
                    }
                    else if (PokeSpawnYScale >= 1 && !PokeSpawnBool && PokespawnTimer > 0.6f)
                    {
                        PokeSpawnBool = true;
                        PokeSpawnAlpha = 1;
                    }
                    else
                    {
                        PokeSpawnAlpha -= DeltaTime * 3.5f;                       
                    }
                    if(PokeSpawnBool && PokeSpawnAlpha <= 0)
                    {
                        PokeSpawnComplete = true;
                    }
                }
                // Clamping keeps both values in 0 to 1. PokeSpawningActive is not cleared here, so
                // the timer keeps counting until something else turns the animation off.
                PokeSpawnYScale = MathHelper.Clamp(PokeSpawnYScale, 0, 1);
                PokeSpawnAlpha = MathHelper.Clamp(PokeSpawnAlpha, 0, 1);
                PokespawnTimer += DeltaTime;
            }                
        }

        public void UpdateFlightSin(float DeltaTime)
        {
            if (Flying)
            {
                FlightSinTimer += DeltaTime;
                // Rates that are still zero, for a character set Flying without
                // SetFlightAndOrigin, are filled on first use; SetflightValues never yields zero,
                // so this check runs at most once.
                if (FlightSinRateX == 0 || FlightSinRateY == 0)
                {
                    SetflightValues();
                }
                FlightSinValueX = MathStuff.OscillateWithSin(FlightSinTimer, FlightSinRateX);
                FlightSinValueY = MathStuff.OscillateWithSin(FlightSinTimer, FlightSinRateY);
            }
        }

    }

}
