using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    /// <summary>
    /// The monsterpedia's button that asks the monster hunter for a random monster. A press only
    /// reports itself; the monsterpedia then slides away and opens the hunter screen.
    /// </summary>
    class MonsterPedia_BuyRandomMonsterButton
    {
        FramedButton BuyRandomMonsterButton;

        /// <summary>
        /// Uses MonsterPedia's button scales, so MonsterPedia must have set them first.
        /// </summary>
        public void SetUpAtStartOfSCreen(Player localplayer)
        {
            BuyRandomMonsterButton = new FramedButton(ButtonResult.MonsterPedia_BuyMonster, new Vector2(Game1.ReferenceScreenRes.X * 0.25f, 150), false, 1, MonsterPedia.ButtonSacleForConstrictor, true, 0, false, true, false, true, localplayer);
            BuyRandomMonsterButton.scale = MonsterPedia.Buttonscale * Game1.ScreenRationReductionMultiplier.Y;
            BuyRandomMonsterButton.SetToGreen();
        }

        public bool UpdateBuyRandomMonster(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset)
        {
            return BuyRandomMonsterButton.UpdateButton(MultiTouchTapArray, DeltaTime, Offset);
        }

        public void LerpOffScreen()
        {
            BuyRandomMonsterButton.LerpOffScreen();
        }

        public void DrawRandomMonsterButton(SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch pointspritebatch, Vector2 Offset)
        {
            BuyRandomMonsterButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, Sengine.UltraWideSreenDownardsMultiplier);
        }
    }
}
