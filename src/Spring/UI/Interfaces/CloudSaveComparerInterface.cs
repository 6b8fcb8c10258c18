/*
 * Defines a panel that displays cloud save data passed in as a string. It is set up with its
 * viewable area, drawn at a panel location and laid out again on rotation.
 */
using SEngine;

namespace Spring.UI.Interfaces
{
	public interface CloudSaveComparerInterface
	{
		void Initialize(Microsoft.Xna.Framework.Vector2 viewableDisplayArea);
		void SetDataToDisplay(string data);
		void DrawCloudSaveComparer(Microsoft.Xna.Framework.Vector2 panelLocation, Microsoft.Xna.Framework.Graphics.Texture2D spritesheet, SpringFont springfont, Microsoft.Xna.Framework.Graphics.SpriteBatch spritebatch);

		void SetPositionsOnRotate();
	}
}
