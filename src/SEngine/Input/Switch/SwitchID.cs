/*
 * No1 to No8 take the values 0 to 7, Handheld is 32, and Count is set to 9.
 */
namespace SEngine.Input.Switch
{
    public enum SwitchID
    {
        No1,
        No2,
        No3,
        No4,
        No5,
        No6,
        No7,
        No8,
        Handheld = 32,
        Count = 9
    }
}
