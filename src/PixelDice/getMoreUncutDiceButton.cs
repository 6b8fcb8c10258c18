/*
 * Extends FramedButton with an animated uncut dice icon drawn over the button. The constructor
 * sizes the button and its text and builds the icon. The overridden update advances the icon's
 * animation before the normal press check. The overridden draw paints the base button, then the
 * icon at a fixed offset from the button location.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using SEngine;

namespace PixelDice
{
    /// <summary>
    /// Get more uncut dice button.
    /// </summary>
    class getMoreUncutDiceButton : FramedButton
    {
        UncutDice diceObjToDraw;
        Vector2 diceObjOffset;

        public getMoreUncutDiceButton(ButtonResult btnResult, Vector2 loc, bool toggleable, int tileCount, float scale, bool transitionOnAndOffScreen, int thisLevelIndex, bool slideOnFromSide, bool slideOnFromTop, bool nearestSideForOrigin, bool leftOrTop, Player localPlayer) : base(btnResult, loc, toggleable, tileCount, scale, transitionOnAndOffScreen, thisLevelIndex, slideOnFromSide, slideOnFromTop, nearestSideForOrigin, leftOrTop, localPlayer)
        {
            SetToAlternateButtonSize(1);
            SetButtonText(false, Localization.GetText(965) + "    ", "");
            this.scale = DiceBuilder_FramedButtons.Buttonscales * 1.1f;

            diceObjToDraw = new UncutDice();
            diceObjToDraw.SetUpUncutDice();
            diceObjToDraw.scale = 1.5f * Sengine.UltraWideSreenDownardsMultiplier;
            // Half the scaled width minus half the scaled height; for example, width 60 and height
            // 20 at scale 2 give 60 - 20 = 40. It is multiplied by the ultrawide multiplier at
            // draw time.
            diceObjOffset = new Vector2((DrawRect.Width * this.scale / 2f) - (DrawRect.Height * this.scale / 2f), 0);
        }

        public override bool UpdateButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            diceObjToDraw.UpdateUncutDice(DeltaTime);
            // Returns the base press result unchanged; the override only adds the icon animation.
            return base.UpdateButton(MultiTouchTapArray, DeltaTime);
        }

        public override void DrawButton(SpriteBatch pointspritebatch, Texture2D TileSheet, SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch spritebatch, Vector2 AdditionalOffsetForTransitions, float ScaleMult = 1.0f)
        {
            base.DrawButton(pointspritebatch, TileSheet, GameFont, SpriteSheet, pointspritebatch, AdditionalOffsetForTransitions, ScaleMult);
            diceObjToDraw.DrawUncutDice(pointspritebatch, AdditionalOffsetForTransitions + vLocation + diceObjOffset * Sengine.UltraWideSreenDownardsMultiplier, SpriteSheet, false);
        }
    }
}
