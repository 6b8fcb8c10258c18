/*
 * Declares one button field and an empty constructor; no logic runs here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice.Metrics;
namespace PixelDice.MonsterHunter.MonsterHunterHuntPurchaseScreen
{
	internal class GasManager
	{
		private BackOKButton AddGassButton;
		public GasManager()
		{
		}
	}
}
