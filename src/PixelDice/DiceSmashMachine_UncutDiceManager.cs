/*
 * Keeps a fixed pool of uncut dice with suckers, one slot per die the machine can hold. Adding a
 * die claims the first free slot, and removing one starts the first active, not yet sucking die
 * back up. Every slot is updated and drawn each frame, whether it is active or not, against the
 * machine's current position and scale.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class DiceSmashMachine_UncutDiceManager
    {
        UncutDice_WithSucker[] SuckerDice;


        public DiceSmashMachine_UncutDiceManager()
        {

            // The pool is sized from MaxDiceThatCanBeSmashed when it is built, and every slot is
            // filled at once, so no entry is ever null.
            SuckerDice = new UncutDice_WithSucker[DiceMachineClass.MaxDiceThatCanBeSmashed];

            for (int i = 0; i < SuckerDice.Length; i++)
            {
                SuckerDice[i] = new UncutDice_WithSucker();
            }



        }
        public void CreateNewFallingDice(Vector2 DiceMachineLocation, float DiceMachineScale)
        {
            bool SuckyDicePositionFound = false;

            for (int i = 0; i < SuckerDice.Length; i++)
            {
                // The flag limits the claim to the first inactive slot. When all slots are active,
                // no die is dropped.
                if (!SuckyDicePositionFound && !SuckerDice[i].Active)
                {
                    SuckyDicePositionFound = true;
                    SuckerDice[i].DropNewSuckerDice(DiceMachineLocation, DiceMachineScale);
                    SuckerDice[i].Active = true;

                }

            }


        }
        public void RemoveFallingDice()
        {
            bool SuckyDicePositionFound = false;

            for (int i = 0; i < SuckerDice.Length; i++)
            {
                if (!SuckyDicePositionFound && SuckerDice[i].Active)
                {
                    // Skips dice that are already being sucked up, so repeated removals each pick
                    // a different die. This method leaves Active set to true.
                    if (!SuckerDice[i].Suck)
                    {

                        SuckerDice[i].SuckUp();
                        SuckyDicePositionFound = true;

                    }
                }

            }
        }
        public void UpdateSuckerDice(float DeltaTime, Vector2 DiceMachineLocaion, float DiceMachineScale)
        {
            // Every slot gets the machine's current position and scale, so active dice follow the
            // machine as it moves.
            foreach (UncutDice_WithSucker s in SuckerDice)
            {
                s.UpdateSuckerDice(DeltaTime, DiceMachineLocaion, DiceMachineScale);
            }
        }
        public void DrawSuckerDice(SpriteBatch pointspritebatch, Vector2 DiceMachinePosition, Texture2D SpriteSheet, float DiceMachineScale, Texture2D DungeonTiles)
        {


            for (int i = 0; i < SuckerDice.Length; i++)
            {
                SuckerDice[i].DrawSuckerDice(pointspritebatch, DiceMachinePosition, SpriteSheet, DiceMachineScale, DungeonTiles);
            }
        }

    }
}
