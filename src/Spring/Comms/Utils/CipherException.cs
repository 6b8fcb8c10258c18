/*
 * Declares an exception type that adds nothing to the base Exception.
 */
using System;

namespace Spring.Comms.Utils
{
    public class CipherException : Exception
    {
        public CipherException()
            : base()
        { }
    }
}
