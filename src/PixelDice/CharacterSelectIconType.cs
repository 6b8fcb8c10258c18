/*
 * Icon kinds for character selection; Hero is 0, so default(CharacterSelectIconType) is Hero.
 */
namespace PixelDice
{
	public enum CharacterSelectIconType
	{
		Hero,
		HeroLocked,
		HeroLocked_Info,
		MonsterSlotActiveFull,
		MonsterSlotActiveEmpty,
		MonsterSlotActiveLocked,
		BackUpMonster_Full,
		BackUpMonster_Empty,
		BackUpMonster_Locked,
		BackUpMonsterSlotPremium
	}
}
