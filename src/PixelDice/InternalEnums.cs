/*
 * Defines the small value sets the game uses for states, modes, items, dice and monsters, plus one
 * static class with no members. No member is given an explicit value, so each one counts up from 0
 * in declaration order, and the first member of each enum is what an uninitialised field of that
 * type holds. Reordering or inserting members therefore changes the numbers behind existing names.
 */
using System;

namespace PixelDice
{
    /// <summary>
    /// Being static, this class cannot be instantiated, and it declares nothing.
    /// </summary>
    internal static class MiscClass
    {
    }

    /// <summary>
    /// An unassigned field of this type reads as NotActive, because that member is 0.
    /// </summary>
    public enum MonsterCatcherStageActive { NotActive, Ready2, Active, FadingOut, };

    /// <summary>
    /// Available is 0 and is the default. The three tutorial states sit between Selected (2) and
    /// NotAvailable (6).
    /// </summary>
    public enum DiceCaptureItemState { Available, Captured, Selected, CaptureProgressTutorial, CaptureTutorial, SelectDiceTutorial, NotAvailable, NotAquired }

    public enum DiceDrawState { HUD, Character, Special }

    /// <summary>
    /// FreshStart is 0, so a RestartData that is never set means a fresh start.
    /// </summary>
    public enum RestartData { FreshStart, RestartActualBattle, RestartEnd }

    public enum ArenaWheelMode { CharacterSelect, ArenaSelect, DemoWheel }

    public enum LockState { RawLock, PageLock, CoinUnlock, DecorationFound }

    /// <summary>
    /// Idle is 0, so a new character state starts as Idle.
    /// </summary>
    public enum CharacterState { Idle, Sit01, Sit02, Swing, Die, Recover }

    /// <summary>
    /// Busy, not Idle, is 0. A default NpcState is therefore Busy, and Idle is the last value, 8.
    /// </summary>
    public enum NpcState { Busy, ReadyToDrop, SpeakingToCharacter, Talktalk, Waiting, Wandering, MovingIn, MovingOut, Idle };

    public enum ShowCharacters { CharactersVisibleAlways, CharactersVisibleOnlyWhenMoving };

    /// <summary>
    /// Has a single member, unlockall, with value 0.
    /// </summary>
    public enum INAPPPURCHASE
    {
        unlockall,
    }

    /// <summary>
    /// Shares two names with GlobalOffsetTypeDemo, but the values differ. Here item_offset is 1 and
    /// dungeon_item_offset is 4, while in the demo enum they are 8 and 7. Converting between the
    /// two through an integer would land on a different name.
    /// </summary>
    public enum GlobalOffsetType
    {
        dungeon_Rock_Offset,
        item_offset,
        npc_offset,
        enemy_tower,
        dungeon_item_offset,
        stealth_heroes,
    }

    public enum GlobalOffsetTypeDemo
    {
        hero0_4_offset,
        hero5_9_offset,
        hero10_14_offset,
        hero15_19_offset,
        sleep_anim,
        bubble_anim,
        grass_offset,
        dungeon_item_offset,
        item_offset,
        dungeontile_offset,
    }

    /// <summary>
    /// None is 0, so a default DiceState carries no dice type. TYPE_MULTI is 5, the same number as
    /// E_DiceBonus.TYPE_MULTI.
    /// </summary>
    public enum DiceState { None, AttackDice, HealDice, EnergyDice, AttackDice2, TYPE_MULTI }

    /// <summary>
    /// Five bonuses take 0 to 4, and TYPE_MULTI takes 5.
    /// </summary>
    public enum E_DiceBonus { SUCKERPUNCH_DAMAGE, WOLF_ATTACK, FAWN, HOLY_LIGHT_ATTACK, RAT_POISON_ATTACK, TYPE_MULTI };

    public enum LockRequirementType { AnyLoginTypeEnabled, ActualArenaWin, ActualControllerPress, BeatArenaXTImes, AccelerometerShake, PlayerLevel, SpecificCharacterLevel, NumberOfCharactersInParty }

