/*
 * Holds one captured texture, the reference name it is looked up by, and a save flag set in the
 * constructor.
 */
using Microsoft.Xna.Framework.Graphics;

namespace BrasaVel.ScreenGrab
{
    class ScreenShot
    {
        public Texture2D texture;
        public string ReferenceName;
        bool WillSave;
        public ScreenShot(Texture2D _texture, string _ReferenceName, bool _WillSave){
            texture = _texture;
            ReferenceName = _ReferenceName;
            WillSave = _WillSave;
        }

    }
}
