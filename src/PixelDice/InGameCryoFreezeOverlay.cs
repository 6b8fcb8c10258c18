/*
 * Runs a two-step overlay for one monster. The first step is a confirmation screen, and the second
 * is an in-game premium purchase that adds the monster to the stored monsters when a purchase
 * succeeds. The update and draw methods both switch on VeiwingTardConfirmation, so drawing shows
 * whichever step the last update left active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class InGameCryoFreezeOverlay
    {
        InGamePremiumPurchase premiumpurchase;
        bool HasStarted;
        bool PurchaseMade;
        /// <summary>
        /// Seconds left during which the purchase screen is told to block buying. It starts at 0.5
        /// and counts down only while the purchase step is shown.
        /// </summary>
        float BlockBuyTimer;
        ShopInterirors.CryoBuilding.CryoTard cryotardconfirmation;
        bool VeiwingTardConfirmation;

        /// <summary>
        /// Starts on the confirmation step. The static EnableBuyCryoreezeInGame call comes before
        /// the purchase instance is created and set up for this player.
        /// </summary>
        public InGameCryoFreezeOverlay(Player localplayer, int SelectedLocalPlayer)
        {
            VeiwingTardConfirmation = true;
            cryotardconfirmation = new ShopInterirors.CryoBuilding.CryoTard(localplayer);

            HasStarted = false;
            InGamePremiumPurchase.EnableBuyCryoreezeInGame();
            premiumpurchase = new InGamePremiumPurchase();
            premiumpurchase.SetUpInGamePremiumPurchase(localplayer, SelectedLocalPlayer);
            PurchaseMade = false;
            BlockBuyTimer = 0.5f;
        }

        /// <summary>
        /// Returns true once the overlay should close. Declining the confirmation closes it and
        /// clears the static PremiumPopUpActive flag. Choosing to purchase switches to the purchase
        /// step, which closes when PremiumPopUpActive becomes false. On that close,
        /// MonsterRejectedDueToFullMonsterSlots is set to true only when no purchase was made.
        /// </summary>
        public bool UpdateCryoFreezeOverLay(Player localplayer, int SelectedLocalPlayer,float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont,MonsterHunterMonster monstersetforstasis, ref bool MonsterRejectedDueToFullMonsterSlots, int[] MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp)
        {
            bool exit = false;
            
            if (VeiwingTardConfirmation)
            {
                bool tardconfirmationexit = cryotardconfirmation.UpdateCryoTard(DeltaTime, MultiTouchTapArray);
                if (tardconfirmationexit)
                {
                    if (cryotardconfirmation.DidChooseGoToPurchase)
                    {
                        VeiwingTardConfirmation = false;
                    }
                    else
                    {
                        exit = true;
                        InGamePremiumPurchase.PremiumPopUpActive = false;
                        
                    }
                }
           }
            // This is not an else branch, so after the player chooses to purchase, the purchase
            // step already runs in the same frame.
            if(!VeiwingTardConfirmation)
            {
                BlockBuyTimer -= DeltaTime;
                bool buy = premiumpurchase.UpdateInGamePremiumPurchase(DeltaTime, MultiTouchTapArray, localplayer, GameFont, SelectedLocalPlayer, (BlockBuyTimer > 0));

                if (buy)
                {
                    // PurchaseMade keeps the monster from being added twice if a buy is reported
                    // on more than one frame.
                    if (PurchaseMade == false)
                    {
                        //add monster.
                        Player.MonsterCatcherMonstersStored.Add(monstersetforstasis);
                        PurchaseMade = true;
                        // Lowers the monster's did-not-fit count without going below zero: a count
                        // of 1 becomes 0, and a count of 0 stays 0.
                        if (MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp[monstersetforstasis.MonsterID] > 0)
                        {
                            MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp[monstersetforstasis.MonsterID] -= 1;
                        }
                        // A negative seen-or-captured value for this monster is raised to 0; zero
                        // or positive values are left unchanged.
                        if (localplayer.MonstersSeenOrCaptured[monstersetforstasis.MonsterID] < 0)
                        {
                            localplayer.MonstersSeenOrCaptured[monstersetforstasis.MonsterID] = 0;
                        }
                    }
                }
                if (InGamePremiumPurchase.PremiumPopUpActive == false)
                {
                    exit = true;
                    MonsterRejectedDueToFullMonsterSlots = !PurchaseMade;
                }
            }
           

            return exit;
        }
        public void DrawCryoFreezeOverLay(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if (this.VeiwingTardConfirmation)
            {
                cryotardconfirmation.DrawCryoTard(pointspritebatchtoplayer, GameFont, SpriteSheet);
            }
            else
            {
                premiumpurchase.DrawInGamePremiumPurchase(pointspritebatchtoplayer, SpriteSheet, GameFont);
            }
        }
    }
}
