/*
 * Pairs a display string with a controller button; the constructor stores both in public fields
 * that callers can still change afterwards.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;

namespace TRC_Helper.ControllerMap
{
	public class ControllerDescriptEntry : Object
	{
		public ControllerDescriptEntry(string _Display, ControllerButton _controllerbutton)
		{
			Display = _Display;
			controllerbutton = _controllerbutton;
		}

		public string Display;
		public  ControllerButton controllerbutton;
	}
}
