/*
 * Seven shard kinds, starting with normal at 0, so the trailing Count equals 7.
 */
namespace PixelDice
{
	public enum DiceShardType{
		normal,
		rare,
		fire,
		water,
		Forest,
		Health,
		Ultra_Rare,
		Count
	}
}
