/*
 * Builds the auto-hint overlay: a row of character thumbnails, a hint button and a hint text, each
 * of which slides on and off with a float lerp. AutoHintManager owns the HintChecker and the small
 * hint button shown before the overlay opens. Pressing that button once it has slid fully on
 * screen switches Game1.overlaymode to AutoHintSetUp. AutoHintHintScreen then builds its own
 * manager, OK button and dialogue, and lets the checker track the current hint page. On OK or back
 * it starts exit lerps whose values become draw offsets. AutoHintDisplayEntry borrows a shared
 * character object, applying a thumbnail scale, position and origin only for the time of one draw.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using SEngine;
using SEngine.Utils;
using PixelDice.ShopInterirors;

namespace PixelDice.AutoHint
{
    /// <summary>
    /// One thumbnail in the hint row. It keeps the character's own location, scale and draw origin
    /// so it can put them back after each draw, because the same character object is used
    /// elsewhere.
    /// </summary>
    class AutoHintDisplayEntry
    {
       
        static float IconSize = 50*Sengine.UltraWideSreenDownardsMultiplier;
        public CharacterHintData hintcharacter;
        int Index;
        Vector2 OriginalLoction;
        float OriginalScale;
        Vector2 NewLocation;
        float NewScale;
        Vector2 NewDrawOrigin, OriginalDrawOrigin;
        public bool Selected;
        Vector2 Height;
        public bool HasSomethingMajorToUpgrade;

        /// <summary>
        /// Lays this entry out after the previous one using the shared XPos cursor, which it
        /// advances by the entry's scaled width plus a 5-pixel gap. With IconSize 50 and a 20x40
        /// DrawRect, NewScale = min(2.5, 1.25) = 1.25 and Width = 25, so from XPos 100 the entry is
        /// centred at 112.5 and XPos leaves as 130. A null hint character leaves every field at its
        /// default and XPos unchanged.
        /// </summary>
        public AutoHintDisplayEntry(CharacterHintData _hintcharacter, int _Index, ref float XPos)
        {
            HasSomethingMajorToUpgrade = false;

            if (_hintcharacter != null)
            {

                HasSomethingMajorToUpgrade = _hintcharacter.HasSomethingToUpgrade;
                hintcharacter = _hintcharacter;
                hintcharacter.Character.SetSecondaryRectangle();


                // Captured before the origin is changed below, so the restores put back the
                // character's real origin.
                OriginalLoction = hintcharacter.Character.vLocation;
                OriginalScale = hintcharacter.Character.scale;
                OriginalDrawOrigin = hintcharacter.Character.DrawOrigin;

                Index = _Index;
                // Centring and then setting Y to the full height gives a bottom-centre origin, so
                // every thumbnail stands on the row line at Y 70 whatever its height.
                hintcharacter.Character.SetDrawOriginToCentre();
                NewScale = Math.Min(IconSize / hintcharacter.Character.DrawRect.Width, IconSize / hintcharacter.Character.DrawRect.Height);
                hintcharacter.Character.DrawOrigin.Y = hintcharacter.Character.DrawRect.Height;
                float Width = hintcharacter.Character.DrawRect.Width * NewScale;
                XPos = XPos + (Width * 0.5f);

                NewLocation = new Vector2(XPos, 70);
                XPos = XPos + (Width * 0.5f);
                XPos = XPos + 5;

                Height = new Vector2(0, hintcharacter.Character.DrawRect.Height);
                Height.Y *= 0.5f;
                Height.Y *= NewScale;
                // Only the bottom-centre origin is kept for drawing; the character gets its
                // original origin back at once.
                NewDrawOrigin = hintcharacter.Character.DrawOrigin;
                hintcharacter.Character.DrawOrigin = OriginalDrawOrigin;
            }

        }
        /// <summary>
        /// Returns true when a tap lands on this entry. Entries more than 10 pixels before the
        /// scroll start ignore taps. Tap slots with X at or below -1000 count as empty. A tap that
        /// hits is overwritten with (-10000, -10000) so that no later entry or control handles it
        /// too, and at most one tap is taken per call.
        /// </summary>
        public bool UpdateAutoHintEntry(float DeltaTime, Vector2[] ReleaseTapArray, bool DragActive, Vector2 Offset, float StartOfCharacterScroll)
        {
            bool Result = false;

            float EntryLocationX = NewLocation.X + Offset.X - StartOfCharacterScroll;

            if (EntryLocationX > -10)
            {
                for (int i = 0; i < ReleaseTapArray.Length; i++)
                {
                    if (ReleaseTapArray[i].X > -1000)
                    {
                        if (Result == false)
                        {
                            // The hit area is placed at the entry's X and a fixed Y of 40, moved
                            // by Offset, with IconSize and 100 as its extents.
                            Result = MathStuff.CheckPointCollision(true, new Vector2(NewLocation.X, 40) + Offset, 1, IconSize, 100, ReleaseTapArray[i]);

                            if (Result)
                            {
                                ReleaseTapArray[i] = new Vector2(-10000, -10000);
                            }
                        }
                    }

                }
            }


            return Result;

        }
        /// <summary>
        /// Applies the thumbnail transform, draws, then restores the character's location, scale,
        /// origin and alpha. Other drawing of the same character must therefore not happen between
        /// these steps.
        /// </summary>
        public void DrawAutoHintDisplayEntry(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset, float StartOfCharacterScroll)
        {
            hintcharacter.Character.scale = NewScale;
            hintcharacter.Character.vLocation = NewLocation + Offset;
            hintcharacter.Character.DrawOrigin = NewDrawOrigin;

            // Fades the entry over the 10 pixels before the scroll start. At -4 the alpha is 1 - 4
            // * 0.1 = 0.6; at -10 or less it is 0; at 0 or more it is 1.
            float EntryLocation = NewLocation.X + Offset.X - StartOfCharacterScroll;

            if (EntryLocation < 0)
            {
                if (EntryLocation > -10)
                {
                    EntryLocation = 1 - (Math.Abs(EntryLocation)) * 0.1f;

                }
                else
                {
                    EntryLocation = 0;
                }

            }
            else
            {
                EntryLocation = 1;
            }

            // Characters with nothing major to upgrade are drawn at half that alpha, for example
            // 0.3 instead of 0.6.
            if (!HasSomethingMajorToUpgrade)
            {
                EntryLocation *= 0.5f;
            }
            hintcharacter.Character.fAlpha = EntryLocation;
            hintcharacter.Character.SimpleDrawCharacter(pointspritebatchtoplayer, SpriteSheet, false, false, Selected);
            hintcharacter.Character.fAlpha = 1;



            hintcharacter.Character.vLocation = OriginalLoction;
            hintcharacter.Character.scale = OriginalScale;
            hintcharacter.Character.DrawOrigin = OriginalDrawOrigin;
        }
    }
    /// <summary>
    /// Full-screen hint overlay. SetUpAutoHintScreen must run before the update and draw methods,
    /// since it creates every part they use.
    /// </summary>
    class AutoHintHintScreen
    {
        AutoHintManager hintmanager;
        CharacterSelect_OKButton_NonStatic okbutton;

        AutoHint_Button autohintbutton;
        bool Exiting;
        static float OffScreenLocation = -300;
        LerpHandler_Float lerper;
        AutoHint_TextManager hintdialogue;
        int HintPage;
        LerpHandler_Float ExitLerperDown;
        LerpHandler_Float ExitLerperUpwards;

        public void SetUpAutoHintScreen(Player localplayer, SpriteFont GameFont)
        {
            HintPage = 0;
            hintmanager = new AutoHintManager();
            // WorldMap.ViewingOverWorldTown is passed as IncludeAllCharacters, so the set of
            // characters depends on whether the overworld town is being viewed.
            hintmanager.SetUpAutoHintManager(localplayer,  GameFont, WorldMap.ViewingOverWorldTown);

            okbutton = new CharacterSelect_OKButton_NonStatic();
            okbutton.ActivateNewButton(localplayer);


            autohintbutton = new AutoHint_Button();
            autohintbutton.SetUpAutoHintButton(localplayer);

            autohintbutton.scale = Game1.PixelScale;
            autohintbutton.vLocation = new Vector2(200, 300);
            autohintbutton.DoNotDrawFrame = true;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, AutoHintHintScreen.OffScreenLocation, 2);

            hintdialogue = new AutoHint_TextManager();
            hintdialogue.SetupText(GameFont);

            hintmanager.SetUpEntryView();

            ExitLerperDown = new LerpHandler_Float();
            ExitLerperUpwards = new LerpHandler_Float();
        }
        /// <summary>
        /// Handles closing and forwards taps to the button and the hint entries. The current page
        /// comes back from the hint checker each frame.
        /// </summary>
        public void UpdateAutoHintScreen(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            bool Result = false;

            Result = okbutton.UpdateOKButton(MultiTouchTapArray, DeltaTime);

            if (localplayer.playerinput.BackbuttonPressed == true)
            {
                // A back press replaces the tap result with whether the OK button allows going
                // back.
                Result = TestButton.canPressBackButton(okbutton);
            }


            // This branch also runs whenever the overlay is still in AutoHintSetUp mode. The
            // Exiting flag makes its body run only once: the button, text and entries start
            // sliding away, and OverlayExiting is set. CharacterSelect.ForceCeckNewZangief is set
            // as well.
            if ((Result && Game1.overlaymode == OverlayMode.AutoHint) || Game1.overlaymode == OverlayMode.AutoHintSetUp)
            {
                localplayer.playerinput.BackbuttonPressed = false;
                if (!Exiting)
                {
                    Exiting = true;
                    Game1.OverlayExiting = true;
                    lerper.SetLerp(false, AutoHintHintScreen.OffScreenLocation, 0, 3);
                    okbutton.LerpOffForNewButton(true);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);

                    // ExitLerperDown is replaced with a new lerp here, while ExitLerperUpwards is
                    // only given a new target.
                    ExitLerperDown = new LerpHandler_Float();
                    ExitLerperDown.SetLerp(false, 500, 0, 4);

                    ExitLerperUpwards.SetLerp(false, 800, 0, 3);

                    PixelDice.CharacterSelect.ForceCeckNewZangief = true;
                }
            }


            lerper.UpdateLerpHandler(DeltaTime);
            ExitLerperDown.UpdateLerpHandler(DeltaTime);
            ExitLerperUpwards.UpdateLerpHandler(DeltaTime);


            autohintbutton.UpdateAUtoHintButton(DeltaTime, MultiTouchTapArray, Vector2.Zero);

            hintdialogue.UpdateAutointText(DeltaTime);

            int OldHintPage = HintPage;
            HintPage = hintmanager.UpdateHintEntry(DeltaTime, HintPage, MultiTouchTapArray);
        }
        /// <summary>
        /// Each part takes its offset from its own lerp: the hint button moves horizontally from
        /// lerper, the text horizontally from ExitLerperUpwards, and the entries vertically from
        /// ExitLerperDown.
        /// </summary>
        public void DrawAutoHintScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet)
        {
            okbutton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, Offset);
            autohintbutton.DrawAutoHintButton(pointspritebatch, SpriteSheet, new Vector2(lerper.Value, 0));
            hintdialogue.DrawAutoHintText(pointspritebatch, GameFont, HUDSheet, new Vector2(ExitLerperUpwards.Value, 0));
            hintmanager.DrawAutoHintEntry(HintPage, new Vector2(0, ExitLerperDown.Value), GameFont, pointspritebatch, SpriteSheet);
        }
    }
    class AutoHintManager
    {
        AutoHint_Button autohintbtn;
        public HintChecker hintchecker;
        static float offscreenlocation = -200;
        LerpHandler_Float lerper;
        bool Exiting_ToShowPowerHint;
        public int NumberOfEntries;
        public int NumberOfMajorEntries;
        /// <summary>
        /// The button slides in towards X 0 only if the checker found something major to upgrade.
        /// Otherwise its lerp stays at -200 and the button is disabled, so it is never seen.
        /// </summary>
        public void SetUpAutoHintManager(Player localplayer, SpriteFont GameFont, bool IncludeAllCharacters)
        {
            NumberOfMajorEntries = 0;
            NumberOfEntries = 0;

            autohintbtn = new AutoHint_Button();


            hintchecker = new HintChecker();
            hintchecker.SetUpNewHintList(localplayer, IncludeAllCharacters);
            Exiting_ToShowPowerHint = false;
            autohintbtn.SetUpAutoHintButton(localplayer);
            autohintbtn.scale = 4;

            autohintbtn.vLocation = new Vector2(115, 375 + 80);

            if (hintchecker.HasSOmetingMajorToUpgrade)
            {
                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, 0, AutoHintManager.offscreenlocation, 1);
                NumberOfMajorEntries = hintchecker.NumberofMajorEntries;
            }
            else
            {
                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, AutoHintManager.offscreenlocation, AutoHintManager.offscreenlocation, 2);
                autohintbtn.bActive = false;
            }
        }
        public void Cancel()
        {

        }
        /// <summary>
        /// Outside level select the button is sent off screen. The TargetValue check keeps the lerp
        /// from being restarted every frame.
        /// </summary>
        public void UpdateAutoHintManager(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            if (CharacterSelect.characterSelectScreenMode != CharacterSlectScreenMode.LevelSelect)
            {
                if (lerper.TargetValue != offscreenlocation)
                {
                    lerper.SetLerp(false, offscreenlocation, offscreenlocation, 2);
                }
            }

            lerper.UpdateLerpHandler(DeltaTime);


            bool Result = autohintbtn.UpdateAUtoHintButton(DeltaTime, MultiTouchTapArray, new Vector2(lerper.Value, 0));
            if (Result)
            {
                // A press counts only when the button is headed on screen and is already within 50
                // pixels of X 0, so taps during the slide-in or slide-out are ignored.
                if (!Exiting_ToShowPowerHint && lerper.TargetValue == 0 && System.Math.Abs(lerper.Value) < 50)
                {
                    // Setting AutoHintSetUp starts the overlay screen, and the button slides away
                    // at the same time.
                    Game1.overlaymode = OverlayMode.AutoHintSetUp;
                    lerper.SetLerp(false, offscreenlocation, 0, 4);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                }
            }

        }
        public void DrawAutoHintManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            autohintbtn.DrawAutoHintButton(pointspritebatch, SpriteSheet, new Vector2(lerper.Value, 0));
        }
        public void SetUpEntryView()
        {
            hintchecker.SetUpForOverlayView();
        }
        public int UpdateHintEntry(float DeltaTime, int Index, Vector2[] MultiTouchTapArray)
        {
            Index = hintchecker.UpdateEntry(DeltaTime, Index, MultiTouchTapArray);
            return Index;
        }
        public void DrawAutoHintEntry(int Index, Vector2 Offset, SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            hintchecker.DrawEntry(Index, GameFont, pointspritebatch, SpriteSheet, Offset);
        }

    }
}
