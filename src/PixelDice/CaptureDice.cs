/*
 * Holds one six-sided capture dice plus an X icon that is shown once the dice dies.
 * SetUpCaptureDice must run before any update or draw call, because the constructor leaves dice
 * null. After a roll, CheckDeath subtracts the rolled value from the static numberlerp shared with
 * CaptureDiceHealthBars and passes the new target to the given bar. SetNewDiceForReRoll then
 * replaces only the dice that are still alive, keeping their position and scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System;
using System.Linq;

namespace PixelDice
{
    class CaptureDice
    {
        public Dice dice;
        LerpHandler_Float lerper;
        public Boolean DiceIsAlive;

        /// <summary>
        /// Cross marker drawn over the dice; the constructor makes it fully transparent and
        /// CheckDeath raises its alpha when the dice dies, so it becomes visible only after a
        /// death.
        /// </summary>
        GameObject XIcon;

        public CaptureDice()
        {
            DiceIsAlive = true;

            XIcon = new GameObject();
            XIcon.DrawRect = new Rectangle(830, 33, 25, 23);
            XIcon.SetAlpha(false, 0, 0, 0);
            XIcon.SetDrawOriginToCentre();
        }

        /// <summary>
        /// When set, the menu draw darkens the dice to near black on every draw call instead of
        /// showing its normal colours.
        /// </summary>
        Boolean IsEmptySLot = false;
        public void SetToEmptySlot()
        {
            IsEmptySLot = true;
        }


        /// <summary>
        /// Checks the value after a dice roll: any value below 6 kills the capture dice and removes that value from the monster's health,
        /// a 6 removes 6 and keeps the dice alive
        /// </summary>
        /// <param name="capturehealthbars"></param>
        /// <returns>true when the capture dice died and needs a reroll</returns>
        public Boolean CheckDeath(CaptureDiceHealthBars capturehealthbars)
        {
            Boolean ReRollForThiSCaptureDice = false;
            if (DiceIsAlive)
            {
                if (dice.RollResult < 6)
                {
                    DiceIsAlive = false;
                    dice.SetColours(true, 0.3f, 1f, 1f, 1f, 0.1f, 0.1f, 0.1f);
                    XIcon.scale = dice.scale;
                    XIcon.SetAlpha(true, 1, 0, 1);
                    ReRollForThiSCaptureDice = true;

                    // numberlerp is static, so every capture dice subtracts from the same
                    // remaining total; a roll of 4 lowers the total by 4, and the bar is then
                    // given the new target value.
                    CaptureDiceHealthBars.numberlerp.AddOrRemoveValue(-dice.RollResult);

                    capturehealthbars.SetValue_NotCodedForAdd_OnlyRemove(CaptureDiceHealthBars.numberlerp.CurrentTargetValue_DoNotDraw);
                }
                else if (dice.RollResult == 6)
                {
                   // A 6 removes 6 from the same shared total but leaves DiceIsAlive true, so the
                   // method returns false and SetNewDiceForReRoll later gives this dice a fresh
                   // roll.
                   CaptureDiceHealthBars.numberlerp.AddOrRemoveValue(-6);
                    capturehealthbars.SetValue_NotCodedForAdd_OnlyRemove(CaptureDiceHealthBars.numberlerp.CurrentTargetValue_DoNotDraw);
                }
            }
            return ReRollForThiSCaptureDice;
        }

        public void SetGameOver()
        {
            dice.SetAlpha(true, 0.3f, 1f, 0.3f);
            
                if (!DiceIsAlive)
                {
                    XIcon.SetAlpha(true, 0.3f, 1f, 0.3f);
                }
            
        }




        public void SetUpCaptureDice()
        {
            dice = new Dice(Game1.Rnd, 1, 6, DiceType.Attack, Element_Or_AttackType.None);
            DiceIsAlive = true;
        }

        public void UpdateCaptureDice(float DeltaTime)
        {
            dice.UpdateColours(DeltaTime);
            dice.UpdateDice(new Vector2[] { new Vector2(-10000, -10000) }, Game1.Rnd, DeltaTime, Vector2.Zero, Vector2.Zero, GameRoundState.PlayerAttack, true, null, -1);

            XIcon.UpdateColours(DeltaTime);
        }



        public void DrawCaptureDiceOnMenu(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, Vector2 LivingDiceOffset,
            SpriteFont GameFont, Game1 Game1Instance)
        {



            if (IsEmptySLot)
            {
                dice.SetAllColours(0.1f, 0.1f, 0.1f);
            }
            

            dice.DrawDice(pointspritebatch, SpriteSheet, GameFont, Offset,1, false, false, Game1Instance, 0, true);


         


        }





       public void DrawCaptireDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, Vector2 LivingDiceOffset, SpriteFont GameFont,Game1 Game1instance)
        {
            Vector2 p = Offset;


            // Only living dice are shifted by LivingDiceOffset; the X icon is drawn at the same
            // shifted position so it stays over the dice.
            if (DiceIsAlive)
            {
                p = p + LivingDiceOffset;
            }


            dice.DrawDice(pointspritebatch, SpriteSheet, GameFont, p, 1, false, false, Game1instance, 0, false);

            XIcon.Draw(pointspritebatch, SpriteSheet, dice.vLocation + p,dice.scale,0, true);
            



        }





        public void SetNewDiceForReRoll()
        {
            // Dead dice keep their old Dice object, so their dimmed colours and last roll stay on
            // screen; location and scale are copied across because SetUpCaptureDice builds a new
            // Dice object.
            if (DiceIsAlive)
            {

                Vector2 Location = dice.vLocation;
                float scale=dice.scale;


                SetUpCaptureDice();
                dice.scale = scale;
                dice.vLocation = Location;
            }
        }


       
    }
}
