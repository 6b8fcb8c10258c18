/*
 * Models one die of a dice game drawn with XNA framework types: it rolls a value whose range and
 * tint come from its DiceType, shows a fading three-frame trail while it rolls, and stops on a tap
 * or when flagged for the AI. The constructor builds the trail and calls SetUpRoll, which sets
 * RollResult, PointsType, IsMultiplier and the element overlay. Each frame UpdateDice moves the
 * trail and passes taps to CheckDiceTaps, and DrawDice draws the trail or the stopped face with
 * its overlays and text. The highlight and the tray slide offset are static and shared by every
 * die. Static helpers turn a DiceType into localised text or sort it into groups.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using System;

namespace PixelDice
{
    /// <summary>
    /// Members used below but not declared here are inherited from GameObject: vLocation, scale,
    /// DrawRect, DrawOrigin, fAlpha, the colour fields, SetAlpha, SetAllColours, UpdateColours and
    /// Draw. One instance is one die slot. dicetype stays public and is read again by SetUpRoll,
    /// CheckDiceTaps and DrawDice, but HitsMultipleAtOnce is worked out from the type only once, in
    /// the constructor.
    /// </summary>
    class Dice : GameObject
    {
        /// <summary>
        /// DrawDice draws this sprite at 0.6 alpha over a Locked die on menus. It also draws it at
        /// half scale and 0.5 alpha, in gray, when told the die is locked to a character. It is
        /// public and static, so code outside this class can read it without an instance.
        /// </summary>
        public static Rectangle PadlockRect = new Rectangle(729, 117, 18, 18);
        /// <summary>
        /// Face 7 is not on the 30 by 33 grid used for the other faces, so both face lookups swap
        /// in this rectangle. GetRandomDrawRectangle does so when the column works out to 6, and
        /// GetDiceRectangle does so when the value passed is 7. Without the swap, the grid maths
        /// would give x = 180 or x = 210.
        /// </summary>
        static Rectangle SevenRect = new Rectangle(544, 712, 30, 33);
        /// <summary>
        /// True for the party types listed in IsThisAWholePartyEffectDice. It is set once in the
        /// constructor and read only in DrawDice, where it adds the party overlay to a stopped die.
        /// Giving the public dicetype a new value later leaves this flag as it was.
        /// </summary>
        bool HitsMultipleAtOnce;
        /// <summary>
        /// Sprite and pivot of the party overlay. The pivot (21, 20.5) is exactly half of the 42 by
        /// 41 sprite, so the overlay's centre lands on the die's position, the same point the face
        /// is drawn around.
        /// </summary>
        Rectangle MultiPlierOverlayrect = new Rectangle(864, 174, 42, 41);
        Vector2 MultiplierOverlayOrigin = new Vector2(21, 20.5f);

        public bool HotSelectedForGamePadMode;
        /// <summary>
        /// When true, DrawDice skips the menu name text and the padlock drawn over Locked dice on
        /// menus. The face, the overlays and the highlights are still drawn. C# fields start false,
        /// and the constructor does not set this one, so a new die shows its name.
        /// </summary>
        public bool NoText;
        /// <summary>
        /// When true, CheckDiceTaps ignores every tap and returns false, so neither UpdateDice nor
        /// UpdateDiceForCharacterSelect can stop the die by touch, and the taps stay in the array
        /// for other dice. The AI stop path in UpdateDice does not read this flag. The constructor
        /// sets it to false.
        /// </summary>
        public bool BlockTaps;
        /// <summary>
        /// UpdateCaptureDiceRollStopped sets this to true, and the constructor sets it to false.
        /// While it is true, DrawDice goes into its points-text branch even when the game state is
        /// Menu. Its inner test then needs this flag to be false, so neither the points text nor
        /// the menu name is drawn for this die.
        /// </summary>
        public bool DrawpoiintsWithScale;
        /// <summary>
        /// Starts at 0 in the constructor and grows toward 4 in UpdateCaptureDiceRollStopped once
        /// the die has stopped. Only the constructor resets it, so a later call carries on from
        /// whatever value it has already reached.
        /// </summary>
        float capturepointscale;

        public bool AlreadyAssignedToActiveDiceList;

        /// <summary>
        /// Decides the roll range and tint in SetUpRoll, the stop sound in PlayDicveStopSoundSFX,
        /// whether taps count in CheckDiceTaps, and which overlays and text DrawDice draws.
        /// SetUpRoll reads this field rather than taking a type parameter, so the field must hold
        /// the right type before SetUpRoll runs, as the constructor arranges.
        /// </summary>
        public DiceType dicetype;
        /// <summary>
        /// Copied from the constructor argument rather than derived from dicetype.
        /// GetElementalOverlayRectangle uses it to pick the overlay sprite. DrawDice uses it,
        /// together with dicetype, to decide whether the overlay is drawn: an element other than
        /// Neutral or Attack_Standard is needed, and the type must not be poison, health or a
        /// placeholder slot.
        /// </summary>
        public Element_Or_AttackType elementForDice;
        /// <summary>
        /// The last sprite and pivot chosen by GetElementalOverlayRectangle. For elements other
        /// than Forest, Fire and Water that method assigns nothing, so these keep their default
        /// values or whatever an earlier call left in them.
        /// </summary>
        Rectangle ElementalOverlayRectangle;
        Vector2 ElementalDrawOrigin;
        /// <summary>
        /// The bonus state DrawDice shows under a stopped die. Double, Triple and Quadruple each
        /// draw their own label, SingleMultiplier draws RollResult, and any other value draws no
        /// points text at all. In this class only SetDiceBonusColours assigns it, and SetUpRoll
        /// never resets it, so a bonus outlasts a reroll.
        /// </summary>
        public DicePointsType dicepointstype;
        /// <summary>
        /// The rolled face value. SetUpRoll sets it, and the constructor then uses it to choose the
        /// stopped face sprite. It also decides the stop sound and the number drawn under the die.
        /// A later call to SetUpRoll changes this value but not DrawRect. With ValAlter at 1, most
        /// types can roll 7.
        /// </summary>
        public int RollResult;
        public int MaxValue;
        public int MinValue;
        /// <summary>
        /// True from construction for every type except EmptySlot and InactiveDice_LockedForever.
        /// It is cleared by a hit in CheckDiceTaps or by the AI path in UpdateDice, and nothing in
        /// this class sets it back to true. While it is true, UpdateDice moves the trail and
        /// DrawDice draws the trail and the question mark instead of the face.
        /// </summary>
        public bool rolling;

        /// <summary>
        /// Attack, Poison or Heal, worked out at the end of SetUpRoll from the poison and health
        /// lists. This is a separate field from dicepointstype, which holds the bonus state. The
        /// two use the same enum but are written by different methods and read for different
        /// purposes.
        /// </summary>
        public DicePointsType PointsType;
        /// <summary>
        /// SetUpRoll sets this to true for every type listed in IsThisAMultiplierDice. C# fields
        /// start false, so a die that has only ever rolled other types stays false.
        /// </summary>
        public bool IsMultiplier;

        /// <summary>
        /// Grid cell of each trail frame, as (column, row). The column is the face value minus one
        /// and the row is 0 to 3. UpdateDice passes these to GetRandomDrawRectangle as cells to
        /// avoid, so a new frame never repeats a cell still on screen.
        /// </summary>
        Vector2 RectGrid0, RectGrid1, RectGrid2;

        /// <summary>
        /// Sprite rectangles of the rolling trail, newest in 0 and oldest in 2. Every
        /// DefaultRollFadeTime, UpdateDice moves each one back a slot and picks a new frame 0.
        /// DrawDice draws frame 0 at fAlpha and frames 1 and 2 a third and two thirds fainter.
        /// </summary>
        Rectangle DrawRect0, DrawRect1, DrawRect2;
        /// <summary>
        /// Counts up by DeltaTime in UpdateDice while the die rolls. DefaultRollFadeTime is
        /// subtracted from it at each trail step, so it stays below 0.1 plus one frame's time. The
        /// constructor starts it at zero.
        /// </summary>
        float Timer0;
        float Timer1;
        float Timer3;

        /// <summary>
        /// Random jitter for each trail frame, filled in by SetOffset. The offsets move along the
        /// slots together with the frames, so a frame keeps its jitter while it fades. Only frame 0
        /// gets new jitter at each step.
        /// </summary>
        Vector2 Offset0;
        Vector2 Offset1;
        Vector2 Offset2;
        /// <summary>
        /// Read by DrawDice. While it is set, and
        /// Game1.Feature_Customization_DiceCustomizationDisabled is false, the shared DiceHighlight
        /// is drawn twice around a stopped die: once under the face and once over the overlays.
        /// </summary>
        public bool DiceSelectedForSwap;

        /// <summary>
        /// Drawn over a rolling die and cycled through random bright colours. It is built in the
        /// constructor. UpdateDice copies the die's vLocation into it each frame while the die
        /// rolls, and DrawDice draws it at that copied position, so it only follows the die while
        /// UpdateDice is being called.
        /// </summary>
        GameObject QuestionMark;
        /// <summary>
        /// Grid cell of the stopped face, filled in by the constructor's GetRandomDrawRectangle
        /// call. Inside that method, an out parameter with the same name hides this field, and the
        /// constructor passes this field as that out argument.
        /// </summary>
        Vector2 ThisDiceGrid;
        /// <summary>
        /// One object drawn for every die. The static UpdateHighlight moves its colour, every Dice
        /// constructor resets its rectangle and origin, and DrawDice sets its origin again before
        /// drawing it. Changes made through one die therefore affect the highlight of all dice.
        /// </summary>
        public static GameObject DiceHighlight = new GameObject();

        /// <summary>
        /// Seconds between trail steps in UpdateDice. It is also the fade time handed to SetAlpha
        /// at each step, so each fade lasts exactly one step.
        /// </summary>
        static float DefaultRollFadeTime = 0.1f;
        /// <summary>
        /// Shared offset added to every draw position in DrawDice and to the centre it returns, so
        /// all dice slide together. UpdateReRollLerp moves it toward TargetReRollOffset, and
        /// DrawDice holds back the points text until the two are equal.
        /// </summary>
        public static Vector2 ReRollOffset;
        /// <summary>
        /// BeginLerp(true) sends the dice to this offset: 200 units down, since Y grows downward in
        /// SpriteBatch screen space. It is public and not read-only, so other code can change it
        /// before a slide starts.
        /// </summary>
        public static Vector2 RollOffsetOffscreenTarget = new Vector2(0, 200);
        /// <summary>
        /// Target chosen by BeginLerp: either RollOffsetOffscreenTarget or zero. UpdateReRollLerp
        /// stops moving ReRollOffset once the offset equals this value.
        /// </summary>
        public static Vector2 TargetReRollOffset;
        /// <summary>
        /// Progress value passed to MathStuff.LerpVector by reference. BeginLerp resets it to 0, so
        /// each new slide starts from the beginning of the curve rather than partway through an
        /// earlier one.
        /// </summary>
        static float OffsetLerpTimer;
        public static bool ReRollLerpOffSceenComplete;
        /// <summary>
        /// Read only by UpdateDice, and only while the die is rolling and the tray-tap window is
        /// closed. When UpdateDice acts on it, it stops the die and clears the flag, so one set
        /// stops the die at most once. The constructor starts it false.
        /// </summary>
        public bool ReadyToBeStoppedByAI;

        /// <summary>
        /// Builds a die that starts rolling with a first result and face already set. Empty and
        /// locked-forever slots start stopped.
        /// </summary>
        public Dice(Random Rnd, int minvalue, int highvallue, DiceType dtype, Element_Or_AttackType elementforthisdice)
        {
            // Worked out once from the type passed in. DrawDice later reads it to decide whether
            // to add the party overlay.
            HitsMultipleAtOnce = IsThisAWholePartyEffectDice(dtype);

            if (HitsMultipleAtOnce == true)
            {
                MultiPlierOverlayrect = new Rectangle(864, 174, 42, 41);
                MultiplierOverlayOrigin = new Vector2(21, 20.5f);
            }
            // A new die accepts taps until someone sets BlockTaps.
            BlockTaps = false;

            elementForDice = elementforthisdice;

            // A new die starts with no capture growth, and DrawDice uses its normal text rules
            // until UpdateCaptureDiceRollStopped is called.
            capturepointscale = 0;
            DrawpoiintsWithScale = false;

            AlreadyAssignedToActiveDiceList = false;

            // DiceHighlight is static and shared by all dice. Every constructor call resets the
            // same object.
            DiceHighlight.DrawRect = new Rectangle(288, 102, 30, 33);
            DiceHighlight.DrawtoRectangle = true;
            DiceHighlight.SetDrawOriginToCentre();

            // Stored before SetUpRoll runs further down, because SetUpRoll chooses its range and
            // tint from this field and not from dtype.
            dicetype = dtype;

            // A new die has not yet been released for the AI to stop.
            ReadyToBeStoppedByAI = false;

            // Every other type starts rolling, so on the first frame UpdateDice moves its trail
            // and DrawDice shows the trail and question mark.
            rolling = true;

            if (dtype == DiceType.EmptySlot || dtype == DiceType.InactiveDice_LockedForever)
            {
                // These two slot types start stopped. UpdateDice does nothing for them, and
                // DrawDice goes straight to the stopped drawing, which for
                // InactiveDice_LockedForever draws nothing at all.
                rolling = false;
            }

            // Starts the trail timer at zero, so the first step comes just after 0.1 s of updates.
            Timer0 = 0;
            // The three trail frames are chosen so that each differs from the frames before it.
            // The first has no exclusions.
            DrawRect0 = GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out RectGrid0, new Vector2(-1, -1),-1);
            DrawRect1 = GetRandomDrawRectangle(Rnd, RectGrid0, out RectGrid1, new Vector2(-1, -1),-1);
            DrawRect2 = GetRandomDrawRectangle(Rnd, RectGrid0, out RectGrid2, RectGrid1,-1);

            // Set before QuestionMark copies it below. CheckDiceTaps uses it to size the hit box,
            // and DrawDice uses it for every sprite it draws.
            scale = 2.8f;

            // Each trail frame gets its own jitter of -5.0 to 4.9 on each axis, so the three
            // copies never sit exactly on top of each other.
            SetOffset(out Offset0, Rnd);
            SetOffset(out Offset1, Rnd);
            SetOffset(out Offset2, Rnd);

            // Must run before the face is picked below, because the face sprite is taken from
            // RollResult.
            SetUpRoll(Rnd, minvalue, highvallue);

            // The face shown when stopped matches RollResult, on a random row of the sheet.
            DrawRect = GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out ThisDiceGrid, new Vector2(-1, -1), RollResult);
            DrawtoRectangle = true;
            SetDrawOriginToCentre();

            QuestionMark = new GameObject();
            QuestionMark.DrawRect = new Rectangle(182, 103, 27, 27);
            QuestionMark.DrawtoRectangle = true;
            QuestionMark.SetDrawOriginToCentre();
            // Copies the die's 2.8. DrawDice multiplies this by scale / 4 as well, so the question
            // mark is drawn at 2.8 × 0.7 = 1.96 before the screen ratio factor.
            QuestionMark.scale = scale;

            // Picks the first colour target. From then on, UpdateDice picks a new one each time
            // the current target is reached.
            Game1.GetRandomBrightColour(ref QuestionMark.fTargetRed, ref QuestionMark.fTargetGreen, ref QuestionMark.fTargetBlue, Rnd);
            QuestionMark.SetAlpha(false, 0.1f, 0f, 0.8f);
            // The first colour change takes 0.5 s. UpdateDice sets 0.3 s for every later change.
            QuestionMark.fColourTransitionTime = 0.5f;
        }

        /// <summary>
        /// Picks one of three overlay sprites for fire, forest or water. Any other element leaves
        /// the previous rectangle and origin in place.
        /// </summary>
        void GetElementalOverlayRectangle()
        {
            // Forest sprites are 30 by 33, the same size as a face cell. The pivot (15, 16.5) is
            // their centre, so they cover the face exactly.
            if (elementForDice == Element_Or_AttackType.Forest)
            {
                ElementalDrawOrigin = new Vector2(15, 16.5f);

                // Uses the shared Game1.Rnd rather than the Random passed to SetUpRoll or the
                // constructor. Next(0, 3) returns 0, 1 or 2, one value for each of the three
                // sprites below.
                int var = Game1.Rnd.Next(0, 3);

                if (var == 0)
                {
                    ElementalOverlayRectangle = new Rectangle(746, 257, 30, 33);
                }

                if (var == 1)
                {
                    ElementalOverlayRectangle = new Rectangle(777, 257, 30, 33);
                }
                if (var == 2)
                {
                    ElementalOverlayRectangle = new Rectangle(808, 257, 30, 33);
                }
            }

            if (elementForDice == Element_Or_AttackType.Fire)
            {
                // Fire sprites are 38 tall. With pivot Y 21.5 the sprite ends 16.5 below the
                // anchor, which is also where the bottom of a centred 33-tall face ends. The extra
                // 5 pixels therefore stick up above the face.
                ElementalDrawOrigin = new Vector2(15, 21.5f);

                int var = Game1.Rnd.Next(0, 3);

                if (var == 0)
                {
                    ElementalOverlayRectangle = new Rectangle(839, 252, 30, 38);
                }

                if (var == 1)
                {
                    ElementalOverlayRectangle = new Rectangle(870, 252, 30, 38);
                }
                if (var == 2)
                {
                    ElementalOverlayRectangle = new Rectangle(901, 252, 30, 38);
                }
            }

            // Water sprites are different sizes, so each one sets its own origin.
            if (elementForDice == Element_Or_AttackType.Water)
            {
                // One random pick chooses both the sprite and its pivot, so the pair always
                // matches. For case 0, the 37-tall sprite with pivot Y 20.5 also ends 16.5 below
                // the anchor, in line with the bottom of the face.
                int var = Game1.Rnd.Next(0, 3);

                if (var == 0)
                {
                    ElementalOverlayRectangle = new Rectangle(873, 214, 34, 37);
                    ElementalDrawOrigin = new Vector2(18, 20.5f);
                }

                if (var == 1)
                {
                    ElementalOverlayRectangle = new Rectangle(939, 253, 34, 38);
                    ElementalDrawOrigin = new Vector2(15, 20.5f);
                }
                if (var == 2)
                {
                    ElementalOverlayRectangle = new Rectangle(983, 252, 34, 38);
                    ElementalDrawOrigin = new Vector2(18, 21.5f);
                }
            }
        }

        /// <summary>
        /// Returns the localised name of a type. Through the out parameter, it also returns that
        /// type's reward description.
        /// </summary>
        internal static string GetDiceTypeToSTring(DiceType dicetype, out string RewardStringDescription)
        {
            // Types with no case of their own never keep this value, because the default case
            // replaces it.
            RewardStringDescription = "  ";
            // The name comes from GetDiceTypeToNameString and the switch never changes it. The
            // switch only fills the out description.
            string retstring = GetDiceTypeToNameString(dicetype);

            switch (dicetype)
            {
                // Locked gets a fixed "???" that does not go through Localization, so it reads the
                // same in every language.
                case DiceType.Locked:
                    RewardStringDescription = "???";
                    break;

                // Slot and plan states each have their own text ID. The dice cases below map one
                // ID to each effect tier.
                case DiceType.EmptySlot:
                    RewardStringDescription = Localization.GetText(1414);
                    break;

                case DiceType.PlansPurchased:
                    RewardStringDescription = Localization.GetText(1416);
                    break;

                case DiceType.PlansReady:
                    RewardStringDescription = Localization.GetText(1418);
                    break;

                // Plain attack tiers each have their own text ID. Attack uses 635, the GreaterThan
                // tiers use 653, 655 and 657, and the 1_N multipliers use 637 up to 645, two
                // apart.
                case DiceType.Attack:
                    RewardStringDescription = Localization.GetText(635);
                    break;
                case DiceType.Attack_GreaterThanOne:
                    RewardStringDescription = Localization.GetText(653);
                    break;
                case DiceType.Attack_GreaterThanTwo:
                    RewardStringDescription = Localization.GetText(655);
                    break;
                case DiceType.Attack_GreaterThanThree:
                    RewardStringDescription = Localization.GetText(657);
                    break;
                case DiceType.Attack_Multiplier1_2:
                    RewardStringDescription = Localization.GetText(637);
                    break;
                case DiceType.Attack_Multiplier1_3:
                    RewardStringDescription = Localization.GetText(639);
                    break;
                case DiceType.Attack_Multiplier1_4:
                    RewardStringDescription = Localization.GetText(641);
                    break;
                case DiceType.Attack_Multiplier1_5:
                    RewardStringDescription = Localization.GetText(643);
                    break;
                case DiceType.Attack_Multiplier1_6:
                    RewardStringDescription = Localization.GetText(645);
                    break;
                // The Times tiers use IDs 696 to 704, two apart, from Timestwo up to TimesSix.
                case DiceType.AttackDiceTimestwo:
                    RewardStringDescription = Localization.GetText(696);
                    break;
                case DiceType.AttackDiceTimesThree:
                    RewardStringDescription = Localization.GetText(698);
                    break;
                case DiceType.AttackDiceTimesFour:
                    RewardStringDescription = Localization.GetText(700);
                    break;
                case DiceType.AttackDiceTimesFive:
                    RewardStringDescription = Localization.GetText(702);
                    break;
                case DiceType.AttackDiceTimesSix:
                    RewardStringDescription = Localization.GetText(704);
                    break;
                case DiceType.Attack_Multiplier_GreaterThanOne:
                    RewardStringDescription = Localization.GetText(653);
                    break;
                case DiceType.Attack_Multiplier_GreaterThanTwo:
                    RewardStringDescription = Localization.GetText(655);
                    break;
                case DiceType.Attack_Multiplier_GreaterThanThree:
                    RewardStringDescription = Localization.GetText(657);
                    break;
                // Poison types use 684 to 694, also two apart, from PoisonDice to
                // PoisonDieceTimesSix.
                case DiceType.PoisonDice:
                    RewardStringDescription = Localization.GetText(684);
                    break;
                case DiceType.PoisonDiceTimesTwo:
                    RewardStringDescription = Localization.GetText(686);
                    break;
                case DiceType.PoisonDiceTimesThree:
                    RewardStringDescription = Localization.GetText(688);
                    break;
                case DiceType.PoisonDiceTimesFour:
                    RewardStringDescription = Localization.GetText(690);
                    break;
                case DiceType.PoisonDiceTimesFive:
                    RewardStringDescription = Localization.GetText(692);
                    break;
                case DiceType.PoisonDieceTimesSix:
                    RewardStringDescription = Localization.GetText(694);
                    break;
                // Health types follow the same pattern. The plain and GreaterThan tiers use 659 to
                // 665, the HealthMult GreaterThan tiers use 677 to 681, and HealthMult1_2 to 1_6
                // use 667 to 675.
                case DiceType.Health:
                    RewardStringDescription = Localization.GetText(659);
                    break;
                case DiceType.Health_GreaterThanOne:
                    RewardStringDescription = Localization.GetText(661);
                    break;
                case DiceType.Health_GreaterThanTwo:
                    RewardStringDescription = Localization.GetText(663);
                    break;
                case DiceType.Health_GreaterThanThree:
                    RewardStringDescription = Localization.GetText(665);
                    break;
                case DiceType.HealthMult_GreaterThanOne:
                    RewardStringDescription = Localization.GetText(677);
                    break;
                case DiceType.HealthMult_GreaterThanTwo:
                    RewardStringDescription = Localization.GetText(679);
                    break;
                case DiceType.HealthMult_GreaterThanThree:
                    RewardStringDescription = Localization.GetText(681);
                    break;
                case DiceType.HealthMult1_2:
                    RewardStringDescription = Localization.GetText(667);
                    break;
                case DiceType.HealthMult1_3:
                    RewardStringDescription = Localization.GetText(669);
                    break;
                case DiceType.HealthMult1_4:
                    RewardStringDescription = Localization.GetText(671);
                    break;
                case DiceType.HealthMult1_5:
                    RewardStringDescription = Localization.GetText(673);
                    break;
                case DiceType.HealthMult1_6:
                    RewardStringDescription = Localization.GetText(675);
                    break;
                // The elemental _At cases reuse IDs from the plain Attack cases. For example,
                // Fire_At, Forest_At and Water_At all use 635 like Attack, so they get the same
                // localised text.
                case DiceType.Fire_At:
                    RewardStringDescription = Localization.GetText(635);
                    break;
                case DiceType.Forest_At:
                    RewardStringDescription = Localization.GetText(635);
                    break;
                case DiceType.Water_At:
                    RewardStringDescription = Localization.GetText(635);
                    break;
                case DiceType.Forest_At_GreaterThanOne:
                    RewardStringDescription = Localization.GetText(653);
                    break;
                case DiceType.Fire_At_GreaterThanOne:
                    RewardStringDescription = Localization.GetText(653);
                    break;
                case DiceType.Water_At_GreaterThanOne:
                    RewardStringDescription = Localization.GetText(653);
                    break;
                case DiceType.Forest_At_GreaterThanTwo:
                    RewardStringDescription = Localization.GetText(655);
                    break;
                case DiceType.Fire_At_GreaterThanTwo:
                    RewardStringDescription = Localization.GetText(655);
                    break;
                case DiceType.Water_At_GreaterThanTwo:
                    RewardStringDescription = Localization.GetText(655);
                    break;
                case DiceType.Forest_At_GreaterThanThree:
                    RewardStringDescription = Localization.GetText(657);
                    break;
                case DiceType.Fire_At_GreaterThanThree:
                    RewardStringDescription = Localization.GetText(657);
                    break;
                case DiceType.Water_At_GreaterThanThree:
                    RewardStringDescription = Localization.GetText(657);
                    break;
                case DiceType.Forest_At_Multiplier1_2:
                    RewardStringDescription = Localization.GetText(637);
                    break;
                case DiceType.Fire_At_Multiplier1_2:
                    RewardStringDescription = Localization.GetText(637);
                    break;
                case DiceType.Water_At_Multiplier1_2:
                    RewardStringDescription = Localization.GetText(637);
                    break;
                case DiceType.Forest_At_Multiplier1_3:
                    RewardStringDescription = Localization.GetText(639);
                    break;
                case DiceType.Fire_At_Multiplier1_3:
                    RewardStringDescription = Localization.GetText(639);
                    break;
                case DiceType.Water_At_Multiplier1_3:
                    RewardStringDescription = Localization.GetText(639);
                    break;
                case DiceType.Forest_At_Multiplier1_4:
                    RewardStringDescription = Localization.GetText(641);
                    break;
                case DiceType.Fire_At_Multiplier1_4:
                    RewardStringDescription = Localization.GetText(641);
                    break;
                case DiceType.Water_At_Multiplier1_4:
                    RewardStringDescription = Localization.GetText(641);
                    break;
                case DiceType.Forest_At_Multiplier1_5:
                    RewardStringDescription = Localization.GetText(641);
                    break;
                case DiceType.Fire_At_Multiplier1_5:
                    RewardStringDescription = Localization.GetText(641);
                    break;
                case DiceType.Water_At_Multiplier1_5:
                    RewardStringDescription = Localization.GetText(641);
                    break;
                case DiceType.Forest_At_Multiplier1_6:
                    RewardStringDescription = Localization.GetText(641);
                    break;
                case DiceType.Fire_At_Multiplier1_6:
                    RewardStringDescription = Localization.GetText(641);
                    break;
                case DiceType.Water_At_Multiplier1_6:
                    RewardStringDescription = Localization.GetText(641);
                    break;
                // The elemental Times tiers share IDs 696 to 704 with AttackDiceTimestwo to
                // AttackDiceTimesSix, tier by tier.
                case DiceType.Forest_AtDiceTimestwo:
                    RewardStringDescription = Localization.GetText(696);
                    break;
                case DiceType.Fire_AtDiceTimestwo:
                    RewardStringDescription = Localization.GetText(696);
                    break;
                case DiceType.Water_AtDiceTimestwo:
                    RewardStringDescription = Localization.GetText(696);
                    break;
                case DiceType.Forest_AtDiceTimesThree:
                    RewardStringDescription = Localization.GetText(698);
                    break;
                case DiceType.Fire_AtDiceTimesThree:
                    RewardStringDescription = Localization.GetText(698);
                    break;
                case DiceType.Water_AtDiceTimesThree:
                    RewardStringDescription = Localization.GetText(698);
                    break;
                case DiceType.Forest_AtDiceTimesFour:
                    RewardStringDescription = Localization.GetText(700);
                    break;
                case DiceType.Fire_AtDiceTimesFour:
                    RewardStringDescription = Localization.GetText(700);
                    break;
                case DiceType.Water_AtDiceTimesFour:
                    RewardStringDescription = Localization.GetText(700);
                    break;
                case DiceType.Forest_AtDiceTimesFive:
                    RewardStringDescription = Localization.GetText(702);
                    break;
                case DiceType.Fire_AtDiceTimesFive:
                    RewardStringDescription = Localization.GetText(702);
                    break;
                case DiceType.Water_AtDiceTimesFive:
                    RewardStringDescription = Localization.GetText(702);
                    break;
                case DiceType.Forest_AtDiceTimesSix:
                    RewardStringDescription = Localization.GetText(704);
                    break;
                case DiceType.Fire_AtDiceTimesSix:
                    RewardStringDescription = Localization.GetText(704);
                    break;
                case DiceType.Water_AtDiceTimesSix:
                    RewardStringDescription = Localization.GetText(704);
                    break;

                // Party dice get their text from other helpers, not from fixed text IDs.
                case DiceType.MultiHealth:
                    // Each MultiHealth type asks DiceDescriptions, passing its own type together
                    // with Element_Or_AttackType.Health.
                    RewardStringDescription = DiceDescriptions.GetDiceDescription(dicetype, Element_Or_AttackType.Health);
                    break;
                case DiceType.MultiHealthResult3_6:
                    RewardStringDescription = DiceDescriptions.GetDiceDescription(dicetype, Element_Or_AttackType.Health);
                    break;
                case DiceType.MultiHealthResult4_6:
                    RewardStringDescription = DiceDescriptions.GetDiceDescription(dicetype, Element_Or_AttackType.Health);
                    break;
                case DiceType.MultiHealthTimes_2:
                    RewardStringDescription = DiceDescriptions.GetDiceDescription(dicetype, Element_Or_AttackType.Health);
                    break;
                case DiceType.MultiHealthTimes_3:
                    RewardStringDescription = DiceDescriptions.GetDiceDescription(dicetype, Element_Or_AttackType.Health);
                    break;
                case DiceType.MultiHealthTimes_4:
                    RewardStringDescription = DiceDescriptions.GetDiceDescription(dicetype, Element_Or_AttackType.Health);
                    break;
                case DiceType.MultiHealthTimes_5:
                    RewardStringDescription = DiceDescriptions.GetDiceDescription(dicetype, Element_Or_AttackType.Health);
                    break;
                case DiceType.MultiHealthTimes_6:
                    RewardStringDescription = DiceDescriptions.GetDiceDescription(dicetype, Element_Or_AttackType.Health);
                    break;
                // From here to the last vampire case, the description comes from
                // UpgradeOverlay.GetDiceTypeToDiceDescString with the type itself. Those texts are
                // therefore built in UpgradeOverlay, not in this switch.
                case DiceType.MultiAttack:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiAttackGreaterThan1:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiAttackGreaterThan2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiAttackGreaterThan3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiAttackTimes2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiAttackTimes3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiAttackTimes4:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiAttackTimes5:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiAttackTimes6:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiFire_Attack:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiFire_AttackGreaterThan1:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiFire_AttackGreaterThan2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiFire_AttackGreaterThan3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiFire_AttackTimes2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiFire_AttackTimes3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiFire_AttackTimes4:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiFire_AttackTimes5:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiFire_AttackTimes6:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiForest_Attack:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiForest_AttackGreaterThan1:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiForest_AttackGreaterThan2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiForest_AttackGreaterThan3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiForest_AttackTimes2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiForest_AttackTimes3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiForest_AttackTimes4:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiForest_AttackTimes5:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiForest_AttackTimes6:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiWater_Attack:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiWater_AttackGreaterThan1:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiWater_AttackGreaterThan2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiWater_AttackGreaterThan3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiWater_AttackTimes2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiWater_AttackTimes3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiWater_AttackTimes4:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiWater_AttackTimes5:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiWater_AttackTimes6:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiPoison:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiPoisonGreaterThan1:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiPoisonGreaterThan2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiPoisonGreaterThan3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiPoisonTimes2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiPoisonTimes3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiPoisonTimes4:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiPoisonTimes5:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.MultiPoisonTimes6:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                // Every vampire family, plain and elemental, takes the same UpgradeOverlay route
                // as the party attack and poison types above.
                case DiceType.Vampire:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.Vampire_GreaterThanOne:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.Vampire_GreaterThanTwo:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.Vampire_GreaterThanThree:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.Vampire_Multiplier1_2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.Vampire_Multiplier1_3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.Vampire_Multiplier1_4:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.Vampire_Multiplier1_5:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.Vampire_Multiplier1_6:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireTimes2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireTimes3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireTimes4:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireTimes5:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireTimes6:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireFire:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireFire_GreaterThanOne:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireFire_GreaterThanTwo:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireFire_GreaterThanThree:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireFire_Multiplier1_2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireFire_Multiplier1_3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireFire_Multiplier1_4:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireFire_Multiplier1_5:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireFire_Multiplier1_6:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireFireTimes2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireFireTimes3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireFireTimes4:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireFireTimes5:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireFireTimes6:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireWater:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireWater_GreaterThanOne:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireWater_GreaterThanTwo:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireWater_GreaterThanThree:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireWater_Multiplier1_2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireWater_Multiplier1_3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireWater_Multiplier1_4:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireWater_Multiplier1_5:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireWater_Multiplier1_6:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireWaterTimes2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireWaterTimes3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireWaterTimes4:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireWaterTimes5:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireWaterTimes6:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireForest:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireForest_GreaterThanOne:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireForest_GreaterThanTwo:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireForest_GreaterThanThree:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireForest_Multiplier1_2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireForest_Multiplier1_3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireForest_Multiplier1_4:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireForest_Multiplier1_5:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireForest_Multiplier1_6:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireForestTimes2:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireForestTimes3:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireForestTimes4:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireForestTimes5:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                case DiceType.VampireForestTimes6:
                    RewardStringDescription = UpgradeOverlay.GetDiceTypeToDiceDescString(dicetype);
                    break;
                // Types with no case end up here, for example DigitDiceA, DigitDiceB, None and
                // InactiveDice_LockedForever. Their name is still returned normally; only the
                // description becomes this fixed English string.
                default:
                    RewardStringDescription = "String Not Found";

                    break;
            }
            // Returns the name worked out before the switch. By this point every path has written
            // the out description.
            return retstring;
        }

        /// <summary>
        /// Rolls a new RollResult and sets the tint for the current dicetype, then sets PointsType,
        /// IsMultiplier and a fresh elemental overlay. The MinValue and MaxValue parameters hide
        /// the fields of the same name, so those fields are not changed here.
        /// </summary>
        public void SetUpRoll(Random Rnd, int MinValue, int MaxValue)
        {
            // A MaxValue of exactly 7 turns on ValAlter. That raises the top of every range below
            // that adds ValAlter by one, so a 1_2 die rolls 1 to 3 instead of 1 to 2.
            bool GiveMinValueOf1 = false;
            // Only exactly 7 turns this on; a MaxValue of 6 or 8 leaves ValAlter at 0.
            if (MaxValue == 7)
            {
                GiveMinValueOf1 = true;
            }
            int ValAlter = 0;
            if (GiveMinValueOf1 == true)
            {
                ValAlter = 1;
            }
            // Rnd.Next has an exclusive upper bound, so this rolls MinValue..MaxValue, plus one
            // more value when MaxValue is 7. For example, min 1 and max 7 give Next(1, 9), so the
            // result is 1 to 8. The type branches below replace this roll for every listed type.
            RollResult = Rnd.Next(MinValue, MaxValue + 1 + ValAlter);
            // White is the starting tint. Every listed type sets its own tint below, and unlisted
            // types end with the magenta tint in the final else.
            SetAllColours(1, 1, 1);
            // Full opacity is the default for each roll. Only the Locked and EmptySlot branch
            // below lowers it again.
            SetAlpha(false, 0, 1, 1);
            // This is the first branch, so plain attack and the four plain party attack types are
            // matched before any other test.
            if (dicetype == DiceType.Attack ||
            dicetype == DiceType.Fire_At ||
            dicetype == DiceType.Water_At ||
            dicetype == DiceType.Forest_At ||
            dicetype == DiceType.MultiWater_Attack ||
            dicetype == DiceType.MultiFire_Attack ||
            dicetype == DiceType.MultiAttack ||
            dicetype == DiceType.MultiForest_Attack)
            {
                // Plain attack types ignore ValAlter. Their range is always MinValue..MaxValue
                // inclusive, even when MaxValue is 7.
                RollResult = Rnd.Next(MinValue, MaxValue + 1);
                SetAllColours(1, 1, 1);
            }
            else if (dicetype == DiceType.Attack_Multiplier1_2 || dicetype == DiceType.Fire_At_Multiplier1_2 || dicetype == DiceType.Water_At_Multiplier1_2 || dicetype == DiceType.Forest_At_Multiplier1_2)
            {
                // Next(1, 3) gives 1 or 2. The "1_N" multiplier types roll 1..N, and each step up
                // in N also brightens the tint a little.
                RollResult = Rnd.Next(1, 3 + ValAlter);
                SetAllColours(0.3f, 0.3f, 0);
            }
            else if (dicetype == DiceType.Attack_Multiplier1_3 || dicetype == DiceType.Fire_At_Multiplier1_3 || dicetype == DiceType.Water_At_Multiplier1_3 || dicetype == DiceType.Forest_At_Multiplier1_3)
            {
                // 1_3 rolls 1..3, or 1..4 when ValAlter is 1.
                RollResult = Rnd.Next(1, 4 + ValAlter);
                SetAllColours(0.35f, 0.35f, 0.05f);
            }
            else if (dicetype == DiceType.Attack_Multiplier1_4 || dicetype == DiceType.Fire_At_Multiplier1_4 || dicetype == DiceType.Water_At_Multiplier1_4 || dicetype == DiceType.Forest_At_Multiplier1_4)
            {
                // 1_4: Next(1, 5) gives 1, 2, 3 or 4.
                RollResult = Rnd.Next(1, 5 + ValAlter);
                SetAllColours(0.4f, 0.4f, 0.1f);
            }
            else if (dicetype == DiceType.Attack_Multiplier1_5 || dicetype == DiceType.Fire_At_Multiplier1_5 || dicetype == DiceType.Water_At_Multiplier1_5 || dicetype == DiceType.Forest_At_Multiplier1_5)
            {
                RollResult = Rnd.Next(1, 6 + ValAlter);
                SetAllColours(0.45f, 0.45f, 0.15f);
            }
            else if (dicetype == DiceType.Attack_Multiplier1_6 || dicetype == DiceType.Fire_At_Multiplier1_6 || dicetype == DiceType.Water_At_Multiplier1_6 || dicetype == DiceType.Forest_At_Multiplier1_6)
            {
                // 1_6 spans 1..6 like an ordinary die, and 1..7 when ValAlter is 1. If the
                // constructor draws a 7, it uses SevenRect for the face.
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.5f, 0.5f, 0.2f);
            }
            else if (dicetype == DiceType.Attack_Multiplier_GreaterThanOne || dicetype == DiceType.Fire_At_Multiplier_GreaterThanOne || dicetype == DiceType.Water_At_Multiplier_GreaterThanOne || dicetype == DiceType.Forest_At_Multiplier_GreaterThanOne)
            {
                // The "GreaterThan" multiplier types have a raised floor. GreaterThanOne rolls
                // 2..6, or 2..7 when ValAlter is 1.
                RollResult = Rnd.Next(2, 7 + ValAlter);
                SetAllColours(0.6f, 0.5f, 0.2f);
            }
            else if (dicetype == DiceType.Attack_Multiplier_GreaterThanTwo || dicetype == DiceType.Fire_At_Multiplier_GreaterThanTwo || dicetype == DiceType.Water_At_Multiplier_GreaterThanTwo || dicetype == DiceType.Forest_At_Multiplier_GreaterThanTwo)
            {
                // Floor 3, top 6: Next(3, 7) gives 3, 4, 5 or 6.
                RollResult = Rnd.Next(3, 7 + ValAlter);
                SetAllColours(0.7f, 0.6f, 0.2f);
            }
            else if (dicetype == DiceType.Attack_Multiplier_GreaterThanThree || dicetype == DiceType.Fire_At_Multiplier_GreaterThanThree || dicetype == DiceType.Water_At_Multiplier_GreaterThanThree|| dicetype == DiceType.Forest_At_Multiplier_GreaterThanThree)
            {
                // A floor of 4 leaves three results, 4..6, or four results with ValAlter.
                RollResult = Rnd.Next(4, 7 + ValAlter);
                SetAllColours(0.8f, 0.7f, 0.2f);
            }
            else if (dicetype == DiceType.Attack_GreaterThanOne || dicetype == DiceType.Fire_At_GreaterThanOne || dicetype == DiceType.Water_At_GreaterThanOne || dicetype == DiceType.Forest_At_GreaterThanOne ||
                dicetype == DiceType.MultiAttackGreaterThan1 || dicetype == DiceType.MultiFire_AttackGreaterThan1 || dicetype == DiceType.MultiForest_AttackGreaterThan1 || dicetype == DiceType.MultiWater_AttackGreaterThan1)
            {
                // The "GreaterThan" attack types share their ranges with the matching Multi types,
                // but use warmer orange tints.
                RollResult = Rnd.Next(2, 7 + ValAlter);
                SetAllColours(0.5f, 0.25f, 0.1f);
            }
            else if (dicetype == DiceType.Attack_GreaterThanTwo || dicetype == DiceType.Fire_At_GreaterThanTwo || dicetype == DiceType.Water_At_GreaterThanTwo || dicetype == DiceType.Forest_At_GreaterThanTwo ||
                dicetype == DiceType.MultiAttackGreaterThan2 || dicetype == DiceType.MultiFire_AttackGreaterThan2 || dicetype == DiceType.MultiForest_AttackGreaterThan2 || dicetype == DiceType.MultiWater_AttackGreaterThan2)
            {
                // The same 3..6 range as the multiplier GreaterThanTwo branch, with a deeper
                // orange tint.
                RollResult = Rnd.Next(3, 7 + ValAlter);
                SetAllColours(0.7f, 0.35f, 0.1f);
            }
            else if (dicetype == DiceType.Attack_GreaterThanThree || dicetype == DiceType.Fire_At_GreaterThanThree || dicetype == DiceType.Water_At_GreaterThanThree || dicetype == DiceType.Forest_At_GreaterThanThree ||
                dicetype == DiceType.MultiAttackGreaterThan3 || dicetype == DiceType.MultiFire_AttackGreaterThan3 || dicetype == DiceType.MultiForest_AttackGreaterThan3 || dicetype == DiceType.MultiWater_AttackGreaterThan3)
            {
                // 4..6, the narrowest plain attack range, with the strongest orange of the three
                // GreaterThan tints.
                RollResult = Rnd.Next(4, 7 + ValAlter);
                SetAllColours(0.9f, 0.45f, 0.1f);
            }
            else if (dicetype == DiceType.AttackDiceTimestwo || dicetype == DiceType.Fire_AtDiceTimestwo || dicetype == DiceType.Water_AtDiceTimestwo || dicetype == DiceType.Forest_AtDiceTimestwo ||
                dicetype == DiceType.MultiAttackTimes2 || dicetype == DiceType.MultiFire_AttackTimes2 || dicetype == DiceType.MultiWater_AttackTimes2 || dicetype == DiceType.MultiForest_AttackTimes2)
            {
                // The "Times" attack types keep the caller's MinValue as the floor and cap the top
                // at 6 (7 with ValAlter). Any multiplying is done elsewhere, through
                // IsThisASelfMultiplierDice.
                RollResult = Rnd.Next(MinValue, 7 + ValAlter);
                SetAllColours(0.5f, 0.1f, 0.1f);
            }
            else if (dicetype == DiceType.AttackDiceTimesThree || dicetype == DiceType.Fire_AtDiceTimesThree || dicetype == DiceType.Water_AtDiceTimesThree || dicetype == DiceType.Forest_AtDiceTimesThree ||
                dicetype == DiceType.MultiAttackTimes3 || dicetype == DiceType.MultiFire_AttackTimes3 || dicetype == DiceType.MultiWater_AttackTimes3 || dicetype == DiceType.MultiForest_AttackTimes3)
            {
                // Like every Times branch, this takes its floor from the caller's MinValue.
                // Random.Next returns the lower bound when both bounds are equal and throws
                // ArgumentOutOfRangeException when the lower bound is larger. So a MinValue of 7
                // with ValAlter 0 always gives 7, and 8 throws.
                RollResult = Rnd.Next(MinValue, 7 + ValAlter);
                SetAllColours(0.6f, 0.1f, 0.1f);
            }
            else if (dicetype == DiceType.AttackDiceTimesFour || dicetype == DiceType.Fire_AtDiceTimesFour || dicetype == DiceType.Water_AtDiceTimesFour || dicetype == DiceType.Forest_AtDiceTimesFour ||
                dicetype == DiceType.MultiAttackTimes4 || dicetype == DiceType.MultiFire_AttackTimes4 || dicetype == DiceType.MultiWater_AttackTimes4 || dicetype == DiceType.MultiForest_AttackTimes4)
            {
                RollResult = Rnd.Next(MinValue, 7 + ValAlter);
                SetAllColours(0.7f, 0.1f, 0.1f);
            }
            else if (dicetype == DiceType.AttackDiceTimesFive || dicetype == DiceType.Fire_AtDiceTimesFive || dicetype == DiceType.Water_AtDiceTimesFive || dicetype == DiceType.Forest_AtDiceTimesFive ||
                dicetype == DiceType.MultiAttackTimes5 || dicetype == DiceType.MultiFire_AttackTimes5 || dicetype == DiceType.MultiWater_AttackTimes5 || dicetype == DiceType.MultiForest_AttackTimes5)
            {
                RollResult = Rnd.Next(MinValue, 7 + ValAlter);
                SetAllColours(0.8f, 0.1f, 0.1f);
            }
            else if (dicetype == DiceType.AttackDiceTimesSix || dicetype == DiceType.Fire_AtDiceTimesSix || dicetype == DiceType.Water_AtDiceTimesSix || dicetype == DiceType.Forest_AtDiceTimesSix ||
                dicetype == DiceType.MultiAttackTimes6 || dicetype == DiceType.MultiFire_AttackTimes6 || dicetype == DiceType.MultiWater_AttackTimes6 || dicetype == DiceType.MultiForest_AttackTimes6)
            {
                RollResult = Rnd.Next(MinValue, 7 + ValAlter);
                SetAllColours(0.9f, 0.1f, 0.1f);
            }
            else if (dicetype == DiceType.Health)
            {
                // Health ignores the caller's range: always 1..6, or 1..7 with ValAlter.
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.1f, 0.4f, 0.1f);
            }
            else if (dicetype == DiceType.HealthMult1_2)
            {
                // The health 1_N types copy the attack 1_N ranges, with green tints that get
                // brighter as N grows.
                RollResult = Rnd.Next(1, 3 + ValAlter);
                SetAllColours(0.1f, 0.5f, 0.25f);
            }
            else if (dicetype == DiceType.HealthMult1_3)
            {
                RollResult = Rnd.Next(1, 4 + ValAlter);
                SetAllColours(0.1f, 0.6f, 0.3f);
            }
            else if (dicetype == DiceType.HealthMult1_4)
            {
                RollResult = Rnd.Next(1, 5 + ValAlter);
                SetAllColours(0.1f, 0.7f, 0.35f);
            }
            else if (dicetype == DiceType.HealthMult1_5)
            {
                RollResult = Rnd.Next(1, 6 + ValAlter);
                SetAllColours(0.1f, 0.8f, 0.4f);
            }
            else if (dicetype == DiceType.HealthMult1_6)
            {
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.1f, 0.9f, 0.45f);
            }
            else if (dicetype == DiceType.HealthMult_GreaterThanOne)
            {
                // The HealthMult GreaterThan tiers have floors of 2, 3 and 4 and a top of 6.
                RollResult = Rnd.Next(2, 7 + ValAlter);
                SetAllColours(0.3f, 0.6f, 0.2f);
            }
            else if (dicetype == DiceType.HealthMult_GreaterThanTwo)
            {
                RollResult = Rnd.Next(3, 7 + ValAlter);
                SetAllColours(0.35f, 0.7f, 0.2f);
            }
            else if (dicetype == DiceType.HealthMult_GreaterThanThree)
            {
                RollResult = Rnd.Next(4, 7 + ValAlter);
                SetAllColours(0.4f, 0.8f, 0.2f);
            }
            else if (dicetype == DiceType.Health_GreaterThanOne)
            {
                // The plain Health GreaterThan tiers use the same floors as the HealthMult ones
                // above, in darker greens.
                RollResult = Rnd.Next(2, 7 + ValAlter);
                SetAllColours(0.1f, 0.6f, 0.1f);
            }
            else if (dicetype == DiceType.Health_GreaterThanTwo)
            {
                RollResult = Rnd.Next(3, 7 + ValAlter);
                SetAllColours(0.15f, 0.65f, 0.15f);
            }
            else if (dicetype == DiceType.Health_GreaterThanThree)
            {
                RollResult = Rnd.Next(4, 7 + ValAlter);
                SetAllColours(0.2f, 0.7f, 0.2f);
            }
            else if (dicetype == DiceType.PoisonDice || dicetype == DiceType.MultiPoisonGreaterThan1)
            {
                // PoisonDice is matched by this branch, so it rolls 1..6, or 1..7, with this
                // purple. Only MultiPoisonGreaterThan1 takes the raised floor of 2 here.
                if (dicetype == DiceType.MultiPoisonGreaterThan1)
                {
                    RollResult = Rnd.Next(2, 7 + ValAlter);
                }
                else
                {
                    RollResult = Rnd.Next(1, 7 + ValAlter);
                }
                SetAllColours(0.4f, 0.12f, 0.7f);
            }
            else if (dicetype == DiceType.PoisonDice || dicetype == DiceType.MultiPoisonGreaterThan2)
            {
                if (dicetype == DiceType.MultiPoisonGreaterThan2)
                {
                    // MultiPoisonGreaterThan2 rolls 3..6.
                    RollResult = Rnd.Next(3, 7 + ValAlter);
                }
                else
                {
                    RollResult = Rnd.Next(1, 7 + ValAlter);
                }
                SetAllColours(0.43f, 0.12f, 0.8f);
            }
            else if (dicetype == DiceType.PoisonDice || dicetype == DiceType.MultiPoisonGreaterThan3)
            {
                if (dicetype == DiceType.MultiPoisonGreaterThan3)
                {
                    // MultiPoisonGreaterThan3 rolls 4..6.
                    RollResult = Rnd.Next(4, 7 + ValAlter);
                }
                else
                {
                    RollResult = Rnd.Next(1, 7 + ValAlter);
                }
                SetAllColours(0.45f, 0.12f, 8.5f);
            }
            else if (dicetype == DiceType.PoisonDice || dicetype == DiceType.MultiPoison)
            {
                // MultiPoison keeps the caller's MinValue as its floor, like the Times types
                // below.
                RollResult = Rnd.Next(MinValue, 7 + ValAlter);
                SetAllColours(0.25f, 0.1f, 0.5f);
            }
            else if (dicetype == DiceType.PoisonDiceTimesTwo || dicetype == DiceType.MultiPoisonTimes2)
            {
                // The poison Times types roll like the attack Times types, from MinValue up to 6.
                // IsThisASelfMultiplierDice supplies their multiplier.
                RollResult = Rnd.Next(MinValue, 7 + ValAlter);
                SetAllColours(0.35f, 0.1f, 0.7f);
            }
            else if (dicetype == DiceType.PoisonDiceTimesThree || dicetype == DiceType.MultiPoisonTimes3)
            {
                RollResult = Rnd.Next(MinValue, 7 + ValAlter);
                SetAllColours(0.4f, 0.1f, 0.8f);
            }
            else if (dicetype == DiceType.PoisonDiceTimesFour || dicetype == DiceType.MultiPoisonTimes4)
            {
                RollResult = Rnd.Next(MinValue, 7 + ValAlter);
                SetAllColours(0.425f, 0.1f, 8.5f);
            }
            else if (dicetype == DiceType.PoisonDiceTimesFive || dicetype == DiceType.MultiPoisonTimes5)
            {

                RollResult = Rnd.Next(MinValue, 7 + ValAlter);
                SetAllColours(0.45f, 0.1f, 9f);
            }
            else if (dicetype == DiceType.PoisonDieceTimesSix || dicetype == DiceType.MultiPoisonTimes6)
            {

                RollResult = Rnd.Next(MinValue, 7 + ValAlter);
                SetAllColours(0.5f, 0.1f, 1f);
            }
            else if (dicetype == DiceType.Locked || dicetype == DiceType.EmptySlot)
            {

                // Locked and empty slots still get a 1..4 result, because it picks the face drawn
                // on the slot. The result is shown dimmed.
                RollResult = Rnd.Next(1, 5);
                SetAllColours(0.1f, 0.1f, 0.1f);
                // Reapplies alpha after the default full opacity set above, so these slots stay at
                // 0.3.
                SetAlpha(false, 0, 0.3f, 0.3f);
            }
            else if (dicetype == DiceType.MultiHealth)
            {
                // Party health types ignore the caller's range. MultiHealth and the
                // MultiHealthTimes types all roll 1..6 and differ here only in tint; the Times
                // multiplier comes from IsThisASelfMultiplierDice.
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.1f, 0.4f, 0.1f);
            }
            else if (dicetype == DiceType.MultiHealthTimes_2)
            {
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.1f, 0.5f, 0.25f);
            }
            else if (dicetype == DiceType.MultiHealthTimes_3)
            {
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.1f, 0.6f, 0.3f);
            }
            else if (dicetype == DiceType.MultiHealthTimes_4)
            {
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.1f, 0.7f, 0.35f);
            }
            else if (dicetype == DiceType.MultiHealthTimes_5)
            {
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.1f, 0.8f, 0.4f);
            }
            else if (dicetype == DiceType.MultiHealthTimes_6)
            {
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.1f, 0.9f, 0.45f);
            }
            else if (dicetype == DiceType.MultiHealthResult3_6)
            {
                // MultiHealthResult3_6 uses a floor of 3: 3..6, or 3..7 with ValAlter.
                RollResult = Rnd.Next(3, 7 + ValAlter);
                SetAllColours(0.4f, 0.7f, 0.2f);
            }
            else if (dicetype == DiceType.MultiHealthResult4_6)
            {
                RollResult = Rnd.Next(4, 7 + ValAlter);
                SetAllColours(0.2f, 0.8f, 0.2f);
            }
            else if (dicetype == DiceType.Vampire ||
                dicetype == DiceType.VampireFire ||
                dicetype == DiceType.VampireWater ||
                dicetype == DiceType.VampireForest)
            {
                // The plain vampire types always start at 1, whatever MinValue the caller passes.
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.3f, 0.1f, 0.1f);
            }
            else if (dicetype == DiceType.Vampire_GreaterThanOne ||
                dicetype == DiceType.VampireFire_GreaterThanOne ||
                dicetype == DiceType.VampireWater_GreaterThanOne ||
                dicetype == DiceType.VampireForest_GreaterThanOne)
            {
                // From here on every vampire tier uses the same tint (0.3, 0.4, 0.1); only the
                // range changes from tier to tier.
                RollResult = Rnd.Next(2, 7 + ValAlter);
                SetAllColours(0.3f, 0.4f, 0.1f);
            }
            else if (dicetype == DiceType.Vampire_GreaterThanTwo ||
                dicetype == DiceType.VampireFire_GreaterThanTwo ||
                dicetype == DiceType.VampireWater_GreaterThanTwo ||
                dicetype == DiceType.VampireForest_GreaterThanTwo)
            {
                RollResult = Rnd.Next(3, 7 + ValAlter);
                SetAllColours(0.3f, 0.4f, 0.1f);
            }
            else if (dicetype == DiceType.Vampire_GreaterThanThree ||
                dicetype == DiceType.VampireFire_GreaterThanThree ||
                dicetype == DiceType.VampireWater_GreaterThanThree ||
                dicetype == DiceType.VampireForest_GreaterThanThree)
            {
                RollResult = Rnd.Next(4, 7 + ValAlter);
                SetAllColours(0.3f, 0.4f, 0.1f);
            }
            else if (dicetype == DiceType.Vampire_Multiplier1_2 ||
                dicetype == DiceType.VampireFire_Multiplier1_2 ||
                dicetype == DiceType.VampireWater_Multiplier1_2 ||
                dicetype == DiceType.VampireForest_Multiplier1_2)
            {
                // The vampire 1_N tiers copy the attack 1_N ranges, 1..N.
                RollResult = Rnd.Next(1, 3 + ValAlter);
                SetAllColours(0.3f, 0.4f, 0.1f);
            }
            else if (dicetype == DiceType.Vampire_Multiplier1_3 ||
                dicetype == DiceType.VampireFire_Multiplier1_3 ||
                dicetype == DiceType.VampireWater_Multiplier1_3 ||
                dicetype == DiceType.VampireForest_Multiplier1_3)
            {
                RollResult = Rnd.Next(1, 4 + ValAlter);
                SetAllColours(0.3f, 0.4f, 0.1f);
            }
            else if (dicetype == DiceType.Vampire_Multiplier1_4 ||
                dicetype == DiceType.VampireFire_Multiplier1_4 ||
                dicetype == DiceType.VampireWater_Multiplier1_4 ||
                dicetype == DiceType.VampireForest_Multiplier1_4)
            {
                RollResult = Rnd.Next(1, 5 + ValAlter);
                SetAllColours(0.3f, 0.4f, 0.1f);
            }
            else if (dicetype == DiceType.Vampire_Multiplier1_5 ||
                dicetype == DiceType.VampireFire_Multiplier1_5 ||
                dicetype == DiceType.VampireWater_Multiplier1_5 ||
                dicetype == DiceType.VampireForest_Multiplier1_5)
            {
                RollResult = Rnd.Next(1, 6 + ValAlter);
                SetAllColours(0.3f, 0.4f, 0.1f);
            }
            else if (dicetype == DiceType.Vampire_Multiplier1_6 ||
                dicetype == DiceType.VampireFire_Multiplier1_6 ||
                dicetype == DiceType.VampireWater_Multiplier1_6 ||
                dicetype == DiceType.VampireForest_Multiplier1_6)
            {
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.3f, 0.4f, 0.1f);
            }
            else if (dicetype == DiceType.VampireTimes2 ||
                dicetype == DiceType.VampireFireTimes2 ||
                dicetype == DiceType.VampireWaterTimes2 ||
                dicetype == DiceType.VampireForestTimes2)
            {
                // The vampire Times tiers roll 1..6 whatever MinValue is, unlike the attack Times
                // tiers, which start at MinValue.
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.3f, 0.4f, 0.1f);
            }
            else if (dicetype == DiceType.VampireTimes3||
                dicetype == DiceType.VampireFireTimes3 ||
                dicetype == DiceType.VampireWaterTimes3 ||
                dicetype == DiceType.VampireForestTimes3)
            {
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.3f, 0.4f, 0.1f);
            }
            else if (dicetype == DiceType.VampireTimes4 ||
                dicetype == DiceType.VampireFireTimes4 ||
                dicetype == DiceType.VampireWaterTimes4 ||
                dicetype == DiceType.VampireForestTimes4)
            {
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.3f, 0.4f, 0.1f);
            }
            else if (dicetype == DiceType.VampireTimes5 ||
                dicetype == DiceType.VampireFireTimes5 ||
                dicetype == DiceType.VampireWaterTimes5 ||
                dicetype == DiceType.VampireForestTimes5)
            {
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.3f, 0.4f, 0.1f);
            }
            else if (dicetype == DiceType.VampireTimes6 ||
                dicetype == DiceType.VampireFireTimes6 ||
                dicetype == DiceType.VampireWaterTimes6 ||
                dicetype == DiceType.VampireForestTimes6)
            {
                RollResult = Rnd.Next(1, 7 + ValAlter);
                SetAllColours(0.3f, 0.4f, 0.1f);
            }
            else
            {
                // Types with no branch, such as DigitDiceA, DigitDiceB and
                // InactiveDice_LockedForever, keep the generic roll made at the top and get this
                // magenta tint. Example: MinValue 1 and MaxValue 6 give Next(1, 7), so a result of
                // 1..6.
                SetAllColours(1, 0.1f, 1);
            }


            // IsMultiplier is only ever set to true here. A later roll of a non-multiplier type
            // does not clear it.
            if (IsThisAMultiplierDice(dicetype) == true)
            {
                IsMultiplier = true;
            }
            // Attack is the default. Poison is checked before health, so a type found in both
            // lists would count as Poison.
            PointsType = DicePointsType.Attack;
            if (IsThisAPoisonDice(dicetype) == true)
            {
                // Single and party poison types both count as Poison.
                PointsType = DicePointsType.Poison;
            }
            else if (IsThisAHealthDice(dicetype) == true)
            {
                // Health, HealthMult and MultiHealth types become Heal. Vampire types are in
                // neither list, so they stay Attack.
                PointsType = DicePointsType.Heal;
            }
            // Called on every roll, so an elemental die picks a new overlay variant each time it
            // is rerolled.
            GetElementalOverlayRectangle();
        }

        /// <summary>
        /// Tints the die to show a Double, Triple or Quadruple bonus and records the bonus type.
        /// Other values leave both unchanged.
        /// </summary>
        public void SetDiceBonusColours(DicePointsType dicepoints)
        {
            // Double and Triple make the same SetColours call and keep the current colour targets.
            // Only the label that DrawDice shows tells them apart.
            if (dicepoints == DicePointsType.Double)
            {
                SetColours(false, 1, 0.4f, 1, 0.2f, fTargetRed, fTargetGreen, fTargetBlue);
                // Recording the bonus here makes DrawDice show the bonus label instead of
                // RollResult.
                dicepointstype = DicePointsType.Double;
            }
            if (dicepoints == DicePointsType.Triple)
            {
                SetColours(false, 1, 0.4f, 1, 0.2f, fTargetRed, fTargetGreen, fTargetBlue);
                dicepointstype = DicePointsType.Triple;
            }
            if (dicepoints == DicePointsType.Quadruple)
            {
                SetColours(false, 1, 0.03f, 1, 0, fTargetRed, fTargetGreen, fTargetBlue);
                dicepointstype = DicePointsType.Quadruple;
            }
        }

        /// <summary>
        /// Starts the shared tray slide, either off-screen to RollOffsetOffscreenTarget or back to
        /// zero. The timer resets so each slide starts from the beginning of the curve.
        /// </summary>
        public static void BeginLerp(bool LerpOffScreen)
        {
            OffsetLerpTimer = 0;
            if (LerpOffScreen == true)
            {
                // This only sets the target. The offset itself moves in UpdateReRollLerp, which
                // has to be called each frame for the slide to happen.
                TargetReRollOffset = RollOffsetOffscreenTarget;
            }
            else
            {
                TargetReRollOffset = Vector2.Zero;
            }
        }

        /// <summary>
        /// ReRollLerpOffSceenComplete is true only on the one frame the offset reaches a non-zero
        /// target. It is false again on the next frame, so callers must check it every frame.
        /// </summary>
        public static void UpdateReRollLerp(float DeltaTime)
        {
            // When the offset already equals the target, the slide is finished or never started,
            // so nothing moves.
            if (TargetReRollOffset != ReRollOffset)
            {
                ReRollLerpOffSceenComplete = false;
                // LerpVector gets DeltaTime times 3 and the timer by reference, and writes the new
                // position straight into ReRollOffset.
                MathStuff.LerpVector(DeltaTime * 3, 0.5f, 0.3f, ref OffsetLerpTimer, TargetReRollOffset, ref ReRollOffset);
                // Completion is reported only for a non-zero target, so the slide back to zero
                // never raises the flag.
                if ((TargetReRollOffset == ReRollOffset) && (ReRollOffset != Vector2.Zero))
                {
                    ReRollLerpOffSceenComplete = true;
                }
            }
            else
            {
                ReRollLerpOffSceenComplete = false;
            }
        }

        /// <summary>
        /// Character-select dice use the same hit test, with no neighbours and no row stretch.
        /// </summary>
        public bool UpdateDiceForCharacterSelect(Vector2[] MultitouchTapArray, float DeltaTime, Vector2 DicePositionOffset)
        {
            bool diceTapped = false;
            // DureingGameLoopCheck is true, so a hit also stops the die and plays the stop sound.
            // ThisDiceID -1 keeps CheckDiceTaps from reading GameDice, which is null here.
            diceTapped = CheckDiceTaps(MultitouchTapArray, DicePositionOffset, true, null, -1);
            return diceTapped;
        }

        /// <summary>
        /// Grows capturepointscale by 2 per second once the die has stopped. It can pass 4 by one
        /// step and is clamped back to 4 on the next frame.
        /// </summary>
        public void UpdateCaptureDiceRollStopped(float DeltaTime)
        {
            // Set on every call, even while the die is still rolling.
            DrawpoiintsWithScale = true;
            if (rolling == false)
            {
                if (capturepointscale < 4)
                {
                    // At 60 frames a second DeltaTime is about 0.0167, so each frame adds about
                    // 0.033 and 4 is reached after about 2 seconds.
                    capturepointscale += DeltaTime * 2;
                }
                else if (capturepointscale > 4)
                {
                    capturepointscale = 4;
                }
            }
        }

        /// <summary>
        /// Returns true on the frame the die stops, either from a tap or from the AI. GameDice and
        /// ThisDiceID are only needed for the wider hit boxes next to dice that have already
        /// stopped.
        /// </summary>
        public bool UpdateDice(Vector2[] MultitouchTapArray, Random Rnd, float DeltaTime, Vector2 DiceHudTargetOffset, Vector2 DiceHUDOffset, GameRoundState gameroundstate, Boolean PlayerTakingTurn, Dice[] GameDice = null, int ThisDiceID = -1)
        {
            // Stays false unless this frame stops the die. A stopped die skips the whole block
            // below, so callers get true only on the stopping frame.
            bool diceTapped = false;
            // The die's own colour state is updated every frame, whether it is rolling or stopped.
            UpdateColours(DeltaTime);
            if (rolling == true)
            {
                // The question mark follows the die, and DrawDice draws it at this copied
                // position.
                QuestionMark.vLocation = vLocation;
                QuestionMark.UpdateColours(DeltaTime);
                // Exact float equality works here because UpdateColours is expected to land on the
                // target. Once it does, a new bright target is chosen, so the question mark keeps
                // cycling colours.
                if (QuestionMark.fRed == QuestionMark.fTargetRed && QuestionMark.fBlue == QuestionMark.fTargetBlue && QuestionMark.fGreen == QuestionMark.fTargetGreen)
                {
                    Game1.GetRandomBrightColour(ref QuestionMark.fTargetRed, ref QuestionMark.fTargetGreen, ref QuestionMark.fTargetBlue, Rnd);
                    QuestionMark.fColourTransitionTime = 0.3f;
                }
                // Every DefaultRollFadeTime (0.1 s) the trail moves along by one: frame 0 becomes
                // 1, 1 becomes 2, and a new frame 0 is chosen. Subtracting instead of resetting
                // keeps the leftover time, so the timing does not drift.
                Timer0 += DeltaTime;
                // Worked example: with DeltaTime 0.016 the timer passes 0.1 on the seventh frame,
                // at 0.112. The trail steps, and 0.012 carries into the next interval.
                if (Timer0 > (Dice.DefaultRollFadeTime))
                {
                    Timer0 -= Dice.DefaultRollFadeTime;
                    // The alpha fades to two thirds over one step. Together with the -0.333 and
                    // -0.666 offsets in DrawDice, this makes the older frames look faded.
                    SetAlpha(false, Dice.DefaultRollFadeTime, 1, 0.6666666f);
                    // The oldest slot is overwritten first, then each frame moves back one slot.
                    // In the other order, frame 0 would overwrite frame 1 before frame 1 had been
                    // copied into slot 2.
                    DrawRect2 = DrawRect1;
                    DrawRect1 = DrawRect0;
                    RectGrid2 = RectGrid1;
                    RectGrid1 = RectGrid0;
                    Offset2 = Offset1;
                    Offset1 = Offset0;
                    // After the shift, RectGrid2 and RectGrid1 hold the two older frames.
                    // Excluding them makes the new face differ from both faces still on screen.
                    DrawRect0 = GetRandomDrawRectangle(Rnd, RectGrid2, out RectGrid0, RectGrid1,-1);
                    // Only the new frame gets new jitter; the older frames keep theirs.
                    SetOffset(out Offset0, Rnd);
                }
              
                // If the Dice is in the Tray ready to be Rolled
                if ((DiceHUDOffset - DiceHudTargetOffset).Length() < 20 && DiceHudTargetOffset.Y == 0 && gameroundstate == GameRoundState.PlayerDiceRolling)
                {
                    // The tray test above needs the HUD to be within 20 units of its target, the
                    // target's Y to be 0, and the round to be in PlayerDiceRolling. Inside that
                    // window only the human player's taps count, and only while
                    // Game1.AllowDiceTaps is true.
                    if (PlayerTakingTurn == true && Game1.AllowDiceTaps == true) // Only allow taps if you're the player
                    {
                        // GameDice and ThisDiceID are passed on so the hit box can widen toward
                        // neighbours that have already stopped.
                        diceTapped = CheckDiceTaps(MultitouchTapArray, DiceHudTargetOffset, true, GameDice, ThisDiceID);

                    }

                    
                }
                else if (ReadyToBeStoppedByAI == true)
                {
                    // Because this is an else, the AI flag is ignored while the tray window above
                    // is open, even when it is not the player's turn. It takes effect once that
                    // condition fails.
                    rolling = false;
                    PlayDicveStopSoundSFX(true);
                    SetAlpha(false, 0, 1, 1);
                    // Returned as true, the same value a successful tap gives.
                    diceTapped = true;
                    // Cleared here so the flag is used up.
                    ReadyToBeStoppedByAI = false;
                }
            }
            return diceTapped;
        }

        /// <summary>
        /// Checks the taps against this die's hit box. A tap that hits is used up, so one touch
        /// cannot stop two dice. When DureingGameLoopCheck is true, a hit also stops the roll and
        /// plays the stop sound.
        /// </summary>
        public bool CheckDiceTaps(Vector2[] MultitouchTapArray, Vector2 DiceHudTargetOffset, bool DureingGameLoopCheck, Dice[] GameDice = null, int ThisDiceID = -1)
        {
            bool diceTapped = false;
            // These are set only while this die is rolling and has a row index. They widen its hit
            // box toward neighbours that have already stopped.
            bool LookInfrontForDiceTap = false;
            bool LookBehindForDiceTap = false;
            if (BlockTaps == false)
            {
                // An ID of -1 means the die is not in a game row, for example on character select.
                // Then the hit box is never widened.
                if (ThisDiceID != -1)
                {
                    // A stopped die keeps the plain hit box.
                    if (rolling == true)
                    {
                        // If the next die has stopped, its screen space can take taps meant for
                        // this die, so the hit box may grow toward it.
                        if (GameDice.Length > ThisDiceID + 1)
                        {
                            // Example: in a row of four, die 1 widens forward once die 2 has
                            // stopped.
                            if (GameDice[ThisDiceID + 1].rolling == false)
                            {
                                LookInfrontForDiceTap = true;
                            }
                        }
                        else if (GameDice.Length < 4 && ThisDiceID + 1 == GameDice.Length)
                        {
                            // For the last die of a row with fewer than four dice, the box widens
                            // forward even though no die is there. Example: GameDice.Length 3 and
                            // ThisDiceID 2 give 2 + 1 == 3.
                            LookInfrontForDiceTap = true;
                        }
                        // Die 0 has nothing behind it, so only later dice look backward.
                        if (ThisDiceID > 0)
                        {
                            if (GameDice.Length > ThisDiceID - 1)
                            {
                                if (GameDice[ThisDiceID - 1].rolling == false)
                                {
                                    LookBehindForDiceTap = true;
                                }
                            }

                        }
                    }
                }
                // InactiveDice_LockedForever never takes taps, so a tap over it stays in the array
                // for other dice.
                if (dicetype != DiceType.InactiveDice_LockedForever)
                {

                    // Entries with a negative X are empty or already used, so they are skipped.
                    for (int i = 0; i < MultitouchTapArray.Length; i++)
                    {
                        // Once one tap hits, the later taps are skipped, so at most one tap is
                        // used per call.
                        if (diceTapped == false && MultitouchTapArray[i].X >= 0)
                        {

                            // This multiplier only scales the height passed to the hit test. Each
                            // branch below sets the width.
                            float heightmultiplier = 1; 

                            // Dice in the game row get a hit box 1.8 times taller, except in PVP.
                            if (ThisDiceID != -1 && Game1.PVP_Active == false)
                            {
                                // Example: a 33-tall face gives 33 × 1.8 = 59.4 before the scale
                                // is applied.
                                heightmultiplier =  1.8f;
                            }
                            if (LookInfrontForDiceTap == true || LookBehindForDiceTap == true)
                            {
                                if (LookBehindForDiceTap == true && LookInfrontForDiceTap == true)
                                {
                                    // With stopped dice on both sides, the box is twice as wide
                                    // and stays centred.
                                    diceTapped = MathStuff.CheckPointCollision(true, vLocation + DiceHudTargetOffset, scale, DrawRect.Width * 2, DrawRect.Height * heightmultiplier, MultitouchTapArray[i]);
                                }
                               else if (LookBehindForDiceTap == true)
                                {
                                    // With a stopped die on one side only, the box is 1.5 times
                                    // wide and its centre moves a quarter of the scaled width
                                    // toward that side. This keeps the near edge where it was.
                                    diceTapped = MathStuff.CheckPointCollision(true, vLocation + DiceHudTargetOffset - new Vector2((DrawRect.Width * scale) * 0.25f, 0), scale, DrawRect.Width * 1.5f, DrawRect.Height * heightmultiplier, MultitouchTapArray[i]);
                                }
                                else if (LookInfrontForDiceTap == true)
                                {
                                    // Mirror of the branch above. With width 30 and scale 2.8, the
                                    // centre moves 30 × 2.8 × 0.25 = 21 to the right, and the
                                    // width passed is 45 instead of 30.
                                    diceTapped = MathStuff.CheckPointCollision(true, vLocation + DiceHudTargetOffset + new Vector2((DrawRect.Width * scale) * 0.25f, 0), scale, DrawRect.Width * 1.5f, DrawRect.Height * heightmultiplier, MultitouchTapArray[i]);
                                }


                            }
                            else
                            {
                                // With no stopped neighbour, the box matches the face size, apart
                                // from the height multiplier.
                                diceTapped = MathStuff.CheckPointCollision(true, vLocation + DiceHudTargetOffset, scale, DrawRect.Width, DrawRect.Height * heightmultiplier, MultitouchTapArray[i]);
                            }
                            if (diceTapped == true)
                            {
                                // Moves the tap far off-screen so later dice in the same frame
                                // skip it. The X >= 0 test above relies on this.
                                MultitouchTapArray[i] = new Vector2(-1000, -1000); // Before you return here, remove whatever taps you want to remove!
                                // Both callers in this class pass true. With false, a hit is still
                                // reported and its tap removed, but the die keeps rolling.
                                if (DureingGameLoopCheck == true)
                                {
                                    rolling = false;
                                    // Empty and locked slots keep their dim alpha when tapped.
                                    if (dicetype != DiceType.EmptySlot && dicetype != DiceType.Locked)
                                    {
                                        SetAlpha(false, 0, 1, 1);
                                    }
                                    // isAI is false here, so a roll of 6 can play StopDice6.
                                    PlayDicveStopSoundSFX(false);

                                }
                            }
                        }
                    }
                }
            }
            return diceTapped;
        }

        /// <summary>
        /// Sound priority: a roll of 1 on a type that can roll 1 comes first, then the AI stop,
        /// then a 6, then the normal stop. Outside the game, only the menu sound plays.
        /// </summary>
        public void PlayDicveStopSoundSFX(bool isAI)
        {
            // Outside GameState.Game, for example on menus, the rolled value plays no part in the
            // choice of sound.
            if (Game1.gamestate == GameState.Game)
            {
                // Example: Attack stopping on 1 plays StopDiceOne even for the AI.
                // Attack_GreaterThanOne is not in the list, so it never plays this sound.
                if (DoesThisDiceTypeRollAOne(dicetype) == true && RollResult == 1)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.StopDiceOne);

                }
                else
                {
                    if (isAI == true)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.StopDiceAI);

                    }
                    else
                    {
                        // A 7 from ValAlter falls through to the normal stop sound.
                        if (RollResult == 6)
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.StopDice6);

                        }
                        else
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.StopDice);

                        }
                    }
                }
            }
            else
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
            }
        }

        /// <summary>
        /// Jitter for each ghost frame of a rolling die. Next(-50, 50) gives -50..49, and times 0.1
        /// that is -5.0..4.9 pixels on each axis.
        /// </summary>
        public void SetOffset(out Vector2 offset, Random Rnd)
        {
            float OffsetRange = 50;
            // Each call takes two numbers from Rnd, so it moves the same generator the rest of the
            // roll uses.
            float x = Rnd.Next((int)-OffsetRange, (int)OffsetRange);
            float y = Rnd.Next((int)-OffsetRange, (int)OffsetRange);

            offset = new Vector2((x * 0.1f), (y * 0.1f));
        }

        /// <summary>
        /// Picks a sprite-sheet cell for a die face. The column comes from the face value, the row
        /// (0..3) is random, and the chosen cell must differ from both excluded grid positions.
        /// </summary>
        public Rectangle GetRandomDrawRectangle(Random Rnd, Vector2 Dontmatch, out Vector2 ThisDiceGrid, Vector2 alsodontmatch, int GetRectangleForthisValue)
        {
            Rectangle DiceRectSelected = new Rectangle(0, 0, 0, 0);
            // The loop always overwrites this on its first pass; the (-1, -1) start only satisfies
            // the out-parameter rule.
            ThisDiceGrid = new Vector2(-1, -1);
            bool FindRectangle = true;
            while (FindRectangle == true)
            {
                // A value of zero or less means "any face", so a random 1..6 is used.
                if (GetRectangleForthisValue <= 0)
                {
                    // This only happens for a value of zero or less. Passing RollResult keeps the
                    // column fixed, so only the row is random.
                    GetRectangleForthisValue = Rnd.Next(1, 7);
                }
                // Face values start at 1 but columns start at 0. Face 4 on row 2 gives
                // Rectangle(90, 66, 30, 33).
                GetRectangleForthisValue -= 1;
                // Rows 0 to 3 give four different sprites for each face.
                int Y = Rnd.Next(0, 4);
                ThisDiceGrid = new Vector2(GetRectangleForthisValue, Y);
                // (-1, -1) can never match a real cell, so passing it accepts the first pick. The
                // rolling trail passes real cells so that the three faces on screen stay
                // different.
                if (ThisDiceGrid != alsodontmatch && ThisDiceGrid != Dontmatch)
                {
                    FindRectangle = false;
                }
            }

            // Example from the constructor: RollResult 6 gives column 5, so x = 150, and row 3
            // gives y = 99.
            DiceRectSelected = new Rectangle(GetRectangleForthisValue * 30, (int)ThisDiceGrid.Y * 33, 30, 33);
            // Column 6 means face 7, which is not on the 30x33 grid and has its own sprite.
            if (GetRectangleForthisValue == 6)
            {
                DiceRectSelected = SevenRect;
            }

            return DiceRectSelected;
        }

        /// <summary>
        /// Unlike GetRandomDrawRectangle, the value is used as the column with no minus one, and 7
        /// is the value that maps to SevenRect. A value of 2 on row 1 gives Rectangle(60, 33, 30,
        /// 33).
        /// </summary>
        internal static Rectangle GetDiceRectangle(int GetRectangleForthisValue)
        {

            Rectangle DiceRectSelected;

            // The row is random on every call, so two calls for the same value can return
            // different cells. Example before the swap below: value 7 would give x = 210.
            DiceRectSelected = new Rectangle(GetRectangleForthisValue * 30, Game1.Rnd.Next(0,4) * 33, 30, 33);
            if (GetRectangleForthisValue == 7)
            {
                DiceRectSelected = SevenRect;
            }

            return DiceRectSelected;
        }

        /// <summary>
        /// DiceHighlight is one object shared by all dice, so a single call updates the highlight
        /// of every die at once.
        /// </summary>
        public static void UpdateHighlight(float DeltaTime)
        {
            DiceHighlight.ColourCycle(0.2f, 1, 1, 1, 0.5f, 1, 1);
            DiceHighlight.UpdateColours(DeltaTime);
        }

        /// <summary>
        /// Draws the die. While it rolls, it draws the three-frame trail and the question mark.
        /// Once stopped, it draws the face, the overlays, any highlight, and the points or name
        /// text. It returns the final centre, including the tray and reroll offsets.
        /// </summary>
        public Vector2 DrawDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 DiceHudOffset, float AlphaMultiplierForCustomization, bool DrawFromMenuWithHighlight, bool LockedToCharacter,Game1 Game1instance, float VerticalYOffsetForDiceText, bool DrawRollResult = true)
        {
            // Tray offset, die position and shared slide offset added together. The text is placed
            // from this point, and it is also the return value.
            Vector2 fulloffset = DiceHudOffset + vLocation + ReRollOffset;

            // Nothing is drawn for InactiveDice_LockedForever, but the offset is still returned.
            if (dicetype == DiceType.InactiveDice_LockedForever)
            {

            }
            else
            {
                if (rolling == true)
                {
                    // Worked example: with fAlpha at 1 the frames draw at 1, 0.667 and 0.333. Once
                    // fAlpha has faded to 0.667 they draw at 0.667, 0.333 and 0.
                    Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + Offset0 + ReRollOffset, (scale * Game1.ScreenRationReductionMultiplier.Y), 0f, true, DrawRect0, fAlpha, GetColour());
                    Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + Offset1 + ReRollOffset, (scale * Game1.ScreenRationReductionMultiplier.Y), 0f, true, DrawRect1, (fAlpha - 0.333333f), GetColour());
                    Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + Offset2 + ReRollOffset, (scale * Game1.ScreenRationReductionMultiplier.Y), 0f, true, DrawRect2, (fAlpha - 0.666666f), GetColour());
                    // The question mark is drawn at scale / 4 of the die scale.
                    QuestionMark.Draw(pointspritebatch, SpriteSheet, DiceHudOffset + QuestionMark.vLocation + ReRollOffset, (QuestionMark.scale * Game1.ScreenRationReductionMultiplier.Y) * (scale / 4), 0f, true);



                }
                else
                {
                    // The menu highlight uses the colour and alpha of
                    // CustomizationUpgradeColour.UpgradeColour and is skipped for dice locked to a
                    // character.
                    if (DrawFromMenuWithHighlight == true && LockedToCharacter == false)
                    {
                        DiceHighlight.SetDrawOriginToCentre();
                        DiceHighlight.Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, 1.1f * (scale * Game1.ScreenRationReductionMultiplier.Y), 0f, true, DiceHighlight.DrawRect, CustomizationUpgradeColour.UpgradeColour.fAlpha, CustomizationUpgradeColour.UpgradeColour.GetColour());
                    }
                    // First of the two swap highlights. It is drawn under the face in white, at
                    // 1.1 times the die scale, with alpha 0.8 × DiceHighlight.fRed, so its edge
                    // shows around the face.
                    if (DiceSelectedForSwap == true && Game1.Feature_Customization_DiceCustomizationDisabled == false)
                    {
                        DiceHighlight.SetDrawOriginToCentre();
                        DiceHighlight.Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, 1.1f * (scale * Game1.ScreenRationReductionMultiplier.Y), 0f, true, DiceHighlight.DrawRect, 0.8f * DiceHighlight.fRed, Color.White);
                    }

                    // Empty slots show their face only on menus.
                    if (dicetype != DiceType.EmptySlot || Game1.gamestate == GameState.Menu)
                    {
                        // AlphaMultiplierForCustomization fades the face, the overlays and the
                        // menu name together.
                        Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, (scale * Game1.ScreenRationReductionMultiplier.Y), 0f, true, DrawRect, fAlpha * AlphaMultiplierForCustomization, GetColour());
                    }

                    #region Overlay Elements

                    // The party overlay is skipped for placeholder slots, even if their type were
                    // ever in the party list.
                    if (HitsMultipleAtOnce == true && dicetype != DiceType.EmptySlot && dicetype != DiceType.Locked && dicetype != DiceType.None)
                    {
                        // Drawn in white, so the die's tint does not colour the overlay.
                        Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, (scale * Game1.ScreenRationReductionMultiplier.Y), 0f, true, MultiPlierOverlayrect, fAlpha * AlphaMultiplierForCustomization, Color.White, MultiplierOverlayOrigin);
                    }
                    // Only attack-style dice with a real element get the element overlay. Poison,
                    // health and placeholder slots never do.
                    if (elementForDice != Element_Or_AttackType.Neutral && IsThisAPoisonDice(dicetype) == false && IsThisAHealthDice(dicetype) == false && elementForDice != Element_Or_AttackType.Attack_Standard && dicetype != DiceType.EmptySlot && dicetype != DiceType.Locked && dicetype != DiceType.None)
                    {
                        // Uses the pivot chosen together with the sprite in
                        // GetElementalOverlayRectangle, so overlays of different sizes line up
                        // with the face.
                        Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, (scale * Game1.ScreenRationReductionMultiplier.Y), 0f, true, ElementalOverlayRectangle, fAlpha * AlphaMultiplierForCustomization, Color.White, ElementalDrawOrigin);
                    }

                    if (DiceSelectedForSwap == true && Game1.Feature_Customization_DiceCustomizationDisabled == false)
                    {
                        // Second swap highlight. It is drawn over the overlays with alpha 0.3 ×
                        // fRed, in the flashing select colour.
                        DiceHighlight.Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, 1.1f * (scale * Game1.ScreenRationReductionMultiplier.Y), 0f, true, DiceHighlight.DrawRect, 0.3f * DiceHighlight.fRed, CharacterSelect.FastFlashingForSelect.GetColour());

                    }
                    #endregion Overlay Elements

                    // In the game, or when DrawpoiintsWithScale is set, this branch handles the
                    // points text; otherwise the else branch draws the menu name.
                    if ((Game1.gamestate != GameState.Menu) || DrawpoiintsWithScale == true)
                    {
                        // Points text waits until the tray slide has settled, so it does not trail
                        // behind a moving die.
                        if (DrawpoiintsWithScale == false && ReRollOffset == TargetReRollOffset)
                        {
                            // Any value other than SingleMultiplier shows a bonus label or
                            // nothing. Only SingleMultiplier shows the number.
                            if (dicepointstype != DicePointsType.SingleMultiplier)
                            {
                                if (dicepointstype == DicePointsType.Double)
                                {
                                    // Double uses text 1409 in PaleGreen. Triple (1410,
                                    // YellowGreen) and Quadruple (1411, Goldenrod) follow at the
                                    // same position.
                                    TextFunctions.DrawJustifiedText(Localization.GetText(1409), 2f, new Vector2(fulloffset.X, fulloffset.Y - VerticalYOffsetForDiceText), Color.PaleGreen, fAlpha, GameFont, pointspritebatch, true, true);
                                }
                                if (dicepointstype == DicePointsType.Triple)
                                {
                                    TextFunctions.DrawJustifiedText(Localization.GetText(1410), 2f, new Vector2(fulloffset.X, fulloffset.Y - VerticalYOffsetForDiceText), Color.YellowGreen, fAlpha, GameFont, pointspritebatch, true, true);
                                }
                                if (dicepointstype == DicePointsType.Quadruple)
                                {
                                    TextFunctions.DrawJustifiedText(Localization.GetText(1411), 2f, new Vector2(fulloffset.X, fulloffset.Y - VerticalYOffsetForDiceText), Color.Goldenrod, fAlpha, GameFont, pointspritebatch, true, true);
                                }
                            }
                            else
                            {
                                if (dicetype != DiceType.EmptySlot)
                                {
                                    if (DrawRollResult == true)
                                    {
                                        // DrawRollResult lets a caller hide just the number.
                                        // VerticalYOffsetForDiceText is subtracted from Y, so
                                        // every text is raised above the die's centre.
                                        TextFunctions.DrawJustifiedText("" + RollResult, 2f, new Vector2(fulloffset.X, fulloffset.Y - VerticalYOffsetForDiceText), Color.White, fAlpha, GameFont, pointspritebatch, true, true);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {

                        // On menus, the die's name is shown instead of its result, and a padlock
                        // is drawn over locked dice.
                        if (NoText == false)
                        {
                            // The name comes from GetDiceTypeToNameString, through GetDiceName.
                            string DiceName = GetDiceName();
                            TextFunctions.DrawJustifiedText(DiceName, 2f, new Vector2(fulloffset.X, fulloffset.Y - VerticalYOffsetForDiceText), Color.White, fAlpha * AlphaMultiplierForCustomization, GameFont, pointspritebatch, true, true);
                            if (dicetype == DiceType.Locked)
                            {
                                // Drawn at the die's position and scale, at 0.6 alpha.
                                Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, (scale * Game1.ScreenRationReductionMultiplier.Y), 0f, true, PadlockRect, 0.6f, Color.White);
                            }
                        }
                    }


                    // Drawn in every game state, after all the text.
                    if (LockedToCharacter == true)
                    {
                        // The padlock is drawn at half scale, with its origin pushed out by 2.3 so
                        // it sits off the die's centre.
                        Draw(pointspritebatch, SpriteSheet, DiceHudOffset + vLocation + ReRollOffset, (scale * Game1.ScreenRationReductionMultiplier.Y) * 0.5f, 0f, true, PadlockRect, 0.5f, Color.Gray, DrawOrigin * 2.3f);
                    }
                }
            }
            return fulloffset;
        }

        /// <summary>
        /// Types not listed here fall back to the generic name from text 1260.
        /// </summary>
        public static string GetDiceTypeToNameString(DiceType dicetype)
        {
            // Fallback for types with no branch below, for example Attack, Fire_At and None.
            string strg = Localization.GetText(1260);
            if (dicetype == DiceType.DigitDiceA)
            {
                strg = Localization.GetText(1284);
            }
            else if (dicetype == DiceType.DigitDiceB)
            {
                strg = Localization.GetText(1285);
            }
            else if (dicetype == DiceType.Attack_GreaterThanOne)
            {
                strg = Localization.GetText(1261);
            }
            else if (dicetype == DiceType.Attack_GreaterThanTwo)
            {
                strg = Localization.GetText(1262);
            }
            else if (dicetype == DiceType.Attack_GreaterThanThree)
            {
                strg = Localization.GetText(1263);
            }
            else if (dicetype == DiceType.Health)
            {
                strg = Localization.GetText(1272);
            }
            else if (dicetype == DiceType.Health_GreaterThanOne)
            {
                strg = Localization.GetText(1273);
            }
            else if (dicetype == DiceType.Health_GreaterThanTwo)
            {
                strg = Localization.GetText(1274);
            }
            else if (dicetype == DiceType.Health_GreaterThanThree)
            {
                strg = Localization.GetText(1275);
            }
            else if (dicetype == DiceType.HealthMult_GreaterThanOne)
            {
                strg = Localization.GetText(1281);
            }
            else if (dicetype == DiceType.HealthMult_GreaterThanTwo)
            {
                strg = Localization.GetText(1282);
            }
            else if (dicetype == DiceType.HealthMult_GreaterThanThree)
            {
                strg = Localization.GetText(1283);
            }
            else if (dicetype == DiceType.HealthMult1_2)
            {
                strg = Localization.GetText(1276);
            }
            else if (dicetype == DiceType.HealthMult1_3)
            {
                strg = Localization.GetText(1277);
            }
            else if (dicetype == DiceType.HealthMult1_4)
            {
                strg = Localization.GetText(1278);
            }
            else if (dicetype == DiceType.HealthMult1_5)
            {
                strg = Localization.GetText(1279);
            }
            else if (dicetype == DiceType.HealthMult1_6)
            {
                strg = Localization.GetText(1280);
            }
            else if (dicetype == DiceType.Attack_Multiplier1_4)
            {
                strg = Localization.GetText(1266);
            }
            else if (dicetype == DiceType.Attack_Multiplier_GreaterThanOne)
            {
                strg = Localization.GetText(1269);
            }
            else if (dicetype == DiceType.Attack_Multiplier_GreaterThanTwo)
            {
                strg = Localization.GetText(1270);
            }
            else if (dicetype == DiceType.Attack_Multiplier_GreaterThanThree)
            {
                strg = Localization.GetText(1271);
            }
            else if (dicetype == DiceType.Attack_Multiplier1_2)
            {
                strg = Localization.GetText(1264);
            }
            else if (dicetype == DiceType.Attack_Multiplier1_3)
            {
                strg = Localization.GetText(1265);
            }
            else if (dicetype == DiceType.Attack_Multiplier1_5)
            {
                strg = Localization.GetText(1267);
            }
            else if (dicetype == DiceType.Attack_Multiplier1_6)
            {
                strg = Localization.GetText(1268);
            }
            else if (dicetype == DiceType.PoisonDice)
            {
                strg = Localization.GetText(1286);
            }
            else if (dicetype == DiceType.PoisonDiceTimesTwo)
            {
                strg = Localization.GetText(1287);
            }
            else if (dicetype == DiceType.PoisonDiceTimesThree)
            {
                strg = Localization.GetText(1288);
            }
            else if (dicetype == DiceType.PoisonDiceTimesFour)
            {
                strg = Localization.GetText(1289);
            }
            else if (dicetype == DiceType.PoisonDiceTimesFive)
            {
                strg = Localization.GetText(1290);
            }
            else if (dicetype == DiceType.PoisonDieceTimesSix)
            {
                strg = Localization.GetText(1291);
            }
            else if (dicetype == DiceType.AttackDiceTimestwo)
            {
                strg = Localization.GetText(1292);
            }
            else if (dicetype == DiceType.AttackDiceTimesThree)
            {
                strg = Localization.GetText(1293);
            }
            else if (dicetype == DiceType.AttackDiceTimesFour)
            {
                strg = Localization.GetText(1294);
            }
            else if (dicetype == DiceType.AttackDiceTimesFive)
            {
                strg = Localization.GetText(1295);
            }
            else if (dicetype == DiceType.AttackDiceTimesSix)
            {
                strg = Localization.GetText(1296);
            }
            else if (dicetype == DiceType.EmptySlot)
            {
                strg = Localization.GetText(1297);
            }
            else if (dicetype == DiceType.Locked)
            {
                strg = Localization.GetText(1298);
            }
            else if (dicetype == DiceType.MultiHealth)
            {
                strg = Localization.GetText(2148);
            }
            else if (dicetype == DiceType.MultiHealthTimes_2)
            {
                // Party health names add a fixed suffix that is not localised: text 2148 followed
                // by "X2".
                strg = Localization.GetText(2148) + "X2";
            }
            else if (dicetype == DiceType.MultiHealthTimes_3)
            {
                strg = Localization.GetText(2148) + "X3";
            }
            else if (dicetype == DiceType.MultiHealthTimes_4)
            {
                strg = Localization.GetText(2148) + "X4";
            }
            else if (dicetype == DiceType.MultiHealthTimes_5)
            {
                strg = Localization.GetText(2148) + "X5";
            }
            else if (dicetype == DiceType.MultiHealthTimes_6)
            {
                strg = Localization.GetText(2148) + "X6";
            }
            else if (dicetype == DiceType.MultiHealthResult3_6)
            {
                // 3_6 and 4_6 get ">2" and ">3", which match their floors of 3 and 4 in SetUpRoll.
                strg = Localization.GetText(2148) + ">2";
            }
            else if (dicetype == DiceType.MultiHealthResult4_6)
            {
                strg = Localization.GetText(2148) + ">3";
            }
            else if (dicetype == DiceType.MultiAttack)
            {
                // MultiAttack has its own text, 2149, while its GreaterThan and Times variants
                // build on 2150 plus a suffix. Fire, forest and water follow the same pattern with
                // 2151 and 2152, 2153 and 2154, and 2155 and 2156.
                strg = Localization.GetText(2149);
            }
            else if (dicetype == DiceType.MultiAttackGreaterThan1)
            {
                strg = Localization.GetText(2150) + " >1";
            }
            else if (dicetype == DiceType.MultiAttackGreaterThan2)
            {
                strg = Localization.GetText(2150) + " >2";
            }
            else if (dicetype == DiceType.MultiAttackGreaterThan3)
            {
                strg = Localization.GetText(2150) + " >3";
            }
            else if (dicetype == DiceType.MultiAttackTimes2)
            {
                strg = Localization.GetText(2150) + " X 2";
            }
            else if (dicetype == DiceType.MultiAttackTimes3)
            {
                strg = Localization.GetText(2150) + " X 3";
            }
            else if (dicetype == DiceType.MultiAttackTimes4)
            {
                strg = Localization.GetText(2150) + " X 4";
            }
            else if (dicetype == DiceType.MultiAttackTimes5)
            {
                strg = Localization.GetText(2150) + " X 5";
            }
            else if (dicetype == DiceType.MultiAttackTimes6)
            {
                strg = Localization.GetText(2150) + " X 6";
            }
            else if (dicetype == DiceType.MultiFire_Attack)
            {
                strg = Localization.GetText(2151);
            }
            else if (dicetype == DiceType.MultiFire_AttackGreaterThan1)
            {
                strg = Localization.GetText(2152) + " > 1";
            }
            else if (dicetype == DiceType.MultiFire_AttackGreaterThan2)
            {
                strg = Localization.GetText(2152) + " > 2";
            }
            else if (dicetype == DiceType.MultiFire_AttackGreaterThan3)
            {
                strg = Localization.GetText(2152) + " > 3";
            }
            else if (dicetype == DiceType.MultiFire_AttackTimes2)
            {
                strg = Localization.GetText(2152) + " X 2";
            }
            else if (dicetype == DiceType.MultiFire_AttackTimes3)
            {
                strg = Localization.GetText(2152) + " X 3";
            }
            else if (dicetype == DiceType.MultiFire_AttackTimes4)
            {
                strg = Localization.GetText(2152) + " X 4";
            }
            else if (dicetype == DiceType.MultiFire_AttackTimes5)
            {
                strg = Localization.GetText(2152) + " X 5";
            }
            else if (dicetype == DiceType.MultiFire_AttackTimes6)
            {
                strg = Localization.GetText(2152) + " X 6";
            }
            else if (dicetype == DiceType.MultiForest_Attack)
            {
                strg = Localization.GetText(2153);
            }
            else if (dicetype == DiceType.MultiForest_AttackGreaterThan1)
            {
                strg = Localization.GetText(2154) + " >1";
            }
            else if (dicetype == DiceType.MultiForest_AttackGreaterThan2)
            {
                strg = Localization.GetText(2154) + " >2";
            }
            else if (dicetype == DiceType.MultiForest_AttackGreaterThan3)
            {
                strg = Localization.GetText(2154) + " >3";
            }
            else if (dicetype == DiceType.MultiForest_AttackTimes2)
            {
                strg = Localization.GetText(2154) + " X2";
            }
            else if (dicetype == DiceType.MultiForest_AttackTimes3)
            {
                strg = Localization.GetText(2154) + " X3";
            }
            else if (dicetype == DiceType.MultiForest_AttackTimes4)
            {
                strg = Localization.GetText(2154) + " X4";
            }
            else if (dicetype == DiceType.MultiForest_AttackTimes5)
            {
                strg = Localization.GetText(2154) + " X5";
            }
            else if (dicetype == DiceType.MultiForest_AttackTimes6)
            {
                strg = Localization.GetText(2154) + " X6";
            }
            else if (dicetype == DiceType.MultiWater_Attack)
            {
                strg = Localization.GetText(2155);
            }
            else if (dicetype == DiceType.MultiWater_AttackGreaterThan1)
            {
                strg = Localization.GetText(2156) + " >1";
            }
            else if (dicetype == DiceType.MultiWater_AttackGreaterThan2)
            {
                strg = Localization.GetText(2156) + " >2";
            }
            else if (dicetype == DiceType.MultiWater_AttackGreaterThan3)
            {
                strg = Localization.GetText(2156) + " >3";
            }
            else if (dicetype == DiceType.MultiWater_AttackTimes2)
            {
                strg = Localization.GetText(2156) + " X2";
            }
            else if (dicetype == DiceType.MultiWater_AttackTimes3)
            {
                strg = Localization.GetText(2156) + " X3";
            }
            else if (dicetype == DiceType.MultiWater_AttackTimes4)
            {
                strg = Localization.GetText(2156) + " X4";
            }
            else if (dicetype == DiceType.MultiWater_AttackTimes5)
            {
                strg = Localization.GetText(2156) + " X5";
            }
            else if (dicetype == DiceType.MultiWater_AttackTimes6)
            {
                strg = Localization.GetText(2156) + " X6";
            }
            else if (dicetype == DiceType.MultiPoison)
            {
                // All the poison party names build on 2158; the plain one has no suffix.
                strg = Localization.GetText(2158);
            }
            else if (dicetype == DiceType.MultiPoisonGreaterThan1)
            {
                strg = Localization.GetText(2158) + " >1";
            }
            else if (dicetype == DiceType.MultiPoisonGreaterThan2)
            {
                strg = Localization.GetText(2158) + " >2";
            }
            else if (dicetype == DiceType.MultiPoisonGreaterThan3)
            {
                strg = Localization.GetText(2158) + " >3";
            }
            else if (dicetype == DiceType.MultiPoisonTimes2)
            {
                strg = Localization.GetText(2158) + " X2";
            }
            else if (dicetype == DiceType.MultiPoisonTimes3)
            {
                strg = Localization.GetText(2158) + " X3";
            }
            else if (dicetype == DiceType.MultiPoisonTimes4)
            {
                strg = Localization.GetText(2158) + " X4";
            }
            else if (dicetype == DiceType.MultiPoisonTimes5)
            {
                strg = Localization.GetText(2158) + " X5";
            }
            else if (dicetype == DiceType.MultiPoisonTimes6)
            {
                strg = Localization.GetText(2158) + " X6";
            }
            else if(dicetype == DiceType.Vampire)
            {
                // Vampire names are whole localised texts, one for each type. They run from 2501
                // to 2556 in order: plain, fire, water, then forest, fourteen types in each group.
                strg = Localization.GetText(2501);

            }
            else if (dicetype == DiceType.Vampire_GreaterThanOne)
            {
                strg = Localization.GetText(2502);
            }
            else if (dicetype == DiceType.Vampire_GreaterThanTwo)
            {
                strg = Localization.GetText(2503);
            }
            else if (dicetype == DiceType.Vampire_GreaterThanThree)
            {
                strg = Localization.GetText(2504);
            }
            else if (dicetype == DiceType.Vampire_Multiplier1_2)
            {
                strg = Localization.GetText(2505);
            }
            else if (dicetype == DiceType.Vampire_Multiplier1_3)
            {
                strg = Localization.GetText(2506);
            }
            else if (dicetype == DiceType.Vampire_Multiplier1_4)
            {
                strg = Localization.GetText(2507);
            }
            else if (dicetype == DiceType.Vampire_Multiplier1_5)
            {
                strg = Localization.GetText(2508);
            }
            else if (dicetype == DiceType.Vampire_Multiplier1_6)
            {
                strg = Localization.GetText(2509);
            }
            else if (dicetype == DiceType.VampireTimes2)
            {
                strg = Localization.GetText(2510);
            }
            else if (dicetype == DiceType.VampireTimes3)
            {
                strg = Localization.GetText(2511);
            }
            else if (dicetype == DiceType.VampireTimes4)
            {
                strg = Localization.GetText(2512);
            }
            else if (dicetype == DiceType.VampireTimes5)
            {
                strg = Localization.GetText(2513);
            }
            else if (dicetype == DiceType.VampireTimes6)
            {
                strg = Localization.GetText(2514);
            }
            else if (dicetype == DiceType.VampireFire)
            {
                strg = Localization.GetText(2515);
            }
            else if (dicetype == DiceType.VampireFire_GreaterThanOne)
            {
                strg = Localization.GetText(2516);
            }
            else if (dicetype == DiceType.VampireFire_GreaterThanTwo)
            {
                strg = Localization.GetText(2517);
            }
            else if (dicetype == DiceType.VampireFire_GreaterThanThree)
            {
                strg = Localization.GetText(2518);
            }
            else if (dicetype == DiceType.VampireFire_Multiplier1_2)
            {
                strg = Localization.GetText(2519);
            }
            else if (dicetype == DiceType.VampireFire_Multiplier1_3)
            {
                strg = Localization.GetText(2520);
            }
            else if (dicetype == DiceType.VampireFire_Multiplier1_4)
            {
                strg = Localization.GetText(2521);
            }
            else if (dicetype == DiceType.VampireFire_Multiplier1_5)
            {
                strg = Localization.GetText(2522);
            }
            else if (dicetype == DiceType.VampireFire_Multiplier1_6)
            {
                strg = Localization.GetText(2523);
            }
            else if (dicetype == DiceType.VampireFireTimes2)
            {
                strg = Localization.GetText(2524);
            }
            else if (dicetype == DiceType.VampireFireTimes3)
            {
                strg = Localization.GetText(2525);
            }
            else if (dicetype == DiceType.VampireFireTimes4)
            {
                strg = Localization.GetText(2526);
            }
            else if (dicetype == DiceType.VampireFireTimes5)
            {
                strg = Localization.GetText(2527);
            }
            else if (dicetype == DiceType.VampireFireTimes6)
            {
                strg = Localization.GetText(2528);
            }
            else if (dicetype == DiceType.VampireWater)
            {
                strg = Localization.GetText(2529);
            }
            else if (dicetype == DiceType.VampireWater_GreaterThanOne)
            {
                strg = Localization.GetText(2530);
            }
            else if (dicetype == DiceType.VampireWater_GreaterThanTwo)
            {
                strg = Localization.GetText(2531);
            }
            else if (dicetype == DiceType.VampireWater_GreaterThanThree)
            {
                strg = Localization.GetText(2532);
            }
            else if (dicetype == DiceType.VampireWater_Multiplier1_2)
            {
                strg = Localization.GetText(2533);
            }
            else if (dicetype == DiceType.VampireWater_Multiplier1_3)
            {
                strg = Localization.GetText(2534);
            }
            else if (dicetype == DiceType.VampireWater_Multiplier1_4)
            {
                strg = Localization.GetText(2535);
            }
            else if (dicetype == DiceType.VampireWater_Multiplier1_5)
            {
                strg = Localization.GetText(2536);
            }
            else if (dicetype == DiceType.VampireWater_Multiplier1_6)
            {
                strg = Localization.GetText(2537);
            }
            else if (dicetype == DiceType.VampireWaterTimes2)
            {
                strg = Localization.GetText(2538);
            }
            else if (dicetype == DiceType.VampireWaterTimes3)
            {
                strg = Localization.GetText(2539);
            }
            else if (dicetype == DiceType.VampireWaterTimes4)
            {
                strg = Localization.GetText(2540);
            }
            else if (dicetype == DiceType.VampireWaterTimes5)
            {
                strg = Localization.GetText(2541);
            }
            else if (dicetype == DiceType.VampireWaterTimes6)
            {
                strg = Localization.GetText(2542);
            }
            else if (dicetype == DiceType.VampireForest)
            {
                strg = Localization.GetText(2543);
            }
            else if (dicetype == DiceType.VampireForest_GreaterThanOne)
            {
                strg = Localization.GetText(2544);
            }
            else if (dicetype == DiceType.VampireForest_GreaterThanTwo)
            {
                strg = Localization.GetText(2545);
            }
            else if (dicetype == DiceType.VampireForest_GreaterThanThree)
            {
                strg = Localization.GetText(2546);
            }
            else if (dicetype == DiceType.VampireForest_Multiplier1_2)
            {
                strg = Localization.GetText(2547);
            }
            else if (dicetype == DiceType.VampireForest_Multiplier1_3)
            {
                strg = Localization.GetText(2548);
            }
            else if (dicetype == DiceType.VampireForest_Multiplier1_4)
            {
                strg = Localization.GetText(2549);
            }
            else if (dicetype == DiceType.VampireForest_Multiplier1_5)
            {
                strg = Localization.GetText(2550);
            }
            else if (dicetype == DiceType.VampireForest_Multiplier1_6)
            {
                strg = Localization.GetText(2551);
            }
            else if (dicetype == DiceType.VampireForestTimes2)
            {
                strg = Localization.GetText(2552);
            }
            else if (dicetype == DiceType.VampireForestTimes3)
            {
                strg = Localization.GetText(2553);
            }
            else if (dicetype == DiceType.VampireForestTimes4)
            {
                strg = Localization.GetText(2554);
            }
            else if (dicetype == DiceType.VampireForestTimes5)
            {
                strg = Localization.GetText(2555);
            }
            else if (dicetype == DiceType.VampireForestTimes6)
            {
                strg = Localization.GetText(2556);
            }


            return strg;
        }

        /// <summary>
        /// Instance shortcut used by DrawDice for the menu label.
        /// </summary>
        string GetDiceName()
        {
            return GetDiceTypeToNameString(dicetype);

        }

        /// <summary>
        /// The fire group: the Fire_At family, the MultiFire party types and the VampireFire types.
        /// IsThisAnElementalDice uses it. GetElementalOverlayRectangle works from elementForDice
        /// instead, not from this list.
        /// </summary>
        public static bool IsThisAFireDice(DiceType thisdicetype)
        {
            bool isFireDice = false;
            if (thisdicetype == DiceType.Fire_At ||
                thisdicetype == DiceType.Fire_At_GreaterThanOne ||
                thisdicetype == DiceType.Fire_At_GreaterThanTwo ||
                thisdicetype == DiceType.Fire_At_GreaterThanThree ||
                thisdicetype == DiceType.Fire_At_Multiplier1_2 ||
                thisdicetype == DiceType.Fire_At_Multiplier1_3 ||
                thisdicetype == DiceType.Fire_At_Multiplier1_4 ||
                thisdicetype == DiceType.Fire_At_Multiplier1_5 ||
                thisdicetype == DiceType.Fire_At_Multiplier1_6 ||
                thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanOne ||
                thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanTwo ||
                thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanThree ||
                thisdicetype == DiceType.Fire_AtDiceTimestwo ||
                thisdicetype == DiceType.Fire_AtDiceTimesThree ||
                thisdicetype == DiceType.Fire_AtDiceTimesFour ||
                thisdicetype == DiceType.Fire_AtDiceTimesFive ||
                thisdicetype == DiceType.Fire_AtDiceTimesSix ||
                thisdicetype == DiceType.MultiFire_Attack ||
                thisdicetype == DiceType.MultiFire_AttackGreaterThan1 ||
                thisdicetype == DiceType.MultiFire_AttackGreaterThan2 ||
                thisdicetype == DiceType.MultiFire_AttackGreaterThan3 ||
                thisdicetype == DiceType.MultiFire_AttackTimes2 ||
                thisdicetype == DiceType.MultiFire_AttackTimes3 ||
                thisdicetype == DiceType.MultiFire_AttackTimes4 ||
                thisdicetype == DiceType.MultiFire_AttackTimes5 ||
                thisdicetype == DiceType.MultiFire_AttackTimes6  ||
                thisdicetype == DiceType.VampireFire ||
                thisdicetype == DiceType.VampireFire_GreaterThanOne ||
                thisdicetype == DiceType.VampireFire_GreaterThanTwo ||
                thisdicetype == DiceType.VampireFire_GreaterThanThree ||
                thisdicetype == DiceType.VampireFire_Multiplier1_2 ||
                thisdicetype == DiceType.VampireFire_Multiplier1_3 ||
                thisdicetype == DiceType.VampireFire_Multiplier1_4 ||
                thisdicetype == DiceType.VampireFire_Multiplier1_5 ||
                thisdicetype == DiceType.VampireFire_Multiplier1_6 ||
                thisdicetype == DiceType.VampireFireTimes2 ||
                thisdicetype == DiceType.VampireFireTimes3 ||
                thisdicetype == DiceType.VampireFireTimes4 ||
                thisdicetype == DiceType.VampireFireTimes5 ||
                thisdicetype == DiceType.VampireFireTimes6
                )
            {
                isFireDice = true;
            }

            return isFireDice;
        }

        /// <summary>
        /// Water follows the same layout as the fire list: the Water_At family, then MultiWater,
        /// then VampireWater.
        /// </summary>
        public static bool IsThisAWaterDice(DiceType thisdicetype)
        {
            bool isWaterDice = false;
            if (thisdicetype == DiceType.Water_At ||
                thisdicetype == DiceType.Water_At_GreaterThanOne ||
                thisdicetype == DiceType.Water_At_GreaterThanTwo ||
                thisdicetype == DiceType.Water_At_GreaterThanThree ||
                thisdicetype == DiceType.Water_At_Multiplier1_2 ||
                thisdicetype == DiceType.Water_At_Multiplier1_3 ||
                thisdicetype == DiceType.Water_At_Multiplier1_4 ||
                thisdicetype == DiceType.Water_At_Multiplier1_5 ||
                thisdicetype == DiceType.Water_At_Multiplier1_6 ||
                thisdicetype == DiceType.Water_At_Multiplier_GreaterThanOne ||
                thisdicetype == DiceType.Water_At_Multiplier_GreaterThanTwo ||
                thisdicetype == DiceType.Water_At_Multiplier_GreaterThanThree ||
                thisdicetype == DiceType.Water_AtDiceTimestwo ||
                thisdicetype == DiceType.Water_AtDiceTimesThree ||
                thisdicetype == DiceType.Water_AtDiceTimesFour ||
                thisdicetype == DiceType.Water_AtDiceTimesFive ||
                thisdicetype == DiceType.Water_AtDiceTimesSix ||
                thisdicetype == DiceType.MultiWater_Attack ||
                thisdicetype == DiceType.MultiWater_AttackGreaterThan1 ||
                thisdicetype == DiceType.MultiWater_AttackGreaterThan2 ||
                thisdicetype == DiceType.MultiWater_AttackGreaterThan3 ||
                thisdicetype == DiceType.MultiWater_AttackTimes2 ||
                thisdicetype == DiceType.MultiWater_AttackTimes3 ||
                thisdicetype == DiceType.MultiWater_AttackTimes4 ||
                thisdicetype == DiceType.MultiWater_AttackTimes5||
                thisdicetype == DiceType.MultiWater_AttackTimes6|| 
                thisdicetype == DiceType.VampireWater ||
                thisdicetype == DiceType.VampireWater_GreaterThanOne ||
                thisdicetype == DiceType.VampireWater_GreaterThanTwo ||
                thisdicetype == DiceType.VampireWater_GreaterThanThree ||
                thisdicetype == DiceType.VampireWater_Multiplier1_2 ||
                thisdicetype == DiceType.VampireWater_Multiplier1_3 ||
                thisdicetype == DiceType.VampireWater_Multiplier1_4 ||
                thisdicetype == DiceType.VampireWater_Multiplier1_5 ||
                thisdicetype == DiceType.VampireWater_Multiplier1_6 ||
                thisdicetype == DiceType.VampireWaterTimes2 ||
                thisdicetype == DiceType.VampireWaterTimes3 ||
                thisdicetype == DiceType.VampireWaterTimes4 ||
                thisdicetype == DiceType.VampireWaterTimes5 ||
                thisdicetype == DiceType.VampireWaterTimes6)
            {
                isWaterDice = true;
            }

            return isWaterDice;
        }

        /// <summary>
        /// Forest follows the same layout: the Forest_At family, then MultiForest, then
        /// VampireForest. Plain Attack and plain Vampire are in none of the three element lists.
        /// </summary>
        public static bool IsThisAForestDice(DiceType thisdicetype)
        {
            bool isForestDice = false;
            if (thisdicetype == DiceType.Forest_At ||
                thisdicetype == DiceType.Forest_At_GreaterThanOne ||
                thisdicetype == DiceType.Forest_At_GreaterThanTwo ||
                thisdicetype == DiceType.Forest_At_GreaterThanThree ||
                thisdicetype == DiceType.Forest_At_Multiplier1_2 ||
                thisdicetype == DiceType.Forest_At_Multiplier1_3 ||
                thisdicetype == DiceType.Forest_At_Multiplier1_4 ||
                thisdicetype == DiceType.Forest_At_Multiplier1_5 ||
                thisdicetype == DiceType.Forest_At_Multiplier1_6 ||
                thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanOne ||
                thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanTwo ||
                thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanThree ||
                thisdicetype == DiceType.Forest_AtDiceTimestwo ||
                thisdicetype == DiceType.Forest_AtDiceTimesThree ||
                thisdicetype == DiceType.Forest_AtDiceTimesFour ||
                thisdicetype == DiceType.Forest_AtDiceTimesFive ||
                thisdicetype == DiceType.Forest_AtDiceTimesSix||
                thisdicetype == DiceType.MultiForest_Attack ||
                thisdicetype == DiceType.MultiForest_AttackGreaterThan1 ||
                thisdicetype == DiceType.MultiForest_AttackGreaterThan2 ||
                thisdicetype == DiceType.MultiForest_AttackGreaterThan3 ||
                thisdicetype == DiceType.MultiForest_AttackTimes2 ||
                thisdicetype == DiceType.MultiForest_AttackTimes3 ||
                thisdicetype == DiceType.MultiForest_AttackTimes4 ||
                thisdicetype == DiceType.MultiForest_AttackTimes5 ||
                thisdicetype == DiceType.MultiForest_AttackTimes6 ||
                thisdicetype == DiceType.VampireForest ||
                thisdicetype == DiceType.VampireForest_GreaterThanOne ||
                thisdicetype == DiceType.VampireForest_GreaterThanTwo ||
                thisdicetype == DiceType.VampireForest_GreaterThanThree ||
                thisdicetype == DiceType.VampireForest_Multiplier1_2 ||
                thisdicetype == DiceType.VampireForest_Multiplier1_3 ||
                thisdicetype == DiceType.VampireForest_Multiplier1_4 ||
                thisdicetype == DiceType.VampireForest_Multiplier1_5 ||
                thisdicetype == DiceType.VampireForest_Multiplier1_6 ||
                thisdicetype == DiceType.VampireForestTimes2 ||
                thisdicetype == DiceType.VampireForestTimes3 ||
                thisdicetype == DiceType.VampireForestTimes4 ||
                thisdicetype == DiceType.VampireForestTimes5 ||
                thisdicetype == DiceType.VampireForestTimes6)
            {
                isForestDice = true;
            }

            return isForestDice;
        }

        /// <summary>
        /// Party types are drawn with the overlay set up in the constructor. HitsMultipleAtOnce is
        /// fixed at construction from this check.
        /// </summary>
        public static bool IsThisAWholePartyEffectDice(DiceType thisdicetype)
        {
            // Covers the party health, party attack of every element, and party poison types. No
            // vampire type is included.
            bool isThisAAllCharacterDice = false;
            if (thisdicetype == DiceType.MultiHealth ||
                thisdicetype == DiceType.MultiHealthResult3_6 ||
                thisdicetype == DiceType.MultiHealthResult4_6 ||
                thisdicetype == DiceType.MultiHealthTimes_2 ||
                thisdicetype == DiceType.MultiHealthTimes_3 ||
                thisdicetype == DiceType.MultiHealthTimes_4 ||
                thisdicetype == DiceType.MultiHealthTimes_5 ||
                thisdicetype == DiceType.MultiHealthTimes_6 ||
                thisdicetype == DiceType.MultiAttack ||
                thisdicetype == DiceType.MultiAttackGreaterThan1 ||
                thisdicetype == DiceType.MultiAttackGreaterThan2 ||
                thisdicetype == DiceType.MultiAttackGreaterThan3 ||
                thisdicetype == DiceType.MultiAttackTimes2 ||
                thisdicetype == DiceType.MultiAttackTimes3 ||
                thisdicetype == DiceType.MultiAttackTimes4 ||
                thisdicetype == DiceType.MultiAttackTimes5 ||
                thisdicetype == DiceType.MultiAttackTimes6 ||
                thisdicetype == DiceType.MultiFire_Attack ||
                thisdicetype == DiceType.MultiFire_AttackGreaterThan1 ||
                thisdicetype == DiceType.MultiFire_AttackGreaterThan2 ||
                thisdicetype == DiceType.MultiFire_AttackGreaterThan3 ||
                thisdicetype == DiceType.MultiFire_AttackTimes2 ||
                thisdicetype == DiceType.MultiFire_AttackTimes3 ||
                thisdicetype == DiceType.MultiFire_AttackTimes4 ||
                thisdicetype == DiceType.MultiFire_AttackTimes5 ||
                thisdicetype == DiceType.MultiFire_AttackTimes6 ||
                thisdicetype == DiceType.MultiWater_Attack ||
                thisdicetype == DiceType.MultiWater_AttackGreaterThan1 ||
                thisdicetype == DiceType.MultiWater_AttackGreaterThan2 ||
                thisdicetype == DiceType.MultiWater_AttackGreaterThan3 ||
                thisdicetype == DiceType.MultiWater_AttackTimes2 ||
                thisdicetype == DiceType.MultiWater_AttackTimes3 ||
                thisdicetype == DiceType.MultiWater_AttackTimes4 ||
                thisdicetype == DiceType.MultiWater_AttackTimes5 ||
                thisdicetype == DiceType.MultiWater_AttackTimes6 ||
                thisdicetype == DiceType.MultiForest_Attack ||
                thisdicetype == DiceType.MultiForest_AttackGreaterThan1 ||
                thisdicetype == DiceType.MultiForest_AttackGreaterThan2 ||
                thisdicetype == DiceType.MultiForest_AttackGreaterThan3 ||
                thisdicetype == DiceType.MultiForest_AttackTimes2 ||
                thisdicetype == DiceType.MultiForest_AttackTimes3 ||
                thisdicetype == DiceType.MultiForest_AttackTimes4 ||
                thisdicetype == DiceType.MultiForest_AttackTimes5 ||
                thisdicetype == DiceType.MultiForest_AttackTimes6 ||
                thisdicetype == DiceType.MultiPoison ||
                thisdicetype == DiceType.MultiPoisonGreaterThan1 ||
                thisdicetype == DiceType.MultiPoisonGreaterThan2 ||
                thisdicetype == DiceType.MultiPoisonGreaterThan3 ||
                thisdicetype == DiceType.MultiPoisonTimes2 ||
                thisdicetype == DiceType.MultiPoisonTimes3 ||
                thisdicetype == DiceType.MultiPoisonTimes4 ||
                thisdicetype == DiceType.MultiPoisonTimes5 ||
                thisdicetype == DiceType.MultiPoisonTimes6)
            {
                isThisAAllCharacterDice = true;
            }
            return isThisAAllCharacterDice;
        }

        /// <summary>
        /// Sets MultiplierValue (2..6) for the "Times" types. It stays 1, and the method returns
        /// false, for all other types, including the elemental Times types.
        /// </summary>
        public static bool IsThisASelfMultiplierDice(DiceType thisdicetype, out int MultiplierValue)
        {
            MultiplierValue = 1;
            bool isThisASelfMultiplierDice = false;
            if (thisdicetype == DiceType.AttackDiceTimesFive ||
                thisdicetype == DiceType.AttackDiceTimesFour ||
                thisdicetype == DiceType.AttackDiceTimesSix ||
                thisdicetype == DiceType.AttackDiceTimesThree ||
                thisdicetype == DiceType.AttackDiceTimestwo ||
                thisdicetype == DiceType.PoisonDiceTimesFive ||
                thisdicetype == DiceType.PoisonDiceTimesFour ||
                thisdicetype == DiceType.PoisonDiceTimesThree ||
                thisdicetype == DiceType.PoisonDiceTimesTwo ||
                thisdicetype == DiceType.PoisonDieceTimesSix ||

                thisdicetype == DiceType.MultiHealthTimes_2 ||
                thisdicetype == DiceType.MultiHealthTimes_3 ||
                thisdicetype == DiceType.MultiHealthTimes_4 ||
                thisdicetype == DiceType.MultiHealthTimes_5 ||
                thisdicetype == DiceType.MultiHealthTimes_6 ||
                thisdicetype == DiceType.MultiAttackTimes2 ||
                thisdicetype == DiceType.MultiAttackTimes3 ||
                thisdicetype == DiceType.MultiAttackTimes4 ||
                thisdicetype == DiceType.MultiAttackTimes5 ||
                thisdicetype == DiceType.MultiAttackTimes6 ||

                thisdicetype == DiceType.MultiPoisonTimes2 ||
                thisdicetype == DiceType.MultiPoisonTimes3 ||
                thisdicetype == DiceType.MultiPoisonTimes4 ||
                thisdicetype == DiceType.MultiPoisonTimes5 ||
                thisdicetype == DiceType.MultiPoisonTimes6||
                thisdicetype == DiceType.VampireTimes2 ||
                thisdicetype == DiceType.VampireTimes3 ||
                thisdicetype == DiceType.VampireTimes4 ||
                thisdicetype == DiceType.VampireTimes5 ||
                thisdicetype == DiceType.VampireTimes6)
            {
                isThisASelfMultiplierDice = true;

                // Six is checked first and the checks work downward; each listed type matches
                // exactly one branch. Example: MultiPoisonTimes4 gives MultiplierValue 4 and
                // returns true.
                if (thisdicetype == DiceType.AttackDiceTimesSix || thisdicetype == DiceType.PoisonDieceTimesSix||
                    thisdicetype == DiceType.MultiHealthTimes_6 || 
                    thisdicetype == DiceType.MultiAttackTimes6 || 
                    thisdicetype == DiceType.MultiPoisonTimes6||
                    thisdicetype == DiceType.VampireTimes6)
                {
                    MultiplierValue = 6;
                }
                else if (thisdicetype == DiceType.AttackDiceTimesFive || thisdicetype == DiceType.PoisonDiceTimesFive ||
                    thisdicetype == DiceType.MultiHealthTimes_5 ||
                    thisdicetype == DiceType.MultiAttackTimes5 ||
                    thisdicetype == DiceType.MultiPoisonTimes5 ||
                    thisdicetype == DiceType.VampireTimes5)
                {
                    MultiplierValue = 5;
                }
                else if (thisdicetype == DiceType.AttackDiceTimesFour || thisdicetype == DiceType.PoisonDiceTimesFour ||
                    thisdicetype == DiceType.MultiHealthTimes_4 ||
                    thisdicetype == DiceType.MultiAttackTimes4 ||
                    thisdicetype == DiceType.MultiPoisonTimes4 ||
                    thisdicetype == DiceType.VampireTimes4)
                {
                    MultiplierValue = 4;
                }
                else if (thisdicetype == DiceType.AttackDiceTimesThree || thisdicetype == DiceType.PoisonDiceTimesThree ||
                    thisdicetype == DiceType.MultiHealthTimes_3 ||
                    thisdicetype == DiceType.MultiAttackTimes3 ||
                    thisdicetype == DiceType.MultiPoisonTimes3 ||
                    thisdicetype == DiceType.VampireTimes3)
                {
                    MultiplierValue = 3;
                }
                else if (thisdicetype == DiceType.AttackDiceTimestwo || thisdicetype == DiceType.PoisonDiceTimesTwo ||
                    thisdicetype == DiceType.MultiHealthTimes_2 ||
                    thisdicetype == DiceType.MultiAttackTimes2 ||
                    thisdicetype == DiceType.MultiPoisonTimes2 ||
                    thisdicetype == DiceType.VampireTimes2)
                {
                    MultiplierValue = 2;

                }
            }

            return isThisASelfMultiplierDice;
        }

        /// <summary>
        /// PoisonDice, its Times variants and the whole MultiPoison family. SetUpRoll uses this to
        /// make PointsType Poison, and DrawDice uses it to keep element overlays off poison dice.
        /// </summary>
        public static bool IsThisAPoisonDice(DiceType thisdicetype)
        {
            bool isThisAPoisonDice = false;
            if (thisdicetype == DiceType.PoisonDice ||
            thisdicetype == DiceType.PoisonDiceTimesFive ||
            thisdicetype == DiceType.PoisonDiceTimesFour ||
            thisdicetype == DiceType.PoisonDiceTimesThree ||
            thisdicetype == DiceType.PoisonDiceTimesTwo ||
            thisdicetype == DiceType.PoisonDieceTimesSix||
                        thisdicetype == DiceType.MultiPoison ||
            thisdicetype == DiceType.MultiPoisonGreaterThan1 ||
            thisdicetype == DiceType.MultiPoisonGreaterThan2 ||
            thisdicetype == DiceType.MultiPoisonGreaterThan3 ||
            thisdicetype == DiceType.MultiPoisonTimes2 ||
            thisdicetype == DiceType.MultiPoisonTimes3 ||
            thisdicetype == DiceType.MultiPoisonTimes4 ||
            thisdicetype == DiceType.MultiPoisonTimes5 ||
            thisdicetype == DiceType.MultiPoisonTimes6)
            {
                isThisAPoisonDice = true;
            }

            return isThisAPoisonDice;
        }

        /// <summary>
        /// Lists only the vampire types with no element in their name. The VampireFire,
        /// VampireWater and VampireForest types appear in the element lists instead.
        /// </summary>
        public static bool IsThisAVampireDice(DiceType thisdicetype)
        {
            bool isThisAVampireDice = false;
            if (thisdicetype == DiceType.Vampire ||
               thisdicetype == DiceType.Vampire_GreaterThanOne  ||
                thisdicetype == DiceType.Vampire_GreaterThanTwo  ||
               thisdicetype == DiceType.Vampire_GreaterThanThree  ||
               thisdicetype == DiceType.Vampire_Multiplier1_2  ||
               thisdicetype == DiceType.Vampire_Multiplier1_3  ||
               thisdicetype == DiceType.Vampire_Multiplier1_4  ||
               thisdicetype == DiceType.Vampire_Multiplier1_5  ||
               thisdicetype == DiceType.Vampire_Multiplier1_6  ||
               thisdicetype == DiceType.VampireTimes2  ||
               thisdicetype == DiceType.VampireTimes3  ||
               thisdicetype == DiceType.VampireTimes4  ||
               thisdicetype == DiceType.VampireTimes5  ||
               thisdicetype == DiceType.VampireTimes6 
            )
            {
                isThisAVampireDice = true;
            }

            return isThisAVampireDice;
        }

        /// <summary>
        /// The Health, HealthMult and MultiHealth families, including MultiHealthResult3_6 and 4_6.
        /// SetUpRoll turns these into Heal, and DrawDice keeps element overlays off them.
        /// </summary>
        public static bool IsThisAHealthDice(DiceType thisdicetype)
        {
            bool isThisAHealthDice = false;
            if (thisdicetype == DiceType.Health || 
               thisdicetype == DiceType.Health_GreaterThanOne || 
               thisdicetype == DiceType.Health_GreaterThanThree || 
               thisdicetype == DiceType.Health_GreaterThanTwo ||
               thisdicetype == DiceType.HealthMult_GreaterThanOne ||
               thisdicetype == DiceType.HealthMult_GreaterThanThree ||
               thisdicetype == DiceType.HealthMult_GreaterThanTwo ||
               thisdicetype == DiceType.HealthMult1_2 ||
               thisdicetype == DiceType.HealthMult1_3 ||
               thisdicetype == DiceType.HealthMult1_4 ||
               thisdicetype == DiceType.HealthMult1_5 ||
               thisdicetype == DiceType.HealthMult1_6 ||
               thisdicetype == DiceType.MultiHealth ||
               thisdicetype == DiceType.MultiHealthResult3_6 ||
               thisdicetype == DiceType.MultiHealthResult4_6 ||
               thisdicetype == DiceType.MultiHealthTimes_2 ||
               thisdicetype == DiceType.MultiHealthTimes_3 ||
               thisdicetype == DiceType.MultiHealthTimes_4 ||
               thisdicetype == DiceType.MultiHealthTimes_5 ||
               thisdicetype == DiceType.MultiHealthTimes_6
                )
            {
                isThisAHealthDice = true;
            }
            return isThisAHealthDice;
        }

        /// <summary>
        /// Any type in the fire, forest or water lists. The elemental vampire and party types count
        /// too.
        /// </summary>
        public static bool IsThisAnElementalDice(DiceType thisdicetype)
        {

            // A party or vampire type counts when it appears in one of the element lists. Plain
            // Attack, plain Vampire, poison and health types never do.
            bool isElemental = false;

            if (IsThisAFireDice(thisdicetype) == true || IsThisAForestDice(thisdicetype) == true || IsThisAWaterDice(thisdicetype) == true)
            {
                isElemental = true;
            }
            return isElemental;
        }

        /// <summary>
        /// Plain and elemental attack types, plus every vampire type. The party Multi attack types
        /// are not listed, so they return false here.
        /// </summary>
        public static bool IsThisAnAttackDice(DiceType thisdicetype)
        {
            bool isThisAAttackDice = false;
            if (thisdicetype == DiceType.Attack ||
                thisdicetype == DiceType.AttackDiceTimesFive ||
                thisdicetype == DiceType.AttackDiceTimesFour ||
                thisdicetype == DiceType.AttackDiceTimesSix ||
                thisdicetype == DiceType.AttackDiceTimesThree ||
                thisdicetype == DiceType.AttackDiceTimestwo ||
                thisdicetype == DiceType.Attack_GreaterThanOne ||
                thisdicetype == DiceType.Attack_GreaterThanThree ||
                thisdicetype == DiceType.Attack_GreaterThanTwo ||
                thisdicetype == DiceType.Attack_Multiplier_GreaterThanOne ||
                thisdicetype == DiceType.Attack_Multiplier_GreaterThanThree ||
                thisdicetype == DiceType.Attack_Multiplier_GreaterThanTwo ||
                thisdicetype == DiceType.Attack_Multiplier1_2 ||
                thisdicetype == DiceType.Attack_Multiplier1_3 ||
                thisdicetype == DiceType.Attack_Multiplier1_4 ||
                thisdicetype == DiceType.Attack_Multiplier1_5 ||
                thisdicetype == DiceType.Attack_Multiplier1_6 ||
                thisdicetype == DiceType.Fire_At ||
                thisdicetype == DiceType.Fire_At_GreaterThanOne ||
                thisdicetype == DiceType.Fire_At_GreaterThanTwo ||
                thisdicetype == DiceType.Fire_At_GreaterThanThree ||
                thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanOne ||
                thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanTwo ||
                thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanThree ||
                thisdicetype == DiceType.Fire_At_Multiplier1_2 ||
                thisdicetype == DiceType.Fire_At_Multiplier1_3 ||
                thisdicetype == DiceType.Fire_At_Multiplier1_4 ||
                thisdicetype == DiceType.Fire_At_Multiplier1_5 ||
                thisdicetype == DiceType.Fire_At_Multiplier1_6 ||
                thisdicetype == DiceType.Fire_AtDiceTimestwo ||
                thisdicetype == DiceType.Fire_AtDiceTimesThree ||
                thisdicetype == DiceType.Fire_AtDiceTimesFour ||
                thisdicetype == DiceType.Fire_AtDiceTimesFive ||
                thisdicetype == DiceType.Fire_AtDiceTimesSix ||
                thisdicetype == DiceType.Forest_At ||
                thisdicetype == DiceType.Forest_At_GreaterThanOne ||
                thisdicetype == DiceType.Forest_At_GreaterThanTwo ||
                thisdicetype == DiceType.Forest_At_GreaterThanThree ||
                thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanOne ||
                thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanTwo ||
                thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanThree ||
                thisdicetype == DiceType.Forest_At_Multiplier1_2 ||
                thisdicetype == DiceType.Forest_At_Multiplier1_3 ||
                thisdicetype == DiceType.Forest_At_Multiplier1_4 ||
                thisdicetype == DiceType.Forest_At_Multiplier1_5 ||
                thisdicetype == DiceType.Forest_At_Multiplier1_6 ||
                thisdicetype == DiceType.Forest_AtDiceTimestwo ||
                thisdicetype == DiceType.Forest_AtDiceTimesThree ||
                thisdicetype == DiceType.Forest_AtDiceTimesFour ||
                thisdicetype == DiceType.Forest_AtDiceTimesFive ||
                thisdicetype == DiceType.Forest_AtDiceTimesSix ||
                thisdicetype == DiceType.Water_At ||
                thisdicetype == DiceType.Water_At_GreaterThanOne ||
                thisdicetype == DiceType.Water_At_GreaterThanTwo ||
                thisdicetype == DiceType.Water_At_GreaterThanThree ||
                thisdicetype == DiceType.Water_At_Multiplier_GreaterThanOne ||
                thisdicetype == DiceType.Water_At_Multiplier_GreaterThanTwo ||
                thisdicetype == DiceType.Water_At_Multiplier_GreaterThanThree ||
                thisdicetype == DiceType.Water_At_Multiplier1_2 ||
                thisdicetype == DiceType.Water_At_Multiplier1_3 ||
                thisdicetype == DiceType.Water_At_Multiplier1_4 ||
                thisdicetype == DiceType.Water_At_Multiplier1_5 ||
                thisdicetype == DiceType.Water_At_Multiplier1_6 ||
                thisdicetype == DiceType.Water_AtDiceTimestwo ||
                thisdicetype == DiceType.Water_AtDiceTimesThree ||
                thisdicetype == DiceType.Water_AtDiceTimesFour ||
                thisdicetype == DiceType.Water_AtDiceTimesFive ||
                thisdicetype == DiceType.Water_AtDiceTimesSix||
                thisdicetype == DiceType.Vampire ||
                thisdicetype == DiceType.Vampire_GreaterThanOne||
                thisdicetype == DiceType.Vampire_GreaterThanTwo||
                thisdicetype == DiceType.Vampire_GreaterThanThree||
                thisdicetype == DiceType.Vampire_Multiplier1_2||
                thisdicetype == DiceType.Vampire_Multiplier1_3||
                thisdicetype == DiceType.Vampire_Multiplier1_4||
                thisdicetype == DiceType.Vampire_Multiplier1_5||
                thisdicetype == DiceType.Vampire_Multiplier1_6||
                thisdicetype == DiceType.VampireTimes2||
                thisdicetype == DiceType.VampireTimes3||
                thisdicetype == DiceType.VampireTimes4||
                thisdicetype == DiceType.VampireTimes5||
                thisdicetype == DiceType.VampireTimes6||
                thisdicetype == DiceType.VampireFire||
                thisdicetype == DiceType.VampireFire_GreaterThanOne||
                thisdicetype == DiceType.VampireFire_GreaterThanTwo||
                thisdicetype == DiceType.VampireFire_GreaterThanThree||
                thisdicetype == DiceType.VampireFire_Multiplier1_2||
                thisdicetype == DiceType.VampireFire_Multiplier1_3||
                thisdicetype == DiceType.VampireFire_Multiplier1_4||
                thisdicetype == DiceType.VampireFire_Multiplier1_5||
                thisdicetype == DiceType.VampireFire_Multiplier1_6||
                thisdicetype == DiceType.VampireFireTimes2||
                thisdicetype == DiceType.VampireFireTimes3||
                thisdicetype == DiceType.VampireFireTimes4||
                thisdicetype == DiceType.VampireFireTimes5||
                thisdicetype == DiceType.VampireFireTimes6||
                thisdicetype == DiceType.VampireWater||
                thisdicetype == DiceType.VampireWater_GreaterThanOne||
                thisdicetype == DiceType.VampireWater_GreaterThanTwo||
                thisdicetype == DiceType.VampireWater_GreaterThanThree||
                thisdicetype == DiceType.VampireWater_Multiplier1_2||
                thisdicetype == DiceType.VampireWater_Multiplier1_3||
                thisdicetype == DiceType.VampireWater_Multiplier1_4||
                thisdicetype == DiceType.VampireWater_Multiplier1_5||
                thisdicetype == DiceType.VampireWater_Multiplier1_6||
                thisdicetype == DiceType.VampireWaterTimes2||
                thisdicetype == DiceType.VampireWaterTimes3||
                thisdicetype == DiceType.VampireWaterTimes4||
                thisdicetype == DiceType.VampireWaterTimes5||
                thisdicetype == DiceType.VampireWaterTimes6||
                thisdicetype == DiceType.VampireForest||
                thisdicetype == DiceType.VampireForest_GreaterThanOne||
                thisdicetype == DiceType.VampireForest_GreaterThanTwo||
                thisdicetype == DiceType.VampireForest_GreaterThanThree||
                thisdicetype == DiceType.VampireForest_Multiplier1_2||
                thisdicetype == DiceType.VampireForest_Multiplier1_3||
                thisdicetype == DiceType.VampireForest_Multiplier1_4||
                thisdicetype == DiceType.VampireForest_Multiplier1_5||
                thisdicetype == DiceType.VampireForest_Multiplier1_6||
                thisdicetype == DiceType.VampireForestTimes2 ||
                thisdicetype == DiceType.VampireForestTimes3||
                thisdicetype == DiceType.VampireForestTimes4||
                thisdicetype == DiceType.VampireForestTimes5||
                thisdicetype == DiceType.VampireForestTimes6
                
                )
            {
                isThisAAttackDice = true;
            }
            return isThisAAttackDice;
        }

        /// <summary>
        /// Only "1_N" and multiplier "GreaterThan" types are listed. Plain "GreaterThan" and
        /// "Times" types are not multipliers here.
        /// </summary>
        public static bool IsThisAMultiplierDice(DiceType thisdicetype)
        {
            // Example: Fire_At_Multiplier1_3 returns true and Fire_At_GreaterThanTwo returns
            // false. SetUpRoll reads this to set IsMultiplier.
            bool isMultiplier = false;
            if (thisdicetype == DiceType.HealthMult_GreaterThanOne ||
               thisdicetype == DiceType.HealthMult_GreaterThanThree ||
               thisdicetype == DiceType.HealthMult_GreaterThanTwo ||
               thisdicetype == DiceType.HealthMult1_2 ||
               thisdicetype == DiceType.HealthMult1_3 ||
               thisdicetype == DiceType.HealthMult1_4 ||
               thisdicetype == DiceType.HealthMult1_5 ||
               thisdicetype == DiceType.HealthMult1_6 ||
               thisdicetype == DiceType.Attack_Multiplier_GreaterThanOne ||
               thisdicetype == DiceType.Attack_Multiplier_GreaterThanThree ||
               thisdicetype == DiceType.Attack_Multiplier_GreaterThanTwo ||
               thisdicetype == DiceType.Attack_Multiplier1_2 ||
               thisdicetype == DiceType.Attack_Multiplier1_3 ||
               thisdicetype == DiceType.Attack_Multiplier1_4 ||
               thisdicetype == DiceType.Attack_Multiplier1_5 ||
               thisdicetype == DiceType.Attack_Multiplier1_6 ||
               thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanOne ||
               thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanThree ||
               thisdicetype == DiceType.Fire_At_Multiplier_GreaterThanTwo ||
               thisdicetype == DiceType.Fire_At_Multiplier1_2 ||
               thisdicetype == DiceType.Fire_At_Multiplier1_3 ||
               thisdicetype == DiceType.Fire_At_Multiplier1_4 ||
               thisdicetype == DiceType.Fire_At_Multiplier1_5 ||
               thisdicetype == DiceType.Fire_At_Multiplier1_6 ||
               thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanOne ||
               thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanThree ||
               thisdicetype == DiceType.Forest_At_Multiplier_GreaterThanTwo ||
               thisdicetype == DiceType.Forest_At_Multiplier1_2 ||
               thisdicetype == DiceType.Forest_At_Multiplier1_3 ||
               thisdicetype == DiceType.Forest_At_Multiplier1_4 ||
               thisdicetype == DiceType.Forest_At_Multiplier1_5 ||
               thisdicetype == DiceType.Forest_At_Multiplier1_6 ||
               thisdicetype == DiceType.Water_At_Multiplier_GreaterThanOne ||
               thisdicetype == DiceType.Water_At_Multiplier_GreaterThanThree ||
               thisdicetype == DiceType.Water_At_Multiplier_GreaterThanTwo ||
               thisdicetype == DiceType.Water_At_Multiplier1_2 ||
               thisdicetype == DiceType.Water_At_Multiplier1_3 ||
               thisdicetype == DiceType.Water_At_Multiplier1_4 ||
               thisdicetype == DiceType.Water_At_Multiplier1_5 ||
               thisdicetype == DiceType.Water_At_Multiplier1_6 ||
               thisdicetype == DiceType.Vampire_Multiplier1_2 ||
               thisdicetype == DiceType.Vampire_Multiplier1_3 ||
               thisdicetype == DiceType.Vampire_Multiplier1_4 ||
               thisdicetype == DiceType.Vampire_Multiplier1_5 ||
               thisdicetype == DiceType.Vampire_Multiplier1_6 ||
               thisdicetype == DiceType.VampireFire_Multiplier1_2 ||
               thisdicetype == DiceType.VampireFire_Multiplier1_3 ||
               thisdicetype == DiceType.VampireFire_Multiplier1_4 ||
               thisdicetype == DiceType.VampireFire_Multiplier1_5 ||
               thisdicetype == DiceType.VampireFire_Multiplier1_6 ||
               thisdicetype == DiceType.VampireWater_Multiplier1_2 ||
               thisdicetype == DiceType.VampireWater_Multiplier1_3 ||
               thisdicetype == DiceType.VampireWater_Multiplier1_4 ||
               thisdicetype == DiceType.VampireWater_Multiplier1_5 ||
               thisdicetype == DiceType.VampireWater_Multiplier1_6 ||
               thisdicetype == DiceType.VampireForest_Multiplier1_2 ||
               thisdicetype == DiceType.VampireForest_Multiplier1_3 ||
               thisdicetype == DiceType.VampireForest_Multiplier1_4 ||
               thisdicetype == DiceType.VampireForest_Multiplier1_5 ||
               thisdicetype == DiceType.VampireForest_Multiplier1_6
                )
            {
                isMultiplier = true;
            }
            return isMultiplier;
        }

        /// <summary>
        /// Types whose floor is above 1 are left out, so the stop-on-one sound only plays for types
        /// that can really show a 1.
        /// </summary>
        public static bool DoesThisDiceTypeRollAOne(DiceType thisdicetype)
        {
            // Example: PoisonDice stopping on 1 plays StopDiceOne, while MultiPoisonGreaterThan1
            // is not listed and never does. The Times types are included even though their floor
            // comes from the caller's MinValue.
            bool rolls1Sometimes = false;
            if (thisdicetype == DiceType.Attack ||
                thisdicetype == DiceType.AttackDiceTimesFive ||
                thisdicetype == DiceType.AttackDiceTimesFour ||
                thisdicetype == DiceType.AttackDiceTimesSix ||
                thisdicetype == DiceType.AttackDiceTimesThree ||
                thisdicetype == DiceType.AttackDiceTimestwo ||
                thisdicetype == DiceType.DigitDiceA ||
                thisdicetype == DiceType.DigitDiceB ||
                thisdicetype == DiceType.PoisonDice ||
                thisdicetype == DiceType.PoisonDiceTimesFive ||
                thisdicetype == DiceType.PoisonDiceTimesFour ||
                thisdicetype == DiceType.PoisonDiceTimesThree ||
                thisdicetype == DiceType.PoisonDiceTimesTwo ||
                thisdicetype == DiceType.PoisonDieceTimesSix ||
                thisdicetype == DiceType.Fire_At ||
                thisdicetype == DiceType.Fire_AtDiceTimestwo ||
                thisdicetype == DiceType.Fire_AtDiceTimesThree ||
                thisdicetype == DiceType.Fire_AtDiceTimesFour ||
                thisdicetype == DiceType.Fire_AtDiceTimesFive ||
                thisdicetype == DiceType.Fire_AtDiceTimesSix ||
                thisdicetype == DiceType.Forest_At ||
                thisdicetype == DiceType.Forest_AtDiceTimestwo ||
                thisdicetype == DiceType.Forest_AtDiceTimesThree ||
                thisdicetype == DiceType.Forest_AtDiceTimesFour ||
                thisdicetype == DiceType.Forest_AtDiceTimesFive ||
                thisdicetype == DiceType.Forest_AtDiceTimesSix ||
                thisdicetype == DiceType.Water_At ||
                thisdicetype == DiceType.Water_AtDiceTimestwo ||
                thisdicetype == DiceType.Water_AtDiceTimesThree ||
                thisdicetype == DiceType.Water_AtDiceTimesFour ||
                thisdicetype == DiceType.Water_AtDiceTimesFive ||
                thisdicetype == DiceType.Water_AtDiceTimesSix ||

                thisdicetype == DiceType.MultiAttack ||
                thisdicetype == DiceType.MultiAttackTimes2 ||
                thisdicetype == DiceType.MultiAttackTimes3 ||
                thisdicetype == DiceType.MultiAttackTimes4 ||
                thisdicetype == DiceType.MultiAttackTimes5 ||
                thisdicetype == DiceType.MultiAttackTimes6 ||

                thisdicetype == DiceType.MultiFire_Attack ||
                thisdicetype == DiceType.MultiFire_AttackTimes2 ||
                thisdicetype == DiceType.MultiFire_AttackTimes3 ||
                thisdicetype == DiceType.MultiFire_AttackTimes4 ||
                thisdicetype == DiceType.MultiFire_AttackTimes5 ||
                thisdicetype == DiceType.MultiFire_AttackTimes6 ||

                thisdicetype == DiceType.MultiForest_Attack ||
                thisdicetype == DiceType.MultiForest_AttackTimes2 ||
                thisdicetype == DiceType.MultiForest_AttackTimes3 ||
                thisdicetype == DiceType.MultiForest_AttackTimes4 ||
                thisdicetype == DiceType.MultiForest_AttackTimes5 ||
                thisdicetype == DiceType.MultiForest_AttackTimes6 ||

                thisdicetype == DiceType.MultiWater_Attack ||
                thisdicetype == DiceType.MultiWater_AttackTimes2 ||
                thisdicetype == DiceType.MultiWater_AttackTimes3 ||
                thisdicetype == DiceType.MultiWater_AttackTimes4 ||
                thisdicetype == DiceType.MultiWater_AttackTimes5 ||
                thisdicetype == DiceType.MultiWater_AttackTimes6 ||
               
                thisdicetype == DiceType.MultiPoison ||
                thisdicetype == DiceType.MultiPoisonTimes2 ||
                thisdicetype == DiceType.MultiPoisonTimes3 ||
                thisdicetype == DiceType.MultiPoisonTimes4 ||
                thisdicetype == DiceType.MultiPoisonTimes5 ||
                thisdicetype == DiceType.MultiPoisonTimes6||

                thisdicetype == DiceType.Vampire||
                thisdicetype == DiceType.VampireTimes2||
                thisdicetype == DiceType.VampireTimes3||
                thisdicetype == DiceType.VampireTimes4||
                thisdicetype == DiceType.VampireTimes5||
                thisdicetype == DiceType.VampireTimes6||
                thisdicetype == DiceType.VampireFire||
                thisdicetype == DiceType.VampireFireTimes2||
                thisdicetype == DiceType.VampireFireTimes3||
                thisdicetype == DiceType.VampireFireTimes4||
                thisdicetype == DiceType.VampireFireTimes5||
                thisdicetype == DiceType.VampireFireTimes6||
                thisdicetype == DiceType.VampireWater||
                thisdicetype == DiceType.VampireWaterTimes2||
                thisdicetype == DiceType.VampireWaterTimes3||
                thisdicetype == DiceType.VampireWaterTimes4||
                thisdicetype == DiceType.VampireWaterTimes5||
                thisdicetype == DiceType.VampireWaterTimes6||
                thisdicetype == DiceType.VampireForest||
                thisdicetype == DiceType.VampireForestTimes2 ||
                thisdicetype == DiceType.VampireForestTimes3||
                thisdicetype == DiceType.VampireForestTimes4||
                thisdicetype == DiceType.VampireForestTimes5||
                thisdicetype == DiceType.VampireForestTimes6
                )
            {
                rolls1Sometimes = true;
            }
            return rolls1Sometimes;
        }
    }
}
