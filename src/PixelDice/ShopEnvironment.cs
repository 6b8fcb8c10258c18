/*
 * Lays a row of floor tiles across the reference screen width for the dice smasher shop and slides
 * the whole row with one vertical lerp. The floor height is stored in a static field, where other
 * code such as the smash machine reads it. That field has to be set through SetUpForDiceSmasher
 * before anything else uses it.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice
{
    class ShopEnvironment
    {
        DungeonFloorType floortype;
        List<GameObject> FloorOjects;

        LerpHandler_Float floatlerphandler;

        /// <summary>
        /// Static, so the value set here is the one other classes use to place objects on the
        /// floor.
        /// </summary>
        internal static float FloorHeight;
        Vector3 FloorCl;

        public void SetUpForDiceSmasher(float _floorHeight)
        {
            FloorHeight = _floorHeight;
            floortype = DungeonFloorType.BlueMarble;
            // A uniform 0.3 tint darkens the floor tiles.
            FloorCl = new Vector3(0.3f, 0.3f, 0.3f);
            SetUpEnvironment();
        }
        public void LerpOffSCreen()
        {
            floatlerphandler.SetLerp(false, 300f, 0, 2);
        }
        void SetUpEnvironment()
        {

            FloorOjects = new List<GameObject>();
            float Width = 0;

            floatlerphandler = new LerpHandler_Float();
            floatlerphandler.SetLerp(true, 0, 300f, 2);

            

            // Tiles are added until the running width reaches the reference screen width. For
            // example, a 16-pixel-wide tile at scale 4 moves the width on by 64 for each tile, so
            // the last tile may extend past the edge.
            while (Width < Game1.ReferenceScreenRes.X)
            {
                GameObject Floor = new GameObject();
                if (floortype == DungeonFloorType.BlueMarble)
                {
                    Floor.DrawRect = Dungeon.GetFloorRect_BlueMarble();
                }
                Floor.scale = Game1.PixelScale;
                
                
                    
                Floor.vLocation = new Vector2(Width, 0);

                Floor.SetAllColours(FloorCl.X, FloorCl.Y, FloorCl.Z);

                FloorOjects.Add(Floor);
                Width += Floor.DrawRect.Width * Floor.scale;

            }

        }
        public void UpdateEnvironment(float DeltaTime)
        {
            floatlerphandler.UpdateLerpHandler(DeltaTime);
        }
        public void DrawEnvironment(SpriteBatch pointspritebatch, Texture2D DungeonTiles, Vector2 Offset)
        {

            foreach (GameObject Floor in FloorOjects)
            {
                // Each tile is drawn at its X position, shifted down by the floor height plus the
                // lerp offset, so the whole row moves as one.
                Floor.Draw(pointspritebatch, DungeonTiles, Floor.vLocation + Offset + new Vector2(0, floatlerphandler.Value) + new Vector2(0,FloorHeight), Floor.scale, 0, true);
            }
        }
    }
}
