using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;



namespace PixelDice
{
    /// <summary>
    /// One dice dropping from above its machine: it falls to a random resting height, bounces, and
    /// is later pulled up by a sucker whose height is animated by floatLerp. Active is never set
    /// true here, so the caller must set it after DropNewSuckerDice for anything to be drawn.
    /// </summary>
    class UncutDice_WithSucker
    {
        //The Texture is a presaved uncutdice face, which is then scaled.
        UncutDice uncutdice;
        //Texture is preset as a 20 * 23 px sprite which is scaled by the machine scale
        GameObject DiceSucker;

        //The random Y target we first fall to
        float YTarget;
        //The speed of falling down
        float Speed;
        //Acceleration
        static float Acceleration = 190;
        //Our offset from our origin: Our DiceSuckerMachine, assuming UncutDice.Offset is (0,0);
        Vector2 OffsetFromDiceMachineForThisDice;

        //Handles the lerping of the sucker
        LerpHandler_Float floatLerp;
        //The bool to determine if we have dropped this dice and now are sucking it in
        public bool Suck;
        //Have we been sucked up?
        bool DiceSuckedInsideSucker;

        //Is this sucker machine active?
        public bool Active;
        //what is our maximum that we fall down at start.
        float MaxY;

        //Initialize the dice sucker machine
        public UncutDice_WithSucker()
        {
            //No active yet (We dont want to draw any sucker machines if we do not have a dice inserted)
            Active = false;

            //New uncutdice with my manual setting...
            uncutdice = new UncutDice();
            uncutdice.SetUpUncutDice();
            //Custom mods. WE only have one dice parts texture and scale this down
            uncutdice.scale = 2f * Game1.ScreenRationReductionMultiplier.Y;
            //ThisRotation
            uncutdice.Rotation = Game1.Rnd.Next(0, 650);
            // Next(0, 650) gives 0 to 649, so this scaling yields a rotation of 0 to 6.49, roughly
            // one full turn in radians.
            uncutdice.Rotation *= 0.01f;

            //The dice sucker itself
            DiceSucker = new GameObject();
            DiceSucker.DrawRect = new Rectangle(142, 306, 20, 23);
            DiceSucker.SetDrawOriginToCentre();
            // Moving the origin to the bottom edge makes the sucker's draw position its lower rim,
            // which is the height the suck-in check compares against.
            DiceSucker.DrawOrigin.Y = DiceSucker.DrawRect.Height;

            //Lerp handler of the sucker machine
            floatLerp = new LerpHandler_Float();
        }

        /// <summary>
        /// Resets the drop state but not Speed, so a dice reused while still moving keeps its old
        /// speed for the new fall.
        /// </summary>
        public void DropNewSuckerDice(Vector2 DiceMachineLocation, float DiceMachineScale)
        {
            //Sucker scale
            DiceSucker.scale = DiceMachineScale;

            //Not yet inside
            DiceSuckedInsideSucker = false;
            //Get the dimensions for this dice.
            float ThisDiceSize = uncutdice.DrawRect.Width;

            //Not sucking
            Suck = false;
            //get a starting position. Between -16 Left and 6 right
            float LeftMargin = -16;
            float RightMargin = 6;
            // Next's upper bound is exclusive, so X lands in -16 to 5. Y starts at -85, above the
            // resting target, so the dice falls down onto it.
            OffsetFromDiceMachineForThisDice = 
                new Vector2(Game1.Rnd.Next((int)LeftMargin, (int)RightMargin), -85);

            //determine the ytarget we're wanting.  
            //I set it to -38, -35
            YTarget = Game1.Rnd.Next(-38, -35);
            
            //Scale to the screen ratio
            YTarget *= Game1.ScreenRatioUpwardsMultiplier.Y;

            //We never go further down than our first target
            MaxY = YTarget;
        }

        //Suck him up, use the sucker to suck him up!
        public void SuckUp()
        {
            //Suck the dice up waaaay up
            YTarget = -100;
            //Scale to the screen ratio
            YTarget *= Game1.ScreenRatioUpwardsMultiplier.Y;

            //Sucki bool
            Suck = true;

            //Determine a random time frame for the sucker lerp
            floatLerp.SetLerp(false, Game1.Rnd.Next(120, 180), 0, 2);
        }

