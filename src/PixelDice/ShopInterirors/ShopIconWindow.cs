/*
 * Builds and runs a shop panel of four icon buttons spread across the reference screen width, with
 * a tutorial box whose tip is drawn from shared randomizers. The constructor lays out the frame
 * and buttons, then calls SetupTutBox to pick the tip. Each frame, UpdateShopIconWindow advances
 * the tutorial box and reports which button, if any, was tapped. DrawShopIconWindow renders the
 * title, frame, buttons and tutorial box. Buttons and frame sit relative to WindowOrigin, and both
 * update and draw add the caller's Offset to it, so the same Offset should be passed to both for
 * taps to line up with what is drawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;

using PixelDice;
using SEngine.Localization;


namespace PixelDice.ShopInterirors
{
    class ShopIconWindow
    {
        FF_Frame frame;
        Shop_ItemIconButton[] icons;
        Vector2 WindowOrigin;
        TutorialBox tutbox;

        /// <summary>
        /// Static, so every window instance shares one sequence; they are created lazily in
        /// SetupTutBox and keep their state between shop visits.
        /// </summary>
        static UniqueRandomizer uniquerandomizer;
        static UniqueRandomizer uniquerandomizerForInventory;
        bool BuildingMaterialsUnlocked;

        
        public ShopIconWindow(float HeightPos,SpriteFont GameFont, Player localplayer)
        {

            WindowOrigin = new Vector2(0,HeightPos);

            frame = new FF_Frame(new Vector2(30, 20), new Vector2(960, 170), 0);
            // Four slots; index 3 holds the building materials button set up below.
            icons = new Shop_ItemIconButton[3+1];

            BuildingMaterialsUnlocked = false;
            if (Player.BuildingConstructionLevel[PixelDice.Overworld.BuildingRevealManager.GetPieceTypeToInt(PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice)] > 0)
            {
                BuildingMaterialsUnlocked = true;
            }

            float PaddingFromEdge = 100;

            for (int i = 0; i < icons.Length; i++)
            {
                icons[i] = new Shop_ItemIconButton();
                // The usable width (screen minus 100 padding on each side) is cut into Length + 1
                // = 5 gaps and button i sits at gap i + 1, so none lands on a padding edge; with a
                // width of 1280 the gap is 1080 / 5 = 216, giving x = 316, 532, 748, 964.
                icons[i].vLocation = new Vector2(PaddingFromEdge + (Game1.ReferenceScreenRes.X - (PaddingFromEdge*2)) / (icons.Length + 1) * (i + 1), 100);

            }
            icons[0].SetUpShopIconButton(ShopButtonType.PheonixUp, icons[0].vLocation, localplayer);
            icons[1].SetUpShopIconButton(ShopButtonType.PheonixUp_Upgrade, icons[1].vLocation,localplayer);
            icons[2].SetUpShopIconButton(ShopButtonType.MonsterCatcherUpgrade, icons[2].vLocation, localplayer);

            icons[3].SetUpShopIconButton(ShopButtonType.BuildingMaterials, icons[3].vLocation, localplayer);

            

            

            // Runs after SetUpShopIconButton so these values are applied last.
            for (int i = 0; i < icons.Length; i++)
            {
                icons[i].scale = 6;
                icons[i].setTapWidthScaled(1);
            }

            SetupTutBox(GameFont);


        }

        public void SetupTutBox(SpriteFont GameFont)
        {

            if (uniquerandomizer == null)
            {
                uniquerandomizer = new UniqueRandomizer(0, 9);
            }
            if (uniquerandomizerForInventory == null)
            {
                uniquerandomizerForInventory = new UniqueRandomizer(0, 3);
            }
            int randomid = 0;
            // Default text, kept whenever the randomizer returns a value that no case below
            // handles.
            string TutorialText = SEngine.Localization.Localization.GetText(2050);

            // Tips come from a separate pool and randomizer when the shop was entered from the
            // inventory.
            if (ShopInteriorManager.CameFormInventory == true)
            {
                randomid = uniquerandomizerForInventory.GetValue();
                switch (randomid)
                {
                    case 0:
                        TutorialText = Localization.GetText(2049);
                        break;
                    case 1:
                        TutorialText = Localization.GetText(2050);
                        break;
                    case 2:
                        TutorialText = Localization.GetText(2051);
                        break;
                    case 3:
                        TutorialText = Localization.GetText(2052);
                        break;
                }

            }
            else
            {
                randomid = uniquerandomizer.GetValue();
            switch (randomid)
            {
                case 0:
                    TutorialText = Localization.GetText(2034);
                    break;
                case 1:
                    TutorialText = Localization.GetText(2035);
                    break;
                case 2:
                    TutorialText = Localization.GetText(2036);
                    break;
                case 3:
                    TutorialText = Localization.GetText(2037);
                    break;
                case 4:
                    TutorialText = Localization.GetText(2038);
                    break;
                case 5:
                    TutorialText = Localization.GetText(2039);
                    break;
                case 6:
                    TutorialText = Localization.GetText(2040);
                    break;
                case 7:
                    TutorialText = Localization.GetText(2041);
                    break;
                case 8:
                    TutorialText = Localization.GetText(2042);
                    break;
            }
            }

                // A new box replaces any previous one, so calling this again re-rolls the tip.
                tutbox = new TutorialBox();
            tutbox.SetUpTutorial(TutorialText,GameFont, ActiveTutorialMode.None, true, new Vector2(50,50), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3);
            tutbox.paragraph.ff_frame.SetForSpeech();

        }

        public ShopButtonType UpdateShopIconWindow(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset, Player localplayer)
        {

            tutbox.UpdateTutorialBox(DeltaTime);

            ShopButtonType ReturnValue = ShopButtonType.None;

            bool FoundIt = false;
            // Once a button reports a tap, FoundIt stops the later buttons from being checked, so
            // the first hit in index order wins and None is returned if nothing was hit.
            for (int i = 0; i < icons.Length; i++)
            {
                if (FoundIt == false)
                {
                    // Uses the same Offset + WindowOrigin as the draw call so tap areas match the
                    // drawn positions.
                    FoundIt = icons[i].UpdateShopIconButton(MultiTouchTapArray, Offset + WindowOrigin, DeltaTime, true);
                    if (FoundIt == true)
                    {
                        ReturnValue = icons[i].ButtonType;
                    }
                    else
                    {
                        // Runs once for each button that misses before a hit: if button 1 is
                        // tapped the skip check ran once, and if nothing is hit it runs four
                        // times.
                        tutbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
                    }
                }
            }

            return ReturnValue;

        }

        public void DrawShopIconWindow(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Vector2 Offset, Texture2D SpriteSheet, SpriteFont GameFont)
        {

            // Title sits 40 pixels above and 25 to the right of the window origin.
            TextFunctions.DrawTextWithDropShadow(Localization.GetText(2048),4, Offset+ WindowOrigin+new Vector2(25,-40), Color.White, 1, GameFont, pointspritebatchtoplayer, Game1.ScreenResolution,true);
            frame.DrawFF_Frame(pointspritebatchtoplayer, HUDSheet, 1, Offset + WindowOrigin);

            for (int i = 0; i < icons.Length; i++)
            {

                
                icons[i].DrawShopIconButton(pointspritebatchtoplayer, SpriteSheet, Offset+ WindowOrigin, 1, false, 1);
            }

            // Drawn last so it lies over the buttons, and placed with Offset alone, so its
            // position does not follow WindowOrigin.
            tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, Offset);
            
        }



    }
}
