/*
 * Builds a stack of 100 trophy dice with indices 0 to 99 and forwards each update and draw call to
 * them in index order. SetUpTrophyDiceForStack must run before the other two, since only it
 * creates the array. Running it again rebuilds every die, restarting their animations and
 * re-reading the player's dice count.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.PVP_UpgradeTree
{
    class TrophyDiceStacker
    {
        FallingTrophyDice[] trophydiceforstack;

        public void SetUpTrophyDiceForStack()
        {
            trophydiceforstack = new FallingTrophyDice[100];
            for (int i=0;i<trophydiceforstack.Length;i++)
            {
                trophydiceforstack[i] = new FallingTrophyDice(i);
            }
        }

        public void UpdateTrophyDiceStack(float DeltaTime)
        {
 	        for( int i=0;i<trophydiceforstack.Length;i++)
            {
                trophydiceforstack[i].UpdateFallingTrophyDice(DeltaTime);
            }
        }

        public void DrawTrophyDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer , Vector2 Offset)
        {
 	        for( int i=0;i<trophydiceforstack.Length;i++)
            {
                trophydiceforstack[i].DrawFallingTrophyDice(pointspritebatch, SpriteSheet, pointspritebatchtoplayer ,Offset);
            }
        }


    }
}