    /// <summary>
    /// Values follow declaration order: AxeOfAnnihilation is 0, ThrowingSword 11, DaggerThrowing 13
    /// and ItemUpgrade_01 26. Inserting an item in the middle renumbers every later one, so any
    /// integer already held for an item would then name a different one.
    /// </summary>
    public enum kItemType
    {
        AxeOfAnnihilation,
        BattleAxe,
        Flail,
        GoldenCane,
        KatanaSword,
        Knife,
        Knobkerrie,
        Pill,
        PointyStick,
        SmallLight,
        Tomagotchi,

        ThrowingSword,

        SkullPlus,

        DaggerThrowing,
        BossAbility_CorruptedBonesGiveHealthBack,
        BossAbility_SnakeSkin,
        BossAbility_Hypnosis,
        LeaderBossAbility_CorruptedBonesGiveHealthBack,
        LeaderBossAbility_SnakeSkin,
        LeaderBossAbility_Hypnosis,
        BossAbility_BlockPotion,
        BossAbility_RageMeter,
        LeaderBossAbility_BlockPotion,
        LeaderBossAbility_RageMeter,
        BossAbility_PoisonCritter,
        LeaderBossAbility_PoisonCritter,

        ItemUpgrade_01,
        ItemUpgrade_02,
        ItemUpgrade_03,
        ItemUpgrade_04,
        ItemUpgrade_05,
        ItemUpgrade_06,

        /// <summary>
        /// AddStat_0 to AddStat_9 are contiguous, at 32 to 41. AddStat_0 plus n gives AddStat_n
        /// only while nothing is inserted between them.
        /// </summary>
        AddStat_0,
        AddStat_1,
        AddStat_2,
        AddStat_3,
        AddStat_4,
        AddStat_5,
        AddStat_6,
        AddStat_7,
        AddStat_8,
        AddStat_9,

        CorruptedBone,
        KillerZombieBone,
        DiabloBone,
        FlamingBone,

        BoneDust1,
        BoneDust2,
        BoneDust3,
        BoneDust4,

        HolyHorseShoe_FanOfManyColours,
        HolyHorseShoe_ConstellationStars,
        HolyHorseShoe_LimeWedge,
        HolyHorseShoe_Pacman,
        HolyHorseShoe_GreyPill,
        HolyHorseShoe_Darts,
        HolyHorseShoe_Diamond,
        HolyHorseShoe_BombtasticOrb,
        HolyHorseShoe_Haze,
        HolyHorseShoe_WildWest,
        HolyHorseShoe_Yin_Yang,
        HolyHorseShoe_NeonApples,
        HolyHorseShoe_GTR_TURBO,
        HolyHorseShoe_JohninLiberty,
        HolyHorseShoe_ShotToSmithereens,
        HolyHorseShoe_STREET_WALL,

        ArgyleString_Green,
        ArgyleString_Purple,
        ArgyleString_Orange,
        ArgyleString_Blue,
        ArgyleString_Yellow,
        ArgyleString_Red,

        DumbBells_Emerald,
        DumbBells_Sapphire,
        DumbBells_Topaz,
        DumbBells_Ruby,
        DumbBells_Diamond,
        DumbBell_Practice,
        DumbBells_Amythyst,

        Banana_UntouchedBanana,
        Banana_11_OutOf_10,
        Banana_MonkeyPrize,
        Banana_BulletRoll,
        Banana_Optimised,
        Banana_FreyBanana,
        Banana_GoldenBanana,

        TennisBall_CoolBeanz,
        TennisBall_TheBobby,
        TennisBall_BlueGumboot,

        PopBottles_PopeuropVelvetRed,
        PopBottles_PopeuropVelvetPurple,
        PopBottles_PopeuropVelvetGreen,
        PopBottles_PopeuropVelvetBlue,
        PopBottles_PopeuropVelvetYellow,
        PopBottle_Laytho,

