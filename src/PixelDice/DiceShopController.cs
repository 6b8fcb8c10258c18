/*
 * Runs the dice-plan shop overlay. Setup looks up the price of the selected dice slot for either
 * the hero or the selected pet monster, then builds the environment, lerper, portraits, hint text
 * and buttons. Each update passes time to these parts. When a button press arrives after the first
 * half second, it starts every exit animation and acts on the result: buying marks the slot's
 * plans as purchased and deducts the coins, lacking coins opens the purchase overlay, and any
 * other result plays a cancel sound. Drawing layers the environment, portraits, hint text and
 * buttons in that order.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using PixelDice.ItemCosts;
namespace PixelDice
{
    class DiceShopController
    {
        internal static DiceType dicetypeforBuilderScreen;
        float ScreenTimer;
        DiceShop_Portraits portraits;
        DiceShopText info;

        DiceShopButtons disceshopbuttons;

        /// <summary>
        /// Starts at -1 and is used as an index into the dice lists, so it must hold a valid slot
        /// before SetUpDiceShop runs.
        /// </summary>
        internal static int SelectedDiceSlotForPlansPurchase = -1; 
        internal static int DiceCostForThisDicePlan;

        ShopEnvironment environment;

        ShopLerper shoplerp;
        /// <summary>
        /// Set when plans are bought; this class never clears it.
        /// </summary>
        internal static bool NewPlansPurchased;
        public void SetUpDiceShop(Hero hero,SpriteFont GameFont, Player localplayer, bool CHaracterSelectedForCustomizationRatherThanMonster,
            int SlectedPlayerID, MenuStatusBar statusbar)
        {

            environment = new ShopEnvironment();
            environment.SetUpForDiceSmasher(620f);
            shoplerp = new ShopLerper();
            shoplerp.SetUp();
            // The cost is computed before the buttons are built because DiceShopButtons reads it
            // to choose between the buy and not-enough buttons.
            if (CHaracterSelectedForCustomizationRatherThanMonster)
            {
                DiceCostForThisDicePlan = DiceRecipeCosts.GetDiceRecipeCostinGold(SelectedDiceSlotForPlansPurchase,
                    localplayer.heroes[SlectedPlayerID].battledata.AvalableBackUpDiceTypesList[SelectedDiceSlotForPlansPurchase]);
            }
            else
            {
                DiceCostForThisDicePlan = DiceRecipeCosts.GetDiceRecipeCostinGold(SelectedDiceSlotForPlansPurchase,
                    localplayer.heroes[SlectedPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.AvalableBackUpDiceTypesList[SelectedDiceSlotForPlansPurchase]);
            }
            portraits = new DiceShop_Portraits();
            portraits.SetUpSHopPortraits(hero);
            ScreenTimer = 0;
            info = new DiceShopText();
            disceshopbuttons = new DiceShopButtons();

            
            
            disceshopbuttons.SetUpMonsterSHopButtons(localplayer,SelectedDiceSlotForPlansPurchase,CHaracterSelectedForCustomizationRatherThanMonster, SlectedPlayerID);
            info.SetUpInfo(GameFont);
            
        }

        public void UpdateDiceShop(float DeltaTime, Vector2[] MultiTouchTapArray, Game1 Game1Instanc,
            bool HeroSelectedRtaherThanMonster, int SelectedLocalPlayerID, Player localplayer, SpriteFont GameFont)
        {

            environment.UpdateEnvironment(DeltaTime);

            ScreenTimer += DeltaTime;
            shoplerp.Update(DeltaTime);
            ButtonResult btresult = ButtonResult.None;
            bool ButtonPressed = disceshopbuttons.UpdateDiceSHopButtons(MultiTouchTapArray,DeltaTime, out btresult,localplayer);

            // Presses in the first 0.5 seconds are dropped, although DiceShopButtons has already
            // cleared a hardware back press by then.
            if (ButtonPressed && ScreenTimer > 0.5f)
            {
                disceshopbuttons.LerpOffScreen();
                Game1.OverlayExiting = true;
                CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.deselectDice();
                shoplerp.LerpOffscreen();
                portraits.Exit();

                // The buy button exists only when the coins covered the cost at setup, so the
                // deduction below uses that same stored cost.
                if (btresult==ButtonResult.DiceShop_BuyRecipe)
                {
                    if (HeroSelectedRtaherThanMonster)
                    {
                        localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[SelectedDiceSlotForPlansPurchase].dicestatus =
                           DiceStatus.Unlocked_PlansPurchased;
                        NewPlansPurchased = true;
                    }
                    else
                    {
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.
                         sDiceStatus[SelectedDiceSlotForPlansPurchase].dicestatus = DiceStatus.Unlocked_PlansPurchased;
                        NewPlansPurchased = true;
                    }


                    // AddOrRemoveCoins takes a signed amount, so passing the negated cost removes
                    // coins.
                    localplayer.AddOrRemoveCoins(-DiceCostForThisDicePlan);
                    // Flags the slot as newly unlocked and reruns the purchase checks for the
                    // selected player.
                    Customize_SelectDice_Controller.DiceJustUnlocked[SelectedDiceSlotForPlansPurchase] = true;
                    CharacterSelect.customizationController.SelectDice_Controller.CheckDiceCanBePurchasedRequirements(localplayer, SelectedLocalPlayerID);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                }
                else if(btresult==ButtonResult.DiceShop_NotEnoughMoneyForRecipe)
                {
                    Game1.iapoverlay.ActivateIAP(localplayer, true, GameFont);
                }
                else
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                }
                

            }


            portraits.UpdateShopPortraits(DeltaTime);
            info.UpdateInfo(DeltaTime);



        }

        public void DrawDiceShop(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont,
            Texture2D HUDSheet, MenuStatusBar statusbar, Player localplayer, int SelectedlocalplayerID, Texture2D DungeonTiles)
        {
            environment.DrawEnvironment(pointspritebatchtoplayer, DungeonTiles, Vector2.Zero);

            portraits.DrawShopPortraits(pointspritebatchtoplayer, SpriteSheet, Vector2.Zero);
            // The hint text is hidden during any tutorial and is drawn at shoplerp's current
            // offset.
            if (Game1.tutorialmode == ActiveTutorialMode.None)
            {

                info.DrawInfo(GameFont, pointspritebatchtoplayer, HUDSheet,
                    new Vector2(shoplerp.lerpoffsetmanager.Offset.X, shoplerp.lerpoffsetmanager.Offset.Y));

            }

            // Buttons are drawn last so they sit above everything else.
            disceshopbuttons.DrawDiceShopButtns(pointspritebatchtoplayer, SpriteSheet, GameFont);
            



        }
    }
}
