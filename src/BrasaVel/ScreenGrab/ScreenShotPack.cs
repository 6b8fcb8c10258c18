/*
 * Keeps captured textures in a list keyed by reference name. AddNewScreenShot keeps one entry per
 * name by replacing a same-named entry in place, or appending when there is none. Lookups scan
 * from the end, and GetSCreenShot can remove the entry it returns.
 */
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

namespace BrasaVel.ScreenGrab
{
    class ScreenShotPack
    {
        List<ScreenShot> screenshots;
        public ScreenShotPack()
        {
            screenshots = new List<ScreenShot>();
        }

        public bool HasThisShot(string ReferenceName){

            // Scans from the newest entry; an empty list returns false.
            for (int i = screenshots.Count - 1; i > -1; i--)
            {
                if (screenshots[i].ReferenceName == ReferenceName)
                {
                    return true;
                }
            }

            return false;
        }

        public Texture2D GetSCreenShot(out bool FoundThisShot, string ReferenceName, bool DeleteAfterRetrieval = false)
        {
            // The out value starts true and is cleared only when the loop finds no match.
            FoundThisShot = true;
            for (int i = screenshots.Count - 1; i > -1; i--)
            {
                if (screenshots[i].ReferenceName == ReferenceName)
                {

                    if (DeleteAfterRetrieval)
                    {
                        Texture2D image = screenshots[i].texture;
                        // Only the list entry is removed; the texture is returned undisposed and
                        // the caller owns it.
                        screenshots.RemoveAt(i);
                        return image;
                    }

                    return screenshots[i].texture;
                    
                }
            }

            FoundThisShot = false;
            return null;
        }

        internal void AddNewScreenShot(Texture2D Image, string NextShotName, bool NextScreenShotWillSave)
        {
            ScreenShot newss = new ScreenShot(Image, NextShotName, NextScreenShotWillSave);

            // maintain one per tag
            bool FoundThis = false;
            // The loop does not stop at a match, so every entry with this name is replaced.
            for (int i = 0; i < screenshots.Count; i++)
            {
                if (screenshots[i].ReferenceName == NextShotName)
                {
                    screenshots[i] = newss;
                    FoundThis = true;
                }

            }

            if (!FoundThis)
            {
                screenshots.Add(newss);
            }
        }
    }
}
