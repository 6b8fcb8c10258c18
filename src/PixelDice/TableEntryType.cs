/*
 * Names table row kinds as 19 integers from 0, covering uncut dice packs, gold rows, coin
 * multipliers and leaderboard rows.
 */
namespace PixelDice
{
    public enum TableEntryType
    {
        UncutDice_Pack_Lvl1,
        UncutDice_Pack_Lvl2,
        UncutDice_Pack_Lvl3,
        UncutDice_Pack_Lvl4,
        UncutDice_Pack_Lvl5,
        UncutDice_Pack_Lvl6,

        /// <summary>
        /// Gold rows start at 6, right after the six pack levels at 0 to 5, so for levels 1 to 5 a
        /// gold row's value is its pack row's value plus 6.
        /// </summary>
        Gold_FromUncutDice_Lvl1,
        Gold_FromUncutDice_Lvl2,
        Gold_FromUncutDice_Lvl3,
        Gold_FromUncutDice_Lvl4,
        Gold_FromUncutDice_Lvl5,

        CoinDoubler,
        CoinTiuple,

        MonsterBargainPack1,
        Leaderboard,
        LeaderboardSelf,

        LeaderboardHeading,
        LeaderboardMainHeading,
        Leaderboard_RankUp,
    }
}
