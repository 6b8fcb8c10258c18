/*
 * Public floor kinds from None at 0 to DarkBlueDirt at 18, with the trailing length equal to 19.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
	public enum DungeonFloorType{
		None,
		LargeTiles,
		Dirt,
		ArchwayBases,
		BlueMarble,
		SoilAndBoulders,
		Sand,
		WoodenSlats,
		UndergroundPipes,
		JungleFloor,
		WaterBelow,
		Lava,
		Riverside,
		FrozenLake,
		GreySand,
		TrainTracks,
		WaterfallGround,
		YellowishGreenDirt,
		DarkBlueDirt,
		length
	}
}
