/*
 * Shows the clan as a vertical scrolling list of name buttons and opens a data box for the tapped
 * member. Each update lets the scroller move the buttons and then maps release taps into the
 * list's space. On a tap, the golden highlight moves to the new member and the data box is
 * replaced by a new one beside that button. Any drag fades the box out and clears the highlight.
 */
using System.Collections.Generic;

using PixelDice.MonsterIsland.ClanManager;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.MonsterIsland.MonsterIslandUI
{
    class MonsterIslandUIPlayerFramedButtonList
    {
        List<FramedButton> clanFramedButtons;
        FramedButtonScroller clanFramedScroller;
        MonsterIslandUIPlayerDataBox playerDataBox;

        /// <summary>
        /// Release taps as returned by the scroller for the list's coordinates.
        /// </summary>
        Vector2 [] tapArrayAfterScrolling;

        /// <summary>
        /// Spacing between buttons: member i starts at Y = 60 * i, so member 10 sits at 600 before
        /// scrolling.
        /// </summary>
        float verticalBuffer = 60;

        /// <summary>
        /// Index of the highlighted member; it starts at 0, so the first tap checks member 0's
        /// highlight.
        /// </summary>
        int currentlySelectedMember;

        public MonsterIslandUIPlayerFramedButtonList(Player localplayer)
        {
            clanFramedButtons = new List<FramedButton>();
            // The buttons are built from the clan list only once, so members added later do not
            // appear.
            for (int i = 0; i < ClanManager.ClanManager.clanList.Count; i++)
            {
                clanFramedButtons.Add(new FramedButton(ButtonResult.TappedArmyMember, new Vector2(144 , verticalBuffer * i), false, 1, 0.6f, false, 1, false, false, false, false, localplayer));
                clanFramedButtons[i].scale = 2.6f;
                clanFramedButtons[i].DrawRect.Width = 92;
                clanFramedButtons[i].SetButtonText(false, ClanManager.ClanManager.clanList[i].memberName, "");
             }

            clanFramedScroller = new FramedButtonScroller();
            // The scroll window starts at Y = 80. It is as wide as one button (92 * 2.6 = 239
            // after truncation) and 80 percent of the reference screen height tall.
            clanFramedScroller.SetNewScrollWindow(new Rectangle(0, 80, (int)(92 * 2.6f), (int)(Game1.ReferenceScreenRes.Y * 0.8f)));

        }

        /// <summary>
        /// Fades the current data box, if one was ever created.
        /// </summary>
        public void DeactivatePlayerDataBox()
        {
            if (playerDataBox != null)
            {
                playerDataBox.FadeOutActiveDataBox();
            }
        }

        public void UpdateFramedButtonList(Vector2[] MultiTouchTapArray, Vector2[] ReleaseTapArray, float DeltaTime, bool DragActive, Vector2 DragVectorThisFrame)
        {
            //Scroller
            clanFramedScroller.UpdateScroller(clanFramedButtons, DragActive, DragVectorThisFrame);

            //Get Buttons To Update 
            for (int i = 0; i < clanFramedButtons.Count; i++)
            {
                clanFramedButtons[i].UpdateColours(DeltaTime);
                tapArrayAfterScrolling = clanFramedScroller.GetTapArrayForScroller(ReleaseTapArray);
                // Buttons are tested against the scrolled release array, while MultiTouchTapArray
                // only reaches the data box.
                bool TappedMemberID = clanFramedButtons[i].UpdateButton(tapArrayAfterScrolling, DeltaTime, Vector2.Zero, true);
                if (TappedMemberID)
                {
                    // The old highlight is cleared and its text reset to white before the new one
                    // is marked. Tapping the same member again highlights it again and rebuilds
                    // its box.
                    if (clanFramedButtons[currentlySelectedMember].GoldenFlashingText == true)
                    {
                        clanFramedButtons[currentlySelectedMember].GoldenFlashingText = false;
                        clanFramedButtons[currentlySelectedMember].ButtonText.SetAllColours(1, 1, 1);
                    }

                    clanFramedButtons[i].GoldenFlashingText = true;
                    currentlySelectedMember = i;

                    // A new box is made for every tap, so its frame size starts from the defaults
                    // each time.
                    playerDataBox = new MonsterIslandUIPlayerDataBox();
                    playerDataBox.SetUpDataBoxForClanMember(ClanManager.ClanManager.clanList[i], clanFramedButtons[i]);
                    playerDataBox.FadeInActiveDataBox();
                }

            }

            if (playerDataBox != null)
            {
                playerDataBox.UpdatePlayerDataBox(MultiTouchTapArray, DeltaTime);
                // While a drag is active, each frame fades the box and clears the highlight on the
                // selected member.
                if (DragActive)
                {
                    playerDataBox.FadeOutActiveDataBox();

                    clanFramedButtons[currentlySelectedMember].GoldenFlashingText = false;
                    clanFramedButtons[currentlySelectedMember].ButtonText.SetAllColours(1, 1, 1);
                }
            }
        }

        public void DrawFramedButtonList(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset, Player localplayer, MenuState menustate)
        {
            // Buttons and data box share the caller's offset, so both slide with the main lerper.
            clanFramedScroller.DrawScrollingFramedButtons(clanFramedButtons, pointspritebatch, HUDSheet, gameFont, pointspritebatch, offset , false, null, localplayer, SpriteSheet, menustate, null);

            if (playerDataBox != null)
            {
                playerDataBox.DrawPlayerDataBox(pointspritebatch, SpriteSheet, HUDSheet, gameFont, offset);
            }
        }
    }
}
