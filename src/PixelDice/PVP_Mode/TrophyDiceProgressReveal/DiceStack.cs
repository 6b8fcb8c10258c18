/*
 * Builds and drives one column of dice in the reveal grid, with the first die at the bottom. Each
 * column waits an extra 0.1 s per column index before updating, so the columns start one after
 * another. A running counter shared across the grid decides which dice are updated.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice.PVP_Mode.TrophyDiceProgressReveal
{
    class DiceStack
    {
        public DiceInDiceStack[] diceindicestack;
        float UpdatePause;
        public DiceStack(float Xloc, int NumberOfDiceInThisStack, int TotalDiceInStack, int Index, int FrozenDiceInThisStack, int DiceToSkipAtStart)
        {
            diceindicestack = new DiceInDiceStack[NumberOfDiceInThisStack];
            for (int i = 0; i < diceindicestack.Length; i++)
            {
                // A die is frozen when its index in the column is below this column's frozen
                // count.
                diceindicestack[i] = new DiceInDiceStack(i, new Vector2(70, 400), Xloc, TotalDiceInStack, (FrozenDiceInThisStack > i));
            }
            UpdatePause = Index;
            UpdatePause *= 0.1f;
        }
        public void UpdateDiceStack(float DeltaTime, int NumberOfDiceToUpdate, ref int Counter)
        {
            // The pause only counts down while the shared counter has not passed the update limit.
            if (Counter <= NumberOfDiceToUpdate && UpdatePause > 0)
            {
                UpdatePause -= DeltaTime;
            }
            if (UpdatePause <= 0)
            {
                DeltaTime += -UpdatePause;
            
            UpdatePause = 0;
            for (int i = 0; i < diceindicestack.Length; i++)
            {
                // Dice past the limit are counted but not updated.
                Counter++;
                if (Counter <= NumberOfDiceToUpdate)
                {
                    diceindicestack[i].UpdateDiceInStack(DeltaTime);
                }
            }
            }
        }

        public void DrawDiceStack(Texture2D SpriteSheet, SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Draws from the top down, so lower dice overlap the ones above.
            for (int i = diceindicestack.Length - 1; i > -1; i--)
            {
                diceindicestack[i].DrawDiceInStack(pointspritebatch, SpriteSheet, Offset);
            }
        }
    }
}
