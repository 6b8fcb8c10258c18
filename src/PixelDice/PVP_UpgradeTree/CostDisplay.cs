/*
 * Shows a two-line label of localized text, the second line prefixed with the cost, at a fixed
 * screen spot. UpdateCost advances a float lerp each frame and turns its value into a horizontal
 * offset, which DrawCostDisplay adds to both lines along with the caller's offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.PVP_UpgradeTree
{
    class CostDisplay : GameObject
    {
        Coins coin;
        TutorialBox tutbox;
        string St1;
        string St2;
        Vector2 OffsetVert;
        Vector2 LerperOffset;
        public LerpHandler_Float lerper;

        public CostDisplay(int Cost)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 700, 4.0f);
            St1 = SEngine.Localization.Localization.GetText(847);
            // The cost number is joined in front of the localized text, so a cost of 50 draws as
            // "50" followed directly by that text.
            St2 = Cost + SEngine.Localization.Localization.GetText(848);
            vLocation = new Vector2(827, 485);
            OffsetVert = new Vector2(0, 35);
        }

        public void UpdateCost(float DeltaTime)
        {
            
            lerper.UpdateLerpHandler(DeltaTime);
            // Until the first UpdateCost call LerperOffset is the zero vector, so the label draws
            // unshifted.
            LerperOffset = new Vector2(lerper.Value, 0);
            
        }


        public void DrawCostDisplay(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 HorizontalOffset)
        {
            TextFunctions.DrawJustifiedText(St1, 4, vLocation +LerperOffset+HorizontalOffset, Color.White, 1, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(St2, 4, vLocation + LerperOffset + OffsetVert + HorizontalOffset, Color.White, 1, GameFont, pointspritebatch, true, true);
            
        }
    }
}
