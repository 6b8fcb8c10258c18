/*
 * Provides a tiled on-screen menu button that can slide in from off-screen, pick its caption from
 * the button's action, and report taps, plus a small emote bubble drawn above a character. The
 * constructor places a FramedButton either at its final position or off-screen via
 * setTargetLocation, then chooses its caption with GetButtonString. Each frame, UpdateButton moves
 * vLocation toward ActiveTargetLocation after spawndelay runs out, unlocks clicking near
 * TargetLocation, and hit-tests the shared tap array. DrawButton then draws the shadow, the body
 * and the caption. EmoticonForFreeMonster is set up by ACivateEmoticon, is faded by UpdateEmoticon
 * and is drawn relative to a SmartObject's head.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
namespace PixelDice
{
    /// <summary>
    /// A GameObject whose DrawRect holds the button's logical size in texture pixels for
    /// hit-testing and layout, while the visible frame is built from the 1-pixel-wide tiles in
    /// DrawRectEnd and DrawRectCentre.
    /// </summary>
    class FramedButton : GameObject
    {
        //===================================
        //static information
        internal static Vector3 MainButtonColour = new Vector3(0.4f, 0.2f, 0.1f);
        internal static Vector3 MainButtonColourBlue = new Vector3(59.0f / 255.0f, 86.0f / 255.0f, 125.0f / 255.0f);
        internal static Vector3 MainButtonColourPaleBlue = new Vector3(0, 198f / 255f, 1);

        //===================================
        public bool enabled = true;
        /// <summary>
        /// Selects which hero's caption GetButtonString builds for HeroSelect and
        /// CustomizeCharacter buttons; heroes 1 to 7 also index localplayer.heroes.
        /// </summary>
        public int HeroIndex = 0;
        /// <summary>
        /// Scales the slide speed passed to MathStuff.LerpVector; 2 makes the slide twice as fast,
        /// and 0 stops movement.
        /// </summary>
        public float LerpSpeedMultiplier = 1.0f;
        /// <summary>
        /// When set, takes priority over FlashingText in UpdateButton and cycles the caption
        /// through a golden range instead of the grey one.
        /// </summary>
        public bool GoldenFlashingText = false;
        /// <summary>
        /// Source rectangles for the end caps and the stretched middle of the frame; SetButtonType
        /// fills them before any draw.
        /// </summary>
        Rectangle DrawRectEnd;
        Rectangle DrawRectCentre;
        public bool DrawUpperCase = true;

        /// <summary>
        /// Level number used by setTargetLocation to pick the slide side, and by the StartLevel
        /// captions to look up the dungeon name and its lock state.
        /// </summary>
        public int LevelIndex;
        static float TileWidth = 8;
        int TileCount;

        public bool DrawWithDropShadow = true;
        public bool FlashingText = false;
        /// <summary>
        /// Caption drawn on the first (or only) line; GetButtonString overwrites it, so text set
        /// through SetButtonText must be applied after any GetButtonString call.
        /// </summary>
        public string ButtonName;
        public string ButtonNameLine2;
        public ButtonResult buttonresult;
        /// <summary>
        /// Only read by setButtonColoursTodefaults to choose a dimmer default tint for toggle
        /// buttons.
        /// </summary>
        bool CanToggle;
        public bool ToggledOn;
        public GameObject ButtonText;
        /// <summary>
        /// True when the button slides on and off screen; when false, the button sits at its
        /// location from the start and can be pressed without waiting for CanClick.
        /// </summary>
        bool Transitiononandoffscreen;
        /// <summary>
        /// On-screen resting position. Presses are only accepted within 8 units of it, and CanClick
        /// unlocks within 30 units of it.
        /// </summary>
        public Vector2 TargetLocation;
        /// <summary>
        /// Off-screen start and exit position computed by setTargetLocation; LerpOffScreen sends
        /// the button back here.
        /// </summary>
        public Vector2 OriginalLocation;
        /// <summary>
        /// Where the button is currently moving to: TargetLocation while entering, OriginalLocation
        /// while leaving.
        /// </summary>
        public Vector2 ActiveTargetLocation;
        /// <summary>
        /// Seconds left before the slide begins; it is only counted down while the button is away
        /// from ActiveTargetLocation.
        /// </summary>
        public float spawndelay;
        public float spawndelaydefault;
        /// <summary>
        /// Set by UpdateButton once the button is near TargetLocation and cleared by
        /// setTargetLocation; nothing in UpdateButton clears it again, so during an exit the 8-unit
        /// distance check is what stops presses.
        /// </summary>
        public bool CanClick = false;
        /// <summary>
        /// Progress value passed by ref to MathStuff.LerpVector; it is reset to 0 whenever a new
        /// slide starts so the easing curve restarts.
        /// </summary>
        float LerpTimer = 0;
        /// <summary>
        /// Ease-in speeds of 0.0 (linear, no ease in), 1.0 (strong ease in), 
        /// ease-out speeds of 0.0 (linear, no ease out) to 1.0 (strong ease out)
        /// A linear interpolation would be EaseInSpeedMix and EaseOutSpeedMix of 0
        /// </summary>
        public float EaseInSpeed;
        public float EaseOutSpeed;
        /// <summary>
        /// Chooses the two-line text layout in DrawButton; set only by SetButtonText.
        /// </summary>
        bool DualLineText;



        /// <summary>
        /// Sets up the button from its action (btnr) and position, then either starts it off-screen
        /// for a slide-in or makes it active in place. The order matters: setTargetLocation reads
        /// DrawRect at its 198x48 default, so the off-screen distance uses height 48 even though
        /// SetButtonType later sets the height to 16. GetButtonString runs while HeroIndex is still
        /// 0, so a hero button for another index needs HeroIndex set and GetButtonString called
        /// again. localplayer may be dereferenced for hero and level buttons.
        /// </summary>
        public FramedButton(ButtonResult btnr, Vector2 location, bool Toggleable, int tilecount, float Scale,
            bool bTransitiononandoffscreen, int thisLevelIndex, bool slideOnFromSide, bool SlideOnFromTop, bool NearestSideForOrigin, bool LeftOrTop, Player localplayer)
        {
            LevelIndex = thisLevelIndex;
            Transitiononandoffscreen = bTransitiononandoffscreen;
            buttonresult = btnr;
            vLocation = location;

            CanToggle = Toggleable;
            ToggledOn = false;
            ButtonText = new GameObject();
            // The caption scale is four times the button scale; for example Scale 1 gives text
            // scale 4, which DrawButton also uses for the two-line spacing.
            ButtonText.scale = Scale * 4.0f;

            // Default frame size and origin; setTargetLocation below and the hit test in
            // UpdateButton both read DrawRect, so this must be set before either runs.
            DrawRect = new Rectangle(0, 824, 198, 48);
            DrawOrigin = new Vector2(96, 20);

            TileCount = tilecount;
            DrawtoRectangle = true;
            scale = Scale;
            CanClick = false;
            LerpTimer = 0.0f;
            // A sliding button starts at OriginalLocation, inactive and unclickable, with
            // ActiveTargetLocation at the location that was passed in.
            if (Transitiononandoffscreen)
            {
                if (LevelIndex != 0)
                {
                    setTargetLocation(Game1.ReferenceScreenRes, slideOnFromSide, SlideOnFromTop, NearestSideForOrigin, LeftOrTop);
                }
                else
                {
                    setTargetLocation(Game1.ReferenceScreenRes, slideOnFromSide, SlideOnFromTop, NearestSideForOrigin, LeftOrTop);
                }
            }
            else
            {
                // A static button has all three positions equal to its location, so UpdateButton
                // never moves it.
                bActive = true;
                TargetLocation = vLocation;
                OriginalLocation = vLocation;
                ActiveTargetLocation = vLocation;

            }
            ButtonText.SetDefaults();
            SetDefaults();
            GetButtonString(localplayer);
            // setTargetLocation already sets TargetLocation and ActiveTargetLocation to the same
            // on-screen point; this line also covers the static case, where both are vLocation.
            ActiveTargetLocation = TargetLocation;
            setButtonColoursTodefaults(true, false);
            SetEaseInandOutToDefaults();

            // Picks the blue tiles and sets DrawRect.Height to 16, which is the height the hit
            // test in UpdateButton uses from then on.
            SetButtonType(true);
        }

        public void SetColoursForHuntingGround()
        {
            SetAllColours(1.0f, 0.8f, 0.2f);
        }

        /// <summary>
        /// Shifts only the off-screen exit point, so a button resized after creation still leaves
        /// fully off-screen; TargetLocation and vLocation are unchanged.
        /// </summary>
        public void ForceAddToOrigin_ForButtonSizesSetAfterCreation(Vector2 Offset)
        {
            OriginalLocation += Offset;
        }

        /// <summary>
        /// Tint presets that set every colour channel at once through SetAllColours.
        /// </summary>
        public void SetToGreen()
        {
            SetAllColours(0.4f, 0.8f, 0.4f);
        }
        public void SetToYellow()
        {
            SetAllColours(0.8f, 0.8f, 0.2f);
        }
        public void SetToRed()
        {
            SetAllColours(0.8f, 0.4f, 0.4f);
        }

        /// <summary>
        /// The blue and grey frames come from neighbouring 1x16 tiles on the tile sheet. Only the
        /// height of DrawRect is changed to match the tiles; its width, and with it the button's
        /// length and hit area, is kept.
        /// </summary>
        public void SetButtonType(bool BlueInsteadOfGrey)
        {
            if (BlueInsteadOfGrey)
            {
                DrawRectEnd = new Rectangle(250, 22, 1, 16);
                DrawRectCentre = new Rectangle(253, 22, 1, 16);
            }
            else
            {
                DrawRectEnd = new Rectangle(243, 22, 1, 16);
                DrawRectCentre = new Rectangle(247, 22, 1, 16);
            }
            DrawRect.Height = DrawRectEnd.Height;
        }

        public void SetIconButton(Rectangle DrawRectangle)
        {
        }



        public void SetEaseInandOutToDefaults()
        {
            EaseInSpeed = 0.5f;
            EaseOutSpeed = 0.2f;
        }

        /// <summary>
        /// Switches DrawButton to two-line layout with the given captions.
        /// </summary>
        public void SetButtonText(bool TwoLines, string Line1, string Line2)
        {
            DualLineText = TwoLines;
            ButtonName = Line1;
            ButtonNameLine2 = Line2;
        }
        /// <summary>
        /// Replaces the default frame size. The first assignment stays in effect for any value
        /// other than 0 to 4. Values 0 to 4 pick a 16-pixel-high strip of a different width and
        /// centre the origin on it. Only size 0 also multiplies scale by 4, for example from 1 to
        /// 4, and calling it twice would give 16. Hit-testing follows the new DrawRect width and
        /// height.
        /// </summary>
        public void SetToAlternateButtonSize(int Small_LargeMedium_NewMedium_newLong_NotSoLong)
        {
            DrawRect = new Rectangle(202, 824, 119, 49);
            DrawOrigin = new Vector2(57, 20.5f);

            if (Small_LargeMedium_NewMedium_newLong_NotSoLong == 0)
            {
                //small version
                DrawRect = new Rectangle(576, 992, 27, 16);
                SetDrawOriginToCentre();
                scale *= 4;
                return;
            }
            if (Small_LargeMedium_NewMedium_newLong_NotSoLong == 1)
            {
                // Large Medium Version: 
                DrawRect = new Rectangle(603, 992, 57, 16);
                SetDrawOriginToCentre();
                return;
            }
            if (Small_LargeMedium_NewMedium_newLong_NotSoLong == 2)
            {
                DrawRect = new Rectangle(336, 992, 36, 16);
                SetDrawOriginToCentre();
                return;
            }
            if (Small_LargeMedium_NewMedium_newLong_NotSoLong == 3)
            {
                DrawRect = new Rectangle(372, 992, 204, 16);
                SetDrawOriginToCentre();
                return;
            }
            if (Small_LargeMedium_NewMedium_newLong_NotSoLong == 4)
            {
                DrawRect = new Rectangle(660, 992, 113, 16);
                SetDrawOriginToCentre();
                return;
            }
        }

        /// <summary>
        /// Restores the default tint. The instant path applies colours at once through
        /// SetAllColours, while the other path goes through SetColours with its leading arguments.
        /// </summary>
        public void setButtonColoursTodefaults(bool instant, bool ToggledOnState)
        {
            Vector3 MainColourDim = MainButtonColour;
            MainColourDim *= 0.7f;
            Vector3 MainColourFlash = new Vector3(0.7f, 0.6f, 0.1f);
            // A toggled-on button is painted full white in the instant path.
            if (instant)
            {
                if (ToggledOnState)
                {
                    SetAllColours(1.0f, 1f, 1.0f);
                }
                else
                {
                    if (CanToggle)
                    {
                        SetAllColours(0.8f, 0.8f, 0.8f);
                    }
                    SetAllColours(1.0f, 1f, 1.0f);
                }
            }
            else
            {
                // The toggled-on path makes two SetColours calls: first white, then a pale blue
                // (0.6, 0.6, 1).
                if (ToggledOnState)
                {
                    SetColours(true, 0.2f, 0.0f, 0.0f, 0,
                       1 * 1.0f, 1 * 1.0f, 1 * 1.0f);
                    SetColours(true, 0.2f, 0.0f, 0.0f, 0,
                       0.6f, 0.6f, 1);
                }
                else
                {
                    if (CanToggle)
                    {
                        SetColours(true, 0.2f, 0.0f, 0.0f, 0,
                      0.5f, 0.5f, 0.5f);
                    }
                    SetColours(true, 0.5f, 0.0f, 0.0f, 0,
                       1 * 1.0f, 1 * 1.0f, 1 * 1.0f);
                }
            }
        }

        /// <summary>
        /// Use at start of new screen, support for dynamic buttons is limited
        /// </summary>
        public void setTargetLocation(Vector2 ScreenResolution, bool slideOnFromSide, bool SlideOnFromTop, bool NearestSideForOrigin, bool LeftOrTop)
        {
            bActive = false;
            CanClick = false;


            Vector2 TempDirection = Vector2.Zero;
            if (slideOnFromSide)
            {
                // Only level 0 can pick the nearest side; other levels follow LeftOrTop on this
                // branch.
                if (LevelIndex == 0)
                {
                    if (NearestSideForOrigin)
                    {
                        // The nearest side is picked by comparing X with half the screen width.
                        // For example, with a width of 1280, X 400 flies in from the left and X
                        // 900 from the right.
                        if (vLocation.X < ScreenResolution.X * 0.5f)
                            TempDirection = new Vector2(-1, 0);
                        else
                            TempDirection = new Vector2(1, 0);
                    }
                    else
                    {
                        if (LeftOrTop)
                        //then left
                        {
                            TempDirection = new Vector2(-1, 0);
                        }
                        else
                            TempDirection = new Vector2(1, 0);
                    }

                }//else screens all fly in the same direction.
                else
                {
                    TempDirection = new Vector2(LeftOrTop ? -1 : 1, 0);
                }
            }

            else if (SlideOnFromTop)
            {
                if (LeftOrTop)
                {
                    TempDirection = new Vector2(0, -1);
                }
                else
                    TempDirection = new Vector2(0, 1);
            }
            else
            {
                // With no slide side chosen, the direction runs from the screen centre through the
                // button, so buttons spread outward. A button exactly at the centre gets a
                // downward direction instead.
                TempDirection = vLocation - ScreenResolution * 0.5f;
                if (TempDirection == Vector2.Zero)
                {
                    TempDirection = new Vector2(0, 1);
                }
            }
            // Normalising a zero vector gives NaN, so every branch above sets a non-zero
            // direction.
            TempDirection.Normalize();
            TargetLocation = vLocation;

            if (slideOnFromSide)
            {
                OriginalLocation = vLocation;
                // The distance pushed out is the button's own X plus its scaled width plus 50. For
                // example, X 400, scale 1 and width 198 moving left give 400 - 648 = -248.
                OriginalLocation.X = vLocation.X + TempDirection.X * (vLocation.X + (scale * DrawRect.Width + 50));
            }
            else if (SlideOnFromTop)
            {
                OriginalLocation = vLocation;
                // Same rule on the Y axis; for example, Y 100, scale 1 and the default height 48
                // moving up give 100 - 198 = -98.
                OriginalLocation.Y = vLocation.Y + TempDirection.Y * (vLocation.Y + (scale * DrawRect.Height + 50));
            }
            else
                OriginalLocation = vLocation + TempDirection * (ScreenResolution * 0.6f);

            ActiveTargetLocation = vLocation;
            // The button now starts off-screen, and UpdateButton slides it toward
            // ActiveTargetLocation.
            vLocation = OriginalLocation;
        }

        /// <summary>
        /// Starts the exit slide. UpdateButton then moves toward OriginalLocation at speed factor
        /// 1.3 instead of 0.8.
        /// </summary>
        public void LerpOffScreen()
        {
            LerpTimer = 0;
            ActiveTargetLocation = OriginalLocation;
        }



        /// <summary>
        /// Sets ButtonName from buttonresult, mostly through localized text IDs. Anything with no
        /// case keeps the placeholder. The Quests check stands alone before the else-if chain,
        /// which has no Quests case, so its "Map" caption is kept. StartLevel-type buttons are
        /// handled after the chain and may also change enabled, the colours and buttonresult
        /// itself.
        /// </summary>
        public void GetButtonString(Player localplayer)
        {
            ButtonName = "NULL STRING";


            if (buttonresult == ButtonResult.Quests)
                ButtonName = "Map";
            if (buttonresult == ButtonResult.Heroes)
                ButtonName = SEngine.Localization.Localization.GetText(925);
            else
  if (buttonresult == ButtonResult.Monsters)
                ButtonName = SEngine.Localization.Localization.GetText(923);
            else
 if (buttonresult == ButtonResult.Options)
                ButtonName = SEngine.Localization.Localization.GetText(924);
            else
 if (buttonresult == ButtonResult.More)
            {
                ButtonName = SEngine.Localization.Localization.GetText(929);
                // On the web player, the More button's localized caption is replaced with a fixed
                // label.
                if (Game1.Platform_WebPlayer)
                {
                    ButtonName = "Controls";
                }

            }
            else
if (buttonresult == ButtonResult.OK_FromAddHealth || buttonresult == ButtonResult.OK_FromDiceCustomization)
                ButtonName = SEngine.Localization.Localization.GetText(930);
            else
if (buttonresult == ButtonResult.GoBack || buttonresult == ButtonResult.GoBackFromCustomzeCharacter)
                ButtonName = SEngine.Localization.Localization.GetText(926);
            else
 if (buttonresult == ButtonResult.HeroSelect || buttonresult == ButtonResult.CustomizeCharacter)
            {
                // For hero buttons, index 0 has fixed captions. Indexes 1 to 7 show a
                // hero-specific caption when the hero is unlocked and the action is HeroSelect.
                // Otherwise they show the generic text 995, which CustomizeCharacter replaces with
                // the string from CharactersUnlockedCalculator. Indexes above 7 keep only the
                // CustomizeCharacter text or the placeholder.
                if (buttonresult == ButtonResult.CustomizeCharacter)
                    ButtonName = SEngine.Localization.Localization.GetText(994);

                if (HeroIndex == 0)
                {
                    ButtonName = SEngine.Localization.Localization.GetText(996);
                    if (buttonresult == ButtonResult.CustomizeCharacter)
                        ButtonName = SEngine.Localization.Localization.GetText(994);
                }
                if (HeroIndex == 1)
                {
                    Boolean temp;
                    float fTemp;

                    if (localplayer.heroes[HeroIndex].IsUnlocked && buttonresult == ButtonResult.HeroSelect)
                        ButtonName = SEngine.Localization.Localization.GetText(997);
                    else
                    {
                        ButtonName = SEngine.Localization.Localization.GetText(995);
                        if (buttonresult == ButtonResult.CustomizeCharacter)
                        {
                            Boolean Set;
                            ButtonName = CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(HeroIndex, localplayer, out temp, out fTemp, false, out Set);
                        }
                    }
                }
                if (HeroIndex == 2)
                {
                    Boolean temp;
                    float fTemp;

                    if (localplayer.heroes[HeroIndex].IsUnlocked && buttonresult == ButtonResult.HeroSelect)
                        ButtonName = SEngine.Localization.Localization.GetText(997);
                    else
                    {
                        ButtonName = SEngine.Localization.Localization.GetText(995);
                        if (buttonresult == ButtonResult.CustomizeCharacter)
                        {
                            Boolean Set;
                            ButtonName = CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(HeroIndex, localplayer, out temp, out fTemp, false, out Set);
                        }
                    }
                }
                if (HeroIndex == 3)
                {
                    Boolean temp;
                    float fTemp;

                    if (localplayer.heroes[HeroIndex].IsUnlocked && buttonresult == ButtonResult.HeroSelect)
                        ButtonName = SEngine.Localization.Localization.GetText(998);
                    else
                    {
                        ButtonName = SEngine.Localization.Localization.GetText(995);
                        if (buttonresult == ButtonResult.CustomizeCharacter)
                        {
                            Boolean Set;
                            ButtonName = CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(HeroIndex, localplayer, out temp, out fTemp, false, out Set);
                        }
                    }
                }
                if (HeroIndex == 4)
                {
                    Boolean temp;
                    float fTemp;

                    if (localplayer.heroes[HeroIndex].IsUnlocked && buttonresult == ButtonResult.HeroSelect)
                        ButtonName = SEngine.Localization.Localization.GetText(999);
                    else
                    {
                        ButtonName = SEngine.Localization.Localization.GetText(995);
                        if (buttonresult == ButtonResult.CustomizeCharacter)
                        {
                            Boolean Set;
                            ButtonName = CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(HeroIndex, localplayer, out temp, out fTemp, false, out Set);
                        }
                    }
                }

                if (HeroIndex == 5)
                {
                    Boolean temp;
                    float fTemp;

                    if (localplayer.heroes[HeroIndex].IsUnlocked && buttonresult == ButtonResult.HeroSelect)
                        ButtonName = SEngine.Localization.Localization.GetText(1000);
                    else
                    {
                        ButtonName = SEngine.Localization.Localization.GetText(995);
                        if (buttonresult == ButtonResult.CustomizeCharacter)
                        {
                            Boolean Set;
                            ButtonName = CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(HeroIndex, localplayer, out temp, out fTemp, false, out Set);
                        }
                    }
                }
                if (HeroIndex == 6)
                {
                    Boolean temp;
                    float fTemp;

                    if (localplayer.heroes[HeroIndex].IsUnlocked && buttonresult == ButtonResult.HeroSelect)
                        ButtonName = SEngine.Localization.Localization.GetText(1001);
                    else
                    {
                        ButtonName = SEngine.Localization.Localization.GetText(995);
                        if (buttonresult == ButtonResult.CustomizeCharacter)
                        {
                            Boolean Set;
                            ButtonName = CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(HeroIndex, localplayer, out temp, out fTemp, false, out Set);
                        }
                    }
                }
                if (HeroIndex == 7)
                {
                    Boolean temp;
                    float fTemp;

                    if (localplayer.heroes[HeroIndex].IsUnlocked && buttonresult == ButtonResult.HeroSelect)
                        ButtonName = SEngine.Localization.Localization.GetText(1002);
                    else
                    {
                        ButtonName = SEngine.Localization.Localization.GetText(995);
                        if (buttonresult == ButtonResult.CustomizeCharacter)
                        {
                            Boolean Set;
                            ButtonName = CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(HeroIndex, localplayer, out temp, out fTemp, false, out Set);
                        }
                    }
                }
            }
            else
 if (buttonresult == ButtonResult.ConvertMonsters)
                {
                    ButtonName = SEngine.Localization.Localization.GetText(929);
                }
                else
 if (buttonresult == ButtonResult.Store_AddHealth)
                    ButtonName = SEngine.Localization.Localization.GetText(1256);
                else
 if (buttonresult == ButtonResult.Store_SelectDice)
                    ButtonName = SEngine.Localization.Localization.GetText(1257);
                else
 if (buttonresult == ButtonResult.Store_SelectItems)
                    ButtonName = SEngine.Localization.Localization.GetText(1259);
                else
 if (buttonresult == ButtonResult.Store_SelectMonsters)
                    ButtonName = SEngine.Localization.Localization.GetText(1258);
                else
 if (buttonresult == ButtonResult.PurchaseScreeb_Confirm)
                    ButtonName = SEngine.Localization.Localization.GetText(1307);
                else
 if (buttonresult == ButtonResult.PurchaseScreen_Cancel)
                    ButtonName = SEngine.Localization.Localization.GetText(1308);
                else
 if (buttonresult == ButtonResult.SelectMonster)
                {
                    ButtonName = SEngine.Localization.Localization.GetText(1012);
                }
                else if (buttonresult == ButtonResult.SwapMonster)
                    ButtonName = SEngine.Localization.Localization.GetText(1013);
                else if (buttonresult == ButtonResult.CancelSwitchMonster)
                    ButtonName = SEngine.Localization.Localization.GetText(1014);
                else if (buttonresult == ButtonResult.SwapItems)
                    ButtonName = SEngine.Localization.Localization.GetText(1305);
                else if (buttonresult == ButtonResult.ConfirmSwitchMonster)
                    ButtonName = SEngine.Localization.Localization.GetText(1015);
                else if (buttonresult == ButtonResult.Upgrade_BuyHealth)
                    ButtonName = SEngine.Localization.Localization.GetText(1016);
                else if (buttonresult == ButtonResult.MonsterPediaSellCapturedMonster)
                    ButtonName = SEngine.Localization.Localization.GetText(1024);
                else if (buttonresult == ButtonResult.MonsterPediaChanceCapturedMonster)
                    ButtonName = SEngine.Localization.Localization.GetText(1025);
                else if (buttonresult == ButtonResult.MonsterPedia_BuyMonster)
                    ButtonName = SEngine.Localization.Localization.GetText(1026);
                else if (buttonresult == ButtonResult.MonsterPedia_AllMonsters)
                    ButtonName = SEngine.Localization.Localization.GetText(1029);
                else if (buttonresult == ButtonResult.MonsterPedia_CollectedMonsters)
                    ButtonName = SEngine.Localization.Localization.GetText(1030);
                else if (buttonresult == ButtonResult.MonsterPedia_SeenMonsters)
                    ButtonName = SEngine.Localization.Localization.GetText(1031);
                else if (buttonresult == ButtonResult.MonsterPedia_NextPage)
                    ButtonName = ">";
                else if (buttonresult == ButtonResult.MonsterPedia_PreviousPage)
                    ButtonName = "<";
                else if (buttonresult == ButtonResult.DeleteSave)
                    ButtonName = SEngine.Localization.Localization.GetText(1009);

            // Level buttons first take the dungeon name. A special-level lock result then replaces
            // the caption with the unlock requirement text, disables the button and switches its
            // action to StartLevel_SpecialLocked. A gate-unlocked result only switches the action.
            if (buttonresult == ButtonResult.StartLevel || buttonresult == ButtonResult.StartLevel_SpecialLocked ||
                buttonresult == ButtonResult.StartLevel_Special_GateUnlocked || buttonresult == ButtonResult.StartLevel_DailyDungeon ||
                buttonresult == ButtonResult.StartLevelPVP
                )
            {
                ButtonName = SEngine.Localization.Localization.GetText(1143);


                // The localized caption just assigned is overwritten here through the out
                // parameter.
                Boolean Success = DungeonNames.GetUnlockedDungeonAndNameString(LevelIndex, out ButtonName);

                {
                    float temp = 0;
                    string stunlockstring;
                    ButtonResult btnR;
                    Boolean Done = LevelUnlockingCalculator.CheckSpecialSpecialLevelLockedRequirements(LevelIndex, localplayer, out temp, out stunlockstring,
                out btnR);

                    if (btnR == ButtonResult.StartLevel_SpecialLocked)
                    {
                        // Clearing Success here keeps the SetDisabled below from running, so the
                        // unlock text set next is kept along with the white caption colour.
                        Success = false;
                        enabled = false;
                        setButtonColoursTodefaults(true, false);
                        ButtonName = stunlockstring;
                        buttonresult = ButtonResult.StartLevel_SpecialLocked;
                        ButtonText.SetColours(false, 1f, 1f, 1f, 1f, 1f, 1f, 1f);
                    }
                    if (btnR == ButtonResult.StartLevel_Special_GateUnlocked)
                    {
                        buttonresult = btnR;
                    }
                }

                // When the dungeon-name lookup returned true and no special lock cleared it, the
                // button is greyed out and disabled.
                if (Success == true)
                {
                    SetDisabled();
                }
            }
        }
        public void SetDisabled()
        {
            SetDisabled(false, "");
        }
        /// <summary>
        /// Greys both the frame and the caption to 0.3, blocks presses, and stops plain flashing.
        /// The caption is replaced only when SetString is true. GoldenFlashingText is not cleared,
        /// so golden cycling still recolours the caption in UpdateButton.
        /// </summary>
        public void SetDisabled(Boolean SetString, string st)
        {
            SetAllColours(0.3f, 0.3f, 0.3f);
            enabled = false;
            ButtonText.SetAllColours(0.3f, 0.3f, 0.3f);
            FlashingText = false;
            if (SetString)
            {
                ButtonName = st;
            }
        }
        /// <summary>
        /// Tints the frame red and blocks presses, leaving the caption colour unchanged.
        /// </summary>
        public void SetToError()
        {
            SetAllColours(1f, 0.1f, 0.1f);
            enabled = false;
        }

        /// <summary>
        /// Undoes SetDisabled: accepts presses again, makes the caption white and instantly
        /// restores the untoggled default tint.
        /// </summary>
        public void SetEnabled()
        {
            enabled = true;
            ButtonText.SetAllColours(1f, 1f, 1f);
            setButtonColoursTodefaults(true, false);
        }

        /// <summary>
        /// Convenience overloads that hit-test at the button's own position, with Offset zero and
        /// no distance override.
        /// </summary>
        public virtual Boolean UpdateButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            Boolean Pressed = UpdateButton(MultiTouchTapArray, DeltaTime, Vector2.Zero);
            return Pressed;
        }
        public Boolean UpdateButton(Vector2[] MultiTouchTapArray, float DeltaTime, Vector2 Offset)
        {
            Boolean Pressed = UpdateButton(MultiTouchTapArray, DeltaTime, Offset, false);
            return Pressed;
        }
        /// <summary>
        /// /dangerious and untested
        /// </summary>
        public Boolean UpdateButton(Vector2[] MultiTouchTapArray, float DeltaTime, Vector2 Offset, Boolean IgnoreTargetLoationOverride)
        {
            if (GoldenFlashingText)
            {
                ButtonText.ColourCycle(0.2f, 0.8549f, 0.64705f, 0.1254f, 1, 0.8f, 0.4f);
            }
            else if (FlashingText)
            {
                ButtonText.ColourCycle(0.2f, 153f / 255, 153f / 255f, 153f / 255f, 1, 1f, 1f);
            }
            ButtonText.UpdateColours(DeltaTime);
            UpdateColours(DeltaTime);


            Boolean Pressed = false;
            // Movement only happens while away from the current goal. spawndelay is used up first,
            // which lets buttons created together arrive one after another.
            if (vLocation != ActiveTargetLocation)
            {
                if (spawndelay <= 0)
                {
                    float EaseSpeed = 0.8f;
                    // Exits move faster: 1.3 times DeltaTime against 0.8 for entering, both then
                    // multiplied by LerpSpeedMultiplier.
                    if (ActiveTargetLocation == OriginalLocation)
                    {
                        EaseSpeed = 1.3f;
                    }
                    MathStuff.LerpVector(DeltaTime * EaseSpeed * LerpSpeedMultiplier, EaseInSpeed, EaseOutSpeed, ref LerpTimer, ActiveTargetLocation, ref vLocation);

                    Vector2 LocationDifference = TargetLocation - vLocation;
                    // Within 30 units of the on-screen spot the button becomes clickable, but a
                    // press still needs it within 8 units, so it only responds once it has almost
                    // settled.
                    if (LocationDifference.Length() < 30)
                    {
                        CanClick = true;
                    }
                }
                else
                    spawndelay -= DeltaTime;
            }

            if (enabled == true)
            {
                if (CanClick == true || Transitiononandoffscreen == false)
                {
                    if (((vLocation - TargetLocation).Length() < 8) |
                        IgnoreTargetLoationOverride == true)
                    {
                        for (int i = 0; i < MultiTouchTapArray.Length; i++)
                        {
                            // Entries with negative X mark empty or already consumed taps and are
                            // skipped.
                            if (MultiTouchTapArray[i].X >= 0)
                                if (Pressed == false)
                                {

                                    // Collision is tested against the drawn position plus Offset,
                                    // using scale and DrawRect size, so SetToAlternateButtonSize
                                    // and SetButtonType change the hit area.
                                    Pressed = MathStuff.CheckPointCollision(true, vLocation + Offset,
                       scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);

                                    if (Pressed)
                                    {
                                        MultiTouchTapArray[i] = new Vector2(-2000);
                                    }
                                }
                        }
                        if (Pressed == true)
                        {
                            if (enabled == true)
                            {
                                UpdateButtonAction();
                            }
                        }
                    }
                }
            }
            // A disabled button never reports a press, whatever happened above.
            if (enabled == false)
                Pressed = false;

            return Pressed;
        }
        public void UpdateButtonAction()
        {
        }

        public virtual void DrawButton(SpriteBatch pointspritebatch, Texture2D TileSheet, SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch spritebatch, Vector2 AdditionalOffsetForTransitions, float ScaleMult = 1.0f)
        {
            DrawButton(pointspritebatch, TileSheet, GameFont, SpriteSheet, spritebatch, AdditionalOffsetForTransitions, true, true, ScaleMult);
        }
        public void DrawButton(SpriteBatch pointspritebatch, Texture2D TileSheet, SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch spritebatch,
            Vector2 AdditionalOffsetForTransitions, Boolean DrawButton, Boolean DrawText, float ScaleMult = 1.0f)
        {
            if (DrawButton == true)
            {
                if (DrawWithDropShadow == true)
                    DrawTiledButton(pointspritebatch, TileSheet, AdditionalOffsetForTransitions, true, ScaleMult);

                DrawTiledButton(pointspritebatch, TileSheet, AdditionalOffsetForTransitions, false, ScaleMult);
            }

            if (DrawText == true)
            {
                if (DualLineText)
                {
                    float lineseperation = 4 * ButtonText.scale * Game1.ScreenRatioUpwardsMultiplier.Y;
                    TextFunctions.DrawJustifiedText(ButtonName, ButtonText.scale * ScaleMult,
                       vLocation + new Vector2(0, 4 * Game1.ScreenRationReductionMultiplier.Y- lineseperation)
                       + AdditionalOffsetForTransitions,
                       ButtonText.GetColour(), fAlpha, GameFont, pointspritebatch, true, true);

                    TextFunctions.DrawJustifiedText(ButtonNameLine2, ButtonText.scale * ScaleMult,
                       vLocation + new Vector2(0, 8 * Game1.ScreenRationReductionMultiplier.Y + lineseperation)
                       + AdditionalOffsetForTransitions,
                       ButtonText.GetColour(), fAlpha, GameFont, pointspritebatch, true, true);
                }
                else
                {
                    TextFunctions.DrawJustifiedText(ButtonName, ButtonText.scale * ScaleMult, 
                        vLocation + new Vector2(0,4 * Game1.ScreenRationReductionMultiplier.Y) + AdditionalOffsetForTransitions, 
                        ButtonText.GetColour(), fAlpha, GameFont, 
                        pointspritebatch, true, DrawUpperCase);
                }
            }
        }

        /// <summary>
        ///  used when offset is desired
        /// </summary>
        void DrawTiledButton(SpriteBatch pointspritebatch, Texture2D TileSheet, Vector2 AdditionalOffsetForTransitions, Boolean DrawAsShadow, float ScaleMult = 1.0f)
        {
            Vector2 TileOffset = new Vector2(0.5f, 8f);

            Vector2 ShadowOffset = Vector2.Zero;
            Color tempCOlord = GetColour();

            float alphatemp = fAlpha;

            // The shadow is the same shape in black, shifted by (5, 5 x ScaleMult), with its end
            // caps at 60% alpha.
            if (DrawAsShadow)
            {
                ShadowOffset = new Vector2(5, 5 * ScaleMult);
                tempCOlord = Color.Black;
                alphatemp = fAlpha * 0.6f;
            }


            Draw(pointspritebatch, TileSheet, ShadowOffset + vLocation + AdditionalOffsetForTransitions,
               new Vector2((DrawRect.Width - 1) * scale * ScaleMult, scale * Game1.ScreenRatioUpwardsMultiplier.Y * ScaleMult),
                0f, true, DrawRectCentre, fAlpha, tempCOlord, TileOffset);
            Draw(pointspritebatch, TileSheet, ShadowOffset + vLocation + AdditionalOffsetForTransitions - new Vector2((DrawRect.Width) * 0.5f * scale * ScaleMult, 0),
                  scale * ScaleMult,
                 0f, true, DrawRectEnd, alphatemp, tempCOlord, TileOffset);
            Draw(pointspritebatch, TileSheet, ShadowOffset + vLocation + AdditionalOffsetForTransitions + new Vector2((DrawRect.Width) * 0.5f * scale * ScaleMult, 0),
            scale * ScaleMult,
               0f, true, DrawRectEnd, alphatemp, tempCOlord, TileOffset);
        }
    }


    /// <summary>
    /// A speech-bubble sprite with a randomly chosen small icon inside, drawn above a character's
    /// head while bActive is set.
    /// </summary>
    class EmoticonForFreeMonster : GameObject
	{
		GameObject EmoticonIcon;
		/// <summary>
		/// Sets up the bubble sprite and alpha, activates it, and picks one of several icon
		/// rectangles from Game1.Rnd. The icon is scaled to fit an 11-high by 18-wide box: for a
		/// 17x9 icon that is min(11/9, 18/17), about 1.06, and for a 7x6 icon min(11/6, 18/7),
		/// about 1.83, each then multiplied by Game1.PixelScale. It must run before DrawEmoticon,
		/// which reads EmoticonIcon.
		/// </summary>
		public void ACivateEmoticon()
		{
			DrawRect = new Rectangle(717 , 208 , 34 , 32);
			DrawOrigin = new Vector2(28 ,32);
			scale = Game1.PixelScale;
			SetAlpha(false, 0.5f, 0, 1.0f);
			bActive = true;
			EmoticonIcon = new GameObject();
			int type = Game1.Rnd.Next(0, 5);
			if (type == 0)
				EmoticonIcon.DrawRect = new Rectangle(755, 138, 7, 6);
			else if (type == 1)
				EmoticonIcon.DrawRect = new Rectangle(752, 148, 6, 7);
			else if (type == 2)
				EmoticonIcon.DrawRect = new Rectangle(759, 146, 13, 9);
			else if (type == 3)
				EmoticonIcon.DrawRect = new Rectangle(773, 146, 17, 9);
			else if (type == 4)
				EmoticonIcon.DrawRect = new Rectangle(763, 138, 9, 6);
			else
				EmoticonIcon.DrawRect = new Rectangle(731, 201, 19, 7);
			EmoticonIcon.SetDrawOriginToCentre();
			EmoticonIcon.scale = Math.Min((float)11 / EmoticonIcon.DrawRect.Height, (float)18 / EmoticonIcon.DrawRect.Width);
			EmoticonIcon.scale *= Game1.PixelScale;
		}
		/// <summary>
		/// Requests a fade through SetAlpha; bActive stays set, so the bubble keeps updating and
		/// drawing.
		/// </summary>
		public void Deactivate()
		{
			SetAlpha(true, 0.1f, 0, 0f);
		}

		public void UpdateEmoticon(float DeltaTime)
		{
			if (bActive == true)
			{
				UpdateColours(DeltaTime);
			}
		}
		/// <summary>
		/// Anchors the bubble at the character's location, raised by its scaled sprite height and
		/// scaled FlightHeight so it follows flying characters. The icon is then drawn 11 scaled
		/// units left of and 20 scaled units above that point, using the bubble's current alpha.
		/// </summary>
		public void DrawEmoticon(SmartObject Character, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
		{
			if (bActive == true)
			{
				Vector2 vTempLocation = Character.vLocation; 

				vTempLocation -= new Vector2(0, Character.scale * Character.DrawRect.Height); 
				vTempLocation.Y -= Character.scale *Character.FlightHeight; 
				WorldOffsetDraw(pointspritebatch, SpriteSheet, vTempLocation, scale, 0, true); 
				//icon offset 
				
				vTempLocation -= new Vector2(11 * Character.scale, 20 *Character.scale * Game1.ScreenRatioUpwardsMultiplier.Y); 
					
				EmoticonIcon.WorldOffsetDraw(pointspritebatch, SpriteSheet, vTempLocation, EmoticonIcon.scale, 0, true, EmoticonIcon.DrawRect, fAlpha, Color.White);
			}
		}
	}
}
