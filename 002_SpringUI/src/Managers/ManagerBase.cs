using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Constructors;

namespace Spring.UI.Managers
{
	/// <summary>
	/// Holds no state or behaviour of its own.
	/// </summary>
	internal class ManagerBase
	{
		public ManagerBase ()
		{
		}
	}
}
