/*
 * Three centred yellow text lines for the reveal screen, all shifted down by one float lerp: for a
 * monster, its world-map zone name between two localized lines; for a hero, a localized prefix
 * with the hero's name and two more localized lines.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.Pokemans_revealScreen
{
    class LocationText
    {
        string StringTodraw1;
        string StringtoDraw2;
        string StringToDraw3;
        LerpHandler_Float lerper;

        public LocationText(int MonsterIndex, bool IsMonster = true)
        {
            lerper = new LerpHandler_Float();
            // lerper.Value is added to each line's y position, so all three lines move as one
            // block.
            lerper.SetLerp(true, 0, 500, 3);

            if (IsMonster)
            {
                WorldMapZone zone;
                int Level;
                bool Boss;
                // Only the zone is used to build the text; it is turned into a name by WorldMap.
                GetMonsterLocations.GetzoneandLevel(MonsterIndex, out zone, out Level, out Boss);
                StringTodraw1 = SEngine.Localization.Localization.GetText(1817);
                StringtoDraw2 = WorldMap.GetWorldMapZoneToString(zone);
                StringToDraw3 = SEngine.Localization.Localization.GetText(1818);
            }
            else
            {
                StringTodraw1 = SEngine.Localization.Localization.GetText(1819) + HeroData.herodataarray[MonsterIndex].Heroname;
                StringtoDraw2 = SEngine.Localization.Localization.GetText(1820);
                StringToDraw3 = SEngine.Localization.Localization.GetText(1821);
            }

        }

        /// <summary>
        /// Called by the reveal controller when the screen starts exiting; it reconfigures the same
        /// lerp with the values 5000 and 0.
        /// </summary>
        public void BegineLerpOff()
        {
            lerper.SetLerp(false,5000, 0, 3);
        }

        public void UpdateNewMonstersText(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawNewMonsterLocationText(SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
           // Rows sit at base y 630, 680 and 730, 50 pixels apart and centred on x 512.
           TextFunctions.DrawJustifiedText(StringTodraw1, 5, new Vector2(512,630 + lerper.Value), new Color(1, 1, 0), 1, GameFont, pointspritebatch, true, true);
           TextFunctions.DrawJustifiedText(StringtoDraw2, 5, new Vector2(512, 680 + lerper.Value), new Color(1, 1, 0), 1, GameFont, pointspritebatch, true, true);
           TextFunctions.DrawJustifiedText(StringToDraw3, 5, new Vector2(512, 730 + lerper.Value), new Color(1, 1, 0), 1, GameFont, pointspritebatch, true, true);

        }

    }
}
