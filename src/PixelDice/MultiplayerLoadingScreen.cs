/*
 * Shows a loading scene: a scrolling dungeon with walking characters, and a black mask over the
 * screen area below the dungeon floor. Update advances the dungeon and the characters. Draw paints
 * the dungeon first, then the mask and a dark dice-pattern strip, and the characters last so they
 * stay on top.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class MultiplayerLoadingScreen
    {
        GameObject Mask;
        float MaskHeight;

        ScrollingDungeonController scrollingDungeon;
        WalkingCharacters walkingcharacters;

        public void SetUpMultiPlayerLoadingScreen(Player localPlayer, ClsColour clsclr, int SelectedLocalPlayerID)
        {
            // The caller's colour object is set to black as part of setup.
            clsclr.SetAllColours(0, 0, 0);

            Mask = new GameObject();
            Mask.SetAllColours(0, 0, 0);
            Mask.DrawRect = Game1.WhitePixelRect;
            // The Y position reads DungeonFloorHeight as it stands at this point; the assignment
            // of 32 * 12 below affects only later reads. The 8 * PixelScale * 0.5 term adds 16
            // when PixelScale is 4.
            Mask.vLocation = new Vector2(0, ScrollingDungeonController.DungeonFloorHeight + (8 * Game1.PixelScale * 0.5f) + 32);

            // The mask reaches from its top edge to the bottom of the reference screen.
            MaskHeight = Game1.ReferenceScreenRes.Y - Mask.vLocation.Y;

            scrollingDungeon = new ScrollingDungeonController();
            ScrollingDungeonController.DungeonFloorHeight = 32 * 12;
            scrollingDungeon.SetupScrollingDungeonController(localPlayer, 0.5f, SelectedLocalPlayerID);

            walkingcharacters = new WalkingCharacters();
            walkingcharacters.SetUpWalkingCharacters();
        }

        public void UpdateMultiPlayerLoadingScreen(float DeltaTime)
        {           
            scrollingDungeon.UpdateScrollingDungeonController(DeltaTime);
            walkingcharacters.UpdateWalkingCharacters(DeltaTime);
        }

        public void DrawMultiPlayerLoadingScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont, Texture2D DungeonTiles)
        {
            scrollingDungeon.DrawScrollingDungeonController(pointspritebatch, DungeonTiles);
            
            Mask.Draw(pointspritebatch, SpriteSheet, Mask.vLocation, new Vector2(Game1.ReferenceScreenRes.X, MaskHeight), 0, true, Mask.DrawRect, 1, Color.Black);

            float Edge = 12;
            // The strip is drawn 12 units below the mask's top, at scale 12, using the dice
            // rectangle in a dark blue tint.
            Mask.Draw(pointspritebatch, SpriteSheet, Mask.vLocation+new Vector2(0, Edge), Edge, 0, true, ScrollingBackground.ScrollingBackGroundDiceRectangle, 1, new Color(0.05f, 0.05f, 0.1f));

            walkingcharacters.DrawWalkingCharacters(pointspritebatch, SpriteSheet, GameFont);
        }
    }
}
