/*
 * Pairs an inherited trophy die with a TrophyDiceBounce so the die can drop into its slot from
 * above. The row controller creates one per column, sets isActive, calls SetBounce on the dice
 * that should fall, and then calls the update and draw methods every frame. Update advances the
 * inherited colour state and the bounce. Draw adds the bounce's posY, which is negative while the
 * die is above its slot, to the draw offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class TrophyDiceAnimationController : TrophyDice
    {
        public bool isActive = false;
        public bool isDoneAnimating = false;
        public bool isPositionSet = false;
        bool isFirstRun = false;

        public bool newDice = false;

        public int index = 0;

        public TrophyDiceBounce theBounce;

        // Main Constructor
        public TrophyDiceAnimationController(
            bool FirstRun)
        {
            isFirstRun = FirstRun;

            theBounce = new TrophyDiceBounce();
        }

        public void SetScale(float _scale)
        {
            scale = _scale;
        }

        public void SetBounce()
        {
            // Starts 800 units above the slot. The fall and both bounces take one time unit in
            // total. Elasticity is passed as -1 so the bounce derives it from the count, and the
            // first segment is a pure fall from the top.
            theBounce.SetupTrophyDiceBounce(-800, 1, 2, -1, 800, true); 
        }

        // UPDATE --------------------------------------------------------------------------------
        // --------------------------------------------------------------------------------------
        // --------------------------------------------------------------------------------------
        public void UpdateTrophyDiceAnimationController(
            float DeltaTime,
            bool SetFirstRun)
        {
            UpdateColours(DeltaTime);
            theBounce.UpdateTrophyDiceBounce(DeltaTime);           
        }

        // DRAW -------------------------------------------------------------------------------
        // -------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------

        public void DrawTrophyDiceAnimationController(
            SpriteBatch pointspritebatch,
            Texture2D SpriteSheet,
            Vector2 offset)
        {
            // An inactive die only ever shows a grey placeholder at its resting spot, without any
            // bounce offset.
            if (!isActive)
            {
                DrawTrophyDice(
                    pointspritebatch,
                    SpriteSheet,
                    offset,
                    Color.Gray);
            }
            else if (theBounce.posY < 0 && fAlpha != 0 && !isDoneAnimating)
            {
                // While an active die is still above its slot, still visible and not marked done,
                // a grey copy also marks the slot it will land in.
                DrawTrophyDice(
                    pointspritebatch,
                    SpriteSheet,
                    offset,
                    Color.Gray);
            }

            // Active, visible dice are also drawn in their own colour, lifted by posY, so a
            // bouncing die draws over its grey placeholder.
            if (isActive && fAlpha != 0)
            {
                DrawTrophyDice(
                    pointspritebatch,
                    SpriteSheet,
                    offset + new Vector2(0, theBounce.posY));
            }
        }
    }
}