        GreenChip_Green,
        RedChip_Red,
        WhiteChip_White,

        BluntedSword,
        FlexibleDefence,

        ScrollPower_01,
        ScrollPower_02,
        ScrollPower_03,
        ScrollDeath_01,
        ScrollDeath_02,
        ScrollDeath_03,
        ScrollGhost_01,
        ScrollGhost_02,
        ScrollSpirit_EasySteal,
        ScrollAnimalHypnosis,
        ScrollEducatedAnimals,
        ScrollPoisonTrap,
        ScrollAlwaysConnected,
        ScrollAnimalAlly,
        ScrollTurtleAlliance,
        ScrollSoulSucker,
        ScrollBroken,
        ScrollFireBreathAlly,
        ScrollInvincibility_00,
        ScrollInvincibility_01,
        ScrollRage,
        ScrollSpecialKitty,
        ScrollGoldenPower,
        ScrollMagicShield,
        ScrollKing,
        ScrollQueen,
        ScrollPrince,
        ScrollPrincess,

        ScrollFire_01,
        ScrollFire_02,
        ScrollFire_03,
        ScrollFire_04,
        ScrollFire_05,
        ScrollFire_06,

        ScrollLightningStrike_01,
        ScrollLightningStrike_02,
        ScrollLightningStrike_03,
        ScrollLightningStrike_04,
        ScrollLightningStrike_05,
        ScrollLightningStrike_06,

        ScrollIncrease_01,
        ScrollIncrease_02,
        ScrollIncrease_03,
        ScrollIncrease_04,
        ScrollIncrease_05,
        ScrollIncrease_06,
        ScrollIncrease_07,
        ScrollIncrease_08,
        ScrollIncrease_09,
        ScrollIncrease_10,
        ScrollIncrease_11,
        ScrollIncrease_12,
        ScrollIncrease_13,

        DaggerBarrage,
        BuildTeam,
        EndlessPaper,
        FireCloud,
        Incinerator,
        Mangosteen,
        MexicoExtraPoutine,
        MexicoPoutine,
        WolverineClaws,

        KillerWindupToy,
        NinjaStar,
        NinjaStarPack,
        FootPull,
        StickyFoot,
        StompSemtexDispenser,

        StraightJacket,
        UnstableSteroid,

        HotSpot,

        EmptyFlask1,
        EmptyFlask2,
        EmptyFlask3,
        EmptyFlask4,
        BattleBrew,
        CatnipExtract,
        JackFlash,

        YFires,

        CyberChip,

        SharpBaby,

        MagicWindupSphereVictory,
        MagicWindupSphereFireBreath,
        MagicWindupSphereFireBreathPack,
        MagicWindupSphereLightning,
        MagicWindupSphereLightningPack,
        MagicWindupSphereMagicalTreasure,
        MagicWindupSphereMagicalTreasurePack,
        MagicWindupSphereStealthBonus,
        MagicWindupSphereStealthBonusPack,

        StoneSculpture,
        BarowCoinMachine,
        PinHead,
        TwinSmashers,

        WallPaintWand,

        DustRipperTripple,
        CrystalBelch,

        DungeonSnake,
    }

    /// <summary>
    /// All is the default at 0. Ready1 to Ready4 follow Success, at 3 to 6.
    /// </summary>
    public enum ItemAbilityMode { All, Select, Success, Ready1, Ready2, Ready3, Ready4 }

    public enum MonsterParty { Player_Five, Enemy_Five_Active, }

