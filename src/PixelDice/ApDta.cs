/*
 * Translates between three forms of a purchasable item: the shop's TableEntryType, the IPTpe enum
 * and the store product identifier string. InApP takes the TableEntryType route to start a
 * purchase and the IPTpe route to register all identifiers at start-up. Each method throws on a
 * value it has no case for.
 */
using System;

namespace PixelDice
{
    class ApDta
    {
        /// <summary>
        /// The eight strings here must match the cases in APD.Gvstf and in GetIAPIdentifierToIPTpe.
        /// InApP.Initialize passes the IPTpe values 0 to 7 here, so each of those must have a case
        /// or start-up throws.
        /// </summary>
        internal static string GetIPTpeToIAPIdentifier(IPTpe tableentrytype)
        {
            switch (tableentrytype)
            {
                case IPTpe.Uct_Dce_L1: return "com.sollenex.mobile.tinydicedungeon.google.t02_hard";
                case IPTpe.Uct_Dce_L2: return "com.sollenex.mobile.tinydicedungeon.google.t05_hard";
                case IPTpe.Uct_Dce_L3: return "com.sollenex.mobile.tinydicedungeon.google.t10_hard";
                case IPTpe.Uct_Dce_L4: return "com.sollenex.mobile.tinydicedungeon.google.t20_hard";
                case IPTpe.Uct_Dce_L5: return "com.sollenex.mobile.tinydicedungeon.google.t50_hard";
                case IPTpe.Uct_Dce_L6: return "com.sollenex.mobile.tinydicedungeon.google.t60_hard";
                case IPTpe.MnstrBgn_1: return "com.sollenex.mobile.tinydicedungeon.google.t05_nbp";
                case IPTpe.MnstrBgn_2: return "com.sollenex.mobile.tinydicedungeon.google.t07_nbp";
                default: throw new Exception("IP Nfound");
            }
        }

        /// <summary>
        /// Accepts only the six dice pack entries and MonsterBargainPack1; any other table entry
        /// type throws.
        /// </summary>
        internal static IPTpe GetITableEntryTypeToIAPIdentifier(TableEntryType tableentrytype, int MonsterPackPurchased)
        {
            switch (tableentrytype)
            {
                case TableEntryType.UncutDice_Pack_Lvl1: return IPTpe.Uct_Dce_L1; 
                case TableEntryType.UncutDice_Pack_Lvl2: return IPTpe.Uct_Dce_L2; 
                case TableEntryType.UncutDice_Pack_Lvl3: return IPTpe.Uct_Dce_L3; 
                case TableEntryType.UncutDice_Pack_Lvl4: return IPTpe.Uct_Dce_L4; 
                case TableEntryType.UncutDice_Pack_Lvl5: return IPTpe.Uct_Dce_L5; 
                case TableEntryType.UncutDice_Pack_Lvl6: return IPTpe.Uct_Dce_L6; 
                // A single shop entry serves both bargain packs. A value of 0 means no bargain
                // pack has been bought and selects pack 1. APD sets the value to 1 or 2 after a
                // bargain purchase, so any other value selects pack 2.
                case TableEntryType.MonsterBargainPack1: if (MonsterPackPurchased == 0) { return IPTpe.MnstrBgn_1; } else { return IPTpe.MnstrBgn_2; }
                default: throw new Exception("NNNNOOO");
            }
        }

        /// <summary>
        /// Inverse of GetIPTpeToIAPIdentifier; an unknown identifier throws rather than returning a
        /// default.
        /// </summary>
        internal static IPTpe GetIAPIdentifierToIPTpe(string Id)
        {
            switch (Id)
            {
                case "com.sollenex.mobile.tinydicedungeon.google.t02_hard": return IPTpe.Uct_Dce_L1; 
                case "com.sollenex.mobile.tinydicedungeon.google.t05_hard":return IPTpe.Uct_Dce_L2; 
                case "com.sollenex.mobile.tinydicedungeon.google.t10_hard": return IPTpe.Uct_Dce_L3; 
                case "com.sollenex.mobile.tinydicedungeon.google.t20_hard":return IPTpe.Uct_Dce_L4; 
                case "com.sollenex.mobile.tinydicedungeon.google.t50_hard": return IPTpe.Uct_Dce_L5; 
                case "com.sollenex.mobile.tinydicedungeon.google.t60_hard": return IPTpe.Uct_Dce_L6; 
                case "com.sollenex.mobile.tinydicedungeon.google.t05_nbp": return IPTpe.MnstrBgn_1; 
                case "com.sollenex.mobile.tinydicedungeon.google.t07_nbp": return IPTpe.MnstrBgn_2; 
                default: throw new Exception("IPD Nfound"); 
            }

        }
    }
}
