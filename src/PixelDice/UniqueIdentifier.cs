/*
 * Returns a new random GUID in its default 36-character hyphenated form.
 */
using System;

namespace PixelDice
{
    public class UniqueIdentifier
    {
        //--Generate Universal Unique identifer

        public static string GenerateUniqueIdentifier()
        {
            Guid guid = Guid.NewGuid();
            return guid.ToString();
        }
    }


}
