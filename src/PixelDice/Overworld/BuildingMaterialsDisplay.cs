/*
 * Shows a framed panel with the number of stored building pieces and a material icon, sliding in
 * from the right side of the screen. The owning hint manager calls Update and Draw every frame,
 * calls BuildComplete when a build finishes, and calls Deactivate to slide the panel away again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice;
using PixelDice.Overworld.MapPieceTypes;
using PixelDice.Overworld.MapPieceTypes.Building;


namespace PixelDice.Overworld
{
    class BuildingMaterialsDisplay
    {
        BuildingMaterial buildingmaterial;
        LerpHandler_Float lerper;
        FF_Frame ffFrame;
        Vector2 Position;

        public BuildingMaterialsDisplay()
        {
            // The frame is 400 by 200 pixels, and the text and icon offsets in DrawBuildingDisplay
            // are placed inside that area.
            ffFrame = new FF_Frame(Vector2.Zero, new Vector2(400f, 200f), 2);
            lerper = new LerpHandler_Float();
            // The offset moves between 0 and the reference screen width, so at its far end the
            // panel lies a full screen width to the right of its resting position.
            lerper.SetLerp(true, 0, Game1.ReferenceScreenRes.X, 3);
            buildingmaterial = new BuildingMaterial();

            Position = new Vector2(500, 500);
        }

        public void UpdateBuildingMaterialsDisplay(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            buildingmaterial.UpdateBuildingMaterial(DeltaTime);
        }

        public void BuildComplete(Player localplayer)
        {
            // Uses up one stored building piece and saves it straight away to save slot 0. The
            // count is static, so it is shared by every display instance.
            Player.NumberOfBuildingPiecesStored--;
            SaveLoad.SaveThisPlayer(localplayer, 0);
        }

        public void Deactivate()
        {
            // Slides the panel back out over 2 time units, faster than the 3 it took to come in.
            lerper.SetLerp(false, Game1.ReferenceScreenRes.X, 0, 2);
        }

        public void DrawBuildingDisplay(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont, Texture2D SpriteSheet)
        {
            // Only the x coordinate slides; the panel rests at (500, 500).
            Vector2 DrawLocationForFrame = new Vector2(lerper.Value, 0) + Position;
            ffFrame.DrawFF_Frame(pointspritebatch, HUDSheet, 1, DrawLocationForFrame);

            TextFunctions.DrawJustifiedText(TransitionalText.StoredBuildingMaterials, 3, DrawLocationForFrame + new Vector2(200, 20), Color.White, 1, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText("x " + Player.NumberOfBuildingPiecesStored, 8, DrawLocationForFrame + new Vector2(280, 140), Color.White, 1, GameFont, pointspritebatch, true, false);

            buildingmaterial.DrawBuildingMaterial(pointspritebatch, SpriteSheet, DrawLocationForFrame + new Vector2(100, 130));
        }
    }
}
