/*
 * Names the town characters as integers 0 to 30 in declaration order, with None after them at 31.
 */
namespace PixelDice.Overworld
{
    /// <summary>
    /// Teacher at 0, not None, is the default value, so a field that was never set reads as
    /// Teacher.
    /// </summary>
    enum NPCCharacterType
    {
        Teacher,
        MinerGuy,
        DiceBuilder,
        CaptureDiceGuy,
        DiceOlogistShopGuy,
        DaceSmasherGuy,
        ItemsKid,
        masseuse,
        ShopKeeperWife,
        EcoActivistGirl,
        Hero,
        PetMonsterKeeper,
        MonsterHunter,
        Architect,
        QuestFreedomFighter,
        MonsterBargainGirl,
        CinemaPerson,
        ConventionGirl,
        CostumeShopPerson,
        CryoPerson,
        HallOfRecordsPerson,
        JobCenterPerson,
        DyeGuy,
        MonsterpediaPerson,
        PunkRockClubGuy,
        LarryFromGoogle,
        GrowthChamberGuy,
        StickerMuseeumPerson,
        YardSalePerson,
        PoliceStationnGuy,
        OfficerJoe,
        /// <summary>
        /// None is 31, equal to the number of named characters before it.
        /// </summary>
        None
    }
}
