/*
 * Screen modes with None first, making None the default value (0).
 */
namespace PixelDice
{
	public enum CharacterSlectScreenMode {
		None,
		LevelSelect,
		MonsterSelect,
		HeroSelect,
		Customize
	}
}
