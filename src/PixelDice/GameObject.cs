/*
 * Holds one sprite's drawing state and draws it through a SpriteBatch: its position, current and
 * target RGB and alpha with their transition times, source rectangle, origin, uniform scale and
 * rotation. UpdateColours must be called each frame with the elapsed time so that current colour
 * and alpha move toward the targets chosen by SetColours, SetAlpha, ColourCycle or AlphaCycle. The
 * short Draw and WorldOffsetDraw overloads fill their missing arguments from these fields and
 * chain down to longer overloads that call SpriteBatch.Draw. Most of these overloads pass position
 * and scale through Game1.Reposition and Game1.Rescale first. The WorldOffsetDraw family also maps
 * the position into the world view, multiplies scale by Game1.WorldOriginandScale.Z and adds
 * CameraShake.CameraShakeOffset.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice
{
	[Serializable()]
	public class GameObject
	{	
		/// <summary>
		/// Position used by the field-based overloads: Draw treats it as a screen position before
		/// Game1.Reposition, and WorldOffsetDraw treats it as a world position.
		/// </summary>
		public Vector2 vLocation;		
		
		public bool bActive;
		
		/// <summary>
		/// Current colour channels on a 0..1 scale; GetColour multiplies each by 255 and truncates,
		/// so 0.5 becomes 127.
		/// </summary>
		public float fRed;
		public float fGreen;
		public float fBlue;
		/// <summary>
		/// Colour the current channels move toward in UpdateColours; ColourCycle only picks a new
		/// target once current equals target.
		/// </summary>
		public float fTargetRed;
		public float fTargetGreen;
		public float fTargetBlue;
		/// <summary>
		/// Multiplies the colour at draw time; the overloads that test Alpha skip drawing entirely
		/// when it is zero or below.
		/// </summary>
		public float fAlpha;
		/// <summary>
		/// Time left in the colour fade, in the same units as DeltaTime; UpdateColours counts it
		/// down and snaps the colour to its target once it falls below zero.
		/// </summary>
		public float fColourTransitionTime;
		public float fTargetAlpha;
		public float fAlphaTransitionTime;		
		
		
		/// <summary>
		/// When true, DrawRect is passed as the source rectangle; when false, null is passed and
		/// the whole texture is drawn.
		/// </summary>
		public bool DrawtoRectangle;		
		public Rectangle DrawRect;
		
		/// <summary>
		/// Uniform scale used by the field-based Draw and WorldOffsetDraw overloads before
		/// rescaling.
		/// </summary>
		public float scale; //starting scale
		
		/// <summary>
		/// Origin in source-texture pixels that the sprite is positioned and rotated about.
		/// </summary>
		public Vector2 DrawOrigin;
		public float Rotation;
		
		/// <summary>
		/// Starts opaque white with targets equal to the current values, so UpdateColours has
		/// nothing to fade until a new target is set.
		/// </summary>
		public GameObject ()
		{
			DrawtoRectangle = true;
			SetAlpha(false, 1.0f, 1.0f, 1.0f);
			SetColours(false, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
			scale = 1.0f;
		}
		
		/// <summary>
		/// With AlphaTargetOnly true the current alpha is kept, so the fade starts from wherever
		/// alpha is now.
		/// </summary>
		public virtual void SetAlpha (bool AlphaTargetOnly, float blendTime, float CurrentAlpha, float AlphaTarget)
		{
			fTargetAlpha = AlphaTarget;
			fAlphaTransitionTime = blendTime;
			if(AlphaTargetOnly == false)
			{
				fAlpha = CurrentAlpha;
			}
		}
		
		/// <summary>
		/// Exact float comparison; it can become true because UpdateColours snaps each value to its
		/// target when its time runs out.
		/// </summary>
		public bool IsColourTargetReached()
		{
		   bool bReturn = true;
		   if (fRed != fTargetRed || fGreen != fTargetGreen 
	    	   || fBlue != fTargetBlue || fAlpha != fTargetAlpha)
		   {
		      bReturn = false;
		   }
		
		    return bReturn;
		}
		
		/// <summary>
		/// Converts byte channels to 0..1, e.g. 255 to 1.0. It leaves alpha and
		/// fColourTransitionTime untouched, so with TargetColoursOnly true the fade uses whatever
		/// time remains.
		/// </summary>
		public void SetColoursToXNAColours(bool TargetColoursOnly, Color cl)
		{
			fTargetRed = cl.R/255.0f;
			fTargetGreen = cl.G/255.0f;
			fTargetBlue = cl.B/255.0f;
			if(TargetColoursOnly == false)
			{
				fBlue = fTargetBlue;
				fGreen = fTargetGreen;
				fRed = fTargetRed;
			}
		}
		
		/// <summary>
		/// Snaps to opaque white at once with a zero alpha transition time.
		/// </summary>
		public void SetDefaults()
		{
			SetAlpha(false, 0f, 1f, 1f);
			SetAllColours(1f, 1f, 1f);
		}
		
		/// <summary>
		/// The three-int Color constructor yields full alpha; transparency is applied at draw time
		/// as colour times alpha.
		/// </summary>
		public Color GetColour()
		{
			return new Color((int)(fRed*255.0f), (int)(fGreen*255.0f), (int)(fBlue*255.0f));
		}
		
		/// <summary>
		/// Tints the current colour by Dungeon.OverrideColour per channel, e.g. fRed 1 with X 0.5
		/// gives 127.
		/// </summary>
		public Color GetModfiedColour()
		{
			return new Color((int)(fRed*Dungeon.OverrideColour.X*255.0f), (int)(fGreen*Dungeon.OverrideColour.Y*255.0f), (int)(fBlue*Dungeon.OverrideColour.Z*255.0f));
		}
		
		/// <summary>
		/// With TargetColoursOnly true the Red, Green and Blue arguments are ignored, which is why
		/// ColourCycle passes zeros for them.
		/// </summary>
		public virtual void SetColours (bool TargetColoursOnly, float blendTime, float Red, float Green, float Blue, float TargetRed, float TargetGreen, float TargetBlue)
		{
			fColourTransitionTime = blendTime;
			fTargetRed = TargetRed;
			fTargetGreen = TargetGreen;
			fTargetBlue = TargetBlue;
			if(TargetColoursOnly == false)
			{
				fRed =  Red;
				fGreen = Green;
				fBlue = Blue;
			}
		}
		
		/// <summary>
		/// Sets current and target together, so no fade occurs and the transition time is left
		/// unchanged.
		/// </summary>
		public void SetAllColours ( float Red, float Green, float Blue)
		{			
			fTargetRed = Red;
			fTargetGreen = Green;
			fTargetBlue = Blue;			
			fRed =  fTargetRed;
			fGreen =  fTargetGreen;
			fBlue =  fTargetBlue;
		}
		
		public void SetAllColours(Vector3 Colour)
		{
			SetAllColours(Colour.X, Colour.Y, Colour.Z);
		}
		
		/// <summary>
		/// Each step covers DeltaTime divided by the time remaining of the remaining distance, so
		/// the change is linear in time. For example, red going 0 to 1 over 1.0 with steps of 0.25
		/// gives 0.25, 0.5, 0.75 and then 1.0. Colour and alpha keep separate timers, and a
		/// DeltaTime of zero or less changes nothing.
		/// </summary>
		public virtual void UpdateColours(float DeltaTime)
		{
			if(DeltaTime > 0.0f)
			{
				if (fRed != fTargetRed || fGreen != fTargetGreen || fBlue != fTargetBlue)
				{
				 	fRed += ((fTargetRed - fRed) / fColourTransitionTime) * DeltaTime;
					fGreen += ((fTargetGreen - fGreen) / fColourTransitionTime) * DeltaTime;
					fBlue += ((fTargetBlue - fBlue) / fColourTransitionTime) * DeltaTime;
					fColourTransitionTime -= DeltaTime;
					
					if(fColourTransitionTime < 0.0f)
					{
						fColourTransitionTime = 0.0f;
						fRed = fTargetRed;
						fGreen = fTargetGreen;
						fBlue = fTargetBlue;
					}
				}
				
				if (fAlpha != fTargetAlpha)
				{
				   fAlpha += ((fTargetAlpha - fAlpha) / fAlphaTransitionTime) * DeltaTime;
				   fAlphaTransitionTime -= DeltaTime;
					
					if(fAlphaTransitionTime < 0.0f)
					{
						fAlphaTransitionTime = 0.0f;
						fAlpha = fTargetAlpha;
					}
				}
			}
		}
		/// <summary>
		/// Passes location and scale straight to SpriteBatch with no Reposition or Rescale, unlike
		/// the other draw methods.
		/// </summary>
		public void DrawCustomColourNonUniformRectangle(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, Color Clr, float Alpha, float DrawRotation, Rectangle rectan, Vector2 ThisDrawOrigin)
		{
			spritebatch.Draw(SpriteToDraw, Location, rectan, Clr*Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0.0f);
		}
		
		public void DrawCustomColourNonUniform(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, Color Clr, float Alpha, float DrawRotation, bool DrawToRect)
		{
			DrawCustomColourNonUniform(spritebatch, SpriteToDraw, Location, Scale, Clr, Alpha, DrawRotation, DrawToRect, DrawRect);
		}
		
		/// <summary>
		/// The Vector2 scale goes through Game1.Reposition, the same call used for positions. This
		/// method has no Alpha check, so it draws even at zero alpha.
		/// </summary>
		public void DrawCustomColourNonUniform(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, Color Clr, float Alpha, float DrawRotation, bool DrawToRect, Rectangle DrawToThisRect)
		{
			
			Location = Game1.Reposition(Location);
			Scale = Game1.Reposition(Scale);
			
			if(DrawToRect == false)
			{
				spritebatch.Draw(SpriteToDraw, Location, null, Clr*Alpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0.0f);
			}
			else
			{
				spritebatch.Draw(SpriteToDraw, Location, DrawToThisRect, Clr*Alpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0.0f);	
			}
		}
		
		public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw)
		{
			Draw (spritebatch, SpriteToDraw, vLocation, scale, Rotation, DrawtoRectangle);
		}
		
		/// <summary>
		/// Set DrawRect first; a 32 by 16 rectangle gives an origin of (16, 8), so rotation pivots
		/// about the sprite's centre.
		/// </summary>
		public void SetDrawOriginToCentre()
		{
			DrawOrigin = new Vector2(DrawRect.Width*0.5f, DrawRect.Height*0.5f);
		}
		
		/// <summary>
		/// Draws at vLocation moved by Offset.
		/// </summary>
		public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Offset)
		{
			// Offset is added before repositioning, so it is in the same unscaled space as
			// vLocation.
			Draw(spritebatch, SpriteToDraw, vLocation + Offset, scale, Rotation, DrawtoRectangle);
		}
		
		/// <summary>
		/// Draws at Location with the given scale, clipping to DrawRect as DrawtoRectangle says.
		/// </summary>
		public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation = 0)
		{
			Draw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawtoRectangle);
		}
		
		/// <summary>
		/// Takes the colour and alpha from the current fields, so it shows any fade in progress.
		/// </summary>
		public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle)
		{
			Color MyColour = GetColour();
			Draw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawRect, fAlpha, MyColour);
		}
		
		public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour)
		{
			Draw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawThisRectangle, Alpha, MyColour, DrawOrigin);
		}
		
		/// <summary>
		/// End of the uniform-scale screen path: it repositions the location, rescales the scale,
		/// and clips to DrawThisRectangle only when DrawInToRectangle is true.
		/// </summary>
		public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour, Vector2 ThisDrawOrigin)
		{
			if(Alpha > 0.0f)
			{
				Location = Game1.Reposition(Location);
				Scale = Game1.Rescale(Scale);
				
				if(DrawInToRectangle == false)
				{
					spritebatch.Draw(SpriteToDraw, Location, null, MyColour*Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0.0f);
				}
				else
				{
					spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour*Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0.0f);
				}
			}
		}
		
		/// <summary>
		/// Always uses DrawThisRectangle and has no Alpha check, unlike the plain Draw path.
		/// </summary>
		public void DrawFlipHorizontally(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour, Vector2 ThisDrawOrigin)
		{
				Location = Game1.Reposition(Location);
				Scale = Game1.Rescale(Scale);
				spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour*Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.FlipHorizontally, 0.0f);
		}
		
		public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour)
		{
			Draw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawThisRectangle, Alpha, MyColour, DrawOrigin);
		}
		
		/// <summary>
		/// Raw Vector2 draw with no Reposition, Rescale or Alpha check, and it always uses the
		/// given rectangle.
		/// </summary>
		public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, Rectangle DrawThisRectangle, float Alpha, Color MyColour, Vector2 ThisDrawOrigin)
		{
			spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour*Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0.0f);
		}
		
		/// <summary>
		/// The vector-scale form of the screen path, where Scale goes through Game1.Reposition
		/// instead of Rescale.
		/// </summary>
		public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour, Vector2 ThisDrawOrigin)
		{
			if(Alpha > 0.0f)
			{
				Location = Game1.Reposition(Location);
				Scale = Game1.Reposition(Scale);
				
				if(DrawInToRectangle == false)
				{
					spritebatch.Draw(SpriteToDraw, Location, null, MyColour*Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0.0f);
				}
				else
				{
					spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour*Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0.0f);
				}
			}
		}	
		
		public virtual void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw)
		{
			WorldOffsetDraw (spritebatch, SpriteToDraw, vLocation, scale, Rotation, DrawtoRectangle);
		}
		
		public virtual void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle)
		{
			Color MyColour = GetColour();
			WorldOffsetDraw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawRect, fAlpha, MyColour);
		}
		
		/// <summary>
		/// Passes 0 as fScale and true for ScaleVector so that only the vector Scale is used.
		/// </summary>
		public virtual void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, bool DrawInToRectangle)
		{
			Color MyColour = GetColour();
			WorldOffsetDraw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawRect, fAlpha, MyColour, 0.0f, true);
		}
		
		/// <summary>
		/// Only acts once the previous fade has finished. At (R, G, B) it heads to (TR, TG, TB);
		/// otherwise it heads back to (R, G, B). Called each frame alongside UpdateColours, this
		/// ping-pongs between the two colours every TimeLength.
		/// </summary>
		public void ColourCycle(float TimeLength, float R, float G, float B, float TR, float TG, float TB)
		{
			if(fRed == fTargetRed && fGreen == fTargetGreen && fBlue == fTargetBlue)
			{
				if(fRed == R && fGreen == G && fBlue == B)
				{
					SetColours(true, TimeLength, 0.0f, 0.0f, 0.0f, TR, TG, TB);	
				}
				else
				{
					SetColours(true, TimeLength, 0.0f, 0.0f, 0.0f, R, G, B);					
				}
			}
		}
		
		/// <summary>
		/// Flips the target when alpha reaches either bound and does nothing in between, so calling
		/// it every frame with UpdateColours pulses alpha between Min and Max.
		/// </summary>
		public void AlphaCycle(float TimeLength, float Max, float Min)
		{
			if(fAlpha >= Max)
			{
				SetAlpha(true, TimeLength, fAlpha, Min);
			}
			else if(fAlpha <= Min)
			{
				SetAlpha(true, TimeLength, fAlpha, Max);
			}
		}
		
		public void WorldOffsetDrawCustomWorldScale(Vector2 Location, float NewWorldScale, float Scale, SpriteBatch spritebatch, Texture2D SpriteToDraw)
		{
			WorldOffsetDrawCustomWorldScale(Location, NewWorldScale, Scale, spritebatch, SpriteToDraw, false, new Vector2(0f, 0f));
		}
		
		public void WorldOffsetDrawCustomWorldScale(Vector2 Location, float NewWorldScale, float Scale, SpriteBatch spritebatch, Texture2D SpriteToDraw, bool DrawCustomVectorScale, Vector2 CustomVectorScale)
		{
			WorldOffsetDrawCustomWorldScale(Location, NewWorldScale, Scale, spritebatch, SpriteToDraw, DrawCustomVectorScale, CustomVectorScale, Rotation);
		}
		
		/// <summary>
		/// Maps the location with the caller's NewWorldScale instead of the world scale. It reads
		/// colour, alpha, DrawRect and DrawtoRectangle from the fields, adds no camera shake and
		/// has no alpha check.
		/// </summary>
		public void WorldOffsetDrawCustomWorldScale(Vector2 Location, float NewWorldScale, float Scale, SpriteBatch spritebatch, Texture2D SpriteToDraw, bool DrawCustomVectorScale, Vector2 CustomVectorScale, float ThisRotation)
		{
				Location = Game1.TranslateLocationToWorldOffsetandCustomScale(Location, NewWorldScale);
				Location = Game1.Reposition(Location);
			
			if(DrawCustomVectorScale == false)
			{
				Scale = Game1.Rescale(Scale);
			
				if(DrawtoRectangle == false)
				{
					spritebatch.Draw(SpriteToDraw, Location, null, GetColour()*fAlpha, ThisRotation, DrawOrigin, Scale, SpriteEffects.None, 0.0f);
				}
				else
				{
					spritebatch.Draw(SpriteToDraw, Location, DrawRect, GetColour()*fAlpha, ThisRotation, DrawOrigin, Scale, SpriteEffects.None, 0.0f);
				}
			}
			else
			{
				if(DrawtoRectangle == false)
				{
					spritebatch.Draw(SpriteToDraw, Location, null, GetColour()*fAlpha, ThisRotation, DrawOrigin, Game1.Reposition(CustomVectorScale), SpriteEffects.None, 0.0f);
				}
				else
				{
					spritebatch.Draw(SpriteToDraw, Location, DrawRect, GetColour()*fAlpha, ThisRotation, DrawOrigin, Game1.Reposition(CustomVectorScale), SpriteEffects.None, 0.0f);
				}
			}
		}
		
		/// <summary>
		/// Passes a zero vector Scale with ScaleVector false, so only the float scale reaches
		/// SpriteBatch.
		/// </summary>
		public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour)
		{
			WorldOffsetDraw(spritebatch, SpriteToDraw, Location, new Vector2(0f, 0f), DrawRotation, DrawInToRectangle, DrawThisRectangle, Alpha, MyColour, Scale, false);
		}
		
		public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour)
		{
			WorldOffsetDraw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawThisRectangle, Alpha, MyColour, 0.0f, true);
		}
		
		/// <summary>
		/// The world path maps the location into the world view, repositions it, multiplies the
		/// scale by the world zoom Z and rescales it, then adds camera shake. For example, fScale 2
		/// with Z 0.5 becomes Rescale(1).
		/// </summary>
		public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour, float fScale, bool ScaleVector)
		{
			if(Alpha > 0.0f)
			{
				Location = Game1.TranslateLocationToWorldOffsetandScale(Location);
				Location = Game1.Reposition(Location);
			
				// Both the float and vector scales are computed, but ScaleVector picks which one
				// is drawn.
				fScale = Game1.Rescale(fScale*Game1.WorldOriginandScale.Z);
			if(ScaleVector)
			{
				Scale.X = Game1.Rescale(Scale.X*Game1.WorldOriginandScale.Z);
				Scale.Y = Game1.Rescale(Scale.Y*Game1.WorldOriginandScale.Z);
			}
				
			// The shake is added after Reposition, so its offset is in final screen coordinates
			// and is not scaled by the world zoom.
			Location += CameraShake.CameraShakeOffset;
			
				if(DrawInToRectangle == false)
				{
					
					if(ScaleVector)
					{
						spritebatch.Draw(SpriteToDraw, Location, null, MyColour*Alpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0.0f);
					}
					else
					{
						spritebatch.Draw(SpriteToDraw, Location, null, MyColour*Alpha, DrawRotation, DrawOrigin, fScale, SpriteEffects.None, 0.0f);
					}
				}
				else
				{
					if(ScaleVector)
					{
						spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour*Alpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0.0f);
					}
					else
					{
						spritebatch.Draw(SpriteToDraw, Location, DrawThisRectangle, MyColour*Alpha, DrawRotation, DrawOrigin, fScale, SpriteEffects.None, 0.0f);					
					}
				}
			}
		}
	}
}
