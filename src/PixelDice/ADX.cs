/*
 * Holds app-open, current-date and session hooks; every method here, including the constructor,
 * has an empty body.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using SEngine;
using System.Runtime.CompilerServices;


namespace PixelDice
{
	public class ADX
	{
		public ADX(){
			
		}
		public void ReportAppOpen ()
		{
			
		}

		public void UpdateCurrentDate ()
		{

		}

		public void IncrementSession ()
		{
		}
	}
}
