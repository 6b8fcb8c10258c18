/*
 * Prepares the camera for overworld mode, then passes update and draw calls to one
 * OverworldManager. The constructor sets the current and target world origin to (256, 192) at
 * scale 2. Because both match, no zoom transition is left to run. The zoom origin (512, 384) is
 * that origin times the scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.Overworld
{
	class Overworld_ModeManager
	{
		OverworldManager overworldmanager;
		
		public Overworld_ModeManager(Player localplayer, SpriteFont GameFont, ref int SelectedLocalPlayerID)
		{
			Game1.TargetWorldOriginandScale = new Vector3(256f,192f,2f);
			Game1.WorldOriginandScale = new Vector3(256f,192f,2f);
			
			Game1.ZoomOrigin = new Vector2(512f, 384f);
			
			if(overworldmanager == null)
			{	overworldmanager = new OverworldManager(localplayer, GameFont, ref SelectedLocalPlayerID);
			}
			else
			{	overworldmanager.CreateAutoHintUI(localplayer, SelectedLocalPlayerID);
				
				overworldmanager.layoutmanager.ResetBuildings(localplayer, SelectedLocalPlayerID, GameFont);
			}
		}
		
		/// <summary>
		/// This method takes MultiTouchTapArray before ReleaseTapArray, but Updateoverworldmanager
		/// takes them in a different order. The arguments are matched by name here, so reordering
		/// either list needs care.
		/// </summary>
		public void UpdateOverworld(float DeltaTime, Vector2 OffsetInScreenSpace, 
		                            Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont,
		                           bool DragActive, ref Vector2 DragVectorThisFrame, Vector2[] ReleaseTapArray,
		                           Vector2[] MultTouchTouchLocations,
		                           ref int SelectedLocalPlayerID, Vector2 TouchStartLocation, Game1 Game1Instance)
		{	
			overworldmanager.Updateoverworldmanager(DeltaTime, OffsetInScreenSpace, ReleaseTapArray, localplayer, GameFont,
			                                       DragActive, ref DragVectorThisFrame, MultTouchTouchLocations, ref SelectedLocalPlayerID, TouchStartLocation
			                                        , MultiTouchTapArray, Game1Instance);
		}
		
		public void DrawOverWorldManager(SpriteBatch pointspritebatch, Texture2D OverWorldSheet, Vector2 OffsetInScreenSpace, 
		                                 SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
		{	overworldmanager.DrawOverWorldManager(pointspritebatch, OverWorldSheet, OffsetInScreenSpace, pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet);
		}
	}
}
