/*
 * Builds, updates and draws the offer screen for a monster bargain pack. The screen shows a
 * monster sprite standing on a pillar, a text box with the offer and its price, and a cancel
 * button and a green OK button. SetUpNewBargainBuyScreen must run first: it creates the buttons,
 * sprites and text box that the update and draw methods use without null checks. Each update
 * returns true when the screen should close, either from cancel (or the back button) or after a
 * purchase has started. The static bargainScreenActive flag lets other code see whether the screen
 * is in use. When no bargain is buyable at setup, the text box shows a different message, and the
 * OK button is neither drawn nor able to start a purchase.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Localization;

namespace PixelDice.FirstTimeBuyer_bargains
{
    internal class BargainBuyScreen
    {
        FramedButton[] framedbuttons;
        TutorialBox tutbox;
        GameObject MonsterGuy;
        /// <summary>
        /// Snapshot of bargain availability taken once at setup and not refreshed by updates. It
        /// decides the message, whether the OK button is drawn, and whether tapping OK starts a
        /// purchase.
        /// </summary>
        bool SHowingBuyScreen;
        /// <summary>
        /// Set true on every update. It is cleared when cancel is pressed here, and again by
        /// FirstTimeBuyerSystem when it slides back from the screen.
        /// </summary>
        public static bool bargainScreenActive;

        GameObject MonsterBargainPillar;

        public void SetUpNewBargainBuyScreen(Player localplayer, SpriteFont GameFont)
        {
            SHowingBuyScreen = FirstTimeBuyerSystem.IsMonsterBargainAvailableToBuy();
            MonsterGuy = new GameObject();
    
            MonsterGuy.vLocation = new Vector2(20, 400);
            MonsterGuy.scale = Game1.PixelScale;
            MonsterGuy.DrawRect = PixelDice.CharacterRectangles.GetMonsterBargainsRectangle();
            // Origin at the bottom of the sprite rectangle, so vLocation marks where the monster's
            // feet stand rather than its top corner.
            MonsterGuy.DrawOrigin = new Vector2(0, MonsterGuy.DrawRect.Height);

            MonsterBargainPillar = new GameObject();

            MonsterBargainPillar.vLocation = new Vector2(20, 400);
            MonsterBargainPillar.scale = Game1.PixelScale;
            MonsterBargainPillar.DrawRect = PixelDice.Dungeon.GetFeatureRectanglePillar();
            MonsterBargainPillar.SetAllColours(0.8f, 0.8f, 0.9f);
            // The pillar shares the monster's location, but its origin has zero height while the
            // monster's is bottom-anchored, so the pillar extends downward from where the monster
            // stands.
            MonsterBargainPillar.DrawOrigin = new Vector2(-4, 0);

            // Index 0 is cancel and index 1 is OK; the update and draw methods depend on this
            // order.
            framedbuttons = new FramedButton[2];

            // Both buttons sit on the same row at 30% and 70% of the reference width; with a
            // 1024-wide reference their positions fall near 307 and 717.
            framedbuttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(Game1.ReferenceScreenRes.X*0.3f, 640), false, 0, 1, false, 0, false
                                                 , false, false, false, localplayer);
            framedbuttons[1] = new FramedButton(ButtonResult.OK, new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 640), false, 0, 1, false, 0, false, false, false,
                                                false, localplayer);

            for (int i = 0; i < framedbuttons.Length; i++)
            {
                framedbuttons[i].scale = 4.2f;
                framedbuttons[i].DrawRect.Width = 60;
            }

            framedbuttons[0].SetButtonText(false, Localization.GetText(1371), "");

            framedbuttons[1].SetToGreen();
            framedbuttons[1].SetButtonText(false, Localization.GetText(1370), "");



            tutbox = new TutorialBox();

            // The message is chosen in layers. First comes the first-pack text with its price,
            // swapped for a sale variant when a sale is active. If the first pack was already
            // bought, the second pack's text and price replace it, again with a sale variant.
            // Finally, when nothing is buyable, a plain message with no price overrides
            // everything.
            string TutString = Localization.GetText(595) + localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t05_nbp");


            if (PixelDice.SaleSystem.SaleManager.CheckSaleActive(localplayer))
            {
                TutString = Localization.GetText(2171) + localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t05_nbp");
            }

            if (Player.PlayerHasPurchasedFirstTimeBuyerPack == 1)
            {

                TutString = TransitionalText.MonsterBargain02 + localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t07_nbp");

                if (PixelDice.SaleSystem.SaleManager.CheckSaleActive(localplayer))
                {
                    TutString = Localization.GetText(2172) + localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t07_nbp");
                }
            }

            // Checked last so that it overrides any priced text set above.
            if (SHowingBuyScreen == false)
            {
                TutString = Localization.GetText(596);
            }


            tutbox.SetUpTutorial(TutString, GameFont, ActiveTutorialMode.None, true, new Vector2(340, 140), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX",3);

            // Requests a server connection whenever the comm manager reports none, so this runs on
            // every setup made while disconnected.
            if (Spring.Comms.SpringCommManager.Singleton.ConnectedToServer == false)
            {
                Server.AdminCommManager.Instance.InitiateConnectionToServer();
            }
        }




        /// <summary>
        /// Runs one frame. It marks the screen active, advances the text box, then tests the
        /// buttons in order and stops testing after the first hit. StartedPurchase is true only
        /// when OK was hit while a bargain was showing; the return value is true in that case and
        /// on cancel.
        /// </summary>
        public bool UpdateBargainBuyScreen(Vector2 Offset,Vector2[] MultiToucTapArray, float DeltaTime, Game1 game1instance, out bool StartedPurchase, Player localplayer)
        {
            bargainScreenActive = true;
            StartedPurchase = false;

            bool ExitBuyScreen = false;
            tutbox.UpdateTutorialBox(DeltaTime);

            bool Collision = false;

            for (int i = 0; i < framedbuttons.Length; i++)
            {
                if (Collision == false)
                {
                    Collision = framedbuttons[i].UpdateButton(MultiToucTapArray, DeltaTime);

                    // A pending hardware back press replaces the tap result for the cancel button
                    // with whatever TestButton.canPressBackButton allows for it.
                    if (game1instance.localplayer.playerinput.BackbuttonPressed && i==0)
                    {
                        Collision = TestButton.canPressBackButton(framedbuttons[i]);
                    }


                    if (Collision == true)
                    {
                        if (i == 0)
                        {
                            //exit button
                            game1instance.localplayer.playerinput.BackbuttonPressed = false;
                            // The back press was cleared just above, so the same press is not
                            // handled again on later frames.
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Back);
                            bargainScreenActive = false;
                            ExitBuyScreen = true;

                        }
                        else
                        {
                            if (SHowingBuyScreen == true)
                            {
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                                // The purchase call always passes MonsterBargainPack1, whichever
                                // pack's price the text showed.
                                game1instance.AttemptPurchase(TableEntryType.MonsterBargainPack1,localplayer);
                                ExitBuyScreen = true;
                                StartedPurchase = true;
                            }
                        }
                    }
                }
            }

            // Runs after button handling on every frame, including the frame on which the screen
            // exits.
            tutbox.CheckForTapToSkipText(MultiToucTapArray,  true, localplayer);
           
            return ExitBuyScreen;
        }

       public void DrawBargainBuyScreen(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet,Texture2D DungeonTiles)
        {
            tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet,Offset);

            // X and Y of the offset are swapped, so the horizontal slide offset moves the monster
            // and pillar vertically while the text box and buttons move sideways. With a slide
            // value equal to minus two widths, the offset is (0,0) and nothing moves.
            Vector2 FlippedLoc = new Vector2(Offset.Y,Offset.X);
            MonsterGuy.Draw(pointspritebatchtoplayer, SpriteSheet, MonsterGuy.vLocation + FlippedLoc, MonsterGuy.scale);
            // The pillar is drawn with the monster's scale; both were set to PixelScale at setup.
            MonsterBargainPillar.Draw(pointspritebatchtoplayer, DungeonTiles, MonsterBargainPillar.vLocation + FlippedLoc, MonsterGuy.scale);

            for (int i = 0; i < framedbuttons.Length; i++)
            {
                bool DRaw = true;

                // The OK button is hidden when no bargain is buyable, matching the update, which
                // ignores OK in that case.
                if (i == 1)
                {
                    if (SHowingBuyScreen == false)
                    {
                        DRaw = false;
                    }
                }
                 

                if (DRaw)
                {
                    framedbuttons[i].DrawButton(pointspritebatchtoplayer, SpriteSheet,GameFont,SpriteSheet,pointspritebatchtoplayer, Offset, Sengine.UltraWideSreenDownardsMultiplier);
                }
            }
        }
    }
}
