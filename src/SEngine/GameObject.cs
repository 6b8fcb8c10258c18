using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine.HSVTintSystem;
namespace SEngine
{
    public class GameObject : BObject

	{
		public bool bActive;
		public bool DrawtoRectangle; //potentially can be removed, since drawrect ios useful on a spritesheet to check if this sprite should be taking its dimensions from a spessific index in a sprite sheet.
		
		
		
		public Rectangle DrawRect; // a rectangle used in all possible cases, as either which part of a spritesheet to draw, or the sprites dimensions.

		float ZDepth;

		public float ZDepth_Inverted;

		public bool FlipRender;

		public HSVTintObject HSVTintObj;
		

		
		
		
        public GameObject()
		{
			HSVTintObj = null;
			DrawtoRectangle = true;
			// Start fully opaque white, with no transition pending.
			SetAlpha(false, 1f, 1f, 1f);

			base.SetColours(false, 1f, 1f, 1f, 1f, 1f, 1f, 1f);

			scale = 1;

			ZDepth = 0;

			ZDepth_Inverted = 1;

			FlipRender = false;

		}

		/// <summary>
		/// Copies the fields. HSVTintObj is not copied, so the copy starts with no tint.
		/// </summary>
		public GameObject(GameObject DeepCopyThis)
		{
			bActive = DeepCopyThis.bActive;
			DrawtoRectangle = DeepCopyThis.DrawtoRectangle; //potentially can be removed, since drawrect ios useful on a spritesheet to check if this sprite should be taking its dimensions from a spessific index in a sprite sheet.

			DrawRect = DeepCopyThis.DrawRect; // a rectangle used in all possible cases, as either which part of a spritesheet to draw, or the sprites dimensions.

			ZDepth = DeepCopyThis.ZDepth;

			ZDepth_Inverted = DeepCopyThis.ZDepth_Inverted;

			FlipRender = DeepCopyThis.FlipRender;

			base.DeepCopy(DeepCopyThis);




		}

        public static Vector2 GetDrawOriginFromRectangle(DrawOriginPosition draworiginposition, Rectangle DrawRect)
        {
			switch (draworiginposition)
            {
				case DrawOriginPosition.BottomLeft:
					return new Vector2(0, DrawRect.Height);

				case DrawOriginPosition.BottomRight:
					return new Vector2(DrawRect.Width, DrawRect.Height);

				case DrawOriginPosition.TopLeft:
					return new Vector2(0,0);

				case DrawOriginPosition.TopRight:
					return new Vector2(DrawRect.Width,0);

				case DrawOriginPosition.CenterRight:
					return new Vector2(DrawRect.Width, DrawRect.Height * 0.5f);
					

				case DrawOriginPosition.CentreLeft:
					return new Vector2(0, DrawRect.Height * 0.5f);
					

				case DrawOriginPosition.CentreBottom:
					return new Vector2(DrawRect.Width * 0.5f, DrawRect.Height);
					

				case DrawOriginPosition.CentreTop:
					return new Vector2(DrawRect.Width * 0.5f, 0);
					

				case DrawOriginPosition.Centre:
					return new Vector2(DrawRect.Width * 0.5f, DrawRect.Height * 0.5f);
					

				default:
					return Vector2.Zero;


			}
			
			



        }



		public Vector3 GetColourAsVector3()
        {
				return new Vector3(fRed, fGreen, fBlue);

		}

		public void CloneColours(GameObject CopyThisGameObject)
        {
			fRed = CopyThisGameObject.fRed;
			fGreen = CopyThisGameObject.fGreen;
			fBlue = CopyThisGameObject.fBlue;

			fTargetRed = CopyThisGameObject.fTargetRed;
			fTargetBlue = CopyThisGameObject.fTargetBlue;

			fTargetGreen = CopyThisGameObject.fTargetGreen;

			fAlpha = CopyThisGameObject.fAlpha;

			fTargetAlpha = CopyThisGameObject.fTargetAlpha;

			fAlphaTransitionTime = CopyThisGameObject.fAlphaTransitionTime;

			fColourTransitionTime = CopyThisGameObject.fColourTransitionTime;


		}

		/// <summary>
		/// Sorts greater depth first, so the far objects are drawn before the near ones. Equal
		/// depths return 0, so List.Sort may change their order.
		/// </summary>
		public static int CompareForSort(GameObject ObjectA, GameObject ObjectB)
        {
			if (ObjectA.ZDepth < ObjectB.ZDepth)
				return 1;

			if (ObjectA.ZDepth > ObjectB.ZDepth)
				return -1;

			return 0;

        }


		public float Z_Depth
        {
			get { return ZDepth; }
			set
            {
				ZDepth = value;

				// Kept in step with ZDepth here and in SetZDepth; the distance draws read
				// ZDepth_Inverted directly. Example: depth 0.25 gives 0.75, scaling a depth-scaled
				// object to three quarters.
				ZDepth_Inverted = 1 - ZDepth;
			}
        }


