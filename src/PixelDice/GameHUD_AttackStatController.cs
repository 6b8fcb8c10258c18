/*
 * Groups three GameHUD_AttackValueBars fields, named for attack, poison and health, with one entry
 * point for adding points by element and one for drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class GameHUD_ATtackStatController
    {
        GameHUD_AttackValueBars AttackHud;
        GameHUD_AttackValueBars PoisonHud;
        GameHUD_AttackValueBars HealthHud;

        public void PointsAdded(Element_Or_AttackType element, int AttackPoints, int PoisonPoints, int HealthPoints)
        {

        }


        public void DrawGameHUD_AttackStatsController()
        {


        }
    }
}
