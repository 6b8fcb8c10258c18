/*
 * Shows "<" and ">" page buttons over the item grid and moves
 * ItemsScreen_ItemGrid.ItemGridPageNumber when they are tapped. Which buttons exist is fixed when
 * SetUpNextPageButtons runs, based on the grid's page number and whether another page follows. It
 * has to be called again after each page change, or the buttons keep their old state. The active
 * flags guard every use, since a button whose condition was not met is never created.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    internal class ItemGridPageButtons
    {
        FramedButton NextPageButton;
        FramedButton PreviousPageButton;
        bool NextActive;
        bool PreviousActive;

        public void SetUpNextPageButtons(Player localplayer)
        {
            // The flags are reset first, so a button from an earlier setup is ignored when its
            // page condition no longer holds.
            NextActive = false;
            PreviousActive = false;

            float HorizontalShift;
            HorizontalShift = 170f;

            if (ItemsScreen_ItemGrid.ThereIsAnotherPageAfterThisOne)
            {
                // An X of 970 (800 plus the shift) places ">" 50 units right of "<", which sits at
                // 920.
                NextPageButton = new FramedButton(ButtonResult.ConfirmSwitchMonster, new Vector2(800f + HorizontalShift, 50f), false, 1, 1f, true, 0, false, true, false, true, localplayer);
                NextPageButton.SetToAlternateButtonSize(0);
                NextPageButton.SetButtonText(false, ">", "");
                NextPageButton.LerpSpeedMultiplier = 2f;
                NextPageButton.DrawRect.Width = 10;
                NextActive = true;
            }

            // Page 0 has no previous page, so "<" only appears from page 1 on.
            if (ItemsScreen_ItemGrid.ItemGridPageNumber > 0)
            {
                PreviousPageButton = new FramedButton(ButtonResult.ConfirmSwitchMonster, new Vector2(750f + HorizontalShift, 50f), false, 1, 1f, true, 0, false, true, false, true, localplayer);
                PreviousPageButton.SetToAlternateButtonSize(0);
                PreviousPageButton.SetButtonText(false, "<", "");
                PreviousPageButton.LerpSpeedMultiplier = 2f;
                PreviousPageButton.DrawRect.Width = 10;
                PreviousActive = true;
            }
        }
        public bool UpdatePageButtons(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool NextIsPressed;
            NextIsPressed = false;

            bool PreviousIsPressed;
            PreviousIsPressed = false;

            if (NextActive)
            {
                NextIsPressed = NextPageButton.UpdateButton(MultiTouchTapArray, DeltaTime);

                if (NextIsPressed)
                {
                    // The page number changes here, but the buttons themselves are not rebuilt;
                    // the true return lets the caller rebuild them.
                    ItemsScreen_ItemGrid.ItemGridPageNumber++;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);
                }
            }

            if (PreviousActive)
            {
                PreviousIsPressed = PreviousPageButton.UpdateButton(MultiTouchTapArray, DeltaTime);

                if (PreviousIsPressed)
                {
                    ItemsScreen_ItemGrid.ItemGridPageNumber--;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Prev);
                }
            }

            // Either press reports a change. If both were hit in one frame, the page goes up and
            // then down, ending where it was, yet true is still returned.
            if (PreviousIsPressed)
            {
                NextIsPressed = true;
            }

            return NextIsPressed;
        }
        public void DrawPageButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if (NextActive)
            {
                NextPageButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, Sengine.UltraWideSreenDownardsMultiplier);
            }

            if (PreviousActive)
            {
                PreviousPageButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, Sengine.UltraWideSreenDownardsMultiplier);
            }
        }
    }
}
