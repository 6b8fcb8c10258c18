/*
 * The headline shown at the top of the reveal screen, with one localized string for monsters and
 * another for heroes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.Pokemans_revealScreen
{
    class NewMonsterText
    {
        string StringTodraw;

        LerpHandler_Float lerper;

        public NewMonsterText(bool IsMonster)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 1024, 3);

            // The monster text is the default and is swapped for the hero text when IsMonster is
            // false.
            StringTodraw = SEngine.Localization.Localization.GetText(1822);
            if (!IsMonster)
                StringTodraw = SEngine.Localization.Localization.GetText(1823);


        }

        public void UpdateNewMonstersText(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawNewMonsterHasAppearedText(SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
           // Drawn at a fixed point, centred on x 512 at y 100.
           TextFunctions.DrawJustifiedText(StringTodraw, 6, new Vector2(512,100), new Color(1, 1, 0), 1, GameFont, pointspritebatch, true, true, StringTodraw);

        }

    }
}
