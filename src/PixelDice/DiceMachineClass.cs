/*
 * Runs the dice smashing machine, where the player moves uncut dice into a batch, takes them back
 * out and then commits the batch to be smashed. Setup resets the shared batch count, builds the
 * three buttons and the uncut dice slot pool, and sets the machine on the shop floor. Each update
 * animates the machine, sets the count readout's colour from the batch state, and handles the
 * Smash, Add and Remove buttons in that order. Add and Remove change the shared count, start or
 * reverse a falling die in the pool, and recompute which buttons are blocked.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;
using Localization = SEngine.Localization;

namespace PixelDice
{
    class DiceMachineClass : GameObject
    {
        /// <summary>
        /// Caps how many dice one batch can hold. The uncut dice manager also uses it as the size
        /// of its slot array when it is constructed, so changing it later does not add or remove
        /// slots.
        /// </summary>
        internal static int MaxDiceThatCanBeSmashed = 10;

        DiceSmashMachine_UncutDiceManager uncutDiceManager;

        public LerpHandler_Float floatLerp;
        GameObject Glass;

        /// <summary>
        /// Static, so every instance and any other code reading it share one batch count.
        /// SetUpDiceMachine resets it to 0, and the add and remove methods keep it between 0 and
        /// MaxDiceThatCanBeSmashed.
        /// </summary>
        internal static int NumberOfDiceToSmash;

        DiceSmasherButton AddButton;
        DiceSmasherButton RemoveButton;
        DiceSmasherButton SmashButton;


        GameObject ReadOut;

        public void SetUpDiceMachine(Player localplayer)
        {

            ReadOut = new GameObject();




            Metrics.iap_Transactions.SetLocation(5);

            uncutDiceManager = new DiceSmashMachine_UncutDiceManager();

            floatLerp = new LerpHandler_Float();
            // floatLerp.Value is added as a vertical offset to every position this class updates
            // and draws, so the machine, dice, glass, buttons and readout all slide together.
            floatLerp.SetLerp(true, 0, 500f, 2);



            NumberOfDiceToSmash = 0;

            AddButton = new DiceSmasherButton(SmashButtonType.Add);
            RemoveButton = new DiceSmasherButton(SmashButtonType.Remove);
            SmashButton = new DiceSmasherButton(SmashButtonType.Smash);
            // Runs after the count is reset to 0, so Smash and Remove start blocked. Add is also
            // blocked if the player has no uncut dice.
            SetUpButtonLimits(localplayer);


            DrawRect = new Rectangle(163, 306, 51, 64);
            SetDrawOriginToCentre();
            // Moves the origin to the bottom row of the 64-pixel-high source rectangle, so the
            // machine stands on vLocation. vLocation.Y is the static floor height, which has to be
            // set before this method runs.
            DrawOrigin.Y = 63;
            scale = Game1.PixelScale * Game1.ScreenRationReductionMultiplier.Y;
            vLocation = new Vector2(828f, ShopEnvironment.FloorHeight);


            Glass = new GameObject();
            Glass.DrawRect = new Rectangle(219, 338, 38, 21);
            // The glass uses the machine's X origin and is drawn at the same location. A Y origin
            // of 30 + 21 = 51 places its bottom edge 30 source pixels above the machine's anchor.
            Glass.DrawOrigin = new Vector2(DrawOrigin.X, 30 + Glass.DrawRect.Height);
            Glass.scale = Game1.PixelScale * Game1.ScreenRationReductionMultiplier.Y;


            test = 0;
        }
        /// <summary>
        /// Counts Add presses so that DiceSmasherProbabilityDisplay.SetUpScreen runs only on the
        /// first Add press after each setup.
        /// </summary>
        int test;

        public bool UpdateDiceMachine(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2[] MultiTouchTouchLocations, out bool CommitToSmash, Player localplayer)
        {
            CommitToSmash = false;
            bool Minus = false;



            UpdateColours(DeltaTime);



            floatLerp.UpdateLerpHandler(DeltaTime);

            uncutDiceManager.UpdateSuckerDice(DeltaTime, vLocation, scale);

            // Three readout styles: a red tint at zero dice, a separate colour and alpha cycle at
            // the cap, and another cycle for counts in between.
            if (NumberOfDiceToSmash == 0)
            {
                ReadOut.SetAllColours(1f, 0.2f, 0.2f);
                ReadOut.AlphaCycle(0.2f, 1f, 0);
            }
            else if (NumberOfDiceToSmash == MaxDiceThatCanBeSmashed)
            {
                ReadOut.ColourCycle(0.1f, 1f, 1f, 0, 0, 1f, 0);
                ReadOut.AlphaCycle(0.1f, 1f, 0.5f);
            }
            else
            {
                ReadOut.ColourCycle(0.4f, 0f, 1f, 0, 0.5f, 1f, 0.2f);
                ReadOut.AlphaCycle(0.3f, 1f, 0.8f);
            }
            ReadOut.UpdateColours(DeltaTime);


            bool AddPressed = false;
            bool RemovePressed = false;
            bool SmashPressed = false;


            // Smash is checked before Add and Remove in the same frame, so a Smash press can set
            // justPressedSmash before the other two buttons are read.
            SmashPressed = SmashButton.UpdateSmashButton(MultiTouchTouchLocations, vLocation + new Vector2(0, floatLerp.Value), DeltaTime);

            if (SmashPressed)
            {

                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Smash);

                // A Smash press with an empty batch still plays the sound and shows the button as
                // pressed, but it commits nothing.
                if (NumberOfDiceToSmash > 0)
                {
                    DiceSmasher.DisableButtonsForDiceSmasher = true;
                    CommitToSmash = true;
                }

                SmashButton.SetPressed(true);
            }

            AddPressed = AddButton.UpdateButton(MultiTouchTouchLocations, vLocation + new Vector2(0, floatLerp.Value), DeltaTime);
            // Add and Remove presses are ignored while DiceSmasher reports that Smash was just
            // pressed.
            if (AddPressed && !DiceSmasher.justPressedSmash)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);

                Minus = AddUncutDiceToMachine(localplayer);
                AddButton.SetPressed(true);

                if(test<1)
                {
                    DiceSmasherProbabilityDisplay.SetUpScreen();
                    test++;
                }
                // The probability display gets a die only when one really entered the machine, so
                // it stays in step with NumberOfDiceToSmash.
                if (Minus)
                    DiceSmasherProbabilityDisplay.AddDiceToFrame();
            }

            RemovePressed = RemoveButton.UpdateButton(MultiTouchTouchLocations, vLocation + new Vector2(0, floatLerp.Value), DeltaTime);
            if (RemovePressed && !DiceSmasher.justPressedSmash)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Prev);

                // Read before the remove call, because that call decrements the count.
                bool DiceRemoved = NumberOfDiceToSmash > 0;
                RemoveUncutDiceFromMachine(localplayer);
                RemoveButton.SetPressed(true);
                if (DiceRemoved)
                    DiceSmasherProbabilityDisplay.RemoveDiceFromFrame();
            }

            // True only when Add put a die into the machine this frame.
            return Minus;
        }
        void SetUpButtonLimits(Player localplayer)
        {
            // Add is blocked once the batch uses all of the player's uncut dice or reaches the
            // cap. For example, a player with 3 uncut dice and 3 in the machine cannot add a
            // fourth, even though the cap is 10.
            if (NumberOfDiceToSmash >= localplayer.UncutDiceCount ||
                NumberOfDiceToSmash >= MaxDiceThatCanBeSmashed)
            {
                AddButton.LimitReached();
            }
            else
            {
                AddButton.NoLimit();
            }

            if (NumberOfDiceToSmash > 0)
            {
                SmashButton.NoLimit();
            }
            else
            {
                SmashButton.LimitReached();
            }

            if (NumberOfDiceToSmash > 0)
            {
                RemoveButton.NoLimit();
            }
            else
            {
                RemoveButton.LimitReached();
            }
        }
        bool AddUncutDiceToMachine(Player localplayer)
        {

            bool DiceAdded = false;
            if (localplayer.UncutDiceCount > NumberOfDiceToSmash && NumberOfDiceToSmash < MaxDiceThatCanBeSmashed)
            {
                DiceAdded = true;
                NumberOfDiceToSmash++;
                // Starts a die falling from the machine's current location. If every slot is
                // already active, nothing is spawned even though the count was raised.
                uncutDiceManager.CreateNewFallingDice(vLocation, scale);


            }
            // Limits are recomputed even when nothing was added, so the button states always match
            // the current count and uncut dice total.
            SetUpButtonLimits(localplayer);

            return DiceAdded;
        }
        void RemoveUncutDiceFromMachine(Player localplayer)
        {

            if (NumberOfDiceToSmash > 0)
            {
                NumberOfDiceToSmash--;
                // Sends the first active die that is not already being sucked back up the machine.
                uncutDiceManager.RemoveFallingDice();
            }
            SetUpButtonLimits(localplayer);
        }
        public void LerpOffScreen()
        {
            // Restarts the offset lerp with new values. Because every update and draw adds
            // floatLerp.Value, all parts of the machine move off together.
            floatLerp.SetLerp(true, -800, 0, 2);
        }

        public void DrawDiceMachine(SpriteBatch pointspritebatch, Texture2D DungeonTiles, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset)
        {
            // Drawing order matters: the body first, then the dice, then the glass over them, then
            // the buttons and the readout on top.
            Draw(pointspritebatch, DungeonTiles, vLocation + Offset + new Vector2(0, floatLerp.Value), scale, 0, true);


            uncutDiceManager.DrawSuckerDice(pointspritebatch, vLocation + Offset + new Vector2(0, floatLerp.Value), SpriteSheet, scale, DungeonTiles);


            Glass.Draw(pointspritebatch, DungeonTiles, vLocation + Offset + new Vector2(0, floatLerp.Value), scale, 0, true);

            SmashButton.DrawButton(pointspritebatch, DungeonTiles, vLocation + Offset + new Vector2(0, floatLerp.Value));
            AddButton.DrawButton(pointspritebatch, DungeonTiles, vLocation + Offset + new Vector2(0, floatLerp.Value));
            RemoveButton.DrawButton(pointspritebatch, DungeonTiles, vLocation + Offset + new Vector2(0, floatLerp.Value));

            string Readout = "" + NumberOfDiceToSmash;
            float ReadoutSize = 7f;

            // At the cap, the number is replaced by localized text drawn at half size, 3.5 instead
            // of 7.
            if (NumberOfDiceToSmash == MaxDiceThatCanBeSmashed)
            {
                Readout = Localization.Localization.GetText(1447);
                ReadoutSize = 3.5f;
            }

            // The readout sits 19.2 scaled pixels to the right of the anchor and 42.5 scaled
            // pixels above it, with the upward distance also multiplied by the screen ratio.
            TextFunctions.DrawJustifiedText(Readout, ReadoutSize, vLocation + Offset + new Vector2(0, floatLerp.Value) + new Vector2(19.2f * scale, -42.5f * scale * Game1.ScreenRatioUpwardsMultiplier.Y), ReadOut.GetColour(), ReadOut.fAlpha, GameFont, pointspritebatch, true, false);

        }


    }
}
