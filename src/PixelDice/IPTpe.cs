/*
 * Eight values plus a final Count, which equals 8 and so matches their number.
 */
namespace PixelDice
{
    enum IPTpe
    {
        Uct_Dce_L1,
        Uct_Dce_L2,
        Uct_Dce_L3,
        Uct_Dce_L4,
        Uct_Dce_L5,
        Uct_Dce_L6,
        MnstrBgn_1,
        MnstrBgn_2,
        Count
    }
}
