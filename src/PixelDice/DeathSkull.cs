using Microsoft.Xna.Framework;

namespace PixelDice
{
    /// <summary>
    /// This class governs the death skull seen during the actual turn based game play
    /// </summary>
	internal class DeathSkull : GameObject
	{
        private Vector2 Scale_Rotation;

        private float LerpTimer;

        private Vector2 TargetScaleAndRotation;

        internal static bool SpeedUpAcvtive;//true if the user is currently touching the screen, and therefore fast forwarding rnds

        public float EventTimer;

        public int EventState;

        public DeathSkull()
        {
            this.DrawRect = new Rectangle(215, 102, 11, 12);

            this.SetDrawOriginToCentre();

            this.DrawtoRectangle = true;

            this.bActive = false;

            this.SetColours(false, 0f, 1f, 0f, 0f, 1f, 0f, 0f);
        }


		public void spawnDeathSkull(Vector2 Location)
		{
            this.bActive = true;
            this.EventTimer = 0f;
            this.EventState = 0;
		}
			
        /// <summary>
        /// This updates the skull
        /// </summary>
		public void UpdateSkull(float DeltaTime)
		{
            if (this.bActive)
            {
                this.EventTimer += DeltaTime;
            }
		}

        /// <summary>
        /// This checks to see if the player is holding down the finger to speed up time
        /// </summary>
        public void CheckForSpeedUp(Vector2[] MultiTouchTapArray)
        {
            // Speed-up starts only after the skull has been active for more than 0.5 s, so the tap
            // that began the round does not trigger it; a negative X marks an empty touch slot.
            if (!DeathSkull.SpeedUpAcvtive && this.EventTimer > 0.5f)
            {
                for (int t = 0; t < MultiTouchTapArray.Length; t++)
                {
                    if (MultiTouchTapArray[t].X >= 0f)
                    {
                        DeathSkull.SpeedUpAcvtive = true;
                    }
                }
            }

            //avoids any loops
            if (Game1.gamestate != GameState.Game && DeathSkull.SpeedUpAcvtive)
            {
                 DeathSkull.SpeedUpAcvtive = false;
            }
        }

        /// <summary>
        /// This forces the speedup turned off, ie. new battle
        /// </summary>
        internal static void ResetSpeedUp()
        {
            DeathSkull.SpeedUpAcvtive = false;
        }

        /// <summary>
        /// Round-over time runs 3 times faster.
        /// </summary>
        public static float RoundOverDeltaTimeMultiplier = 3f;
	}
}
