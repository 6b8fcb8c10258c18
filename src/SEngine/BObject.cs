using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// Base of the engine's objects: position, scale, rotation, draw origin, and a colour and
    /// alpha that fade toward their targets over time in UpdateColours. Drawing is left to the
    /// classes built on it.
    /// </summary>
    public class BObject
    {
        public Vector2 vLocation;

        public float fRed;
        public float fGreen;
        public float fBlue;
        public float fTargetRed;
        public float fTargetGreen;
        public float fTargetBlue;
        public float fAlpha;
        public float fColourTransitionTime;
        public float fTargetAlpha;
        public float fAlphaTransitionTime;

        public float scale;

        public Vector2 DrawOrigin;
        public float Rotation;

        /// <summary>
        /// Seconds UpdateColours waits before the colour and alpha start to move.
        /// </summary>
        float ColourDelay;

        /// <summary>
        /// When AlphaTargetOnly is true, only the target and blend time change, and the fade starts
        /// from the current alpha.
        /// </summary>
        public virtual void SetAlpha(bool AlphaTargetOnly, float blendTime, float CurrentAlpha, float AlphaTarget)
        {
            fTargetAlpha = AlphaTarget;
            fAlphaTransitionTime = blendTime;
            if (AlphaTargetOnly == false)
            {
                fAlpha = CurrentAlpha;
            }
        }

        /// <summary>
        /// Sets current and target alpha together, so no fade happens.
        /// </summary>
        public void SetAlpha(float Alpha)
        {
            fAlpha = Alpha;
            fTargetAlpha = Alpha;
        }

        /// <summary>
        /// Channels are held as 0-1 floats and truncated to bytes here. Alpha is left out; the draw
        /// multiplies the colour by fAlpha.
        /// </summary>
        public Color GetColour()
        {
            return new Color((int)(fRed * 255.0f), (int)(fGreen * 255.0f), (int)(fBlue * 255.0f));
        }

        /// <summary>
        /// When TargetColoursOnly is true, Red, Green and Blue are ignored and the fade starts from
        /// the current colour.
        /// </summary>
        public virtual void SetColours(bool TargetColoursOnly, float blendTime, float Red, float Green, float Blue, float TargetRed, float TargetGreen, float TargetBlue)
        {
            fColourTransitionTime = blendTime;
            fTargetRed = TargetRed;
            fTargetGreen = TargetGreen;
            fTargetBlue = TargetBlue;
            if (TargetColoursOnly == false)
            {
                fRed = Red;
                fGreen = Green;
                fBlue = Blue;
            }
        }

        /// <summary>
        /// Sets current and target together, so no fade happens.
        /// </summary>
        public void SetAllColours(float Red, float Green, float Blue)
        {
            fTargetRed = Red;
            fTargetGreen = Green;
            fTargetBlue = Blue;
            fRed = fTargetRed;
            fGreen = fTargetGreen;
            fBlue = fTargetBlue;
        }

        public virtual void SetAllColours(Vector3 Colour)
        {
            SetAllColours(Colour.X, Colour.Y, Colour.Z);
        }

        /// <summary>
        /// The same as SetAllColours, with each channel given as a 0-255 byte value.
        /// </summary>
        public void SetAllColoursfromBytes(int Red, int Green, int Blue)
        {
            SetAllColours(Red / 255.0f, Green / 255.0f, Blue / 255.0f);
        }

        public void SetColourDelay(float _Delay)
        {
            ColourDelay = _Delay;
        }

        public virtual void UpdateColours(float DeltaTime)
        {
            if (ColourDelay > 0)
            {
                ColourDelay -= DeltaTime;
                return;
            }

            if (DeltaTime > 0.0f)
            {
                if (fRed != fTargetRed || fGreen != fTargetGreen || fBlue != fTargetBlue)
                {
                    // Each step closes the remaining gap by DeltaTime/fColourTransitionTime, a
                    // straight line to the target; when the time left runs out, snap to it.
                    fRed += ((fTargetRed - fRed) / fColourTransitionTime) * DeltaTime;
                    fGreen += ((fTargetGreen - fGreen) / fColourTransitionTime) * DeltaTime;
                    fBlue += ((fTargetBlue - fBlue) / fColourTransitionTime) * DeltaTime;
                    fColourTransitionTime -= DeltaTime;

                    if (fColourTransitionTime < 0.0f)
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

                    if (fAlphaTransitionTime < 0.0f)
                    {
                        fAlphaTransitionTime = 0.0f;
                        fAlpha = fTargetAlpha;
                    }
                }
            }
        }

        /// <summary>
        /// Flips the alpha target between Max and Min once the current value reaches either bound.
        /// </summary>
        public void AlphaCycle(float TimeLength, float Max, float Min)
        {
            if (fAlpha >= Max)
            {
                SetAlpha(true, TimeLength, fAlpha, Min);
            }
            else if (fAlpha <= Min)
            {
                SetAlpha(true, TimeLength, fAlpha, Max);
            }
        }

        /// <summary>
        /// Once the current blend has finished, heads for the second colour if the colour sits at
        /// the first, otherwise back to the first.
        /// </summary>
        public void ColourCycle(float TimeLength, float R, float G, float B, float TR, float TG, float TB)
        {
            if (fRed == fTargetRed && fGreen == fTargetGreen && fBlue == fTargetBlue)
            {
                if (fRed == R && fGreen == G && fBlue == B)
                {
                    SetColours(true, TimeLength, 0.0f, 0.0f, 0.0f, TR, TG, TB);
                }
                else
                {
                    SetColours(true, TimeLength, 0.0f, 0.0f, 0.0f, R, G, B);
                }
            }
        }

        public void DeepCopy(BObject DeepCopyThis)
        {
            vLocation = DeepCopyThis.vLocation;
            fRed = DeepCopyThis.fRed;
            fGreen = DeepCopyThis.fGreen;
            fBlue = DeepCopyThis.fBlue;
            fTargetRed = DeepCopyThis.fTargetRed;
            fTargetGreen = DeepCopyThis.fTargetGreen;
            fTargetBlue = DeepCopyThis.fTargetBlue;
            fAlpha = DeepCopyThis.fAlpha;
            fColourTransitionTime = DeepCopyThis.fColourTransitionTime;
            fTargetAlpha = DeepCopyThis.fTargetAlpha;
            fAlphaTransitionTime = DeepCopyThis.fAlphaTransitionTime;
            scale = DeepCopyThis.scale;
            DrawOrigin = DeepCopyThis.DrawOrigin;
            Rotation = DeepCopyThis.Rotation;
        }
    }
}
