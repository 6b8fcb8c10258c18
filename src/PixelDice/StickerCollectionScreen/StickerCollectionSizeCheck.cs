/*
 * Sizes the sticker grid from monster data, using only non-null entries before
 * FirstEvolvedMonster. Height is the largest StickerSet and Width the largest StickerSetteir, each
 * plus one to turn a highest index into a count, so sets 0–4 give Height 5.
 */
namespace PixelDice.StickerCollectionScreen
{
	internal class StickerCollectionSizeCheck
	{
		internal static int Width;

		internal static int Height;

		internal static void SetWidthAndHeightOfStickerCollectionArray()
		{
			Width = 0;
			Height = 0;
			for (int i = 0; i < MonsterData.monstersdataobjects.Length; i++)
			{
				if (MonsterData.monstersdataobjects[i] != null && i < GameFlags.FirstEvolvedMonster)
				{
					if (MonsterData.monstersdataobjects[i].StickerSet > Height)
					{
						Height = MonsterData.monstersdataobjects[i].StickerSet;
					}
					if (MonsterData.monstersdataobjects[i].StickerSetteir > Width)
					{
						Width = MonsterData.monstersdataobjects[i].StickerSetteir;
					}
				}
			}
			Height++;
			Width++;
		}
	}
}
