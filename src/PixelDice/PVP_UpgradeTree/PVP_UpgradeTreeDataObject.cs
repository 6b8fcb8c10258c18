/*
 * Pairs a draw rectangle with a name; both are private and fixed at construction.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace PixelDice.PVP_UpgradeTree
{
    class PVP_UpgradeTreeDataObject
    {
        Rectangle DrawRect;
        String Name;
        public PVP_UpgradeTreeDataObject(Rectangle _DrawRect, String _Name)
        {
            DrawRect = _DrawRect;
            Name = _Name;
        }
    }
   
}
