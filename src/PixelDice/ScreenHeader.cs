/*
 * Draws the title bar at the top of a menu screen: a sprite from the HUD sheet plus optional
 * heading text. The constructor picks the sprite rectangle, localized heading, text alignment and
 * text offset from the ScreenHeadingMode. It then fixes the draw origin and the scale of 4 that
 * DrawScreenHeader uses. Text is drawn only for headers marked to draw from the left, so a mode
 * with no matching branch gets a centred bar with no text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;

namespace PixelDice
{
    class ScreenHeader : GameObject
    {
        /// <summary>
        /// Null for modes with no branch below; Draw never reads it then, because those modes also
        /// leave DrawStringFromLeftNotCentered false.
        /// </summary>
        private string HeadingText;
        private bool DrawStringFromLeftNotCentered;

        /// <summary>
        /// X distance from the header's location to the start of the text; unlike the bar and the
        /// text size, it is not scaled by the ultra-wide multiplier.
        /// </summary>
        private float HorizontalTextOffset;

        ScreenHeadingMode HeadingMode;
        public ScreenHeader(ScreenHeadingMode headingmode) : base()
        {
            HeadingMode = headingmode;
            DrawStringFromLeftNotCentered = false;
            // Defaults kept by any mode that does not replace them: this rectangle, a text offset
            // of 40 and centred drawing.
            DrawRect = new Rectangle(46, 913, 87, 14);

            HorizontalTextOffset = 40;

            MenuStatusBar.SetMenuStatusBarColour(this);

            DrawOrigin = Vector2.Zero;

            // Wide-bar modes use the 133-wide rectangle; this mode, CharacterSelect and HomeTown
            // also move the start of the text to 110.
            if (headingmode == ScreenHeadingMode.Train_EnterBattle)
            {
                HeadingText = Localization.GetText(42);//"BATTLE!!";
                DrawStringFromLeftNotCentered = true;
                HorizontalTextOffset = 110;
                DrawRect = new Rectangle(0, 898, 133, 14);
            }
            else if (headingmode == ScreenHeadingMode.CharacterSelect)
            {
                HeadingText = Localization.GetText(43);//"SELECT!";
                DrawStringFromLeftNotCentered = true;
                HorizontalTextOffset = 110;
                DrawRect = new Rectangle(0, 898, 133, 14);
            }
            else if (headingmode == ScreenHeadingMode.LevelSelect)
            {
                DrawRect = new Rectangle(0, 867, 172, 15);
                HeadingText = Localization.GetText(44);//"NEW ZONE!";
                // Inside the Risky Tower the level-select heading text is replaced.
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
                    HeadingText = Localization.GetText(1926);//"our tower!";
                DrawStringFromLeftNotCentered = true;

                DrawOrigin.Y = 400000;
            }
            else if (headingmode == ScreenHeadingMode.MonsterPedia)
            {
                HeadingText = Localization.GetText(45);//"MonsterPedia";
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.Options)
            {
                HeadingText = Localization.GetText(50);//"Options";
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.Achievements)
            {
                HeadingText = Localization.GetText(46);//"achievements";
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.CloudSave)
            {
              DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText = Localization.GetText(47);//"Data Transfer";
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.Manual)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText = Localization.GetText(48);//"manual";
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.credits)
            {
                HeadingText = Localization.GetText(49);// "credits";
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.WorldMap)
            {
                HeadingText = Localization.GetText(51);//"world map";
                DrawStringFromLeftNotCentered = true;
            }

            else if (headingmode == ScreenHeadingMode.Evolve)
            {
                // This heading and LANGUAGE are literal text, not looked up through Localization,
                // so they read the same in every language.
                HeadingText = "Evolution";
                DrawStringFromLeftNotCentered = true;
            }

            else if (headingmode == ScreenHeadingMode.SelectAHero)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText =  Localization.GetText(52);//"Select Hero";
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.FreeMonsters)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText =  Localization.GetText(54);//"Free a MOnster";
                DrawStringFromLeftNotCentered = true;
            }

            else if (headingmode == ScreenHeadingMode.SelectDice)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText =  Localization.GetText(55);//"Select Dice";
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.DiceOPedia)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText =  Localization.GetText(56);// "Dice O'pedia";
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.SelectItems)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText = Localization.GetText(59);// "Select Items";
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.BuyCaptureDice)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText = Localization.GetText(57);// "Buy a Dice";
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.FuseMonsters)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText =  Localization.GetText(58);// "Fuse Monsters";
                DrawStringFromLeftNotCentered = true;
            }


            else if (headingmode == ScreenHeadingMode.FreeMonsters)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText =  Localization.GetText(54);//"Free a MOnster";
                DrawStringFromLeftNotCentered = true;
            }

            else if (headingmode == ScreenHeadingMode.SelectAMonster)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText = Localization.GetText(53);// "Select A Monster";
                DrawStringFromLeftNotCentered = true;
            }


            else if (headingmode == ScreenHeadingMode.Stickers)
            {
                DrawRect = new Rectangle(20, 898, 113, 14);
                HeadingText = Localization.GetText(2032);// "Sticker Book";
                DrawStringFromLeftNotCentered = true;
            }

            else if (headingmode == ScreenHeadingMode.HomeTown)
            {
                DrawRect = new Rectangle(20, 898, 113, 14);
                HeadingText = Localization.GetText(2033);// "Home Town";
                DrawStringFromLeftNotCentered = false;
                DrawStringFromLeftNotCentered = true;
                HorizontalTextOffset = 110;
                DrawRect = new Rectangle(50, 898, 83, 14);

            }

            else if (headingmode == ScreenHeadingMode.LanguageSelect)
            {
                HeadingText = "LANGUAGE";
                DrawStringFromLeftNotCentered = true;
            }

            // The origin is centred on the final rectangle first; then Y is pinned to 0, and X is
            // pinned to 0 for left-aligned headers, so those are anchored at their left edge and
            // the rest at their horizontal centre.
            SetDrawOriginToCentre();

            DrawOrigin.Y = 0;

            if (DrawStringFromLeftNotCentered == true)
                DrawOrigin.X = 0;

            if (headingmode == ScreenHeadingMode.LevelSelect)
                DrawOrigin.Y = 1;
           
            scale = 4;
        }
        public void DrawScreenHeader(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont, Vector2 Location)
        {
            // No header is drawn for SelectItems or while an overworld quest reward is active.
            if (HeadingMode != ScreenHeadingMode.SelectItems && PixelDice.Overworld.OverWorldQuestRewardsManager.OverWorldQuestRewardActive == false)
            {
                Draw(pointspritebatch, HUDSheet, Location, scale * Sengine.UltraWideSreenDownardsMultiplier, 0, true);

                if (DrawStringFromLeftNotCentered == true)
                {
                    // The text size and its vertical offset scale with the same multiplier as the
                    // bar: with scale 4 and a multiplier of 1, the text sits 12 units below
                    // Location and is drawn at size 4.
                    TextFunctions.DrawTextWithDropShadow(HeadingText, 4 * Sengine.UltraWideSreenDownardsMultiplier, Location + new Vector2(HorizontalTextOffset, scale * 3f * Sengine.UltraWideSreenDownardsMultiplier), Color.LightBlue, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
                }
            }
        }
    }
}
