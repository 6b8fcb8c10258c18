/*
 * Keeps the stack of risky dice. AddNewDice places each new die in columns of 15 and keeps a
 * static count, which each die reads for its tint and SpawnCoins reads for the coin value.
 * SpawnCoins pays out one coin spawn per die and then clears the stack; RolledAOne sends the dice
 * off and clears it without paying. Reset must run before AddNewDice, since it creates the list.
 */
#region Using Statements
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace PixelDice.RiskyDice
{
    class RiskyDiceController
    {
        List<RiskyDice> riskydice;

        static Vector2 StartingPosition = new Vector2(25, 479);

        /// <summary>
        /// Shared with RiskyDice.CreateDrop, which reads it before AddNewDice increments it.
        /// </summary>
        internal static int NumberOFRiskyDice;
        internal static bool SpawnWithVelocityToMonster = false;

        public void Reset()
        {
            NumberOFRiskyDice = 0;
            riskydice = new List<RiskyDice>();
        }

        public void SpawnCoins(Game1 Game1Instance)
        {

            if (!Game1.Feature_RiskyDiceDisabled)
            {
                Game1.QuestTracker.questtracker.RiskyDiceRolled(NumberOFRiskyDice);
                // Every five dice add one to each coin's value: 4 dice give 1, 12 give 3.
                int ModifiedCoinValue = (NumberOFRiskyDice) / 5;
                ModifiedCoinValue++;
                // The flag is raised only while these spawns run.
                Coins.RiskyDiceSpawn = true;
                foreach (RiskyDice r in riskydice)
                {
                    Game1Instance.SpawnGameCoinsWithValues(ModifiedCoinValue, Game1.TranslateInputToWorldOffsetandScale(r.vLocation + new Vector2(0, -20)), null);
                }
                Coins.RiskyDiceSpawn = false;
            }
            // This runs even when the feature is disabled, so the stack is always cleared.
            Reset();
        }

        public void AddNewDice()
        {
             int DiceForEachRow = 15;

            RiskyDice d = new RiskyDice();
            int div = (NumberOFRiskyDice / DiceForEachRow);
            // div is the column and the remainder the row. Each column is 8 pixels to the right
            // and each row one die height (2 x 11 = 22) higher, so die 17 lands at (33, 435).
            d.CreateDrop(StartingPosition +new Vector2(8*div,-( (NumberOFRiskyDice -  (div* DiceForEachRow))*d.scale*d.DrawRect.Height)));

            riskydice.Add(d);
            NumberOFRiskyDice++;
        }

        public void RolledAOne()
        {
            foreach (RiskyDice r in riskydice)
            {
                r.RolledOne();
            }
            // Clearing the count and the list makes the next die start again at column 0, row 0.
            NumberOFRiskyDice = 0;
            riskydice = new List<RiskyDice>();
        }

        public void UpdateRiskyDice(float DeltaTime)
        {
            foreach (RiskyDice r in riskydice)
            {
                r.UpdateDrop(DeltaTime);
            }
        }

        public void DrawRiskyDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            // Drawing checks the feature flag, but updating does not.
            if (!Game1.Feature_RiskyDiceDisabled)
            {
                foreach (RiskyDice r in riskydice)
                {
                    r.DrawRiskyDice(pointspritebatch, SpriteSheet);
                }
            }
        }
    }
}