		public void SetZDepth(float Z_Distance)
        {
			ZDepth = Z_Distance;

			ZDepth_Inverted = 1 - ZDepth;
        }


		public float GetZDepth()
        {
			return ZDepth;

        }



		public virtual void DrawCustomColourNonUniformRectangle(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, Color Clr, float Alpha, float DrawRotation, Rectangle rectan, Vector2 ThisDrawOrigin)
        {
			

			spritebatch.Draw(SpriteToDraw,
				Location, //position
				rectan, //clip from texture to draw
				Clr * Alpha, // alpha and karma level
				DrawRotation, //rotation
				ThisDrawOrigin, //origin
				Scale,
				SpriteEffects.None,
				0f);

			
		}

		public virtual void DrawCustomColourNonUniform(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, Color Clr, float Alpha, float DrawRotation, bool DrawToRect)
        {

			Location = RenderMath.Reposition(Location);

			Scale = RenderMath.Reposition(Scale);

			if (!DrawToRect)
			{
				
				spritebatch.Draw(SpriteToDraw,
					Location, //position
					null, //clip from texture to draw
					Clr * Alpha, // alpha and karma level
					DrawRotation, //rotation
					DrawOrigin, //origin
					Scale,
					SpriteEffects.None,
					0f);

				
			}
			else
			{


				spritebatch.Draw(SpriteToDraw,
					Location, //position
					DrawRect, //clip from texture to draw
					Clr * Alpha, // alpha and karma level
					DrawRotation, //rotation
					DrawOrigin, //origin
					Scale,
					SpriteEffects.None,
					0f);



			}
		}



		public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Offset)
        {

			// Uses the current DrawtoRectangle flag; the Alpha overload below always clips to
			// DrawRect.
			Draw(spritebatch, SpriteToDraw, vLocation + Offset, scale, Rotation, DrawtoRectangle); //use this.
		}

