/*
 * Internal two-member enumeration: ResetStaminaForThisHero is 0 and
 * ResetMultiPlayerStaminaForThisHero is 1.
 */
namespace PixelDice
{
	enum BuyThisThingWithUncutDice
	{
		ResetStaminaForThisHero,
		ResetMultiPlayerStaminaForThisHero
	}
}
