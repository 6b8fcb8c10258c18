/*
 * Prepares a dice explosion by creating one DiceShard for each entry in ShardTypes and giving each
 * shard its matching type. It then computes a direction vector for each shard at evenly stepped
 * angles.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class UncutDice_Exploded
    {
        private DiceShardType[] ShardTypes;

        private DiceShard[] explodedshards;
        
        private Vector2[] CircleZoomArray;

        public void BeginDiceExplode()
        {


            explodedshards = new DiceShard[ShardTypes.Length];

            for (int i = 0; i < explodedshards.Length; i++)
            {
                explodedshards[i] = new DiceShard();
                explodedshards[i].SetDiceShardType(ShardTypes[i]);
            }
            // The step is a full turn divided by the shard count plus one, so one step of the
            // circle stays empty; with 3 shards the angles are 0, a quarter turn and a half turn.
            float PreMultReducedZoom = 1 / (float)(explodedshards.Length + 1);

            CircleZoomArray = new Vector2[explodedshards.Length];
            for (int i = 0; i < explodedshards.Length; i++)
            {
                CircleZoomArray[i] = MathStuff.GetRadianToVector(PreMultReducedZoom * 6.283185f * i);
            }


        }
        public void UpdateDiceExplode()
        {

        }
        public void DrawDiceExplode()
        {

        }
    }
}
