/*
 * Makes a dice shard of the given type, scale and start point. Each update lerps it toward the
 * current location of the radial object it was given, so it chases that slot as the ring moves.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class DiceBuilder_SpinningDiceShard
    {

        RadialObject RadialObject_ShadowCopy;
        float LerpTimer;

        public DiceShard diceshard;

        public void CreateSpinningShard(RadialObject radialobject, DiceShardType shardtype, float ShardScale, Vector2 Location)
        {
            RadialObject_ShadowCopy = radialobject;
            diceshard = new DiceShard();
            diceshard.SetDiceShardType(shardtype);
            diceshard.scale = ShardScale;
            diceshard.vLocation = Location;
        }

        public void UpdateSpinningShard(float DeltaTime)
        {
            diceshard.UpdateDiceShard(DeltaTime);


            MathStuff.LerpVector(DeltaTime * 0.8f, 0.5f, 0.5f, ref LerpTimer, RadialObject_ShadowCopy.vLocation, ref diceshard.vLocation);
        }

        public void DrawSpinningDiceShard(Texture2D SpriteSheet, SpriteBatch pointspritebatch, Vector2 Offset)
        {
            diceshard.DrawDiceShard(pointspritebatch, SpriteSheet, false, Offset);
        }


    }

    

}
