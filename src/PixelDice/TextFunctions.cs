/*
 * Static helpers for measuring and drawing text with a SpriteBatch: fitting a string's width to a
 * target, drawing single strings with optional drop shadows, laying out multi-piece strings side
 * by side, centring text, and formatting numbers to fixed decimals. Scale and position are usually
 * passed through Game1.Rescale and Game1.Reposition before drawing. Several methods hand off to
 * SEngine.TextFunctions with AssetContainer.springFont whenever DebugFlags.SpringFontHack is set.
 * The DrawTextWithDropShadow overloads form a chain, each filling one more argument with a default
 * until the fifteen-argument version does the work. Shadows are black copies of the text, offset
 * by a few pixels and drawn before the coloured text.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
	/// <summary>
	/// This class contains all the text functionality, this is a direct port of the interface code.
	/// </summary>
	static class TextFunctions
	{
		/// <summary>
		/// Measures a string then works out a 0-1 value based on how close to the target string the current string is.
		/// Can be used for scaling text like in the interface to specific areas.
		/// </summary>
		/// <returns>A value between 0-1.</returns>
		/// <param name="stringtodraw">Stringtodraw.</param>
		/// <param name="ThisFont">This font.</param>
		public static float GetStringPercentageReScaledToSpecificLength(string stringtodraw,string TargetLengthString,SpriteFont ThisFont,bool clampTo1)
		{
			// Both strings are measured with the same font, so the ratio compares their unscaled
			// pixel widths directly.
			Vector2 TextMeasurement=ThisFont.MeasureString (stringtodraw);
			Vector2 TargetMeasurement=ThisFont.MeasureString (TargetLengthString);

			// This is the scale that makes the drawn string as wide as the target: a 200-pixel
			// string against a 100-pixel target gives 0.5, and a 50-pixel string gives 2.
			float NewScale=TargetMeasurement.X/TextMeasurement.X;

			// With clampTo1 set the result can only shrink text, so the 50-pixel case above
			// returns 1 instead of 2.
			if (clampTo1) {
				NewScale=MathHelper.Min(1,NewScale);
			}
			return NewScale;
		}

		/// <summary>
		/// This function draws text vertically centered, this version is specialised for things like selectable items in menu's.
		/// </summary>
		/// <param name="stringToDraw">String to draw.</param>
		/// <param name="scale">Scale.</param>
		/// <param name="Location">Location.</param>
		/// <param name="clr">Clr.</param>
		/// <param name="Alpha">Alpha.</param>
		/// <param name="ThisFont">This font.</param>
		/// <param name="spritebatch">Spritebatch.</param>
		/// <param name="ScreenResolution">Screen resolution.</param>
		/// <param name="DrawWithDropShadow">If set to <c>true</c> draw with drop shadow.</param>
		/// <param name="RightJustified">If set to <c>true</c> right justified.</param>
		public static void DrawVerticalCentredTextWithDropShadow(string stringToDraw,float scale,Vector2 Location,Color clr,float Alpha,SpriteFont ThisFont,SpriteBatch spritebatch,Vector2 ScreenResolution,bool DrawWithDropShadow,bool RightJustified)
		{
			// Height is taken after scaling so the upward shift matches the size the text is drawn
			// at.
			Vector2 StringMeasurement = ThisFont.MeasureString (stringToDraw)*scale;
			// Raises the text by 42% of its scaled height so its middle lands near Location.Y. It
			// then uses the chain's defaults: upper case, shadow on, repositioned and rescaled.
			DrawTextWithDropShadow (stringToDraw,scale,new Vector2(Location.X,Location.Y-(StringMeasurement.Y*0.42f)),clr,Alpha,ThisFont,spritebatch,ScreenResolution,DrawWithDropShadow,RightJustified);
		}




		/// <summary>
		/// Draws text on the screen in upper case with a drop shadow.
		/// Callers may leave out the trailing arguments: the screen resolution is not used for
		/// drawing, the shadow is drawn and the text is left justified.
		/// </summary>
		public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location,Color clr, float Alpha, SpriteFont ThisFont ,SpriteBatch spritebatch, Vector2 ScreenResolution = default(Vector2), bool DrawWithDropShadow = true, bool RightJustified = false)
		{
			// Fills in upper-case conversion, a shadow alpha of 1 and a vertical handle of 2, then
			// moves to the next overload in the chain.
			DrawTextWithDropShadow (stringToDraw,scale,Location,clr,Alpha,ThisFont,spritebatch,ScreenResolution,DrawWithDropShadow,RightJustified,true,1,2);
		}

		public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location,Color clr, float Alpha, SpriteFont ThisFont ,SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow, bool RightJustified, bool ConvertToUpper,float DropShadowAlpha, int VerticalHandle_Top_Middle_Bottom = 2)
		{
			// Adds RepositionAndRescale true, so every call arriving through the shorter overloads
			// gets Game1's rescaling and repositioning.
			DrawTextWithDropShadow (stringToDraw,scale,Location,clr,Alpha,ThisFont,spritebatch,ScreenResolution,DrawWithDropShadow,RightJustified,ConvertToUpper,1,VerticalHandle_Top_Middle_Bottom,true);
		}



		public static void DrawTextWithDropShadow (string stringToDraw, float scale, Vector2 Location,Color clr, float Alpha, SpriteFont ThisFont ,SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow, bool RightJustified, bool ConvertToUpper, float DropShadowAlpha, int VerticalHandle_Top_Middle_Bottom, bool RepositionAndRescale)
		{
			// Adds DrawFullShadow false, which gives a single diagonal shadow copy.
			DrawTextWithDropShadow (stringToDraw,scale,Location,clr,Alpha,ThisFont,spritebatch,ScreenResolution,DrawWithDropShadow,RightJustified,ConvertToUpper,DropShadowAlpha,VerticalHandle_Top_Middle_Bottom,RepositionAndRescale,false);
		}



		/// <summary>
		/// Does the drawing for the whole DrawTextWithDropShadow chain. Location is the top-left of
		/// the text when it is left justified, and its top-right when RightJustified is set.
		/// </summary>
		public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location,Color clr, float Alpha, SpriteFont ThisFont ,SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow, bool RightJustified, bool ConvertToUpper,float DropShadowAlpha, int VerticalHandle_Top_Middle_Bottom, bool RepositionAndRescale, bool DrawFullShadow)
			
		{
			// With the debug flag set, all drawing is handed to SEngine.TextFunctions with
			// AssetContainer.springFont in place of ThisFont and the top vertical handle.
			// ScreenResolution is not passed on.
			if (DebugFlags.SpringFontHack) {
				VerticalHandle_Top_Middle_Bottom = 0; // we need to override the default of middle.
				SEngine.TextFunctions.DrawTextWithDropShadow (stringToDraw,scale,Location,clr,Alpha,AssetContainer.springFont,spritebatch,DrawWithDropShadow,RightJustified,ConvertToUpper,DropShadowAlpha,VerticalHandle_Top_Middle_Bottom,RepositionAndRescale,DrawFullShadow);
				return;
			}

			// A null string draws nothing; its only effect is a console message.
			if (stringToDraw != null) {

				Vector2 VerticalDisplacement=Vector2.Zero;
					
				// VerticalDisplacement is still zero here, so Location goes to Game1.Reposition
				// unchanged.
				if (RepositionAndRescale) {
					scale = Game1.Rescale (scale);
					Location = Game1.Reposition (Location + VerticalDisplacement);

				} 

				// Upper-casing happens before measuring, so the right-justify width below matches
				// the glyphs actually drawn.
				if (ConvertToUpper) {
					stringToDraw = stringToDraw.ToUpper ();
				}

				Vector2 StringMeasurement = ThisFont.MeasureString (stringToDraw);

				VerticalDisplacement = Vector2.Zero;

				if (VerticalHandle_Top_Middle_Bottom == 0) {
					VerticalDisplacement.Y = 0;
				} else if (VerticalHandle_Top_Middle_Bottom == 1) {
					VerticalDisplacement.Y *= 0.5f;
				}

				VerticalDisplacement.Y *= scale;


				VerticalDisplacement = Vector2.Zero;
				// Reuses VerticalDisplacement to hold the full unscaled text size, which becomes
				// the offset subtracted from Location.
				VerticalDisplacement = ThisFont.MeasureString (stringToDraw);

				// Left-justified text gets no horizontal offset. Right-justified text moves left
				// by its whole scaled width so it ends at Location.X; a 120-pixel string at a
				// rescaled scale of 0.5 moves 60 pixels.
				if(RightJustified==false)
				{
					VerticalDisplacement.X = 0;
				}

				// Clearing Y leaves only the horizontal offset, so the top of the text sits at
				// Location.Y.
				VerticalDisplacement.Y = 0; // 1.9 Extra test as text sits too low when other bits are added.


				if (DrawWithDropShadow) {
					// The shadow offset is a fixed 3 pixels, applied after repositioning, so it
					// does not grow with the rescaled text.
					float ShadowDisplacementInPixels = 3;
					// The main shadow copy sits 3 pixels right and 3 down, in black faded by the
					// same Alpha as the text.
					spritebatch.DrawString (ThisFont, stringToDraw, new Vector2 (Location.X + ShadowDisplacementInPixels,Location.Y + ShadowDisplacementInPixels)-(VerticalDisplacement*scale), Color.Black*Alpha, 0, new Vector2 (0, 0), scale, SpriteEffects.None, 0);

	

						// The full shadow adds one copy shifted only down and one shifted only
						// right, filling the edges between the text and the diagonal copy.
						if (DrawFullShadow)
						{
							spritebatch.DrawString (ThisFont, stringToDraw, new Vector2 (Location.X,Location.Y + ShadowDisplacementInPixels)-(VerticalDisplacement*scale), Color.Black*Alpha, 0, new Vector2 (0, 0), scale, SpriteEffects.None, 0);
							spritebatch.DrawString (ThisFont, stringToDraw, new Vector2 (Location.X + ShadowDisplacementInPixels,Location.Y)-(VerticalDisplacement*scale), Color.Black*Alpha, 0, new Vector2 (0, 0), scale, SpriteEffects.None, 0);
						}
				}

		
				// The coloured text is drawn after its shadows, all at layer depth 0, so with
				// in-order sorting it lies on top.
				spritebatch.DrawString (ThisFont, stringToDraw, Location-(VerticalDisplacement*scale),clr*Alpha,0,new Vector2(0,0),scale,SpriteEffects.None,0);
			} else {
				System.Console.WriteLine ("STRING TO DRAW IS NULL");
			}
		}





		/// <summary>
		/// Draws several pieces, each in its own colour, one after another on a single line
		/// starting at Location. Colours is indexed in step with stings, so it needs at least as
		/// many entries.
		/// </summary>
		public static void DrawConcatinatedText(string[] stings, Color[] Colours, float scale, Vector2 Location, float Alpha , SpriteFont ThisFont , SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow , bool RightJustified, bool ConvertToUpper, float DropShadowAlpha)
		{

			// On the debug flag path, the whole call goes to SEngine.TextFunctions with
			// AssetContainer.springFont.
			if (DebugFlags.SpringFontHack) {
				SEngine.TextFunctions.DrawConcatinatedText (stings,Colours,scale,Location,Alpha,AssetContainer.springFont,spritebatch,ScreenResolution,DrawWithDropShadow,RightJustified,ConvertToUpper,DropShadowAlpha);
				return;
			}

			string FullStringWithConcatinatedAdded = "";
			Vector2 VerticalDisplacement = Vector2.Zero;


		
			// Unlike the single-string overloads, rescaling and repositioning are not optional
			// here.
			scale = Game1.Rescale (scale);
			Location = Game1.Reposition (Location);

			for (int i = 0; i < stings.Length; i++) {
				FullStringWithConcatinatedAdded += stings [i];
			}


			if (ConvertToUpper) {
				FullStringWithConcatinatedAdded = FullStringWithConcatinatedAdded.ToUpper ();
				// The pieces are upper-cased too, so the running width measured below matches what
				// is drawn; null pieces stay null.
				stings = Array.ConvertAll (stings, s => s?.ToUpper ());
			}
		
			Vector2 StringMeasurement = ThisFont.MeasureString (FullStringWithConcatinatedAdded);


			string CurrentString = "";
			for (int i = 0; i < stings.Length; i++) {

				// Each piece starts at the width of the pieces already drawn.
				Vector2 CurrentStringMeasurement = ThisFont.MeasureString (CurrentString);
				// The running width is measured unscaled and then scaled, since every piece is
				// drawn at the same scale. For pieces "AB" and "C", "C" starts width("AB") times
				// scale to the right of Location.
				CurrentStringMeasurement.X *= scale;
				// Y is cleared so every piece shares Location's vertical position.
				CurrentStringMeasurement.Y = 0;

				Vector2 DrawPlace = CurrentStringMeasurement + Location;

				if (DrawWithDropShadow) {
					float ShadowDisplacementInPixels = 3;
					// Each piece's shadow copy sits 3 pixels left and 3 down. VerticalDisplacement
					// stays zero, so it adds nothing.
					spritebatch.DrawString (ThisFont, stings [i], DrawPlace + new Vector2 (-ShadowDisplacementInPixels, ShadowDisplacementInPixels) - (VerticalDisplacement * scale), Color.Black * Alpha, 0, new Vector2 (0, 0), scale, SpriteEffects.None, 0);

				}

				spritebatch.DrawString (ThisFont, stings [i], DrawPlace, Colours[i] * Alpha, 0, new Vector2 (0, 0), scale, SpriteEffects.None, 0);
				// The measured prefix grows after each draw, so the next piece starts where this
				// one ended.
				CurrentString += stings [i];
			}
		}

	
					

		/// <summary>
		/// Get's a float and string it to a string with the specified number of decimal points.
		/// </summary>
		/// <returns>The float to string with the number of given decimal points.</returns>
		/// <param name="Value">Value.</param>
		/// <param name="NumberOfDecimalPoints">Number of decimal points.</param>
		public static string GetFloatToDecimalPoints(float Value,int NumberOfDecimalPoints)
		{
	
			// Preset result returned when Value is exactly 0. The checks below change it to
			// "0.00", "0.000" or "0.0000" for 2, 3 or 4 decimals, and leave it as "0.0" for any
			// other count.
			string FloatAsString="0.0";


			// Fixed 25-space buffer that the digits and the point are written into; unused spaces
			// are stripped afterwards.
			System.Text.StringBuilder TotalString = new System.Text.StringBuilder("                         ");

			// Any decimal count other than 2, 3 or 4 keeps one decimal place.
			float ConversionMultiplier = 10;

			if (NumberOfDecimalPoints == 2){ 
				ConversionMultiplier = 100;
				FloatAsString = "0.00";
			}
			if (NumberOfDecimalPoints == 3){ 
				ConversionMultiplier = 1000;
				FloatAsString = "0.000";
			}
			if (NumberOfDecimalPoints == 4){ 
				ConversionMultiplier = 10000;
				FloatAsString = "0.0000";
			}


			if (Value != 0)
			{
				// The cast truncates toward zero rather than rounding, so 0.999 with 2 decimals
				// becomes 99, shown as "0.99".
				int ConvertedValue = (int)(Value * ConversionMultiplier);


				// Padding to decimals+1 digits keeps a leading zero before the point: 0.05 with 2
				// decimals gives 5, padded to "005", shown as "0.05".
				string FirstPartOfFloat = ConvertedValue.ToString().PadLeft(NumberOfDecimalPoints + 1, '0');

				int Addition = 0;

				for(int i = 0; i < FirstPartOfFloat.Length; i++)
				{
					TotalString[i+Addition] = FirstPartOfFloat[i]; // add the numbers.
				
					// The point goes right after the digit at index Length-(decimals+1), and every
					// later digit shifts one slot. Tracing 3.14159 with 2 decimals, "314" is
					// written as '3', '.', '1', '4', giving "3.14".
					if(i == FirstPartOfFloat.Length-(NumberOfDecimalPoints+1)) // add the decimal point.
					{
						Addition = 1;

						TotalString[i+Addition] = '.';
					}

				}


				System.Text.StringBuilder TempString = new System.Text.StringBuilder("");
				// Copies only non-space characters, dropping the buffer's unused padding.
				for (int j = 0; j < TotalString.Length;j++)
				{
					if(TotalString[j] != ' '){
						TempString.Append(TotalString[j]);
					} 
				}

				FloatAsString = TempString.ToString();

			}

			return FloatAsString;
		}

		/// <summary>
		/// Draws four pieces side by side, each with its own scale, colour and alpha, with their
		/// bottom edges on Location.Y. The strings must not be null when Uppercase is set, since
		/// ToUpper is called on each one.
		/// </summary>
		public static void DrawConcatinatedJustifiedText(string FirststringToDraw, float Firstscale, Color Firstclr, float FirstAlpha, 
															string SecondstringToDraw, float Secondscale, Color Secondclr, float SecondAlpha, 
															string ThirdstringToDraw, float Thirdscale, Color Thirdclr, float ThirdAlpha,
															string FourthstringToDraw, float Fourthscale, Color Fourthclr, float FourthAlpha,
															Vector2 Location, SpriteFont BigFont, SpriteBatch spritebatch,bool Uppercase, bool CentreJustify
														     , bool DrawWithDropShadow){
			// Upper-casing comes before measuring so the widths match the drawn glyphs.
			if (Uppercase == true) {
				FirststringToDraw=FirststringToDraw.ToUpper ();
				SecondstringToDraw=SecondstringToDraw.ToUpper ();
				ThirdstringToDraw=ThirdstringToDraw.ToUpper ();
				FourthstringToDraw=FourthstringToDraw.ToUpper ();
			}

			// Bounds are measured at the caller's scale before Game1.Rescale, so the layout
			// offsets are in the same pre-Reposition space as Location.
			Vector2 OneBounds = BigFont.MeasureString (FirststringToDraw);
			OneBounds *= Firstscale;
			Vector2 TwoBounds = BigFont.MeasureString (SecondstringToDraw);
			TwoBounds *= Secondscale;
			Vector2 ThreeBounds = BigFont.MeasureString (ThirdstringToDraw);
			ThreeBounds *= Thirdscale;
			Vector2 FourBounds = BigFont.MeasureString (FourthstringToDraw);
			FourBounds *= Fourthscale;

			// Only the drawn glyph size uses the rescaled values; positions go through
			// Game1.Reposition for each piece.
			Firstscale = Game1.Rescale (Firstscale);
			Secondscale = Game1.Rescale (Secondscale);
			Thirdscale = Game1.Rescale (Thirdscale);
			Fourthscale = Game1.Rescale (Fourthscale);

			Vector2 TempLocation = Location;
			if (CentreJustify == true) {
				TempLocation = Location - ((OneBounds + TwoBounds + ThreeBounds) * 0.5f);
			}
			// Subtracting a whole vector in the centring step also moves Y, so Y is restored to
			// Location.Y.
			TempLocation.Y = Location.Y;

			// Each piece is raised by Vertical times its own scaled height, so pieces of different
			// sizes share a bottom edge at Location.Y.
			float Vertical = 1f;

			if (DrawWithDropShadow == true) {
				// The 2-pixel right-and-down shadow offset is added after Game1.Reposition, so it
				// stays a fixed screen distance.
				Vector2 Displace = new Vector2 (2, 2);
				spritebatch.DrawString (BigFont, FirststringToDraw, Displace+Game1.Reposition (new Vector2 (TempLocation.X, Location.Y - (OneBounds.Y * Vertical))), Color.Black * FirstAlpha, 0f, new Vector2 (0, 0), Firstscale, SpriteEffects.None, 0);
				spritebatch.DrawString (BigFont, SecondstringToDraw, Displace+Game1.Reposition (new Vector2 (TempLocation.X + OneBounds.X, Location.Y - (TwoBounds.Y * Vertical))), Color.Black * SecondAlpha, 0f, new Vector2 (0, 0), Secondscale, SpriteEffects.None, 0);
				spritebatch.DrawString (BigFont, ThirdstringToDraw, Displace+Game1.Reposition (new Vector2 (TempLocation.X + OneBounds.X + TwoBounds.X, Location.Y - (ThreeBounds.Y * Vertical))), Color.Black * ThirdAlpha, 0f, new Vector2 (0, 0), Thirdscale, SpriteEffects.None, 0);
				spritebatch.DrawString (BigFont, FourthstringToDraw, Displace+Game1.Reposition (new Vector2 (TempLocation.X + OneBounds.X + TwoBounds.X+ ThreeBounds.X, Location.Y - (FourBounds.Y * Vertical))), Color.Black * FourthAlpha, 0f, new Vector2 (0, 0), Fourthscale, SpriteEffects.None, 0);

			}
			// Each piece starts after the scaled widths of the pieces before it: the second at
			// OneBounds.X, the third at OneBounds.X plus TwoBounds.X, and so on.
			spritebatch.DrawString (BigFont, FirststringToDraw, Game1.Reposition (new Vector2 (TempLocation.X, Location.Y - (OneBounds.Y * Vertical))), Firstclr * FirstAlpha, 0f, new Vector2 (0, 0), Firstscale, SpriteEffects.None, 0);
			spritebatch.DrawString (BigFont, SecondstringToDraw, Game1.Reposition (new Vector2 (TempLocation.X + OneBounds.X, Location.Y - (TwoBounds.Y * Vertical))), Secondclr * SecondAlpha, 0f, new Vector2 (0, 0), Secondscale, SpriteEffects.None, 0);
			spritebatch.DrawString (BigFont, ThirdstringToDraw, Game1.Reposition (new Vector2 (TempLocation.X + OneBounds.X + TwoBounds.X, Location.Y - (ThreeBounds.Y * Vertical))), Thirdclr * ThirdAlpha, 0f, new Vector2 (0, 0), Thirdscale, SpriteEffects.None, 0);
			spritebatch.DrawString (BigFont, FourthstringToDraw, Game1.Reposition (new Vector2 (TempLocation.X + OneBounds.X + TwoBounds.X + ThreeBounds.X, Location.Y - (FourBounds.Y * Vertical))), Fourthclr * FourthAlpha, 0f, new Vector2 (0, 0), Fourthscale, SpriteEffects.None, 0);
		}



		/// <summary>
		/// Five-piece form of the method above, with the same layout rules; the fifth piece is
		/// placed after the widths of the first four.
		/// </summary>
		public static void DrawConcatinatedJustifiedText(string FirststringToDraw, float Firstscale, Color Firstclr, float FirstAlpha, 
			string SecondstringToDraw, float Secondscale, Color Secondclr, float SecondAlpha, 
			string ThirdstringToDraw, float Thirdscale, Color Thirdclr, float ThirdAlpha,
			string FourthstringToDraw, float Fourthscale, Color Fourthclr, float FourthAlpha,
			string FifthstringToDraw, float Fifthscale, Color Fifthclr, float FifthAlpha,
			Vector2 Location, SpriteFont BigFont, SpriteBatch spritebatch,bool Uppercase, bool CentreJustify
			, bool DrawWithDropShadow){
			if (Uppercase == true) {
				FirststringToDraw=FirststringToDraw.ToUpper ();
				SecondstringToDraw=SecondstringToDraw.ToUpper ();
				ThirdstringToDraw=ThirdstringToDraw.ToUpper ();
				FourthstringToDraw=FourthstringToDraw.ToUpper ();
				FifthstringToDraw=FifthstringToDraw.ToUpper ();
			}

			Vector2 OneBounds = BigFont.MeasureString (FirststringToDraw);
			OneBounds *= Firstscale;

			Vector2 TwoBounds = BigFont.MeasureString (SecondstringToDraw);
			TwoBounds *= Secondscale;

			Vector2 ThreeBounds = BigFont.MeasureString (ThirdstringToDraw);
			ThreeBounds *= Thirdscale;

			Vector2 FourBounds = BigFont.MeasureString (FourthstringToDraw);
			FourBounds *= Fourthscale;

			Vector2 FiveBounds = BigFont.MeasureString (FifthstringToDraw);
			FiveBounds *= Fifthscale;

			Firstscale = Game1.Rescale (Firstscale);
			Secondscale = Game1.Rescale (Secondscale);
			Thirdscale = Game1.Rescale (Thirdscale);
			Fourthscale = Game1.Rescale (Fourthscale);
			Fifthscale = Game1.Rescale (Fifthscale);

			Vector2 TempLocation = Location;
			if (CentreJustify == true) {
				TempLocation = Location - ((OneBounds + TwoBounds + ThreeBounds) * 0.5f);
			}
			// As in the four-piece form, Y is restored after the centring subtraction.
			TempLocation.Y = Location.Y;

			float Vertical = 1f;

			if (DrawWithDropShadow == true) {
				Vector2 Displace = new Vector2 (2, 2);
				spritebatch.DrawString (BigFont, FirststringToDraw, Displace+Game1.Reposition (new Vector2 (TempLocation.X, Location.Y - (OneBounds.Y * Vertical))), Color.Black * FirstAlpha, 0f, new Vector2 (0, 0), Firstscale, SpriteEffects.None, 0);
				spritebatch.DrawString (BigFont, SecondstringToDraw, Displace+Game1.Reposition (new Vector2 (TempLocation.X + OneBounds.X, Location.Y - (TwoBounds.Y * Vertical))), Color.Black * SecondAlpha, 0f, new Vector2 (0, 0), Secondscale, SpriteEffects.None, 0);
				spritebatch.DrawString (BigFont, ThirdstringToDraw, Displace+Game1.Reposition (new Vector2 (TempLocation.X + OneBounds.X + TwoBounds.X, Location.Y - (ThreeBounds.Y * Vertical))), Color.Black * ThirdAlpha, 0f, new Vector2 (0, 0), Thirdscale, SpriteEffects.None, 0);
				spritebatch.DrawString (BigFont, FourthstringToDraw, Displace+Game1.Reposition (new Vector2 (TempLocation.X + OneBounds.X + TwoBounds.X+ ThreeBounds.X, Location.Y - (FourBounds.Y * Vertical))), Color.Black * FourthAlpha, 0f, new Vector2 (0, 0), Fourthscale, SpriteEffects.None, 0);
				spritebatch.DrawString (BigFont, FifthstringToDraw, Displace+Game1.Reposition (new Vector2 (TempLocation.X + OneBounds.X + TwoBounds.X+ ThreeBounds.X + FourBounds.X, Location.Y - (FiveBounds.Y * Vertical))), Color.Black * FifthAlpha, 0f, new Vector2 (0, 0), Fifthscale, SpriteEffects.None, 0);

			}
			spritebatch.DrawString (BigFont, FirststringToDraw, Game1.Reposition (new Vector2 (TempLocation.X, Location.Y - (OneBounds.Y * Vertical))), Firstclr * FirstAlpha, 0f, new Vector2 (0, 0), Firstscale, SpriteEffects.None, 0);
			spritebatch.DrawString (BigFont, SecondstringToDraw, Game1.Reposition (new Vector2 (TempLocation.X + OneBounds.X, Location.Y - (TwoBounds.Y * Vertical))), Secondclr * SecondAlpha, 0f, new Vector2 (0, 0), Secondscale, SpriteEffects.None, 0);
			spritebatch.DrawString (BigFont, ThirdstringToDraw, Game1.Reposition (new Vector2 (TempLocation.X + OneBounds.X + TwoBounds.X, Location.Y - (ThreeBounds.Y * Vertical))), Thirdclr * ThirdAlpha, 0f, new Vector2 (0, 0), Thirdscale, SpriteEffects.None, 0);
			spritebatch.DrawString (BigFont, FourthstringToDraw, Game1.Reposition (new Vector2 (TempLocation.X + OneBounds.X + TwoBounds.X + ThreeBounds.X, Location.Y - (FourBounds.Y * Vertical))), Fourthclr * FourthAlpha, 0f, new Vector2 (0, 0), Fourthscale, SpriteEffects.None, 0);
			spritebatch.DrawString (BigFont, FifthstringToDraw, Game1.Reposition (new Vector2 (TempLocation.X + OneBounds.X + TwoBounds.X + ThreeBounds.X + FourBounds.X, Location.Y - (FiveBounds.Y * Vertical))), Fifthclr * FifthAlpha, 0f, new Vector2 (0, 0), Fifthscale, SpriteEffects.None, 0);
		}



		



		/// <summary>
		/// Draws some text centered on the horizontal
		/// </summary>
		/// <param name="stringToDraw">String to draw.</param>
		/// <param name="scale">Scale.</param>
		/// <param name="Location">Location.</param>
		/// <param name="clr">Clr.</param>
		/// <param name="Alpha">Alpha.</param>
		/// <param name="BigFont">Big font.</param>
		/// <param name="spritebatch">Spritebatch.</param>
		/// <param name="DrawWithDropShadow">If set to <c>true</c> draw with drop shadow.</param>
		/// <param name="Uppercase">If set to <c>true</c> uppercase.</param>
		public static void DrawJustifiedText(string stringToDraw,float scale,Vector2 Location,Color clr,float Alpha,SpriteFont BigFont ,SpriteBatch spritebatch,bool DrawWithDropShadow,bool Uppercase)
		{	

			// On the debug flag path, the text is drawn with AssetContainer.springFont through
			// SEngine.TextFunctions.
			if (DebugFlags.SpringFontHack) {
				SEngine.TextFunctions.DrawJustifiedText (stringToDraw,scale,Location,clr,Alpha,AssetContainer.springFont,spritebatch,DrawWithDropShadow,Uppercase);
				return;
			}

			// Passes stringToDraw as its own measuring string.
			DrawJustifiedText (stringToDraw,scale,Location,clr,Alpha,BigFont,spritebatch,DrawWithDropShadow,Uppercase,stringToDraw);
		}


		public static void DrawJustifiedText(string stringToDraw,float scale,Vector2 Location,Color clr,float Alpha,SpriteFont BigFont ,SpriteBatch spritebatch,bool DrawWithDropShadow,bool Uppercase, string StringToMeasure)
		{
			// This overload hands off to SEngine.TextFunctions rather than to the eleven-argument
			// version in this class.
			SEngine.TextFunctions.DrawJustifiedText (stringToDraw,scale,Location,clr,Alpha,BigFont,spritebatch,DrawWithDropShadow,Uppercase,StringToMeasure);
		}



		/// <summary>
		/// Replaces each character the font cannot draw with '*', keeping the length, and writes
		/// the result back through the ref parameter. "héllo" with no 'é' glyph becomes "h*llo".
		/// </summary>
		public static void CheckCharactersArOK(ref string TextToCheck, SpriteFont GameFont)
		{
			string TempString = "";

			for(int i = 0; i < TextToCheck.Length; i++)
			{
				if (GameFont.Characters.Contains(TextToCheck [i]))
				{
					TempString+=TextToCheck [i].ToString ();
				} else
				{
					TempString+="*";
				}
			}


			TextToCheck = TempString;


		}


		/// <summary>
		/// Centres text on Location using the size of StringToMeasure rather than the drawn string,
		/// so changing text can be centred against a fixed reference. A null StringToMeasure gives
		/// a zero box, which leaves the text's top-left at Location.
		/// </summary>
		public static void DrawJustifiedText(string stringToDraw,float scale,Vector2 Location,Color clr,float Alpha, SpriteFont BigFont ,SpriteBatch spritebatch,bool DrawWithDropShadow,bool Uppercase, string StringToMeasure, bool drawFullShadow)
			{
			
			// ScreenResolution is read from Game1 only to size the shadow offset.
			Vector2 ScreenResolution = Game1.ScreenResolution;
			// Scale and Location go through Game1 first, so the centring below works in
			// repositioned coordinates.
			scale = Game1.Rescale (scale);
			Location = Game1.Reposition (Location);

			if (Uppercase == true) {
				stringToDraw = stringToDraw.ToUpper ();
				// The measuring string is upper-cased as well so its box matches the drawn case.
				StringToMeasure = StringToMeasure != null ? StringToMeasure.ToUpper () : null;
			}
			Vector2 BoundBox = new Vector2(0,0);
			if (StringToMeasure != null)
			{
				BoundBox = BigFont.MeasureString(StringToMeasure);
			}
			if (DrawWithDropShadow == true) {
				// The shadow offset is ScreenResolution.X/400, applied left and down after
				// repositioning; a screen 1920 pixels wide gives 4.8 pixels.
				spritebatch.DrawString (BigFont, stringToDraw, new Vector2 (Location.X - ((BoundBox.X / 2) * scale) - (ScreenResolution.X/400), Location.Y - ((BoundBox.Y / 2) * scale)+(ScreenResolution.X/400)), Color.Black * Alpha, 0f, new Vector2 (0, 0), scale, SpriteEffects.None, 0);
				// The full shadow adds copies shifted only down and only left, filling the gap to
				// the diagonal copy.
				if (drawFullShadow == true) {
					spritebatch.DrawString (BigFont, stringToDraw, new Vector2 (Location.X - ((BoundBox.X / 2) * scale), Location.Y - ((BoundBox.Y / 2) * scale)+(ScreenResolution.X/400)), Color.Black * Alpha, 0f, new Vector2 (0, 0), scale, SpriteEffects.None, 0);
					spritebatch.DrawString (BigFont, stringToDraw, new Vector2 (Location.X - ((BoundBox.X / 2) * scale) - (ScreenResolution.X/400), Location.Y - ((BoundBox.Y / 2) * scale)), Color.Black * Alpha, 0f, new Vector2 (0, 0), scale, SpriteEffects.None, 0);
				}
			}


			// The top-left is Location minus half the scaled box on both axes, which places the
			// box's centre at Location.
			spritebatch.DrawString (BigFont, stringToDraw, new Vector2 (Location.X - ((BoundBox.X / 2) * scale), Location.Y - ((BoundBox.Y / 2) * scale)), clr * Alpha, 0f, new Vector2 (0, 0), scale, SpriteEffects.None, 0);
			}

	}
}
