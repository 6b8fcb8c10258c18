/*
 * Public modes for the customization screen, numbered implicitly from CharacterSelect at 0.
 */
namespace PixelDice
{
	public enum CustomizationMode
	{
		CharacterSelect,
		CaptureDiceView,
		CaptureDiceViewSetUp,
		DiceSelectSetUp, //e.g. at gameplay start
		DiceSelect,//build new dice
		SelectItems,
		SelectItemsSetUp,
		SelectColour,
		ForceToMapView,
		ForceToLevelSelect,
		ForceToHeroDiceSelect,
		ForceToMonsterDiceSelectForMonsterWithoutDice,
		ForceToHeroSelect,
		ForceToMonsterSlot,
		ForceToEmptyMonsterSlot,
		ForceToMonsterDiceSelect,
		ForceToMonsterSelect,
		ForeToCaptureDice,
		ForceToItemSelect,
		ForceToDNAView,
		ForceToTownView,
		ForceToFreeMonsterEcoView,
		ForceToFirstMonsterWithUnnasignedDice,
		ForceToHuntersHouse,
		/// <summary>
		/// None sits at 24, not 0, so an unset field reads as CharacterSelect; OverworldView
		/// follows it at 25.
		/// </summary>
		None,
		OverworldView
	}
}
