/*
 * Hub states are numbered 0 to 2, and Count at 3 equals their number.
 */
namespace PixelDice.NewContentHUB
{
    enum HUBState
    {
        MainSelect,
        EventMenu,
        Evolution,

        Count
    }
}
