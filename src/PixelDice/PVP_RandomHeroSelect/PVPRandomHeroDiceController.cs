/*
 * Keeps one large attack die, built from the shared Game1.Rnd with a 1 to 6 range, and passes each
 * frame's update and draw straight to it with fixed arguments: no touch points, zero offsets and
 * the PlayerAttack round state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.PVP_RandomHeroSelect
{
   class PVPRandomHeroDiceController
    {
        Dice RandomResultDice;

        Vector2[] NullvectorsForTouch;

        public PVPRandomHeroDiceController()
        {
            RandomResultDice = new Dice(Game1.Rnd, 1, 6, DiceType.Attack, Element_Or_AttackType.Neutral);
            RandomResultDice.scale = 12;
            // An empty array rather than null is passed as the touch list on every update, so
            // UpdateDice always receives zero touch points from here.
            NullvectorsForTouch = new Vector2[] { };
        }
        
        public void UpdateRandomDiceController(float DeltaTime)
        {
            // Both position arguments are Vector2.Zero and the round state is fixed, so the die's
            // behaviour depends only on DeltaTime and the shared random source.
            RandomResultDice.UpdateDice(NullvectorsForTouch, Game1.Rnd, DeltaTime, Vector2.Zero, Vector2.Zero, GameRoundState.PlayerAttack, true, null, -1);
        }

        public void DrawRandomDiceController(Texture2D SpriteSheet, SpriteBatch pointspritebatch, SpriteFont GameFont, Game1 Game1Instance)
        {
            RandomResultDice.DrawDice(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero, 1, false, false, Game1Instance, 0f, true);
        }

    }
}
