/*
 * Drives the description box shown with the stamp sheet. ActivateFreshSCreen puts up the opening
 * text, SetToRedemtionView replaces it with the selected slot's reward description, and
 * RedeemedStamps starts a vertical move of the box. One of the two setup methods must be called
 * before update or draw, since they are what create both fields.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice.ShopInterirors.CinemaUI.StampSheet
{
    class RedemtionRewardsSystem
    {
        ShopTextBox RedemtionDescriotioninfobox;
        LerpHandler_Float Redemtionlerper;

        public void ActivateFreshSCreen(SpriteFont GameFont)
        {
            Redemtionlerper = new LerpHandler_Float();
            
            string Line = " ";
            Line = SEngine.Localization.Localization.GetText(2650);
            
            RedemtionDescriotioninfobox = new ShopTextBox(GameFont, Line, false);
        }

        public void RedeemedStamps()
        {
            // DrawRedemtionText takes the box's vertical offset from this lerper's value.
            Redemtionlerper.SetLerp(false, -768, 0, 3);
        }

        public void SetToRedemtionView(SpriteFont GameFont, int IndexOfSlotSelected)
        {
            // A fresh lerper resets any vertical offset left from an earlier RedeemedStamps call.
            Redemtionlerper = new LerpHandler_Float();


            string Line = StampEntry.GetDescriptionForReward(IndexOfSlotSelected, false);


            RedemtionDescriotioninfobox = new ShopTextBox(GameFont, Line, false);


            // Slot N needs N+1 stamps: index 2 with 2 stamps gives 3 > 2, so the frame gets the
            // error style.
            if (IndexOfSlotSelected + 1 > Game1.CinemaStampsCollected)
            {
                RedemtionDescriotioninfobox.tutbox.paragraph.ff_frame.SetForError();
            }
            else
            {
                RedemtionDescriotioninfobox.tutbox.paragraph.ff_frame.SetForMasseuese();
            }
        }

        public void UpdateRedemtionText(float DeltaTim, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            RedemtionDescriotioninfobox.UpdateShopTextBox(DeltaTim, MultiTouchTapArray, localplayer);
            Redemtionlerper.UpdateLerpHandler(DeltaTim);
        }

        public void DrawRedemtionText(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet, bool Exiting)
        {
            // Nothing is drawn while the screen is exiting.
            if (!Exiting)
            {
                RedemtionDescriotioninfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, Offset + new Microsoft.Xna.Framework.Vector2(0, Redemtionlerper.Value), HUDSheet);
            }
        }
    }
}
