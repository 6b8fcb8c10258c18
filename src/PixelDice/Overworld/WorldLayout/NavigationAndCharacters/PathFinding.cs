namespace PixelDice.Overworld.WorldLayout.NavigationAndCharacters
{
	/// <summary>
	/// Empty placeholder with no members.
	/// </summary>
	class PathFinding
	{
			
		public PathFinding ()
		{
			
		}
	}
}
