/*
 * Owns the bargain entry button and the bargain offer screen, and decides whether either exists.
 * The constructor turns the feature on only when a bargain is buyable or one of two static enable
 * flags is set, and it clears those flags when it does. Update and draw follow a shared horizontal
 * lerp. The entry button updates whenever the feature is active, but the offer screen updates only
 * while the lerp targets two screen widths left, and draws once the value has passed one width
 * left. When the offer screen asks to close, the lerp is reset and the caller is told through
 * GoBackFromDealScreen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;

namespace PixelDice.FirstTimeBuyer_bargains
{
    internal class FirstTimeBuyerSystem:GameObject
    {
        FirstTimeBuyer_BuyButton buyerbutton;
        BargainBuyScreen bargainbuyscreen;

        /// <summary>
        /// Flags set elsewhere to force the feature on for the next construction; the constructor
        /// clears them when it activates.
        /// </summary>
        internal static bool EnableThisItemFromStoryCueSheet;
        internal static bool EnableThisItemHouseView;

        public FirstTimeBuyerSystem(Player localplayer, SpriteFont GameFont)
        {
            // When inactive, buyerbutton and bargainbuyscreen stay null, and every update and draw
            // is skipped by the bActive checks.
            bActive = false;

            if (IsMonsterBargainAvailableToBuy() || EnableThisItemFromStoryCueSheet || EnableThisItemHouseView == true)
            {
                if (EnableThisItemFromStoryCueSheet == true)
                {
                    EnableThisItemFromStoryCueSheet = false;
                }

                EnableThisItemHouseView = false;

                bActive = true;
                buyerbutton = new FirstTimeBuyer_BuyButton(localplayer);
                SetNeDealScreen(localplayer, GameFont);
            }
        }

        /// <summary>
        /// There are two routes to a buyable bargain. Before the first pack is bought (flag 0), the
        /// player needs at least 4 completed levels in area index 1, or must be in the story room
        /// of level 104. After it is bought (flag 1), the bargain house must be built to at least
        /// its minimum construction level. Example: flag 0 with 3 levels done and not in that story
        /// room gives false.
        /// </summary>
        internal static bool IsMonsterBargainAvailableToBuy()
        {
            bool isAvailable = false;

            if (Player.PlayerHasPurchasedFirstTimeBuyerPack == 0)
            {
                if (Player.CompletedLevelsPerArea[1] >= 4
                    || (Game1.ActiveevelNow == 104 && Game1.StoryRoomActiveNow))
                {
                    isAvailable = true;
                }
            }

            // Player has build it
            if (Player.BuildingConstructionLevel[(int)Overworld.BuildingRevealManager.GetPieceTypeToInt(Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_BargainHouse)]
                >= Overworld.BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_BargainHouse)
                && Player.PlayerHasPurchasedFirstTimeBuyerPack == 1)
            {
                isAvailable = true;
            }

            return isAvailable;
        }

        public void SetNeDealScreen(Player localplayer, SpriteFont GameFont)
        {
            bargainbuyscreen = new BargainBuyScreen();
            bargainbuyscreen.SetUpNewBargainBuyScreen(localplayer, GameFont);
        }

        /// <summary>
        /// Returns the entry button's tap result, while the two out values report the offer
        /// screen's close and purchase outcomes.
        /// </summary>
        public bool UpdateFirstTimeBuyerButton(Vector2[] MultiTouchTapArray, float DeltaTime, LerpHandler_Float laterallerper, out bool GoBackFromDealScreen, Game1 game1instance, Vector2 Offset, out bool StartedPurchase)
        {
            bool ToggleShapeMenuActivation = false;
            StartedPurchase = false;
            GoBackFromDealScreen = false;
            if (bActive == true)
            {
                ToggleShapeMenuActivation = buyerbutton.UpdateFirstTimeBuyer_BuyButton(MultiTouchTapArray, Offset, DeltaTime, laterallerper);

                // An exact float comparison against the lerp's target, so the offer screen
                // receives input only while the slide is headed to, or resting at, two widths
                // left.
                if (laterallerper.TargetValue == (-Game1.ReferenceScreenRes.X * 2))
                {
                    // Offset X is zero once the lerp value reaches the target, and positive while
                    // it is still sliding. For example, width 1024 and value -1536 give 2048 -
                    // 1536 = 512.
                    bool IswillingShow = bargainbuyscreen.UpdateBargainBuyScreen(new Vector2((Game1.ReferenceScreenRes.X * 2) + laterallerper.Value, 0), MultiTouchTapArray, DeltaTime, game1instance, out StartedPurchase, game1instance.localplayer);

                    if (IswillingShow == true)
                    {
                        // The literal -2048 matches the target tested above only when the
                        // reference width is 1024. On that path, the lerp is reset and the screen
                        // flag cleared.
                        if (laterallerper.TargetValue == -2048)
                        {
                            laterallerper.SetLerp(false, -1024, 0, 3);

                            GoBackFromDealScreen = true;
                            BargainBuyScreen.bargainScreenActive = false;
                        }
                    }
                }
            }

            return ToggleShapeMenuActivation;
        }

        public void DrawFirstTimeBuyer_BuyButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, LerpHandler_Float laterallerper, Texture2D HUDSheet, Texture2D DungeonTiles)
        {

            if (bActive == true)
            {
                buyerbutton.DrawFirstTimeBuyer_BuyButton(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset, laterallerper);

                // Drawing starts once the value passes one width left, before input is accepted,
                // so the screen is visible while it slides in.
                if (laterallerper.Value < -Game1.ReferenceScreenRes.X)
                {
                    bargainbuyscreen.DrawBargainBuyScreen(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2((Game1.ReferenceScreenRes.X * 2) + laterallerper.Value, 0), HUDSheet, DungeonTiles);
                }
            }
        }
    }
}
