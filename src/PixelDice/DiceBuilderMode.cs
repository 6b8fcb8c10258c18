/*
 * Four public builder modes, from Build (0, the default) to Enhance (3).
 */
namespace PixelDice
{
	public enum DiceBuilderMode{
		Build,
		Repair,
		Defrost,
		Enhance
	}
}
