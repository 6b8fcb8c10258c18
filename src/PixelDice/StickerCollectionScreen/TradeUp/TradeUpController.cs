/*
 * Opens and closes the trade-up overlay for a selected sticker set. ActvateRedemtion finds the
 * first selected frame, moves the world origin to it and builds a TradeUpInfoScreen.
 * UpdateTradeUpController then runs that screen each frame and returns true on the frame it
 * finishes. The static lerpers and the active flag can be read from other classes;
 * TradeUpInfoScreen drives the selected-set lerper.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen.TradeUp
{
    class TradeUpController
    {
        internal static LerpHandler_Float VerticalLerperForTradeUpScreen=new LerpHandler_Float();

        internal static LerpHandler_Float VerticalLerperForSelectedSetInTradeUpScreen = new LerpHandler_Float();

        internal static bool TradeUpIsActive = false;
        TradeUpInfoScreen infoBox;
        public TradeUpController()
        {
            // Static fields keep their values from one controller to the next, so each new
            // controller resets them.
            TradeUpIsActive = false;

            VerticalLerperForTradeUpScreen = new LerpHandler_Float();

            VerticalLerperForSelectedSetInTradeUpScreen = new LerpHandler_Float();
        }
        public void ActvateRedemtion(rev_StickerSetFrame[,] stickerset_frames, SpriteFont GameFont,Player localplayer)
        {
            bool done = false;
            // Scans column by column. The done flag makes only the first selected frame count; if
            // no frame is selected, nothing changes and the overlay stays inactive.
            for (int x = 0; x < StickerCollectionSizeCheck.Width; x++)
            {
                for (int y = 0; y < StickerCollectionSizeCheck.Height; y++)
                {
                    if (done==false)
                    {
                        if (stickerset_frames[x, y].SelectedForTradeUp)
                        {
                            Game1.SetWorldOriginAndScale(Game1.WorldOriginandScale, new Vector3(stickerset_frames[x, y].vLocation.X, stickerset_frames[x, y].vLocation.Y, 6), 1);

                            VerticalLerperForTradeUpScreen.SetLerp(false, 2048, 0, 0.5f);

                            TradeUpIsActive = true;

                            // The frame's column index x is passed as the tier for the trade.
                            infoBox = new TradeUpInfoScreen(GameFont,x,localplayer);
                            done = true;
                        }
                    }
                } // for y
            }
        }
        public bool UpdateTradeUpController(float DeltaTime, Game1 Game1Instance, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont, rev_StickerSetFrame[,] stickerset_frames)
        {
            bool exiting = false;

            VerticalLerperForTradeUpScreen.UpdateLerpHandler(DeltaTime);

            if (TradeUpIsActive)
            {
                bool finished = infoBox.UpdateTradeUpBox(DeltaTime, MultiTouchTapArray, localplayer, GameFont, Game1Instance, stickerset_frames);
              
                if (finished)
                {
                    TradeUpIsActive = false;
                    VerticalLerperForTradeUpScreen.SetLerp(false, 0, 0, 3);
                    Game1.TargetWorldOriginandScale.Z = 2;
                    exiting = true;
                }
                // While the overlay is open, input is emptied each frame so the collection
                // underneath ignores it. The finishing frame skips this.
                if (!exiting) { Game1Instance.EmaptyAllInput_CancelDrags(); }
            }
            return exiting;
        }
        public void DrawTradeUpController(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, SpriteFont GameFont,Texture2D SpriteSheet)
        {
            if (TradeUpIsActive)
            {
               infoBox.DrawTradeUpBox(pointspritebatchtoplayer, HUDSheet, GameFont,SpriteSheet);
            }
        }
    }
}
