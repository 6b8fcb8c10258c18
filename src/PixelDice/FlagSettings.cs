/*
 * Holds static feature and sale switches; SetFlags turns both sale flags off, so reads before it
 * is called may see other values.
 */
namespace PixelDice
{
	class FlagSettings
	{
		static internal bool IsGoogleSummerSale = false;
		static internal bool IsGoogle40SummerSale = true;
		static internal bool Feature_SpiritWorldDisabled = true;
		static internal bool SaveIsEncrypted = true;
		static internal void SetFlags()
		{

			IsGoogleSummerSale = false;
			IsGoogle40SummerSale = false;

		
			
		
		}



	}
}
