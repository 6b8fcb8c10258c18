/*
 * A dark monster, or a plain hero sprite, scaled to fit 400 pixels and slid sideways by a float
 * lerp; the first tap starts a slide-off, and the update reports when it has gone far enough.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice.Pokemans_revealScreen
{
    class Silhouette : GameObject
    {
        public LerpHandler_Float lerper;

        public bool SpeedMultiplierOn;

        float screentimer;

        bool Exiting;

 
        public Silhouette(int MonsterID, HeroType herotype, bool IsMonster, Vector2 Location)
        {
            Exiting = false;
            SpeedMultiplierOn = false;

            
            this.vLocation = Location;
            lerper = new LerpHandler_Float();
            

            if (IsMonster)
            {
                this.DrawRect = MonsterData.monstersdataobjects[MonsterID].DrawRectangle;
                // Uses the sprite region just left of the monster's rectangle with a one-pixel
                // gap, so X 100 with width 32 becomes X 67; it is then tinted near-black blue.
                this.DrawRect = new Rectangle(DrawRect.X - (DrawRect.Width + 1), DrawRect.Y, DrawRect.Width, DrawRect.Height);
                this.SetAllColours(0.05f, 0.05f, 0.1f);
            }
            else
            {
                this.DrawRect = HeroData.herodataarray[0].DrawRectangle;

                // Starts from hero 0's rectangle and switches to any hero with a matching type,
                // the last match winning; the white colour is set only when a match is found.
                for (int x = 0; x < HeroData.herodataarray.Length; x++)
                {
                    if (HeroData.herodataarray[x].Herotype == herotype)
                    {
                        this.DrawRect = HeroData.herodataarray[x].DrawRectangle;
                        this.SetAllColours(1, 1, 1);
                    }
                }

            }

            lerper.SetLerp(true, 0, 1000, 3);

            // Fits the larger side to 400 pixels: a 32x50 rectangle gives min(12.5, 8) = 8, so it
            // draws at 256x400.
            scale = System.Math.Min(400f / DrawRect.Width, 400f / DrawRect.Height);
            SetDrawOriginToCentre();
        }
        public bool UpdateSilhouette(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            screentimer += DeltaTime;


            bool UpdateExitPhase = false;

            lerper.UpdateLerpHandler(DeltaTime);

            // An X of 0 or more in the first tap slot counts as a tap; Exiting ensures only the
            // first one restarts the lerp toward -1024.
            if (MultiTouchTapArray[0].X >= 0 && !Exiting)
            {
                lerper.SetLerp(false, -1024, 0, 3);
                Exiting = true;
            }

            if (Exiting)
            {
                // Reports the exit phase once the offset passes -840, before it reaches -1024.
                if (lerper.Value < -840)
                    UpdateExitPhase = true;

            }

            return UpdateExitPhase;
        }

        public void DrawSilhouette(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
                // The lerp moves the sprite horizontally only.
                Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(lerper.Value, 0), scale, 0, true);

        }

       

    }
}
