/*
 * Builds, updates and draws the Risky Tower continue screen. Setup walks the unlocked heroes: it
 * counts those already battled (XCount), marks the next unbattled one as battled, selects the one
 * after it and decides whether any hero remains (AllDead). It then lays the character icons out in
 * a row and adds the confirm/cancel buttons. Update reports a choice through its return value and
 * the out Continue flag. Draw puts a solid red X on the first XCount icons and an animated one on
 * the icon at index XCount. When no hero remains or the last room is reached, a fail message is
 * shown and both buttons end the tower.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using PixelDice.RiskyTower;

namespace PixelDice
{
    class RiskyTowerContinueScreen
    {
        /// <summary>
        /// Created only when AllDead is set or the room limit is reached; update and draw touch it
        /// only under those same conditions, so it stays null otherwise.
        /// </summary>
        private ContinueScreenFailMessage failmessage;
        /// <summary>
        /// Count of unlocked heroes already marked as battled before this setup; icons below this
        /// index get a solid red X.
        /// </summary>
        private int XCount;
        private GameObject RedX;

        /// <summary>
        /// Time left before the red X colour animation starts updating.
        /// </summary>
        private float RedXDrawDelatForNewDeath;

        private Shop_Purchase_CancelButtons confirmcancelbuttons;
        /// <summary>
        /// Set once the exit choice is made, so later Cancel/Confirm taps are not taken as fresh
        /// choices.
        /// </summary>
        private bool Exiting;

        /// <summary>
        /// When true, the animated X on the icon at index XCount is not drawn; it is set when the
        /// room limit is reached.
        /// </summary>
        private bool SkipAlphaX;
        public bool AllDead;

        public void SetUpRiskyTowerContinueSCreen(CharacterSelect characterselect, Player localplayer, ref int SelectedLocalPlayerID, SpriteFont GameFont)
        {
            Exiting = false;
            RedX = new GameObject();
            RedX.DrawRect = new Rectangle(830, 33, 25, 23);
            RedX.SetDrawOriginToCentre();
            RedX.scale = 7;

            RedX.SetAlpha(false, 0.3f, 0, 1f);
            RedXDrawDelatForNewDeath = 0.5f;

            SkipAlphaX = false;

            {
                // Example: unlocked heroes A (battled), B, C and D with rooms left give XCount 1,
                // mark B as battled, select C and clear AllDead; D is not selected because
                // GotFirstAlive is already set.
                bool FirstAlive = false;
                XCount = 0;
                AllDead = true;
                bool GotFirstAlive = false;

                CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = true;
                for (int i = 0; i < Game1.TotalNumberOfHeroes; i++)
                {
                    if (localplayer.heroes[i].IsUnlocked)
                    {
                        {
                            if (localplayer.heroes[i].HasBattledInRiskyTowerThisGame)
                            {
                                XCount++;
                            }
                            else
                            {
                                // The first unbattled hero is marked battled but left out of
                                // XCount, so Draw gives it the animated X at index XCount rather
                                // than a solid one.
                                if (!FirstAlive)
                                {
                                    FirstAlive = true;
                                    localplayer.heroes[i].HasBattledInRiskyTowerThisGame = true;
                                }
                                else if (Game1.CurrentRoom < Game1.MaximumRoomsOnThisLevel)
                                {
                                    if (GotFirstAlive == false)
                                    {
                                        SelectedLocalPlayerID = i;
                                        GotFirstAlive = true;
                                    }
                                    AllDead = false;
                                }
                            }
                        }
                    }
                }
            }

            SkipAlphaX = false;


            if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
                SkipAlphaX = true;

            CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = true;

            characterselect.SetUpPlayerIocnArray(localplayer, ref SelectedLocalPlayerID);
            // Icons are spaced evenly with a gap at both ends: with a width of 1000 and 4 icons,
            // Divisions is 200 and the icons sit at X 200, 400, 600 and 800.
            float Divisions = Game1.ReferenceScreenRes.X / (1 + characterselect.CharacterSelectIconsNOTGRID.Length);
            for (int i = 0; i < characterselect.CharacterSelectIconsNOTGRID.Length; i++)
            {
                characterselect.CharacterSelectIconsNOTGRID[i].scale *= 2;
                characterselect.CharacterSelectIconsNOTGRID[i].vLocation.X = Divisions + Divisions*i;
                characterselect.CharacterSelectIconsNOTGRID[i].vLocation.Y = 350;
            }

            confirmcancelbuttons = new Shop_Purchase_CancelButtons();
            confirmcancelbuttons.setUpNewPurchaseCancel(true, false, localplayer, 680, false);
            confirmcancelbuttons.SetForRiskyTowerContinueScreen(localplayer);

            // Applied after the continue-screen setting, so the tower-complete setting takes over
            // when no hero or no room remains.
            if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel || AllDead == true)
                confirmcancelbuttons.SetForTowerCompleteScreen(localplayer);






            {
                if (AllDead || Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
                    failmessage = new ContinueScreenFailMessage(GameFont);


            }
        }

        public bool UpdateContinueScreen(CharacterSelect characterselect, float DeltaTime, Vector2[] MultiTouchTapArray, out bool Continue, Player localplayer)
        {
            Continue = false;
            if (AllDead || Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
                failmessage.updaeContinueScreenFailMessage(DeltaTime);

            bool ContinueScreenButtonTapped = false;

            // The X animation waits out the 0.5 delay set in setup before its colours start
            // changing.
            if (RedXDrawDelatForNewDeath > 0)
                RedXDrawDelatForNewDeath -= DeltaTime;
            else
                RedX.UpdateColours(DeltaTime);

            for (int i = 0; i < characterselect.CharacterSelectIconsNOTGRID.Length; i++)
            {
            }


            ButtonResult purchasescreenbuttonresult = ButtonResult.None;
            confirmcancelbuttons.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime, out purchasescreenbuttonresult, localplayer, Vector2.Zero);

            if (purchasescreenbuttonresult != ButtonResult.None)
            {
                bool ExitTower = false;

                // When the tower is over, any button result ends it, even Confirm, because
                // ExitTower below overrides Continue.
                if(Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel || AllDead == true)
                {
                    ExitTower = true;
                }

                if (purchasescreenbuttonresult == ButtonResult.PurchaseScreen_Cancel && Exiting == false)
                {
                    ExitTower = true;
                }
                else if (purchasescreenbuttonresult == ButtonResult.PurchaseScreeb_Confirm && Exiting == false)
                {
                    //continue
                    Continue = true;
                    ContinueScreenButtonTapped = true;
                    // Confirm steps CurrentRoom back by one before reporting Continue; the results
                    // manager then reruns game setup with the dungeon kept.
                    Game1.CurrentRoom--;
                }



                // Exiting makes the Cancel/Confirm checks above ignore later taps, but the
                // tower-over case still reports a tap on every button press.
                if (ExitTower == true)
                {
                    //end tower
                    ContinueScreenButtonTapped = true;
                    Exiting = true;
                    Continue = false;
                }
            }

            return ContinueScreenButtonTapped;
        }
        public void DrawContinueScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet,  CharacterSelect characterselect, SpriteFont GameFont, Player localplayer, int  SelectedLocalPlayerID, Texture2D HUDSheet)
        {

            // Together these two conditions match the ones under which failmessage was created.
            if (AllDead && Game1.CurrentRoom < Game1.MaximumRoomsOnThisLevel)
                failmessage.DrawContinueScreenFailMessage(pointspritebatch, HUDSheet, GameFont);
            else if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
                failmessage.DrawContinueScreenFailMessage(pointspritebatch, HUDSheet, GameFont);

            for (int i = 0; i < characterselect.CharacterSelectIconsNOTGRID.Length; i++)
            {
                characterselect.CharacterSelectIconsNOTGRID[i].DrawCharacterSelectIcon(pointspritebatch, SpriteSheet, GameFont, localplayer, SelectedLocalPlayerID, false, false);

                // Indices below XCount get the plain red X; the icon at XCount gets the animated
                // one with its current alpha and colour.
                if (i < XCount)
                    RedX.Draw(pointspritebatch, SpriteSheet, characterselect.CharacterSelectIconsNOTGRID[i].vLocation, RedX.scale, 0, true);
                else if (i == XCount && SkipAlphaX == false)
                    RedX.Draw(pointspritebatch, SpriteSheet, characterselect.CharacterSelectIconsNOTGRID[i].vLocation, RedX.scale, 0, true, RedX.DrawRect, RedX.fAlpha, RedX.GetColour());


                confirmcancelbuttons.DrawShop_Purchase_CancelButtons(pointspritebatch, GameFont, SpriteSheet,Vector2.Zero);
            }
        }
    }
}
