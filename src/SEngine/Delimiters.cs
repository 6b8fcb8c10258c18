/*
 * Holds two single-character static read-only separator strings shared across the engine.
 */
namespace SEngine
{  
    public class Delimiters
    {
        public static readonly string g_saveLoadPerQueueDelim = "Ɉ";
        public static readonly string g_saveLoadObjectDelim = "ʘ";
    }
}
