/*
 * Shows whether today's evolution cube has been found, as a framed panel with a cube icon, two
 * text lines and a "?" button. The found state is read once in the constructor from the player's
 * stats, so it does not change while the panel lives. The update only forwards taps to the button,
 * and both update and draw add Location to the offset they are given.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice.NewContentHUB.EventMenu.EvoCube
{
    class EvolutionCubes
    {
        PixelDice.GenericUI.EvolutionCube evocube;

        SEngine.GameObject frame;

        SEngine.GameObject TOBJ;

        public Vector2 Location;

        PixelDice.GenericUI.TextButton About;

        string T1;
        string T2;

      /// <summary>
      /// Builds a 3x-scaled frame from a sprite-sheet rectangle, places the "?" button 160 units
      /// right of centre and the cube icon 60 right, and picks FOUND or NOT FOUND as the second
      /// text line. A cube that has not been found is dimmed to 20% grey.
      /// </summary>
      public EvolutionCubes(Player player)
        {
            evocube = new PixelDice.GenericUI.EvolutionCube();
            frame = new SEngine.GameObject();
            frame.DrawRect = new Rectangle(877, 732, 147, 36);
            frame.scale = 3f;

            frame.SetDrawOriginToCentre();

            About = new PixelDice.GenericUI.TextButton("?", 50);

            About.vLocation = new Vector2(160, 0);

            evocube = new PixelDice.GenericUI.EvolutionCube();
            evocube.scale = 3f;

            evocube.vLocation.X = 60;

            TOBJ = new SEngine.GameObject();
            TOBJ.SetAllColours(PixelDice.GenericUI.ColourData.ButtonOuterBlue);
            TOBJ.vLocation = new Vector2(0, 10);

            if (player.stats.HasFoundTodaysEvoStone() == true)
            {
                T1 = "EVOLUTION CUBE";
                T2 = "FOUND";
            }
            else
            {
                T1 = "EVOLUTION CUBE";
                T2 = "NOT FOUND";

                evocube.SetAllColours(0.2f, 0.2f, 0.2f);
            }

           
   
            frame.SetDrawOriginToCentre();
        }

        /// <summary>
        /// Returns true when "?" is pressed. Location is added to Offset so the hit test matches
        /// the drawn position.
        /// </summary>
        public bool Updateevoinfo(Vector2 Offset, Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            Offset += Location;
            return About.UpdateTextButton(DeltaTime, MultiTouchTapArray, Offset);
        }

        public void DrawEvolutionCubes(Vector2 Offset)
        {
            Offset += Location;

            frame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
            About.DrawTextButton(Offset, false);
            evocube.DrawEvolutionCube(Offset);

            // Both labels start 200 units left of the panel centre, one 30 units above and one 5
            // below, in the button outline blue taken from TOBJ.
            SEngine.TextFunctions.DrawTextWithDropShadow(T1, 3f, Offset + new Vector2(-200, -30), TOBJ.GetColour(), 1f, AssetContainer.springFont, AssetContainer.pointspritebatch,false);
            SEngine.TextFunctions.DrawTextWithDropShadow(T2, 3f, Offset + new Vector2(-200, 5), TOBJ.GetColour(), 1f, AssetContainer.springFont, AssetContainer.pointspritebatch,false);
        }
    }
}
