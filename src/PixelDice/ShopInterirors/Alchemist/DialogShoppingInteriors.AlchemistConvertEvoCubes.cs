/*
 * Runs the alchemist dialog that offers to turn uncut dice and Evolution cubes into more cubes.
 * The constructor counts the player's evolved monsters and builds the text box, the buy/back
 * buttons and a float lerp. The update method runs each frame and returns true once the dialog has
 * finished closing, and the draw method slides everything sideways by the lerp value. Pressing Buy
 * opens an InGamePremiumPurchase popup, which takes over input until its static PremiumPopUpActive
 * flag clears. GaveCubes makes sure the cube find is recorded in the player's stats only once,
 * whether through the popup or on leaving.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Linq;

namespace PixelDice.ShopInterirors.Alchemist
{
    class AlchemistConvertEvoCubes
    {
        int Multiplier = 0;
        BuySellButtons buysellbuttons;
        ShopTextBox shopinfobox;
        LerpHandler_Float lerper;
        /// <summary>
        /// Guards stats.FoudnEvoCube so it runs at most once per dialog; once set, it also hides
        /// the Buy button.
        /// </summary>
        bool GaveCubes = false;
        /// <summary>
        /// Set by Back; after that, Buy and Back presses are ignored while the exit lerp runs.
        /// </summary>
        bool Exiting = false;
        int Base = 2;
        int TotalEvolved = 0;

        InGamePremiumPurchase IngamepremiumPurchase;

        public AlchemistConvertEvoCubes(SpriteFont GameFont, Player localplayer)
        {
            // Tracker indices are offset so that the first evolved monster maps to tracker index
            // 0.
            for (int a = GameFlags.FirstEvolvedMonster; a < MonsterData.monstersdataobjects.Length; a++)
            {
                if (localplayer.evolvedmostertracker.HasTHisBeenEvolved(a - GameFlags.FirstEvolvedMonster) == true)
                {
                    TotalEvolved++;
                }
            }
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0.0f, 1.0f, 3f);
            Base = 2;
            // Step table: up to 10 evolved gives 2, 11 to 20 gives 3, and so on up to 10 for more
            // than 80. For example, 25 evolved passes only the >10 and >20 checks, giving 4, so
            // with Base 2 the text reads from 2 to 8.
            int InMultiplier = 2;
            if (TotalEvolved > 10)
            {
                InMultiplier = 3;
            }
            if (TotalEvolved > 20)
            {
                InMultiplier = 4;
            }
            if (TotalEvolved > 30)
            {
                InMultiplier = 5;
            }
            if (TotalEvolved > 40)
            {
                InMultiplier = 6;
            }
            if (TotalEvolved > 50)
            {
                InMultiplier = 7;
            }
            if (TotalEvolved > 60)
            {
                InMultiplier = 8;
            }
            if (TotalEvolved > 70)
            {
                InMultiplier = 9;
            }
            if (TotalEvolved > 80)
            {
                InMultiplier = 10;
            }

            // A last event difficulty of 0 lowers Base to 1; the buttons get cost 2 in both
            // branches.
            if (localplayer.stats.LastDifficultyForEvent == 0)
            {
                Base = 1;
                buysellbuttons = new BuySellButtons(2, localplayer);
            }
            else
            {
                buysellbuttons = new BuySellButtons(2, localplayer);
            }
            shopinfobox = new ShopTextBox(GameFont, "As an alchemist, I can convert things into other things!~~" + "By combining some uncut dice with your new Evolution cubes I can multiply them from " + Base + " to " + (Base * InMultiplier), false);
        }

        public bool UpdateAlchemistConvertEvoCubes(SpriteFont GameFont, float DeltaTime, Vector2[] MultiTouchTapArray, bool __Exiting, Player localplayer)
        {
            // While a purchase popup exists it is updated first; if it is still active the method
            // returns false, so the dialog's own buttons ignore the taps.
            if (IngamepremiumPurchase != null)
            {
                if (IngamepremiumPurchase.UpdateInGamePremiumPurchase(DeltaTime, MultiTouchTapArray, localplayer, GameFont, 0, false) == true)
                {
                    if (GaveCubes == false)
                    {
                        GaveCubes = true;
                        localplayer.stats.FoudnEvoCube();
                    }
                }
                // The popup's active state is read from a static, so the instance is dropped only
                // after that flag clears, and the rest of this update then runs in the same frame.
                if (InGamePremiumPurchase.PremiumPopUpActive == false)
                {
                    IngamepremiumPurchase = null;
                }
                else
                {
                    return false;
                }
            }

            lerper.UpdateLerpHandler(DeltaTime);

            shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
            bool Back, PressedBuy;
            buysellbuttons.UpdateBuySellButtons(localplayer, MultiTouchTapArray, DeltaTime, out Back, out PressedBuy);


            if (Exiting == false)
            {

                if (PressedBuy == true)
                {
                    if (GaveCubes == false)
                    {


                        IngamepremiumPurchase = new InGamePremiumPurchase();
                        // The amount passed is Base * 5, so 10 with Base 2 or 5 with Base 1; the
                        // evolve-count multiplier is not used here.
                        InGamePremiumPurchase.EnableAlchemistEvoCubes(Base * 5);
                        IngamepremiumPurchase.SetUpInGamePremiumPurchase(localplayer, 0);

                        shopinfobox = new ShopTextBox(GameFont, "Thanks! The more monsters you evolve, the more effective I become at doing this!", false);

                        // The popup is still opened when the player can't afford it; only the
                        // message changes to the refusal text.
                        if (buysellbuttons.CanAfford == false)
                        {
                            shopinfobox = new ShopTextBox(GameFont, "To convert the Uncut Dice in to Evolution cubes, I need the Unicut Dice! This isnt a charity! Come back when you have some to spare", false);
                        }

                    }

                }
                if (Back == true)
                {
                    lerper.SetLerp(false, 1.0f, 0.0f, 3f);
                    Exiting = true;
                }
            }
            // Exit completes only once the lerp has settled at 1. Leaving without a purchase
            // records the find as well.
            if (Exiting == true && lerper.Value == 1.0f && lerper.TargetValue == 1.0f)
            {

                if (GaveCubes == false)
                {
                    GaveCubes = true;
                    localplayer.stats.FoudnEvoCube();
                }
                return true;
            }
            return false;
        }

        public void DrawAlchemistConvertEvoCubes(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Vector2 Offset, Texture2D SpriteSheet, Texture2D HUDSheet)
        {
            // Offset is a struct copy, so the slide only affects this draw; a lerp value of 0.5
            // shifts everything 512 pixels right.
            Offset.X += (lerper.Value * 1024.0f);


            if (IngamepremiumPurchase == null)
            {
                // GaveCubes is passed as BlockBuy, so once cubes are recorded only the back button
                // is drawn.
                buysellbuttons.DrawBuySellButtons(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset, GaveCubes);
            }

            shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, Offset, HUDSheet);

            if (IngamepremiumPurchase != null)
            {
                IngamepremiumPurchase.DrawInGamePremiumPurchase(pointspritebatchtoplayer, SpriteSheet, GameFont);
            }
        }
    }
}
