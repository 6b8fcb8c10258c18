/*
 * Creates a shared UniqueRandomizer with the bounds 0 and 15 on the first call, takes a value from
 * it and returns ReturnString. None of the switch cases assigns ReturnString, so every call
 * returns "null string".
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.ShopInterirors
{
	namespace SaleCamp
	{
		class SaleInfoManager
		{
			static PixelDice.UniqueRandomizer uniquerandomizer;

			public SaleInfoManager ()
			{
			}
			internal static string GetTextForGoogleSaleCamp()
			{
				string ReturnString = "null string";
				// The randomizer is static, so it is created once and kept for later calls.
				if (uniquerandomizer == null)
				{
					uniquerandomizer = new PixelDice.UniqueRandomizer (0, 15);
				}

				switch (uniquerandomizer.GetValue ())
				{
					case 0:
						break;
					case 1: 
						break;
					case 2: 
						break;
					case 3: 
						break;
					case 4: 
						break;
					case 5: 
						break;
					case 6: 
						break;
					case 7: 
						break;
					case 8: 
						break;
					case 9: 
						break;
					case 10: 
						break;
				}


				return ReturnString;
			}


		}
	}
}
