/*
 * Builds and draws a labelled controller diagram from a ControllerDescription: the constructor
 * creates one ControllerImage for the type and one ButtonPointer per entry, in list order, all
 * with the same scale. Each draw call adds vLocation to the caller's offset, draws the image first
 * and then every pointer after it in list order, all from the same sheet. The update method does
 * nothing.
 */
using System;
using SEngine;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace TRC_Helper.ControllerMap
{
	public class ControllerMapManager : Object
	{
		ControllerImage controllerimage;
		List<ButtonPointer> buttonpointers;
		public Vector2 vLocation;

		public ControllerMapManager(ControllerDescription controllerdescription, float Scale)
		{
			controllerimage = new ControllerImage (controllerdescription.controllertype,Scale);
			buttonpointers = new List<ButtonPointer> ();

			for (int a = 0; a < controllerdescription.controllerDescriptors.Count; a++) 
			{
				buttonpointers.Add (new ButtonPointer (controllerdescription.controllerDescriptors [a],controllerdescription.controllertype, Scale));
			}

		}

		public void UpdateControllerMapManager()
		{

		}

		public void DrawControllerMapManager(Vector2 Offset,SpriteBatch pointspritebatch,Texture2D ControllerSheet, SpringFont gamefont)
		{
			controllerimage.DrawControllerImage (Offset + vLocation, pointspritebatch, ControllerSheet);

			for (int a = 0; a < buttonpointers.Count; a++) 
			{
				buttonpointers [a].DrawButtonPointer (Offset + vLocation, pointspritebatch, ControllerSheet, gamefont);
			}
		}
	}
}
