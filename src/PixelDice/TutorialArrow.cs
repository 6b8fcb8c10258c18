/*
 * A pulsing tutorial arrow drawn from a 9x8 sprite at half the pixel scale, in world space or
 * screen space as chosen in the constructor. UpdateTutorialArrow drives its colour cycle each
 * frame. FlipArrow switches to the sprite 8 pixels lower and moves the origin to the top edge.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class TutorialArrow : GameObject
    {
        public bool WorldOffetDraw;
        public bool ArrowPointsUp;

        public TutorialArrow(bool worldoffsetdraw)
        {
            DrawRect = new Rectangle(216, 117, 9, 8);
            this.DrawtoRectangle = true;
            scale = Game1.PixelScale * 0.5f;
            WorldOffetDraw = worldoffsetdraw;
            this.SetDrawOriginToCentre();
            ArrowPointsUp = false;
        }

        public void FlipArrow()
        {
            DrawRect = new Rectangle(216, 125, 9, 8);
            DrawOrigin.Y = 0;
        }

        public void UpdateTutorialArrow(float DeltaTime)
        {
            ColourCycle(0.1f, 1.0f, 1, 1, 0.1f, 0.8f, 0.1f);
            UpdateColours(DeltaTime);
        }

        public void DrawTutorialArrow(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet)
        {
            if (WorldOffetDraw)
            {
                // Both paths multiply the scale by the ultra-wide downward multiplier, and the
                // world path passes 1 as the world scale.
                WorldOffsetDrawCustomWorldScale(this.vLocation, 1, this.scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier, pointspritebatchtoplayer, SpriteSheet);
            }
            else
            {
                this.Draw(pointspritebatchtoplayer, SpriteSheet, this.vLocation, this.scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier, Rotation, true);
            }
        }

        public void DrawTutorialArrowForAttackingCharacter(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SmartObject Character)
        {
            // Places the arrow above the character by its scaled head and flight height, then 30
            // more units divided by the world scale Z, which is the same Z passed to the draw
            // call. This overwrites vLocation, so the position also holds for later draws.
            vLocation = Character.vLocation - (new Vector2(0, Game1.ScreenRatioUpwardsMultiplier.Y * ((Character.scale) * (Character.HeadHeight + Character.FlightHeight))));
            vLocation.Y -= (Game1.ScreenRatioUpwardsMultiplier.Y * (30 * (1 / Game1.WorldOriginandScale.Z)));
            WorldOffsetDrawCustomWorldScale(this.vLocation, Game1.WorldOriginandScale.Z, scale, pointspritebatchtoplayer, SpriteSheet);
        }
    }
}
