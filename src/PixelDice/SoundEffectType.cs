namespace PixelDice
{
    //WHEN USING THE MULTIPLAYER SYSTEM SOUNDS ARE CONVERTED INTO BYTES AND SENT TO OTHER DEVICES.  THEY ARE THEN CONVERTED BACK TO SOUNDS OF THE SAME TYPE.
    //CHANGING THE ORDER OF THESE SOUND EFFECTS WOULD CAUSE THE WRONG SOUND EFFECT TO BE REPLAYED ON THE CLIENT DEVICE
    //THEREFORE DON'T CHANGE THE ORDER.   ADD ANY NEW SOUND EFFECTS TO THE END.   THANKS!
    public enum SoundEffectType
    {
        /// <summary>
        /// Each value's number is what gets sent between multiplayer devices, so the order must
        /// stay fixed and new sounds go only at the end.
        /// </summary>
        DicaBuildSound1,
        LerpDiceToCentre,

        DiceBirth,
        InGame_SubdueActivated,
        DiceSmashStart,
        DiceSmashSpinInStart,
        DiceSmashExplosion,
        MoneySound,
        MenuBtn_Confirm,
        MenuBtn_Back,
        MenuBtn_Navigate,
        MenuBtn_Wrong,
        MenuBtn_MicroConfirm,
        MenuBtn_MicroCancel,
        MenuBtn_Prev,
        MenuBtn_Next,
        MenuBtn_Smash,
        /// <summary>
        /// Several values sit on this one line but each still takes its own number in order.
        /// </summary>
        MenuBtn_Kaching, Menu_SelectSmall_ForWheel, WheelComplete,
        LevelUp,
        Defeated,
        Revive,
        StopDice,
        StopDice6,
        StopDiceOne,
        StopDiceAI,
        MenuBtn_Select,
        InGame_BossLands,
        INgameSubdueActuve,
        InGameMonsterCaptured,
        InGamePoisonDamage,
        InGame_CaptureDiceSlideOff,
        InGame_CaptureDiceSlideOn,
        InGame_CaptureDiceStop,
        InGameDouble,
        InGame_MonsterDead,
        PVP_BreakLock,
        PVP_CycleCritical,
        PVP_OpenCrate,
        TreasureRoom_ChestOpen,
        CoinBounce,
        Attack_Meteor_Boulder,
        Attack_LandBoulder,
        Attack_Sword,
        Attack_FireBall,
        Attack_CurvyFireBalll_WaveAttack,
        Attack_SpinnyThings,
        Attack_Lightning,
        Attack_MeteorSower,
        AttakSpikes,
        Attack_Splash,
        AttackStart_Sword,
        AttackStart_Meteor_Boulder,
        AttackStart_FireBall,
        AttackStart_CurvyFireBalll_WaveAttack,
        AttackStart_SpinnyThings,
        Attack_Drip,
        AttackStart_MeteorSHower,
        /// <summary>
        /// These are the newest sounds, so any further sound goes after SwipeToTown.
        /// </summary>
        RepairBuilding, SwipeToTown,
        DiceMove1
    }
}
