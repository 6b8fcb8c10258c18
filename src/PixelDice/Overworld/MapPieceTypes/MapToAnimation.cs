namespace PixelDice.Overworld.MapPieceTypes
{
	/// <summary>
	/// Which town pieces play an animation. No animation frames of the overworld sheet are in the
	/// code, so every piece is set still.
	/// </summary>
	class MapToAnimation
	{
		internal static void SetAnimatedObject(MapPiece mappiece)
		{
			mappiece.IsAnimating = false;
		}
	}
}
