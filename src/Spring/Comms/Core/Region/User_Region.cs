/*
 * Server regions a user can belong to; only Singapore exists.
 */
namespace Spring.Comms.Core.Region
{
    public enum User_Region
    {
        SINGAPORE = 0,
    }
}
