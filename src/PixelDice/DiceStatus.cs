/*
 * Six dice states numbered 0 to 5; Locked is the default.
 */
namespace PixelDice
{
	public enum DiceStatus{
		Locked,
		PlansAvailableTobuy,
		Unlocked_PlansPurchased,
		Unlocked_And_Built,
		Frozen,
		Smashed
	}
}
