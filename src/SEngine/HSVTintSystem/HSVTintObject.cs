/*
 * Packs hue-range data for a shader-driven sprite tint. HSVTintObject turns RGB colors into hues,
 * keeps a minimum and maximum hue under a slot index, and encodes the index and minimum hue into a
 * vertex color. HSVTintSystem_Batch keeps a 250-slot Vector4 table that each object fills at its
 * own index, and passes that table and a pixel-space projection to the effect in Begin, so the
 * table should be filled before Begin.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace SEngine.HSVTintSystem
{
    public class HSVTintObject
    {
        /// <summary>
        /// Slot in HSVTintSystem_Batch.HSVArray and the red channel of the packed color, so it must
        /// stay below 250.
        /// </summary>
        public int HSVIndex;
        /// <summary>
        /// X is the lowest hue and Y the highest, each as a fraction of the full hue circle.
        /// </summary>
        public Vector2 MinMaxHue = Vector2.Zero;
        public Color HSVMinMaxIndexColor;
        public Vector3 HSVValue = Vector3.Zero;
        public HSVTintObject()
        {
            
        }

        /// <summary>
        /// Splits the minimum hue across green and blue: green gets the hue times 100 and blue its
        /// next two decimal digits, truncated. For MinMaxHue.X = 0.125, Trunck is 12.5 and Decimals
        /// 50. Call this before EmbedAlphaIntoColor, because it replaces the whole color, alpha
        /// included.
        /// </summary>
        public void FinalizeMinMaxIndex()
        {
            float Trunck = MinMaxHue.X * 100;
            float Decimals = Trunck - (float)Math.Truncate(Trunck);
            Decimals *= 100;

            Decimals = (float)Math.Truncate(Decimals);
            HSVMinMaxIndexColor = new Color(new Vector3((float)HSVIndex / 255, Trunck / 255, Decimals / 255));
        }

        public void EmbedAlphaIntoColor(float inAlpha)
        {
            this.HSVMinMaxIndexColor.A = (byte)(inAlpha * 255);
        }

        public void SetMinAndMaxColorRange(Vector3 inStartColor, Vector3 inEndColor)
        {
            MinMaxHue.X = GetHue(inStartColor);
            MinMaxHue.Y = GetHue(inEndColor);
        }

        public void SetFullRange()
        {
            MinMaxHue.X = 0;
            MinMaxHue.Y = 1f;
        }

        public void SetMinAndMaxColorRange(int startX, int startY, int startZ, int endX, int endY, int endZ)
        {
            MinMaxHue.X = GetHue(startX, startY, startZ);
            MinMaxHue.Y = GetHue(endX, endY, endZ);
        }

        /// <summary>
        /// Hue as a fraction in [0, 1). Gray input returns 0, and a tie for the largest channel
        /// takes the red branch first, then green. Pure green (0,1,0) gives 2, then 120°, then 1/3.
        /// Magenta (1,0,1) gives -1, then -60°, then 300°, then 0.833.
        /// </summary>
        public static float GetHue(Vector3 inRGBClr)
        {
            float minChannel = Math.Min(Math.Min(inRGBClr.X, inRGBClr.Y), inRGBClr.Z);
            float maxChannel = Math.Max(Math.Max(inRGBClr.X, inRGBClr.Y), inRGBClr.Z);
            float chroma = maxChannel - minChannel;
            if (minChannel == maxChannel)
                return 0;

            float fhue = 0;
            if (maxChannel == inRGBClr.X)
                fhue = (inRGBClr.Y - inRGBClr.Z) / chroma;
            else if (maxChannel == inRGBClr.Y)
                fhue = 2f + (inRGBClr.Z - inRGBClr.X) / chroma;
            else // (maxChannel == inRGBClr.Z)
                fhue = 4f + (inRGBClr.X - inRGBClr.Y) / chroma;

            fhue *= 60;
            if (fhue < 0f)
                fhue += 360;

            return fhue / 360;
        }

        /// <summary>
        /// Same steps for integer channels; the float cast keeps the division from being integer
        /// division.
        /// </summary>
        public static float GetHue(int red, int green, int blue)
        {
            float minChannel = Math.Min(Math.Min(red, green), blue);
            float maxChannel = Math.Max(Math.Max(red, green), blue);

            if (minChannel == maxChannel)
                return 0;

            float fhue = 0;
            if (maxChannel == red)
                fhue = (green - blue) / ((float)maxChannel - minChannel);
            else if (maxChannel == green)
                fhue = 2f + (blue - red) / ((float)maxChannel - minChannel);
            else // (maxChannel == blue)
                fhue = 4f + (red - green) / ((float)maxChannel - minChannel);

            fhue *= 60;
            if (fhue < 0f)
                fhue += 360;

            return fhue /360;
        }
    }

    public class HSVTintSystem_Batch
    {
        public static Texture2D EmptyTexture;
        GraphicsDevice device;
        Effect effect;
        SpriteBatch batch;
        public SpriteBatch SpriteBatch
        {
            get
            {
                return batch;
            }
        }

        public Vector4[] HSVArray = new Vector4[250];//X is the index

        public HSVTintSystem_Batch(GraphicsDevice device, ContentManager content)
        {
            this.device = device;

            effect = content.Load<Effect>("Shaders/HSVTintEffect");
            batch = new SpriteBatch(device);
        }

        /// <summary>
        /// XYZ takes HSVValue and W the maximum hue; the minimum hue travels in the object's packed
        /// color instead.
        /// </summary>
        public void SetHSVAIntoArray(HSVTintObject inObject)
        {
            HSVArray[inObject.HSVIndex] = new Vector4(inObject.HSVValue, inObject.MinMaxHue.Y);
        }

        public void Begin()
        {
            // Top-left origin with Y growing downward, sized to the current back buffer.
            Matrix world = Matrix.CreateOrthographicOffCenter(0, device.PresentationParameters.BackBufferWidth, device.PresentationParameters.BackBufferHeight, 0, 0, 1);

            effect.Parameters["HSVParamLists"].SetValue(HSVArray);
            effect.Parameters["Projection"].SetValue(world);
            batch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone, effect);
        }

        public void End()
        {
            batch.End();
        }
    }
}
