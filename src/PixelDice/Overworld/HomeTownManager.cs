/*
 * Holds the RevealingNewBuilding flag and, when constructed, asks CharacterSelect to create its
 * auto-hint manager; the per-frame update and draw methods do nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PixelDice.Overworld.MapPieceTypes;
using PixelDice.Overworld.OverworldAutoHintUI;

namespace PixelDice.Overworld
{
    class HomeTownManager
    {
        public bool RevealingNewBuilding;

        public HomeTownManager(Player localplayer, SpriteFont GameFont)
        {
            CharacterSelect.SetNewAutoHintManager(localplayer, GameFont);

        }
       public void UpdateHomeTownManager()
        {
        }
        public void DrawHomeTownManager()
        {
        }
    } }
