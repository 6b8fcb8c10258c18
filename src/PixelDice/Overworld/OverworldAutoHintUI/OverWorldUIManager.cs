/*
 * A thin wrapper that passes construction, per-frame update, drawing and hint-text lerp calls
 * straight on to its single AutoHintUIManager, keeping the overworld's UI behind one object.
 */
using PixelDice.AutoHint;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Overworld;
using PixelDice.SaleSystem;


namespace PixelDice.Overworld.OverworldAutoHintUI
{
	// currently only the AutoHintUIManager for hintportraitID.
	internal class OverWorldUIManager
	{
		AutoHintUIManager hintportraitsmanager;

		/// <summary>
		/// The portrait manager is built once here, so its entry list reflects the characters with
		/// hints at this moment.
		/// </summary>
		public OverWorldUIManager(Player localplayer, int SelectedLocalPlayerID)
		{
			hintportraitsmanager = new AutoHintUIManager(localplayer, SelectedLocalPlayerID);
		}
		public void LerpOffForHintText(bool LerpOff)
		{
			hintportraitsmanager.DeactivateElementsForHintText(LerpOff);
			return;
		}

		public void UpdateOverWorldUI(float DeltaTime, Vector2[] ReleaseTapArray, bool DragActive,
			ref Vector2 DragVectorThisFrame, Vector2 TouchStartLocation, Player localplayer, ref int SelectedLocalPlayerID, Vector2[] MultiTouchTapArray)
		{
			// SelectedLocalPlayerID and the drag vector go through by ref, so changes made by the
			// bar reach the caller.
			hintportraitsmanager.UpdateAutoHintUIManager(DeltaTime, ReleaseTapArray, DragActive, ref DragVectorThisFrame, TouchStartLocation, localplayer, ref SelectedLocalPlayerID, MultiTouchTapArray);
		}

		public void DrawOverWorldUI(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
		{

			hintportraitsmanager.DrawAutoHintUIManager(pointspritebatchtoplayer, SpriteSheet, GameFont);

		}
	}
}
