/*
 * Builds and runs the four framed buttons of the Monster Island screen: Manage Army and Map on the
 * main row, plus a + and a - button beside Manage Army. Each button is placed, labelled and sized
 * once in the constructor. The update polls only Manage Army and Map and passes their taps out.
 * Drawing moves the main pair by one offset and the + and - pair by another, so the two pairs can
 * slide separately.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.MonsterIsland.MonsterIslandUI
{
    class MonsterIslandUIButtons
    {

        //Main Screen
        FramedButton manageClanButton;

        //Manage Clan Screen
        FramedButton addMemberButton;
        FramedButton filterClanButton;

        //Other
        FramedButton backToMapButton;


        public MonsterIslandUIButtons(Player localplayer)
        {
            manageClanButton = new FramedButton(ButtonResult.None, new Vector2(144, 60), false, 1, 1.0f, false, 1, false, true, false, false, localplayer);
            // The small buttons sit right of Manage Army at X = 144 + 164 = 308 and 308 + 66 =
            // 374, on the same Y of 60.
            addMemberButton = new FramedButton(ButtonResult.ManageArmy, new Vector2(144 + 164, 60), false, 1, 1.0f, false, 1, false, true, false, false, localplayer);
            filterClanButton = new FramedButton(ButtonResult.FilterArmy, new Vector2(144 + 164 + 66, 60), false, 1, 1.0f, false, 1, false, true, false, false, localplayer);
            backToMapButton = new FramedButton(ButtonResult.GoBack, new Vector2(144, 710), false, 1, 1.0f, false, 0, false, true, false, false, localplayer);

            manageClanButton.SetButtonText(false, "Manage Army", "");
            manageClanButton.SetToAlternateButtonSize(1);
            manageClanButton.SetButtonType(true);
            // Width and scale are assigned after SetToAlternateButtonSize, so these values win
            // over anything that call sets.
            manageClanButton.DrawRect.Width = 70;
            manageClanButton.scale = 3.6f;


            addMemberButton.SetButtonText(false, "+", "");
            addMemberButton.SetToAlternateButtonSize(2);
            addMemberButton.SetButtonType(true);
            addMemberButton.DrawRect.Width = 16;
            addMemberButton.scale = 3.6f;


            filterClanButton.SetButtonText(false, "-", "");
            filterClanButton.SetToAlternateButtonSize(2);
            filterClanButton.SetButtonType(true);
            filterClanButton.DrawRect.Width = 16;
            filterClanButton.scale = 3.6f;

            backToMapButton.SetButtonText(false, "Map", "");
            backToMapButton.SetToAlternateButtonSize(1);
            backToMapButton.DrawRect.Width = 70;
            backToMapButton.scale = 3.6f;

        }

        /// <summary>
        /// Each out flag is that button's own UpdateButton result for this frame, so both can be
        /// true at once if the tap array hits both buttons.
        /// </summary>
        public void UpdateMonsterIslandUIButtons(float DeltaTime, Vector2[] MultiTouchTapArray, out bool backToMap, out bool manageClan)
        {
            backToMap = backToMapButton.UpdateButton(MultiTouchTapArray, DeltaTime);
            manageClan = manageClanButton.UpdateButton(MultiTouchTapArray, DeltaTime);


            backToMapButton.UpdateColours(DeltaTime);
            manageClanButton.UpdateColours(DeltaTime);
        }

        /// <summary>
        /// The main pair uses mainButtonOffset and the + and - pair uses extraButtonsOffset, so the
        /// caller can move them on different axes.
        /// </summary>
        public void DrawMonsterIslandUIButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 mainButtonOffset, Vector2 extraButtonsOffset)
        {
            backToMapButton.DrawButton(pointspritebatch, SpriteSheet, gameFont, SpriteSheet, pointspritebatch, mainButtonOffset, 1.0f);
            manageClanButton.DrawButton(pointspritebatch, SpriteSheet, gameFont, SpriteSheet, pointspritebatch, mainButtonOffset, 1.0f);

            addMemberButton.DrawButton(pointspritebatch, SpriteSheet, gameFont, SpriteSheet, pointspritebatch, extraButtonsOffset, 1.0f);
            filterClanButton.DrawButton(pointspritebatch, SpriteSheet, gameFont, SpriteSheet, pointspritebatch, extraButtonsOffset, 1.0f);
        }
    }
}
