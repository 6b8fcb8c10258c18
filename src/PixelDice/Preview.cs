/*
 * Runs a timed intro that pans and zooms one large preview image while localized headings fade in
 * and out. UpdatePreview advances a State counter as ScreenTimer passes fixed times; each step
 * fades the heading through TextColour's alpha, and some steps change the heading text and the pan
 * target. Every call then eases Position toward TargetLerpPos and copies it onto the image.
 * DrawPreview draws the image and the current heading with that alpha.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

using PixelDice.Font;


using SEngine.Localization;

    

namespace PixelDice
{
    class Preview
    {
        Texture2D PreviewSheet;
        GameObject PreviewObj;

        /// <summary>
        /// Used only for its alpha, which fades the heading text.
        /// </summary>
        GameObject TextColour = new GameObject();

        public float ScreenTimer;

        /// <summary>
        /// Step of the timed sequence, from 0 to 10; the steps are checked in order within one
        /// call, so a large DeltaTime can advance several steps at once.
        /// </summary>
        int State;

        string HeadingText;

        public bool canskip;

        /// <summary>
        /// The image starts at scale 10 with its origin at (512, 1024), and its Y is 200 * 10 minus
        /// the reference screen height; state 0 then eases it toward the screen height.
        /// </summary>
        public Preview(ContentManager SplashMngr)
        {
            canskip = true;
            PreviewSheet = SplashMngr.Load<Texture2D>("Preview");
            PreviewObj = new GameObject();

            PreviewObj.DrawOrigin = new Vector2(512, 1024);
            PreviewObj.scale = 10;
            PreviewObj.DrawtoRectangle = false;
            PreviewObj.vLocation = new Vector2((Game1.ReferenceScreenRes.X * 0.5f), (200 * PreviewObj.scale) - Game1.ReferenceScreenRes.Y);



        }

        float LerpTimer;

        Vector3 TargetLerpPos;
        /// <summary>
        /// Holds X, Y and scale, moved toward TargetLerpPos by LerpVector3 with the LerpA and LerpB
        /// rates of the current step.
        /// </summary>
        Vector3 Position;

        float LerpA;
        float LerpB;
        /// <summary>
        /// Timeline: the World heading fades in at 1 s and out at 3.5 s; Heroes fades in at 4.5 s
        /// and out at 7 s; Battles fades in at 8 s and out at 10 s; Bonds fades in at 11 s and out
        /// at 12.5 s; Legends fades in at 13.5 s; state 10 waits for 15 s.
        /// </summary>
        public void UpdatePreview(float DeltaTime)
        {
            ScreenTimer += DeltaTime;

            // Runs on the first call whatever the time; it fades the image in and fixes the first
            // pan target.
            if (State == 0)
            {
                LerpA = 0.0045f;
                LerpB = 0.2f;
                HeadingText = Localization.GetText((int)StringID.Preview_World);
                State += 1;

                PreviewObj.SetAlpha(false, 0.5f, 0, 1);
                TextColour.SetAlpha(false, 0, 0, 0);

                LerpTimer = 0;
                Position = new Vector3(PreviewObj.vLocation.X, PreviewObj.vLocation.Y, PreviewObj.scale);

                TargetLerpPos = new Vector3((Game1.ReferenceScreenRes.X * 0.5f), (Game1.ReferenceScreenRes.Y), PreviewObj.scale);
            }

            if (State == 1 && ScreenTimer > 1)
            {
                TextColour.SetAlpha(false, 1, 0, 1);
                State += 1;
            }
            if (State == 2 && ScreenTimer > 3.5)
            {
                TextColour.SetAlpha(false, 1, 1, 0);
                State += 1;
            }

            if (State == 3 && ScreenTimer > 4.5f)
            {
                TextColour.SetAlpha(false, 1, 0, 1);
                State += 1;

                HeadingText = Localization.GetText((int)StringID.Preview_Heroes);
            }
            if (State == 4 && ScreenTimer > 7f)
            {
                TextColour.SetAlpha(false, 1, 1, 0);
                State += 1;
            }
            if (State == 5 && ScreenTimer > 8f)
            {
                TextColour.SetAlpha(false, 1, 0, 1);
                State += 1;

                // A relative shift, 400 left of the previous X target, with a scale target of 9;
                // the later steps set X directly.
                TargetLerpPos.X -= 400;
                TargetLerpPos.Z = 9;
                LerpA = 0.02f;
                LerpB = 0.1f;
                // Each new target resets LerpTimer, so easing starts again from the current
                // Position.
                LerpTimer = 0;

                HeadingText = Localization.GetText((int)StringID.Preview_Battles); 
            }
            if (State == 6 && ScreenTimer > 10f)
            {
                TextColour.SetAlpha(true, 1, 1, 0);
                State += 1;
            }
            if (State == 7 && ScreenTimer > 11f)
            {
                TextColour.SetAlpha(false, 1, 0, 1);
                State += 1;

                TargetLerpPos.X = 700;
                TargetLerpPos.Z = 7;
                LerpA = 0.06f;
                LerpB = 0.2f;
                LerpTimer = 0;


                HeadingText = Localization.GetText((int)StringID.Preview_Bonds); 
            }
            if (State == 8 && ScreenTimer > 12.5f)
            {
                TextColour.SetAlpha(true, 1, 1, 0);
                State += 1;
            }
            if (State == 9 && ScreenTimer > 13.5f)
            {
                TextColour.SetAlpha(false, 1, 0, 1);
                State += 1;

                TargetLerpPos.X = 512;
                TargetLerpPos.Z = 1;
                LerpA = 0.03f;
                LerpB = 0.2f;
                LerpTimer = 0;


                HeadingText = Localization.GetText((int)StringID.Preview_Legends); 
            }
            if (State == 10 && ScreenTimer > 15f)
            {
                canskip = true;
            }

            TextColour.UpdateColours(DeltaTime);
            PreviewObj.UpdateColours(DeltaTime);

            PixelDice.MathStuff.LerpVector3(DeltaTime*2f, LerpA, LerpB, ref LerpTimer, TargetLerpPos, ref Position);

            PreviewObj.vLocation = new Vector2(Position.X, Position.Y);
            PreviewObj.scale = Position.Z;
        }

        public void DrawPreview(SpriteBatch pointSpriteBatch, SpriteFont GameFont)
        {
            PreviewObj.Draw(pointSpriteBatch, PreviewSheet);

            SEngine.TextFunctions.DrawJustifiedText(HeadingText, 6f, new Vector2(512, 100), Color.Goldenrod, TextColour.fAlpha, GameFont, pointSpriteBatch, true);
        }


    }
}
