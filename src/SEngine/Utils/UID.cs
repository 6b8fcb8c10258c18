using System;

namespace SEngine.Utils
{
    public class UID
    {
        static Guid g;

		// Use this to add an ID
        public static string GetGUID()
        {
            // Each call returns a new random GUID in the default hyphenated form.
            g = Guid.NewGuid();
			return g.ToString() ?? "";
        }
    }
}
