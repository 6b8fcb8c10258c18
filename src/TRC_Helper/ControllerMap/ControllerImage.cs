/*
 * Draws a controller picture as a GameObject. The constructor picks a fixed rectangle for Shield,
 * DUALSHOCK or XBOX, calls SetDrawOriginToCentre after setting it and stores the scale; any other
 * type throws. Drawing hands the offset and sheet to the base Draw.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;

namespace TRC_Helper.ControllerMap
{
	public class ControllerImage : GameObject
	{
		public ControllerImage (ControllerType controllertype, float Scale)
		{
			switch (controllertype)
			{
			case ControllerType.Shield:
				DrawRect = new Rectangle (0, 0, 187, 127);
				SetDrawOriginToCentre();
				break;
			case ControllerType.DUALSHOCK:
				DrawRect = new Rectangle (0, 0, 167, 117);
				SetDrawOriginToCentre();
				break;
			case ControllerType.XBOX:
				DrawRect = new Rectangle (0, 0, 188, 109);
				SetDrawOriginToCentre();
				break;
			default:
				throw new Exception ("NOT DONE");
			}	

			scale = Scale;
		}

		public void UpdateControllerImage()
		{
	
		}

		public void DrawControllerImage(Vector2 Offset, SpriteBatch pointspritebatch,Texture2D ControllerSheet)
		{		
			this.Draw (pointspritebatch, ControllerSheet, Offset);
		}


	}
}
