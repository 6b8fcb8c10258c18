/*
 * Five internal tiers, each pinned to the number its name ends in.
 */
namespace PixelDice
{
	enum Dispensertype{

		Red_0=0,
		Bronze_1=1,
		Silver_2=2,
		Gold_3=3,
		Diamond_4=4

	}
}
