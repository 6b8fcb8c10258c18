/*
 * Picks a main text by drawing a value from a randomizer that is created on first call and shared
 * by all later calls, then mapping that value to a localized string.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice.ShopInterirors.CryoBuilding{
	internal class CryInfo{
		private static UniqueRandomizer randomizer;
		internal static string GetMainText(){
			if(randomizer == null){
				randomizer =new UniqueRandomizer(0,8);
			}
			string strOut = " ";
			// Only a draw of 0 replaces the single-space default with localized text 2244; any
			// other draw returns the space.
			switch (randomizer.GetValue()){
				case 0:
					strOut = SEngine.Localization.Localization.GetText(2244);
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
			}
			return strOut;
		}
	}
}
