using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.IAP
{
    /// <summary>
    /// The drilling machine of the store's mine scene, shaking on the world floor while it runs.
    /// Its sprite's place on the dungeon tile sheet is not in the code, so DrawRect stays empty
    /// and nothing is drawn for it.
    /// </summary>
    class DrillMachine : GameObject
    {
        Vector2 Shake;

        public DrillMachine()
        {
            scale = IAPWorldGameManager.WorldScale;
            vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.55f, IAPWorldGameManager.WorldFloor);
            Shake = Vector2.Zero;
        }

        public void UpdateDrillMachine(float DeltaTime)
        {
            // Up to one sheet pixel either way, a new position every frame.
            Shake = new Vector2(Game1.Rnd.Next(-1, 2), Game1.Rnd.Next(-1, 2)) * scale;
        }

        public void DrawDrillMachine(SpriteBatch pointspritebatchtoplayer, Texture2D DungeonTiles, Vector2 Offset)
        {
            if (DrawRect.Width > 0)
            {
                Draw(pointspritebatchtoplayer, DungeonTiles, vLocation + Offset + Shake, scale, 0f, true);
            }
        }
    }
}
