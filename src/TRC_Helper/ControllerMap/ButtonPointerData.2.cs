/*
 * Looks up fixed layout data for labelling one button on a controller diagram: for each supported
 * controller type and button it yields a rectangle, a draw origin, a text position and a text
 * justification. The single static method returns the rectangle and writes the other three through
 * ref and out parameters, so callers pass in their own text position and justification variables
 * and read them back afterwards. The text position is scaled by the engine's screen-ratio
 * multiplier on the way out, while the rectangle and origin come back unscaled. Combinations with
 * no table entry fall back to placeholder values.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;

namespace TRC_Helper.ControllerMap
{
	/// <summary>
	/// Holds no state; the constructor is empty and the lookup is done by the static GetPointer, so
	/// no instance is needed to call it.
	/// </summary>
	public class ButtonPointerData : Object
	{
		public ButtonPointerData()
		{
		}
			

		/// <summary>
		/// Selects the controller type first, then the button within it; each matched case sets all
		/// four outputs together. LocationForText and justification are ref, so on a miss they keep
		/// whatever the caller passed in, whereas DrawOrigin is out and comes back as zero and the
		/// return value is a 1x1 rectangle at 0,0. In every entry, Left justification pairs a
		/// negative DrawOrigin.X with a positive text X and Right justification the reverse, e.g.
		/// Shield B has origin X -52 and text X 98.
		/// </summary>
		public static Rectangle GetPointer(ControllerButton buttontoget,ControllerType controllertype,ref Vector2 LocationForText,
		 	ref TextJustification justification, out Vector2 DrawOrigin)
		{
			// Placeholder returned when no case matches, such as XBOX_BACK under Shield or
			// DUALSHOCK, which have no entry for it.
			Rectangle returnrect = new Rectangle(0,0,1,1);
			// An out parameter must be assigned on every path, including the misses, so it is
			// zeroed before the switch.
			DrawOrigin = Vector2.Zero;
			switch(controllertype)
			{
				// Shield layout: thirteen buttons, all named SHIELD_*; the same button names are
				// reused by the other two controller types with different geometry.
				case ControllerType.Shield:
					switch(buttontoget)
					{
						case  ControllerButton.SHIELD_B:	
							justification = TextJustification.Left;
							returnrect = new Rectangle(188,128,43,1);
							DrawOrigin = new Vector2(-52,8);
							LocationForText = new Vector2(98,-11);
							break;
						case  ControllerButton.SHIELD_X:
							justification = TextJustification.Left;
							returnrect = new Rectangle(232,128,24,1);
							DrawOrigin = new Vector2(-66,24);
							LocationForText = new Vector2(92,-27);
							break;	
						case  ControllerButton.SHIELD_A:
							justification = TextJustification.Left;
							returnrect = new Rectangle(0,128,60,32);
							DrawOrigin = new Vector2(-35,17);
							LocationForText = new Vector2(98,11);
							break;	
						case  ControllerButton.SHIELD_Y:
							justification = TextJustification.Left;
							returnrect = new Rectangle(188,122,45,1);
							DrawOrigin = new Vector2(-51,41);
							LocationForText = new Vector2(98,-44);
							break;	
						case ControllerButton.SHIELD_R3:
							justification = TextJustification.Center;
							returnrect = new Rectangle(242 ,0,1, 44);
							DrawOrigin = new Vector2(-24,-18);
							LocationForText = new Vector2(25,69);
							break;
						case ControllerButton.SHIELD_R2:
							justification = TextJustification.Right;
							returnrect = new Rectangle(188,125,59,1);
							DrawOrigin = new Vector2(119,24);
							LocationForText = new Vector2(-122,-27);
							break;
						case ControllerButton.SHIELD_L2:
							justification = TextJustification.Right;
							returnrect = new Rectangle(233,78,1,43);
							DrawOrigin = new Vector2(24,-19);
							LocationForText = new Vector2(-15,64);
							break;
						case ControllerButton.SHIELD_LStickX:
							justification = TextJustification.Center;
							// The width expression 56-30 evaluates to 26, the same as the LStickY
							// entry below.
							returnrect = new Rectangle(215 ,0,56-30,77);
							DrawOrigin = new Vector2(39,105);
							LocationForText = new Vector2(-40,-109);
							break;
						case ControllerButton.SHIELD_LStickY:
							justification = TextJustification.Center;
							returnrect = new Rectangle(188,0,56-30,77);
							DrawOrigin = new Vector2(-13 ,105);
							LocationForText = new Vector2(38,-109);
							break;
						case  ControllerButton.SHIELD_Left:
							justification = TextJustification.Left;
							returnrect = new Rectangle(188,78,43,43);
							DrawOrigin = new Vector2(-40,101);
							LocationForText = new Vector2(86,-107);
							break;
						case  ControllerButton.SHIELD_Left1:
							justification = TextJustification.Left;
							returnrect = new Rectangle(63,128,30,23);
							DrawOrigin = new Vector2(-57,83);
							LocationForText = new Vector2(90,-87);
							break;	
						case  ControllerButton.SHIELD_Right:
							justification = TextJustification.Right;
							returnrect = new Rectangle(213,130,43,43);
							DrawOrigin = new Vector2(79,101);
							LocationForText = new Vector2(-83,-107);
							break;
						case  ControllerButton.SHIELD_Right1:
							justification = TextJustification.Right;
							returnrect = new Rectangle(94,128,30,23);
							DrawOrigin = new Vector2(87,83);
							LocationForText = new Vector2(-90,-87);
							break;	
					
					}
					// Buttons without a case inside a controller's switch drop out here with the
					// defaults still in place.
					break;
				// DUALSHOCK layout covers the same thirteen buttons as Shield with its own
				// rectangles and offsets; only the SHIELD_* names are shared.
				case ControllerType.DUALSHOCK:
					switch(buttontoget)
					{
						case  ControllerButton.SHIELD_L2:
							justification = TextJustification.Right;
							returnrect = new Rectangle(237,11,15,1);
							DrawOrigin = new Vector2(94,-5);
							LocationForText = new Vector2(-96,2);
							break;
						case  ControllerButton.SHIELD_R2:
							justification = TextJustification.Right;
							returnrect = new Rectangle(221,33,22,1);
							DrawOrigin = new Vector2(95,28);
							LocationForText = new Vector2(-97,-31);
							break;
						case  ControllerButton.SHIELD_R3:
							justification = TextJustification.Left;
							returnrect = new Rectangle(221,16,35,7);
							DrawOrigin = new Vector2(-66,-14);
							LocationForText = new Vector2(104,17);
							break;
						// Unlike Shield, where Left and Right are justified to their own sides,
						// here both are Center, though their text X offsets still carry opposite
						// signs (-97 for Right, 97 for Left).
						case ControllerButton.SHIELD_Right:
							justification = TextJustification.Center;
							returnrect = new Rectangle(168,16,26,25);
							DrawOrigin = new Vector2(91,83);
							LocationForText = new Vector2(-97,-84);
							break;
						case ControllerButton.SHIELD_Left:
							justification = TextJustification.Center;
							returnrect = new Rectangle(194,16,26,25);
							DrawOrigin = new Vector2(-66,83);
							LocationForText = new Vector2(97,-84);
							break;
						case ControllerButton.SHIELD_Right1:
							justification = TextJustification.Right;
							returnrect = new Rectangle(221,24,17,8);
							DrawOrigin = new Vector2(93,62);
							LocationForText = new Vector2(-95,-65);
							break;
						case ControllerButton.SHIELD_Left1:
							justification = TextJustification.Left;
							returnrect = new Rectangle(239,24,17,8);
							DrawOrigin = new Vector2(-76,62);
							LocationForText = new Vector2(96,-65);
							break;
						case  ControllerButton.SHIELD_Y:
							justification = TextJustification.Left;
							returnrect = new Rectangle(216,0,40,8);
							DrawOrigin = new Vector2(-64,47);
							LocationForText = new Vector2(107,-50);
							break;	
						case  ControllerButton.SHIELD_X:
							justification = TextJustification.Left;
							returnrect = new Rectangle(216,11,20,3);
							DrawOrigin = new Vector2(-74,34);
							LocationForText = new Vector2(97,-37);
							break;	
						case  ControllerButton.SHIELD_B:
							justification = TextJustification.Left;
							returnrect = new Rectangle(216,9,33,1);
							DrawOrigin = new Vector2(-69,18);
							LocationForText = new Vector2(107,-21);
							break;	
						case  ControllerButton.SHIELD_A:
							justification = TextJustification.Left;
							returnrect = new Rectangle(168,0,46,15);
							DrawOrigin = new Vector2(-56,21);
							LocationForText = new Vector2(107,-8);
							break;	
						case ControllerButton.SHIELD_LStickX:
							justification = TextJustification.Center;
							returnrect = new Rectangle(168,42,1,57);
							DrawOrigin = new Vector2(53,103);
							LocationForText = new Vector2(-53,-106);
							break;
						case ControllerButton.SHIELD_LStickY:
							justification = TextJustification.Center;
							returnrect = new Rectangle(170,42,1,55);
							DrawOrigin = new Vector2(-52,103);
							LocationForText = new Vector2(53,-106);
							break;
					}
					break;
				// XBOX layout has the same thirteen buttons plus XBOX_BACK, which only this
				// controller type maps; under the other types XBOX_BACK falls through to the
				// placeholder values.
				case ControllerType.XBOX:
					switch(buttontoget)
					{
						case  ControllerButton.SHIELD_L2:
							justification = TextJustification.Right;
							returnrect = new Rectangle(203,36,15,1);
							DrawOrigin = new Vector2(96,18);
							LocationForText = new Vector2(-100,-21);
							break;
						case  ControllerButton.SHIELD_R2:
							justification = TextJustification.Center;
							returnrect = new Rectangle(195,0,1,21);
							DrawOrigin = new Vector2(31,-23);
							LocationForText = new Vector2(-31,50);
							break;
						case  ControllerButton.SHIELD_R3:
							justification = TextJustification.Center;
							returnrect = new Rectangle(195,22,1,21);
							DrawOrigin = new Vector2(-30,-23);
							LocationForText = new Vector2(30,50);
							break;
						case ControllerButton.SHIELD_Y:
							justification = TextJustification.Left;
							returnrect = new Rectangle(219,36,37,1);
							DrawOrigin = new Vector2(-65,35);
							LocationForText = new Vector2(104,-38);
							break;
						case ControllerButton.SHIELD_X:
							justification = TextJustification.Left;
							returnrect = new Rectangle(205,32,14,1);
							DrawOrigin = new Vector2(-80,19);
							LocationForText = new Vector2(97,-22);
							break;
						case ControllerButton.SHIELD_B:
							justification = TextJustification.Left;
							returnrect = new Rectangle(220,34,36,1);
							DrawOrigin = new Vector2(-66,5);
							LocationForText = new Vector2(105,-8);
							break;
						case ControllerButton.SHIELD_A:
							justification = TextJustification.Left;
							returnrect = new Rectangle(197,0,59,24);
							DrawOrigin = new Vector2(-43,9);
							LocationForText = new Vector2(105,11);
							break;
						case ControllerButton.SHIELD_Left:
							justification = TextJustification.Left;
							returnrect = new Rectangle(240,25,16,8);
							DrawOrigin = new Vector2(-65,60);
							LocationForText = new Vector2(83,-65);
							break;
						case ControllerButton.SHIELD_Right:
							justification = TextJustification.Right;
							returnrect = new Rectangle(223,25,16,8);
							DrawOrigin = new Vector2(81,60);
							LocationForText = new Vector2(-83,-65);
							break;
						case ControllerButton.SHIELD_Left1:
							justification = TextJustification.Center;
							returnrect = new Rectangle(193,29,1,28);
							DrawOrigin = new Vector2(-60,83);
							LocationForText = new Vector2(60,-86);
							break;
						case ControllerButton.SHIELD_Right1:
							justification = TextJustification.Center;
							returnrect = new Rectangle(193,0,1,28);
							DrawOrigin = new Vector2(60,83);
							LocationForText = new Vector2(-60,-86);
							break;
						case ControllerButton.SHIELD_LStickX:
							justification = TextJustification.Center;
							returnrect = new Rectangle(191 ,0,1, 61);
							DrawOrigin = new Vector2(39,104);
							LocationForText = new Vector2(-39,-108);
							break;
						case ControllerButton.SHIELD_LStickY:
							justification = TextJustification.Center;
							returnrect = new Rectangle(189,0,1, 61);
							DrawOrigin = new Vector2(-38,104);
							LocationForText = new Vector2(38,-108);
							break;
						// The only entry with zero X in both DrawOrigin and LocationForText.
						case ControllerButton.XBOX_BACK:
							justification = TextJustification.Center;
							returnrect = new Rectangle(189,63,1,30);
							DrawOrigin = new Vector2(0,71);
							LocationForText = new Vector2(0,-77);
							break;
					}
					break;
			}


			// Scaling runs after the switch on every path, including misses, so an unmatched call
			// scales the caller's own LocationForText, and passing back an already-scaled value
			// would scale it again. Example: DUALSHOCK SHIELD_A sets (107,-8), which a multiplier
			// of 2 turns into (214,-16). DrawOrigin and the rectangle are not scaled here.
			LocationForText = LocationForText * Sengine.ScreenRatioUpwardsMultiplier;
			return returnrect;

		}

	}
}
