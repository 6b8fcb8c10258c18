/*
 * Declares a class with only an empty parameterless constructor and no state.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Spring.UI.Managers
{
	internal class ManagerBase
	{
		public ManagerBase ()
		{
		}
	}
}
