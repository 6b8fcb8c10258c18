/*
 * Shows a button on the dice customization screen; tapping it opens a Diceopedia panel and slides
 * the panel into view. A float lerp drives the shared static VerticalDiceopediaOffset, which moves
 * both this button and the panel. The panel is drawn at the offset minus 768, so an offset of 768
 * places it at 0 and an offset of 0 places it one screen height above. The selected dice type,
 * element and unlock level must be set on the public fields before the tap, because a new panel is
 * built from them each time it opens. Nothing is updated or drawn while a tutorial mode is active.
 */
using SEngine;
using PixelDice.GenericUI;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using PixelDice;

namespace PixelDice.DiceOPedia
{
    class DicopediaButton
    {
        public DiceType selecteddicetypeinCustomizationScreen;
        public int LevelUnlocckedAt;
        public Element_Or_AttackType elementforselectedDice;
        /// <summary>
        /// Static, so all instances share one offset.
        /// </summary>
        internal static Vector2 VerticalDiceopediaOffset = Vector2.Zero;
        FramedButton diceopediabutton;
        public bool IsNowOffScreen;
        LerpHandler_Float lerper;
        public bool ShowingDiceOpedia;
        Diceopedia dicopediamanager;
        public DicopediaButton(Player localplayer)
        {
            ShowingDiceOpedia = false;
            lerper = new LerpHandler_Float();
            IsNowOffScreen = false;
            // The Y position is scaled by the ultra-wide upward multiplier, and the draw call
            // passes the matching downward multiplier.
            diceopediabutton = new FramedButton(ButtonResult.GoBack, new Vector2(330, 90 * Sengine.UltraWideSreenUpwardsMultiplier), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, false, true, false, true, localplayer);
            diceopediabutton.SetToAlternateButtonSize(2);
            diceopediabutton.scale = DiceBuilder_FramedButtons.Buttonscales * 0.6f;
            diceopediabutton.DrawRect.Width = 90;
            diceopediabutton.SetButtonText(false, SEngine.Localization.Localization.GetText(1436), "");
            diceopediabutton.SetButtonType(true);
            diceopediabutton.LerpSpeedMultiplier = 2;
        }
        public void UpdateDiceoediaButton(Vector2[] Multitouchtaparray, float DeltaTime, SpriteFont GameFont, Player localplayer)
        {
            if (Game1.tutorialmode == ActiveTutorialMode.None)
            {
                bool Hit = diceopediabutton.UpdateButton(Multitouchtaparray, DeltaTime, VerticalDiceopediaOffset);
                // Taps while the panel is already showing are ignored, so the panel is not rebuilt
                // while it is in view.
                if (Hit && ShowingDiceOpedia == false)
                {
                    Diceopedia.isPediaActive = true;
                    lerper.SetLerp(false, 768, 0, 2);
                    ShowingDiceOpedia = true;
                    Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.DiceOPedia);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    dicopediamanager = new Diceopedia(GameFont, localplayer, selecteddicetypeinCustomizationScreen, elementforselectedDice, LevelUnlocckedAt);
                }
                lerper.UpdateLerpHandler(DeltaTime);
                // Copying the lerp value into the offset each frame is what moves the button and
                // the panel together.
                VerticalDiceopediaOffset.Y = lerper.Value;
                if (dicopediamanager != null)
                    if (lerper.Value != 0)
                    {
                        dicopediamanager.UpdateDiceOPedia(DeltaTime, Multitouchtaparray, this, localplayer);
                    }
                // The active flag is cleared only once the offset has returned to zero, so it
                // stays set while the panel slides away.
                if (lerper.Value <= 0)
                {
                    Diceopedia.isPediaActive = false;
                }
            }
        }
        public void LerpOffScreen()
        {
            IsNowOffScreen = true;
            diceopediabutton.LerpOffScreen();
            diceopediabutton.LerpSpeedMultiplier = 4;
        }
        public void ReturnToDiceCustomizationScreen()
        {
            // Sending the lerp back toward zero slides the panel out, and the next tap can then
            // open a fresh one.
            lerper.SetLerp(false, 0, 0, 2);
            ShowingDiceOpedia = false;
        }
        public void DrawDiceOpediaButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Game1 Game1Instance)
        {
            if (Game1.tutorialmode == ActiveTutorialMode.None)
            {
                diceopediabutton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, VerticalDiceopediaOffset, Sengine.UltraWideSreenDownardsMultiplier);
                // At offset zero the panel is entirely above the screen, so drawing it is skipped.
                if (VerticalDiceopediaOffset.Y != 0)
                {
                    Vector2 TempLerpOffset = new Vector2(0, -768 + VerticalDiceopediaOffset.Y);
                    if (dicopediamanager != null)
                        if (lerper.Value != 0)
                        {
                            dicopediamanager.DrawDicePedia(pointspritebatch, GameFont, HUDSheet, SpriteSheet, TempLerpOffset, Game1Instance);
                        }
                }
            }
        }
    }
}