    /// <summary>
    /// Sword is 0, the six Ghost members run from 10 to 15, and the list ends at 45 with 46 members
    /// in total.
    /// </summary>
    public enum MonsterList
    {
        Sword, Sword2, Lorica, Pot, Yanmo, Zyn, Panda, Boc, Conch, Stickie, Ghost1, Ghost2, Ghost3, Ghost4, Ghost5, Ghost6,
        Spirit_Wraith, Spirit_Banshee, Spirit_Skeleton, Spirit_Fallen_Angel, Spirit_Goddess, Spirit_Angel,
        Gold_Snake, Black_Sphinx, Gold_Sphinx, Catatafish, Magpie, Parrot, Snake, Slime, Thief, Turtle,
        Cardiff, Joe, Keeley, Marty, Rob, Dab, Arena_Boy, Arena_Girl, Arena_Boy_Two, Arena_Girl_Two, Arena_Boy_Three, Arena_Girl_Three, Arena_Boy_Four, Arena_Girl_Four,
    }

    /// <summary>
    /// Eight colours from White, which is 0, to Pink, which is 7.
    /// </summary>
    public enum MonsterCaptureColour { White, Green, Blue, Red, Purple, Orange, Yellow, Pink }

    public enum CaptureState { Normal, Captured }

    /// <summary>
    /// NotShuffling is 0, so a fresh shuffle state means no shuffle is running. The remaining
    /// members run from 1 to 7 in the order they are declared.
    /// </summary>
    public enum DiceShuffleState
    {
        NotShuffling,
        MovingIntoPosition,
        ShowingMagicWord,
        BeginningRolls,
        ExplodingDice,
        Shuffling,
        EndOfShuffle,
        WaitingForUserInput
    }

    /// <summary>
    /// Count is 4, which equals the number of members before it, None included.
    /// </summary>
    public enum ItemBoxClickArea { MagicWords, InnerDice, OuterDice, None, Count }

    public enum HeroFlag { BurpToHealth, ReturnEnergy, ActionPointsForTurn }

    /// <summary>
    /// HeroAttackDice is 0, HeroHealDice 1 and HeroEnergyToDefense 2.
    /// </summary>
    public enum DiceIndex { HeroAttackDice, HeroHealDice, HeroEnergyToDefense }

    /// <summary>
    /// Weapon is the default at 0, and BossAbility is the last member at 5.
    /// </summary>
    public enum EquipType { Weapon, Consumeable, Outfit, Helmet, Cane, BossAbility, }

    /// <summary>
    /// Random is 0, so a personality that is never assigned is Random.
    /// </summary>
    public enum EnemyPersonality
    {
        Random,
        FocusOnSelf,
        AlwaysHalfTheTeamHealthToGo,
        IncreasingWithEveryNewPlayerThatsDead,
        FocusWeakestHealth,
        FocusStrongestAttack,
        FocusWeakestDefense,
        SwitchUpWithMax2GoInTheSameOrder,
        SwitchUpWithMax3GoInTheSameOrder,
        SometimesThreateningSometimesDefensiveBallancedRandomBasedOnHealth,
    }

    /// <summary>
    /// The explicit int base is the same type C# uses when none is given. Default is 0 and Failure
    /// is 6.
    /// </summary>
    public enum StealState : int
    {
        Default,
        Stealing,
        FireballBurn,
        Success,
        Burped,
        Counter,
        Failure,
    }

    /// <summary>
    /// Only two values exist, and PreparingForAttack is 0, the default.
    /// </summary>
    public enum SecondaryState : int
    {
        PreparingForAttack,
        PreparingToAbsorb
    }

    /// <summary>
    /// The four Boss members take 9 to 12, after all the non-boss states that run from Idle at 0 to
    /// Absorb at 8.
    /// </summary>
    public enum VisualState : int
    {
        Idle,
        Attack,
        StealAttempt,
        StealSuccess,
        Death,
        Hypnotised,
        HypnotisedPermanently,
        Heal,
        Absorb,
        BossIdle,
        BossPassive,
        BossAttack,
        BossDeath
    }

    /// <summary>
    /// Each value equals the number of pieces stolen: Stolen_None is 0 and Stolen_3_pieces is 3.
    /// Three is the highest count this type can express.
    /// </summary>
    public enum ArmourState : int
    {
        Stolen_None,
        Stolen_1_piece,
        Stolen_2_pieces,
        Stolen_3_pieces
    }

}