        /// <summary>
        /// Call every frame. DiceMachineScale must match the value passed to DrawSuckerDice, or the
        /// suck-in test will not line up with the drawn dice.
        /// </summary>
        public void UpdateSuckerDice(float DeltaTime, Vector2 DiceMachinePosition, float DiceMachineScale)
        {
            // Active is cleared below only once the dice is inside and the sucker lerp has gone
            // back to 0, so a sucker that never reaches the dice keeps it active.
            uncutdice.UpdateUncutDice(DeltaTime);

            //Update this, for sucking reasons
            floatLerp.UpdateLerpHandler(DeltaTime);

            //Are we sucked in? Is the lerp 0 now?
            if (Suck && DiceSuckedInsideSucker && floatLerp.Value == 0)
            {
                //Then there goes our dice.
                Active = false;
            }

            //Bounce
            //If our offset is not at our Target for this dice
            if (OffsetFromDiceMachineForThisDice.Y != YTarget)
            {
                //Accelerate down
                if (OffsetFromDiceMachineForThisDice.Y < YTarget)
                {
                    //Accelerate down...
                    Speed += Acceleration * DeltaTime;
                    // Positive Y is downward in screen space, so a growing Speed moves the dice
                    // toward YTarget from above.
                    OffsetFromDiceMachineForThisDice.Y += Speed * DeltaTime;

                    //We are below so lets bounce up
                    if (OffsetFromDiceMachineForThisDice.Y > YTarget)
                    {
                        //Wheter bouncy or not, stay grounded
                        OffsetFromDiceMachineForThisDice.Y = YTarget;

                        //bouncy if our speed is above 20. we STICK otherwise
                        if (Speed > 20)
                        {
                            // Each bounce keeps half the speed and reverses it, e.g. 60 becomes
                            // -30. Once impact speed is 20 or less the dice sticks, which ends the
                            // bouncing.
                            Speed = -Speed * 0.5f;
                            // This nudges the dice just above the target at once, so on the next
                            // frame it is not equal to YTarget and keeps moving.
                            OffsetFromDiceMachineForThisDice.Y += Speed * DeltaTime;
                            
                            Game1.PlaySpecificSoundEffect(SoundEffectType.CoinBounce);
                        }
                        else
                        {
                            Speed = 0;
                        }
                    }
                }
                //We're falling UP WEE WOO
                else if (OffsetFromDiceMachineForThisDice.Y > YTarget)
                {
                    //Accelerate up...
                    Speed -= Acceleration * DeltaTime;
                    // When sucking, YTarget is above the dice, so Speed turns more negative each
                    // frame and the dice accelerates upward.
                    OffsetFromDiceMachineForThisDice.Y += Speed * DeltaTime;

                    //We are passed above so lets not bounce, and set to our upper target
                    if (OffsetFromDiceMachineForThisDice.Y < YTarget)
                    {
                        // Clamping at the target stops the dice from overshooting the sucker's
                        // destination.
                        OffsetFromDiceMachineForThisDice.Y = YTarget;
                        Speed = 0;
                    }
                }
            }

            //When sucking, check if the dice was sucked inside
            if (Suck)
            {
                // The bottom of the dice in screen space (position plus its scaled height) must be
                // above the sucker's current Y. The flag check makes the return lerp start only
                // once.
                if ((DiceMachinePosition + OffsetFromDiceMachineForThisDice*DiceMachineScale).Y 
                    //The bottom of the dice must be above the sucker
                    + (uncutdice.DrawRect.Height * uncutdice.scale) < floatLerp.Value && !DiceSuckedInsideSucker)
                {
                    //Guess what, we've been sucked now SILLY
                    DiceSuckedInsideSucker = true;

                    //Lerp the sucker back
                    floatLerp.SetLerp(false, 0, 0, 2);
                }
            }

            //This ensures we dont go below our starting target position
            if (OffsetFromDiceMachineForThisDice.Y > MaxY)
            {
                //Ok so we dont go lower than our older target
                OffsetFromDiceMachineForThisDice.Y = MaxY;
            }
        }

        /// <summary>
        /// The sucker is drawn even after the dice has gone inside, so it stays visible while it
        /// lerps back.
        /// </summary>
        public void DrawSuckerDice(SpriteBatch pointspritebatch, Vector2 DiceMachinePosition, Texture2D SpriteSheet, float DiceMachineScale, Texture2D DungeonTiles)
        {
            //Check for active
            if (Active)
            {
                //Assemble our dice position. The offset must also be multiplied by the machine scale.
                Vector2 DicePosition = DiceMachinePosition + OffsetFromDiceMachineForThisDice * DiceMachineScale;

                //If we didnt fully get sucked in, draw this dice
                if (!DiceSuckedInsideSucker)
                {
                    uncutdice.DrawUncutDice(pointspritebatch, DicePosition, SpriteSheet);
                }

                //The sucker
                DiceSucker.Draw(pointspritebatch, DungeonTiles, new Vector2(DicePosition.X, floatLerp.Value), DiceSucker.scale);
            }
        }
    }
}