		public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Offset, float Alpha)
		{
			


			Draw(spritebatch, SpriteToDraw, vLocation + Offset, scale, Rotation, true, DrawRect,Alpha, GetColour(),DrawOrigin); //use this.
		}



		public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Offset, Vector2 VectorScale)
		{
			Draw(spritebatch, SpriteToDraw, vLocation + Offset, VectorScale, Rotation, DrawRect, fAlpha, GetColour()); //use this.
		}


		public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Offset, Vector2 VectorScale, float Alpha)
		{
			Draw(spritebatch, SpriteToDraw, vLocation + Offset, VectorScale, Rotation, DrawRect, Alpha, GetColour()); //use this.
		}

		public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw)
		{



			Draw(spritebatch, SpriteToDraw, vLocation, scale, Rotation, DrawtoRectangle); //use this.

			

		}

		public void SetDrawOriginToCentre()
        {
			// Depends on DrawRect, so set DrawRect before calling this.
			DrawOrigin = new Vector2(DrawRect.Width * 0.5f, DrawRect.Height * 0.5f);

        }

		public void SetDrawOriginToPoint(DrawOriginPosition draworiginposition)
        {
			DrawOrigin = GetDrawOriginFromRectangle(draworiginposition, DrawRect);
        }

		public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Offset, float Scale,float _Alpha)
		{
			Draw(spritebatch, SpriteToDraw, Offset + vLocation, Scale, Rotation, DrawtoRectangle, DrawRect, _Alpha, GetColour());
		}

		public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle)
		{
			Color MyColour = GetColour();
			Draw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawRect, fAlpha, MyColour);

		}

		public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour)
		{
			Draw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawInToRectangle, DrawThisRectangle, Alpha, MyColour, DrawOrigin);
		}

		


		public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour,Vector2 ThisDrawOrigin)
		{

			// Alpha of zero or less skips the draw entirely.
			if (Alpha > 0)
			{
				Location = RenderMath.Reposition(Location);

				// Float scale goes through Rescale. The Vector2 overloads send scale through
				// Reposition instead.
				Scale = RenderMath.Rescale(Scale);

				if (!DrawInToRectangle)
				{

                    if (HSVTintObj == null)
                    {
                        spritebatch.Draw(SpriteToDraw,
                Location, //position
                null, //clip from texture to draw
                MyColour * Alpha, // alpha and karma level
                DrawRotation, //rotation
                ThisDrawOrigin, //origin
                Scale,
                SpriteEffects.None,
                0f);
                    }
                    else
                    {
                        // The tint colour's alpha is overwritten on the shared HSVTintObj on every
                        // draw. MyColour is not used on this path, only Alpha.
                        HSVTintObj.HSVMinMaxIndexColor.A = (byte)(Alpha*255);
                        spritebatch.Draw(SpriteToDraw,
                            Location, //position
                            null, //clip from texture to draw
                           HSVTintObj.HSVMinMaxIndexColor, // alpha and karma level
                            DrawRotation, //rotation
                            ThisDrawOrigin, //origin
                            Scale,
                            SpriteEffects.None,
                            0f);
                    }
                    
				}
				else
				{

					if (HSVTintObj == null)
                    {
                        spritebatch.Draw(SpriteToDraw,
                Location, //position
                DrawThisRectangle, //clip from texture to draw
                MyColour * Alpha, // alpha and karma level
                DrawRotation, //rotation
                ThisDrawOrigin, //origin
                Scale,
                SpriteEffects.None,
                0f);
                    }
                    else
                    {

						HSVTintObj.HSVMinMaxIndexColor.A = (byte)(Alpha * 255);
						
						spritebatch.Draw(SpriteToDraw,
							Location, //position
							DrawThisRectangle, //clip from texture to draw
						   HSVTintObj.HSVMinMaxIndexColor, // alpha and karma level
							DrawRotation, //rotation
							ThisDrawOrigin, //origin
							Scale,
							SpriteEffects.None,
							0f);
                    }
				}
			}
		}


		public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, Rectangle DrawThisRectangle, float Alpha, Color MyColour)
		{

			Draw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, true, DrawThisRectangle, Alpha, MyColour,DrawOrigin);
			
			
		}
		

		public void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour, Vector2 ThisDrawOrigin)
		{

			if (Alpha > 0)
			{
				Location = RenderMath.Reposition(Location);

				Scale = RenderMath.Reposition(Scale);
				if (!DrawInToRectangle)
				{



					spritebatch.Draw(SpriteToDraw,
						Location, //position
						null, //clip from texture to draw
						MyColour * Alpha, // alpha and karma level
						DrawRotation, //rotation
						ThisDrawOrigin, //origin
						Scale, 
						SpriteEffects.None,
						0f);

				}
				else
				{

					spritebatch.Draw(SpriteToDraw,
						Location, //position
						DrawThisRectangle, //clip from texture to draw
						MyColour * Alpha, // alpha and karma level
						DrawRotation, //rotation
						ThisDrawOrigin, //origin
						Scale,
						SpriteEffects.None,
						0f);

				}
			}
		}



		public virtual void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw)
		{
			WorldOffsetDraw(spritebatch, SpriteToDraw, vLocation, scale, Rotation); //use this to react to world scale changes
		}

		public virtual void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location,float Scale, float DrawRotation)
		{
			Color MyColour = GetColour();
			WorldOffsetDraw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawRect, fAlpha, MyColour,false);

		}

		public virtual void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation)
		{
			Color MyColour = GetColour();
			WorldOffsetDraw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawRect, fAlpha, MyColour, 0 ,true,false);

		}

		public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, float Alpha)
		{
			Color MyColour = GetColour();
			WorldOffsetDraw(spritebatch, SpriteToDraw, vLocation, scale, Rotation, DrawRect, Alpha, MyColour,false);
		}


		public void WorldOffsetDrawCustomWorldScale(Vector2 Location, float NewWorldScale, float Scale, SpriteBatch spritebatch, Texture2D SpriteToDraw)
		{
			WorldOffsetDrawCustomWorldScale(Location, NewWorldScale, Scale, spritebatch, SpriteToDraw, false, Vector2.Zero);
		}

		public void WorldOffsetDrawCustomWorldScale(Vector2 Location, float NewWorldScale, float Scale, SpriteBatch spritebatch, Texture2D SpriteToDraw, bool DrawCustomVectorScale, Vector2 CustomVectorScale)
		{
			WorldOffsetDrawCustomWorldScale(Location, NewWorldScale, Scale, spritebatch, SpriteToDraw, DrawCustomVectorScale, CustomVectorScale, Rotation);

		}


		public void WorldOffsetDrawCustomWorldScale(Vector2 Location, float NewWorldScale, float Scale, SpriteBatch spritebatch, Texture2D SpriteToDraw, bool DrawCustomVectorScale, Vector2 CustomVectorScale, float ThisRotation)
		{


			


            // Uses the caller's world scale in place of the engine's own, then converts to screen.
            // No camera shake is added on this path.
            Location = RenderMath.TranslateWorldSpaceCustomeScaleToScreenSpace(Location, NewWorldScale);
            Location = RenderMath.Reposition(Location);



            if (!DrawCustomVectorScale)
			{
                Scale = RenderMath.Rescale(Scale);

                if (!DrawtoRectangle)
				{
					spritebatch.Draw(SpriteToDraw,
					Location, //position
					null, //clip from texture to draw
					GetColour() * fAlpha, // alpha and karma level
					ThisRotation, //rotation
					DrawOrigin, //origin
					Scale,
					SpriteEffects.None,
					0f);

				}
				else
				{

					spritebatch.Draw(SpriteToDraw,
					Location, //position
					DrawRect, //clip from texture to draw
					GetColour() * fAlpha, // alpha and karma level
					ThisRotation, //rotation
					DrawOrigin, //origin
					Scale,
					SpriteEffects.None,
					0f);
				}
			}
			else
			{
				if (!DrawtoRectangle)
				{
					spritebatch.Draw(SpriteToDraw,
					Location, //position
					null, //clip from texture to draw
					GetColour() * fAlpha, // alpha and karma level
					ThisRotation, //rotation
					DrawOrigin, //origin
					RenderMath.Reposition(CustomVectorScale),
					SpriteEffects.None,
					0f);

				}
				else
				{

					spritebatch.Draw(SpriteToDraw,
					Location, //position
					DrawRect, //clip from texture to draw
					GetColour() * fAlpha, // alpha and karma level
					ThisRotation, //rotation
					DrawOrigin, //origin
					RenderMath.Reposition(CustomVectorScale),
					SpriteEffects.None,
					0f);
				}
			}
		}



		public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, float Scale, float DrawRotation, Rectangle DrawThisRectangle, float Alpha, Color MyColour,bool DoNotDrawIfNotOnScreen = false)
		{
            if (!FlipRender)
            {
				// A zero Vector2 is passed with ScaleVector false, so only the float Scale is
				// used.
				WorldOffsetDraw(spritebatch, SpriteToDraw, Location, Vector2.Zero, DrawRotation, DrawThisRectangle, Alpha, MyColour, Scale, false, DoNotDrawIfNotOnScreen);

			}
            else
            {
				WorldOffsetDrawFlip(spritebatch, SpriteToDraw, Location, Vector2.Zero, DrawRotation, DrawThisRectangle, Alpha, MyColour, Scale, false, DoNotDrawIfNotOnScreen);


			}
			
		}

		public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, bool DrawInToRectangle, Rectangle DrawThisRectangle, float Alpha, Color MyColour)
		{
			if (!FlipRender)
			{
				// Passes 0 as the float scale and true for ScaleVector, so only the vector Scale
				// is used. DrawInToRectangle is not passed on; the callee checks the
				// DrawtoRectangle field instead.
				WorldOffsetDraw(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawThisRectangle, Alpha, MyColour, 0, true);
			}
			else
            {
				WorldOffsetDrawFlip(spritebatch, SpriteToDraw, Location, Scale, DrawRotation, DrawThisRectangle, Alpha, MyColour, 0, true);
			}
		}

		public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, Rectangle DrawThisRectangle, float Alpha, Color MyColour, float fScale, bool ScaleVector, bool DoNotDrawIfNotOnScreen = false)
		{


			if (Alpha > 0)
			{
				Location = RenderMath.TranslateWorldSpaceToScreenSpace(Location);

				// Shake is added after the world to screen step and before Reposition, so it is in
				// reference screen units and is not scaled by world zoom.
				Location += CameraShake.CameraShakeOffset;

				Location = RenderMath.Reposition(Location);
				// World zoom is held in the Z part of WorldOriginandScale; it is applied before
				// Rescale so zoom and screen scaling multiply.
				fScale = RenderMath.Rescale(fScale * Sengine.WorldOriginandScale.Z);

				if (ScaleVector)
				{
					Scale.X = RenderMath.Rescale(Scale.X * Sengine.WorldOriginandScale.Z);
					Scale.Y = RenderMath.Rescale(Scale.Y * Sengine.WorldOriginandScale.Z);
				}

				bool DrawThis = true;

				if (DoNotDrawIfNotOnScreen)
				{
					// This test reads vLocation, the stored world position, not the translated
					// Location parameter, and uses Width for both axes.
					if (vLocation.X + DrawRect.Width*fScale < 0)
					{
						DrawThis = false;
					}
					else
					if (vLocation.X - DrawRect.Width * fScale > Game1.ScreenResolution.X)
					{
						DrawThis = false;
					}

					if (vLocation.Y + DrawRect.Width * fScale < 0)
					{
						DrawThis = false;
					}
					else
					if (vLocation.Y - DrawRect.Width * fScale > Game1.ScreenResolution.Y)
					{
						DrawThis = false;
					}
				}



				if (DrawThis)
				{
                    if (!DrawtoRectangle)
                    {
						
						if(ScaleVector)
                        {
							spritebatch.Draw(SpriteToDraw,
							Location, //position
							null, //clip from texture to draw
							MyColour * Alpha, // alpha and karma level
							DrawRotation, //rotation
							DrawOrigin, //origin
							Scale,
							SpriteEffects.None,
							0f);
							
						}
                        else
                        {
							spritebatch.Draw(SpriteToDraw,
							Location, //position
							null, //clip from texture to draw
							MyColour * Alpha, // alpha and karma level
							DrawRotation, //rotation
							DrawOrigin, //origin
							fScale,
							SpriteEffects.None,
							0f);


						}

						

					}
					else
                    {
						if(ScaleVector)
                        {


							if (HSVTintObj == null)
							{
								spritebatch.Draw(SpriteToDraw,
							Location, //position
							DrawThisRectangle, //clip from texture to draw
							MyColour * Alpha, // alpha and karma level
							DrawRotation, //rotation
							DrawOrigin, //origin
							Scale,
							SpriteEffects.None,
							0f);
							}
							else
							{
								HSVTintObj.HSVMinMaxIndexColor.A = (byte)(Alpha * 255);
								spritebatch.Draw(SpriteToDraw,
							Location, //position
							DrawThisRectangle, //clip from texture to draw
							HSVTintObj.HSVMinMaxIndexColor, // alpha and karma level
							DrawRotation, //rotation
							DrawOrigin, //origin
							Scale,
							SpriteEffects.None,
							0f);
							}



							
						}
                        else
                        {

							

							if (HSVTintObj == null)
							{
								spritebatch.Draw(SpriteToDraw,
							Location, //position
							DrawThisRectangle, //clip from texture to draw
							MyColour * Alpha, // alpha and karma level
							DrawRotation, //rotation
							DrawOrigin, //origin
							fScale,
							SpriteEffects.None,
							0f);
							}
							else
							{

								HSVTintObj.HSVMinMaxIndexColor.A = (byte)(Alpha * 255);
								spritebatch.Draw(SpriteToDraw,
							Location, //position
							DrawThisRectangle, //clip from texture to draw
							HSVTintObj.HSVMinMaxIndexColor, // alpha and karma level
							DrawRotation, //rotation
							DrawOrigin, //origin
							fScale,
							SpriteEffects.None,
							0f);
							}
						}
                        
                        
						
					}
					




				}



			}
		}

		public void WorldOffsetDrawFlip(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, Vector2 Scale, float DrawRotation, Rectangle DrawThisRectangle, float Alpha, Color MyColour, float fScale, bool ScaleVector, bool DoNotDrawIfNotOnScreen = false)
        {

			if (Alpha > 0)
			{
				Location = RenderMath.TranslateWorldSpaceToScreenSpace(Location);

				Location += CameraShake.CameraShakeOffset;

				Location = RenderMath.Reposition(Location);
				fScale = RenderMath.Rescale(fScale * Sengine.WorldOriginandScale.Z);

				if (ScaleVector)
				{
					Scale.X = RenderMath.Rescale(Scale.X * Sengine.WorldOriginandScale.Z);
					Scale.Y = RenderMath.Rescale(Scale.Y * Sengine.WorldOriginandScale.Z);
				}

				bool DrawThis = true;

				if (DoNotDrawIfNotOnScreen)
				{
					if (vLocation.X + DrawRect.Width * fScale < 0)
					{
						DrawThis = false;
					}
					else
					if (vLocation.X - DrawRect.Width * fScale > Game1.ScreenResolution.X)
					{
						DrawThis = false;
					}

					if (vLocation.Y + DrawRect.Width * fScale < 0)
					{
						DrawThis = false;
					}
					else
					if (vLocation.Y - DrawRect.Width * fScale > Game1.ScreenResolution.Y)
					{
						DrawThis = false;
					}
				}



				if (DrawThis)
				{
					if (!DrawtoRectangle)
					{

						if (ScaleVector)
						{
							spritebatch.Draw(SpriteToDraw,
							Location, //position
							null, //clip from texture to draw
							MyColour * Alpha, // alpha and karma level
							DrawRotation, //rotation
							DrawOrigin, //origin
							Scale,
							SpriteEffects.FlipHorizontally,
							0f);

						}
						else
						{
							spritebatch.Draw(SpriteToDraw,
							Location, //position
							null, //clip from texture to draw
							MyColour * Alpha, // alpha and karma level
							DrawRotation, //rotation
							DrawOrigin, //origin
							fScale,
							SpriteEffects.FlipHorizontally,
							0f);


						}



					}
					else
					{
						if (ScaleVector)
						{
							spritebatch.Draw(SpriteToDraw,
						Location, //position
						DrawThisRectangle, //clip from texture to draw
						MyColour * Alpha, // alpha and karma level
						DrawRotation, //rotation
						DrawOrigin, //origin
						Scale,
						SpriteEffects.FlipHorizontally,
						0f);
						}
						else
						{
							spritebatch.Draw(SpriteToDraw,
						Location, //position
						DrawThisRectangle, //clip from texture to draw
						MyColour * Alpha, // alpha and karma level
						DrawRotation, //rotation
						DrawOrigin, //origin
						fScale,
						SpriteEffects.FlipHorizontally,
						0f);
						}
					}






				}



			}
		}

		public void WorldOffsetDistanceDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, bool CheckCull, bool UseZDepthForScale = false, bool XOnly = false, bool YOnly = false, float ScaleMultiplier = 1, float OffsetInWorldSpaceX = 0f, float OffsetInWorldSpaceY = 0f)
		{
			WorldOffsetDistanceDraw(spritebatch, SpriteToDraw, false, Vector2.Zero, CheckCull, UseZDepthForScale, XOnly, YOnly, ScaleMultiplier, OffsetInWorldSpaceX, OffsetInWorldSpaceY);
		}

		


		

        public void WorldOffsetDistanceDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, bool UseVectorScale, Vector2 VScale, bool CheckCull, bool UseZDepthForScale = false, bool XOnly = false, bool YOnly = false, float ScaleMultiplier = 1, float OffsetInWorldSpaceX = 0f, float OffsetInWorldSpaceY = 0f)
		{
			WorldOffsetDistanceDraw(spritebatch, SpriteToDraw, UseVectorScale, VScale, CheckCull, vLocation, UseZDepthForScale, XOnly, YOnly, ScaleMultiplier, OffsetInWorldSpaceX, OffsetInWorldSpaceY);
		}

		public void WorldOffsetDistanceDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, bool UseVectorScale, Vector2 VScale, bool CheckCull, Vector2 _Location, bool UseZDepthForScale = false, bool XOnly = false,bool YOnly = false, float ScaleMultiplier = 1, float OffsetInWorldSpaceX = 0f, float OffsetInWorldSpaceY = 0f)
		{


			
			// Parallax position: ZDepth_Inverted scales how far the object follows the camera.
			// XOnly or YOnly limit this to one axis.
			Vector2 ConvertToScreenSpacePositionAndOffsetIfDesired = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(_Location, ZDepth_Inverted,XOnly,YOnly,OffsetInWorldSpaceX,OffsetInWorldSpaceY); //this is where in screenspace this gameobject will be drawn in.

			ConvertToScreenSpacePositionAndOffsetIfDesired += CameraShake.CameraShakeOffset; //add camera shake, if it exist. otherwise Camera shake offset is a (0,0) vector
			ConvertToScreenSpacePositionAndOffsetIfDesired = RenderMath.Reposition(ConvertToScreenSpacePositionAndOffsetIfDesired);
			float FinalScale = 1;

			if (UseZDepthForScale)
			{
				// Depth scaling multiplies in ZDepth_Inverted too, so a depth of 1 gives scale 0
				// and nothing is visible.
				FinalScale = RenderMath.Rescale(scale * Sengine.WorldOriginandScale.Z * ZDepth_Inverted);
            }
            else
            {
				if (UseVectorScale)
                {
					// In this branch FinalScale stays 1, so the cull test below uses the raw
					// rectangle size and not VScale.
					VScale = RenderMath.Reposition(VScale * Sengine.WorldOriginandScale.Z);

				}
				else
                {
					FinalScale = RenderMath.Rescale(scale * Sengine.WorldOriginandScale.Z);
				}
				
			}


			bool DoCulling = false;


			if (CheckCull)
			{


				// Culls against the screen resolution using width for X and height for Y, padded
				// by one scaled size on each side so the origin offset does not clip an object
				// that is partly visible.
				if (ConvertToScreenSpacePositionAndOffsetIfDesired.X + DrawRect.Width * FinalScale < 0)
				{
					DoCulling = true;
				}
				else
			if (ConvertToScreenSpacePositionAndOffsetIfDesired.X - DrawRect.Width * FinalScale > Game1.ScreenResolution.X)
				{
					DoCulling = true;
				}
				else
				if (ConvertToScreenSpacePositionAndOffsetIfDesired.Y + DrawRect.Height * FinalScale < 0)
				{
					DoCulling = true;
				}

				else
			if (ConvertToScreenSpacePositionAndOffsetIfDesired.Y - DrawRect.Height * FinalScale > Game1.ScreenResolution.Y)
				{
					DoCulling = true;
				}

			}


			if (!DoCulling)
			{
                if (!UseVectorScale)
                {
					if(HSVTintObj == null)
                    {


						spritebatch.Draw(SpriteToDraw,
ConvertToScreenSpacePositionAndOffsetIfDesired, //position
DrawRect, //clip from texture to draw
GetColour() * fAlpha, // alpha and karma level
Rotation, //rotation
DrawOrigin, //origin
FinalScale* ScaleMultiplier,
SpriteEffects.None,
0f);
					}
                    else
                    {
						// The tint alpha comes from the object's own fAlpha here, not from a
						// parameter.
						HSVTintObj.HSVMinMaxIndexColor.A = (byte)(fAlpha * 255);
						spritebatch.Draw(SpriteToDraw,
						ConvertToScreenSpacePositionAndOffsetIfDesired, //position
						DrawRect, //clip from texture to draw
						HSVTintObj.HSVMinMaxIndexColor, // alpha and karma level
						Rotation, //rotation
						DrawOrigin, //origin
						FinalScale * ScaleMultiplier,
						SpriteEffects.None,
						0f);
                    }
					
				}
                else
                {
					if (HSVTintObj == null)
					{
						spritebatch.Draw(SpriteToDraw,
					ConvertToScreenSpacePositionAndOffsetIfDesired, //position
					DrawRect, //clip from texture to draw
					GetColour() * fAlpha, // alpha and karma level
					Rotation, //rotation
					DrawOrigin, //origin
					VScale * ScaleMultiplier,
					SpriteEffects.None,
					0f);
					}
					else
					{
						HSVTintObj.HSVMinMaxIndexColor.A = (byte)(fAlpha * 255);
						spritebatch.Draw(SpriteToDraw,
					ConvertToScreenSpacePositionAndOffsetIfDesired, //position
					DrawRect, //clip from texture to draw
					HSVTintObj.HSVMinMaxIndexColor, // alpha and karma level
					Rotation, //rotation
					DrawOrigin, //origin
					VScale * ScaleMultiplier,
					SpriteEffects.None,
					0f);
					}
					

				}

				

			}
		}

		public virtual void WorldOffsetDistanceDraw(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, bool XOnly = true, bool YOnly = false)
		{
			

			Color MyColour = GetColour();
			WorldOffsetDistanceDraw(spritebatch, SpriteToDraw, false, Vector2.Zero, false, Location, false, XOnly, YOnly);
		}

		public void WorldOffsetFullScreenTileDrawObject(SpriteBatch spritebatch, Texture2D SpriteToDraw, bool DistanceDraw = false, bool XOnly = false, bool YOnly = false)
        {
			//first we check the first iteration of where this would be displayed on screen
			Vector2 FirstIterCalculationOnScreenPos = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation); //this is where in screenspace this gameobject will be drawn in.
			FirstIterCalculationOnScreenPos += CameraShake.CameraShakeOffset;


			//now we have to figure out where we need this gameobject actually positioned in worldspace to draw in the visible new.
			if(FirstIterCalculationOnScreenPos.Y > 0)
            {
				// Steps the tile up one height at a time until its top edge is at or above the
				// screen top, so tiling down from here leaves no gap. vLocation moves in world
				// units (height times scale times world scale) while the screen position moves by
				// height times scale; with world scale 1 the two agree. DrawRect.Height must be
				// above zero or this loop never ends.
				while (FirstIterCalculationOnScreenPos.Y > 0)
				{
					vLocation.Y -= DrawRect.Height*scale*Sengine.WorldOriginandScale.Z;
					FirstIterCalculationOnScreenPos.Y -= DrawRect.Height * scale;
				}
			}
			else
			if (FirstIterCalculationOnScreenPos.Y < -DrawRect.Height * scale * Sengine.WorldOriginandScale.Z)
			{

				// Mirror case: the tile sits more than one full height above the screen, so step
				// it down until its bottom edge reaches the screen. Same zero-height rule applies.
				while (FirstIterCalculationOnScreenPos.Y < -DrawRect.Height * scale * Sengine.WorldOriginandScale.Z)
				{
					vLocation.Y += DrawRect.Height * scale * Sengine.WorldOriginandScale.Z;
					FirstIterCalculationOnScreenPos.Y += DrawRect.Height * scale;
				}
			}

			


			
			// vLocation is changed while tiling and put back afterwards, so the object's real
			// position is unchanged once the call returns.
			float StartCalculationLocation = vLocation.Y;


            // Draws one horizontal row per step, moving down a tile height each time, until the
            // row starts below the reference screen height. Each row is tiled across by
            // WorldOffsetTileDrawObject, which reads vLocation, so vLocation must be moved before
            // each call.
            while (FirstIterCalculationOnScreenPos.Y < Sengine.ReferenceScreenRes.Y)
			{

				WorldOffsetTileDrawObject(spritebatch, SpriteToDraw);
				vLocation.Y += DrawRect.Height * scale;
				FirstIterCalculationOnScreenPos.Y += DrawRect.Height * scale * Sengine.WorldOriginandScale.Z;
			}

			// Restore the position saved before the row loop; without this the object would drift
			// further every frame.
			vLocation.Y =  StartCalculationLocation;

		}

		public void WorldOffsetTileDrawObject(SpriteBatch spritebatch, Texture2D SpriteToDraw, bool DistanceDraw = false, bool XOnly = false, bool YOnly = false)
		{
			

			Vector2 ConvertToScreenSpacePositionAndOffsetIfDesired = Vector2.Zero;


			// Any non-zero depth uses the parallax translation even when DistanceDraw is false.
			if(DistanceDraw || ZDepth != 0)
            {
				
				ConvertToScreenSpacePositionAndOffsetIfDesired = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(this, XOnly, YOnly); //this is where in screenspace this gameobject will be drawn in.

				ConvertToScreenSpacePositionAndOffsetIfDesired += CameraShake.CameraShakeOffset; //add camera shake, if it exist. otherwise Camera shake offset is a (0,0) vector
				ConvertToScreenSpacePositionAndOffsetIfDesired = RenderMath.Reposition(ConvertToScreenSpacePositionAndOffsetIfDesired);
			}
            else
            {
				ConvertToScreenSpacePositionAndOffsetIfDesired = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation); //this is where in screenspace this gameobject will be drawn in.

				ConvertToScreenSpacePositionAndOffsetIfDesired += CameraShake.CameraShakeOffset; //add camera shake, if it exist. otherwise Camera shake offset is a (0,0) vector
				ConvertToScreenSpacePositionAndOffsetIfDesired = RenderMath.Reposition(ConvertToScreenSpacePositionAndOffsetIfDesired);
			}

			float FinalScale = RenderMath.Rescale(scale * Sengine.WorldOriginandScale.Z);


            //make sure there are no gaps rendered for visible screenspace, if so adjust initial point.

			if(ConvertToScreenSpacePositionAndOffsetIfDesired.X > 0)
            {
                // Moves the first tile left one width at a time until its left edge is at or left
                // of zero, so the row has no gap at the left side. Needs FinalScale times
                // DrawRect.Width above zero or the loop never ends.
                while (ConvertToScreenSpacePositionAndOffsetIfDesired.X > 0)
                {
					ConvertToScreenSpacePositionAndOffsetIfDesired.X -= (FinalScale * DrawRect.Width);
				}
            }
			else
            if(ConvertToScreenSpacePositionAndOffsetIfDesired.X < -(FinalScale * DrawRect.Width))
            {
                // If the first tile is more than a whole width off the left edge, walk it right
                // until it touches the screen, so no tiles are drawn fully off screen.
                while (ConvertToScreenSpacePositionAndOffsetIfDesired.X < -(FinalScale * DrawRect.Width))
                {
					ConvertToScreenSpacePositionAndOffsetIfDesired.X += (FinalScale * DrawRect.Width);
				}
			}


			float TileStep = FinalScale * DrawRect.Width;

			// One extra pixel beyond the right edge, plus the origin's scaled X, since a non-zero
			// origin shifts each tile left of its position. Example: origin X 16 at FinalScale 2
			// gives a margin of 33.
			float RightEdgeMargin = 1;
			if (DrawOrigin.X != 0)
			{
				RightEdgeMargin += DrawOrigin.X * FinalScale;
			}


            while (ConvertToScreenSpacePositionAndOffsetIfDesired.X < Game1.ScreenResolution.X + RightEdgeMargin)
            {
				spritebatch.Draw(SpriteToDraw,
           ConvertToScreenSpacePositionAndOffsetIfDesired, //position
           DrawRect, //clip from texture to draw
           GetColour() * fAlpha, // alpha and karma level
           Rotation, //rotation
           DrawOrigin, //origin
           FinalScale,
           SpriteEffects.None,
           0f);

				ConvertToScreenSpacePositionAndOffsetIfDesired.X += TileStep;

			}

		}

		public void TileDrawObject(SpriteBatch spritebatch, Texture2D SpriteToDraw, float _scaleMultiplier = 1)
		{
			
			Vector2 BaseLocation = vLocation;
			if(fAlpha > 0)
            {
                // Tiles to the right from vLocation until X passes the reference screen width.
                // Nothing is tiled to the left, so a start X above zero leaves the left side
                // empty. DrawRect.Width times scale must be above zero or this never ends.
                while (BaseLocation.X < Sengine.ReferenceScreenRes.X)
                {
					float FinalScale = RenderMath.Rescale(scale);
					Vector2 BaseLocationReposition = RenderMath.Reposition(BaseLocation);
					spritebatch.Draw(SpriteToDraw,
					BaseLocationReposition, //position
					DrawRect, //clip from texture to draw
					GetColour() * fAlpha, // alpha and karma level
					Rotation, //rotation
					DrawOrigin, //origin
					FinalScale*_scaleMultiplier,
					SpriteEffects.None,
					0f);
					// The step ignores _scaleMultiplier, so a multiplier other than 1 makes tiles
					// overlap or leave gaps.
					BaseLocation.X += DrawRect.Width * scale;
				}
            }
		}
	}
}
