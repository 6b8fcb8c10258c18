/*
 * Nine kinds pinned explicitly to 0 through 8; None at 0 is the default.
 */
namespace PixelDice
{
	public enum Element_Or_AttackType{

		None=0,
		Fire=1,
		Water=2,
		Forest=3,
		Neutral=4,
		AllElements=5,
		Attack_Standard=6,
		Posion=7,
		Health=8

	}
}
