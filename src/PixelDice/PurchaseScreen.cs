/*
 * Shows a dialog that asks the player to spend coins on an upgrade and applies the upgrade on
 * Confirm. SpawnPurchaseScreen must run first: it stores the cost and upgrade type, picks the
 * heading, and builds Cancel and Confirm buttons, or Cancel alone when coins fall short. While
 * active, UpdatePurchaseScreen handles one button press per frame. Confirm deducts the coins,
 * unlocks a slot or adds an unlocked dice for the selected hero or pet monster, and saves the
 * player after the change; either button closes the dialog. The fade, heading, price or shortfall
 * text and the buttons are drawn only while active.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class PurchaseScreen : GameObject
    {

        /// <summary>
        /// Built by SpawnPurchaseScreen: two buttons when the player can afford the cost, one
        /// Cancel button otherwise. It stays null until the first spawn.
        /// </summary>
        public FramedButton[] purchasbuttons;
        int Cost;
        PurchaseUpgradeType purchaseupgradetype;
        string StringPurchaseseType;
        /// <summary>
        /// True when coins were below the cost at spawn time; the draw method uses it to choose
        /// between the price line and the shortfall messages.
        /// </summary>
        bool MoneyNoEnough;

  public PurchaseScreen()
        {
            // Starts inactive, so update and draw do nothing until SpawnPurchaseScreen is called.
            bActive = false;
        }

        public void SpawnPurchaseScreen(int PurchaseCost, PurchaseUpgradeType upgradetype, Player localplayer)
        {
            bActive = true;
            Cost = PurchaseCost;
            purchaseupgradetype = upgradetype;

            // Picks the heading text by upgrade type. The two slot types share one text and the
            // two dice types share another.
            if (purchaseupgradetype == PurchaseUpgradeType.DiceSlot || purchaseupgradetype == PurchaseUpgradeType.MonsterDiceSlot)
            {
                StringPurchaseseType = SEngine.Localization.Localization.GetText(1299);
            }

            if (purchaseupgradetype == PurchaseUpgradeType.Dice || purchaseupgradetype == PurchaseUpgradeType.MonsterDice)
            {
                StringPurchaseseType = SEngine.Localization.Localization.GetText(1300);
            }

            if  (purchaseupgradetype == PurchaseUpgradeType.MonsterSlot)
            {
                StringPurchaseseType = SEngine.Localization.Localization.GetText(1301);
            }

            
            

            // Affordability is decided once here, with >=, so 50 coins against a cost of 50 is
            // enough. The Confirm handler deducts Cost without testing again, and Confirm only
            // exists when this test passed.
            if (localplayer.Coins >= PurchaseCost)
            {
                MoneyNoEnough = false;
                // Cancel sits at 30% and Confirm at 70% of the reference width, both at y 490,
                // tinted red and green.
                purchasbuttons = new FramedButton[2];
                purchasbuttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(Game1.ReferenceScreenRes.X * 0.3f, 490), false, 0, 1.2f, false, -1, false, false, false, false, localplayer);
                purchasbuttons[1] = new FramedButton(ButtonResult.PurchaseScreeb_Confirm, new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 490), false, 0, 1.2f, false, -1, false, false, false, false, localplayer);

                purchasbuttons[0].SetAllColours(0.7f, 0.2f, 0.2f);
                purchasbuttons[1].SetAllColours(0.2f, 0.5f, 0.2f);
            }
            else
            {
                MoneyNoEnough = true;
                purchasbuttons = new FramedButton[1];
                // With no Confirm, the single Cancel button is centred at half the reference
                // width.
                purchasbuttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 490), false, 0, 1.2f, false, -1, false, false, false, false, localplayer);

                purchasbuttons[0].SetAllColours(0.7f, 0.2f, 0.2f);

            }

            // Both layouts get the same alternate size and a text scale of 3.
            for (int i = 0; i < purchasbuttons.Length; i++)
            {

                purchasbuttons[i].SetToAlternateButtonSize(0);
                purchasbuttons[i].ButtonText.scale = 3.0f;
            }
        }

        public void UpdatePurchaseScreen(Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, float DeltaTime,Player localplayer,Dice[] dice, Random Rnd,int SelectedLocalPlayerID)
        {

            if (bActive)
            {


                if (purchasbuttons != null)
                {
                    // Once one button reports a press, the later buttons are not updated this
                    // frame, so at most one press is handled.
                    bool SomeThingIsHappening = false;
                    for (int i = 0; i < purchasbuttons.Length; i++)
                    {
                        if (!SomeThingIsHappening)
                        {

                            SomeThingIsHappening = purchasbuttons[i].UpdateButton(MultiTouchTapArray, DeltaTime);
                            if (SomeThingIsHappening)
                            {

                                if (purchasbuttons[i].buttonresult == ButtonResult.PurchaseScreen_Cancel)
                                {
                                    // Cancel only closes the dialog; no coins or data change.
                                    bActive = false;
                                    //Do nothing
                                }

                                else if (purchasbuttons[i].buttonresult == ButtonResult.PurchaseScreeb_Confirm)
                                {
                                    // Confirm closes the dialog and removes Cost by passing its
                                    // negative to AddOrRemoveCoins, before the upgrade type is
                                    // looked at.
                                    bActive = false;



                                    //Subt5ract the amount of coins

                                    localplayer.AddOrRemoveCoins(-Cost);

                                    // For a hero dice slot, the first Locked entry of the selected
                                    // hero's ActiveDiceList becomes None and the player is saved.
                                    // For example, [X, Locked, Locked] becomes [X, None, Locked].
                                    // The save happens only if a Locked entry was found.
                                    if (purchaseupgradetype == PurchaseUpgradeType.DiceSlot)
                                {

                                    bool hasLockedSlotBeenReplaced = false;


                                    //This adds a new blank slot in place of the locked one
                                    for (int h = 0; h < localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList.Length; h++)
                                    {
                                        // The flag stops the loop from unlocking more than one
                                        // slot per purchase.
                                        if (!hasLockedSlotBeenReplaced && localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList[h] == DiceType.Locked)
                                        {
                                            hasLockedSlotBeenReplaced = true;
                                            localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList[h] = DiceType.None;

                                           SaveLoad.SaveThisPlayer(localplayer, 0);
                                        }
                                    }

                                        //When you do this, you also need to replace the dice if the in battle dice if the sot is selected in inbattle equipment change

                                        for (int h = 0; h < dice.Length; h++)
                                    {
                                        // In-battle dice that are both selected for swap and
                                        // Locked become EmptySlot and get a new roll, so the
                                        // battle view matches the unlocked slot. Every matching
                                        // die is changed, not only the first.
                                        if (dice[h].DiceSelectedForSwap && dice[h].dicetype == DiceType.Locked)
                                        {
                                            dice[h].dicetype = DiceType.EmptySlot;
                                            dice[h].SetUpRoll(Rnd, 1, 6);
                                        }

                                    }





                                }
                                else if (purchaseupgradetype == PurchaseUpgradeType.Dice)
                                {
                                    // Buying a dice raises the hero's NumberOfUnlockedDice by one
                                    // and saves.
                                    localplayer.heroes[SelectedLocalPlayerID].battledata.NumberOfUnlockedDice = localplayer.heroes[SelectedLocalPlayerID].battledata.NumberOfUnlockedDice + 1;
                                    SaveLoad.SaveThisPlayer(localplayer, 0);

                                }
                                else if (purchaseupgradetype == PurchaseUpgradeType.MonsterDiceSlot)
                                {
                                    // Applies the same slot unlock as the hero branch to the pet
                                    // monster picked by
                                    // CharacterSelect.SelectedPetMonsterControllerID.
                                    bool hasLockedSlotBeenReplaced = false;


                                    //This adds a new blank slot in place of the locked one
                                    for (int h = 0; h < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ActiveDiceList.Length; h++)
                                    {
                                        if (!hasLockedSlotBeenReplaced && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ActiveDiceList[h] == DiceType.Locked)
                                        {
                                            hasLockedSlotBeenReplaced = true;
                                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ActiveDiceList[h] = DiceType.None;

                                            SaveLoad.SaveThisPlayer(localplayer, 0);
                                        }
                                    }

                                    //When you do this, you also need to replace the dice if the in battle dice if the sot is selected in inbattle equipment change

                                    for (int h = 0; h < dice.Length; h++)
                                    {
                                        // Mirrors the hero branch's update of the in-battle dice.
                                        if (dice[h].DiceSelectedForSwap && dice[h].dicetype == DiceType.Locked)
                                        {
                                            dice[h].dicetype = DiceType.EmptySlot;
                                            dice[h].SetUpRoll(Rnd, 1, 6);
                                        }

                                    }
                                }
                                else if (purchaseupgradetype == PurchaseUpgradeType.MonsterDice)
                                {
                                    // Raises the selected pet monster's NumberOfUnlockedDice by
                                    // one and saves.
                                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.NumberOfUnlockedDice = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.NumberOfUnlockedDice + 1;
                                    SaveLoad.SaveThisPlayer(localplayer, 0);

                                }



                                }
                                else
                                {

                                    // A press on a button with any other result only logs, and the
                                    // dialog stays active.
                                    Console.WriteLine("Button Press in upgrade Screen Eception");
                                }
                            }
                        }
                    }
                }


                //Colourcycle
                Color DCol = Color.Goldenrod;

                // Advances the inherited colour cycle, passing Goldenrod's channels scaled to 0 to
                // 1. GetColour in the draw method reads the result to tint the price line.
                ColourCycle(0.2f, 1, 1.0f, 1, DCol.R / 255.0f, DCol.G / 255.0f, DCol.B / 255.0f);



                // Moves every tap to an off-screen point. The array is shared by reference, so
                // other code that reads it later in the same frame sees no tap while this dialog
                // is active.
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                }
            }
        }




        public void DrawPurchaseUpgradeScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet,SpriteFont GameFont, Texture2D HUDSheet , SpriteBatch spriteBatch, Player localplayer)
        {

            if (bActive)
            {
                // Draws the screen fade at 0.95 behind the dialog text and buttons.
                ScreenFade.ForceDrawFade(pointspritebatch, SpriteSheet, 0.95f);

                TextFunctions.DrawJustifiedText(StringPurchaseseType, 5.0f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 150), Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);
                
                // When affordable, one price line is drawn at y 400 in the cycling colour. When
                // not, the player's coins and the cost go at y 220 and 250, then two red message
                // lines at y 400 and 420.
                if (!MoneyNoEnough)
                        {
                TextFunctions.DrawJustifiedText( SEngine.Localization.Localization.GetText(1304)  + Cost, 3.5f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 400), GetColour(), 1, GameFont, pointspritebatch, true, true);
                        }
                        else
                        {
                       TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1829)   + localplayer.Coins, 4, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 220), Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);
                       TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1830) + Cost, 4, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 250), Color.Red, 1, GameFont, pointspritebatch, true, true);

                        TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1302), 3.5f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 400), Color.Red, 1, GameFont, pointspritebatch, true, true);
                        TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1303), 3.5f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 420), Color.Red, 1, GameFont, pointspritebatch, true, true);
                        }
                
                
                

                // Buttons are drawn last, over the text, with no offset.
                for (int i = 0; i < purchasbuttons.Length; i++)
                {
                    purchasbuttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, Vector2.Zero, 1);
                }
            }
        }
    }
}
