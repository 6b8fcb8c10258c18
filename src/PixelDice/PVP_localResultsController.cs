/*
 * Builds and drives the trophy dice table for the local PVP results screen. SetUpSCreen must run
 * before the update and draw methods, since it creates the table controller they forward to. It
 * sizes the table from Player.TrophyDiceCount and sets Active from a failed-level flag, a pending
 * progress item flag or a positive win streak.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework;

namespace PixelDice
{
    class PVP_localresultsController
    {

        int NumberOfDiceToDisplay;
        bool Active;
        Vector2 trophyDiceOffset;

        TrophyDiceTableController trophyDiceTableController;

        LerpHandler_Float posLerp;

        float offSCreenLocation;

        public void SetUpSCreen()
        {
            trophyDiceTableController = new TrophyDiceTableController();


            offSCreenLocation = Game1.ReferenceScreenRes.X;
            trophyDiceOffset.X = 0;
            trophyDiceOffset.Y = 0;

            Active = false;

            // A failed level always activates the screen. Clearing the static flag here consumes
            // it, so a later setup does not see the same failure again.
            if (ResultsScreenController.LevelFailed)
            {
                Active = true;
                ResultsScreenController.LevelFailed = false;
            }
            else
            {
                NumberOfDiceToDisplay = Player.TrophyDiceCount;

                if (Player.Player_LocalPVPProgressCounterHasNewItemToAdd)
                {
                    Active = true;

                    Player.Player_LocalPVPProgressCounterHasNewItemToAdd = false;
                }


            }

            


            NumberOfDiceToDisplay = Player.TrophyDiceCount;

            trophyDiceTableController.SetupTrophyDiceTableController(true, NumberOfDiceToDisplay);


            // This is checked after both branches, so a win streak sets Active even when neither
            // flag was set.
            if (Player.ConsecutivePVPWins > 0)
            {
                Active = true;
            }


        }

        public void UpdatePVPLocalResultsLadder(float DeltaTime)
        {
            trophyDiceTableController.UpdateTrophyDiceTableController(DeltaTime);

        }

        public void DrawPVPlocalresultsLadder(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Microsoft.Xna.Framework.Vector2 Offset)
        {
            trophyDiceTableController.DrawTrophyDiceTableController(pointspritebatch, SpriteSheet, trophyDiceOffset,Offset);

        }
    }
}
