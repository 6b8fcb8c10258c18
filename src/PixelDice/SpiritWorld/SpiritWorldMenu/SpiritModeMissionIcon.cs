/*
 * Mission icon type whose constructor, update and draw methods are all empty.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.SpiritWorld.SpiritWorldMenu
{
	class SpiritModeMissionIcon
	{
		public SpiritModeMissionIcon()
		{

		}

		public void UpdateMissionIcon()
		{

		}

		public void DrawMissionIcon()
		{

		}
	}
}
