/*
 * Loads a Typeface from an app asset path. On any exception it logs the message at error level and
 * returns null, so callers must handle a null font.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Util;

namespace SyviBex.Utils
{
    public static class AndroidCustomFontLoader
    {
        public static Typeface LoadFont(AssetManager _mngr, string _fontPath)
        {
            try
            {
                return Typeface.CreateFromAsset(_mngr, _fontPath);
            }
            catch (System.Exception _e)
            {
                Log.Error("SAM::", "Failed to load custom android font: " + _e.Message);
                return null;
            }
        }
    }
}
