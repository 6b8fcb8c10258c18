/*
 * Models an uncut die as a sprite with a pool of glitter sparkles and a white overlay, plus static
 * helpers that spend or add to a player's uncut dice count. SetUpUncutDice must run before
 * UpdateUncutDice or DrawUncutDice, because it fills the glitter pool that both of those loop
 * over. Each update counts down a short random timer. When the timer expires, one of nine fixed
 * points on the sprite is offered to the pool. Drawing layers the base sprite, then the glitter,
 * then the tinted overlay, and AddUncutDice refreshes the player's validator and saves after
 * adding.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;


namespace PixelDice
{
    class UncutDice : GameObject
    {
        private float GlitterSpawnTimer;
        public GameObject WhiteOverLay;

        /// <summary>
        /// Fixed pool of ten glitter slots that are reused rather than reallocated; the entries
        /// stay null until SetUpUncutDice fills them.
        /// </summary>
        private Glitter[] glitter = new Glitter[10];
        public UncutDice()
        {
            WhiteOverLay = new GameObject();
            WhiteOverLay.SetAlpha(false, 0, 0, 0);
        }

        internal static bool AttemptToUseUncutDice( int DiceToSpend, Player localplayer)
        {
            bool DiceToReturn = false;
            int CurrentVallidatedDiceCount = Player.GetCurrentVallidatedUncutDiceCount();
            int SquidEyCurrentLdiceCount = localplayer.UncutDiceCount;

            // A spend succeeds only when the player holds at least the requested amount; on
            // success the count drops and the all-time spent stat grows, while a request for zero
            // returns true and leaves the stat alone. Example: holding 5 and spending 3 leaves 2
            // and adds 3 to the stat.
            if (localplayer.UncutDiceCount>= DiceToSpend)
            {
                DiceToReturn = true;
                localplayer.UncutDiceCount -= DiceToSpend;
                if (DiceToSpend > 0)
                {
                    Player.Stat_UncutDiceAllTimeSpent += DiceToSpend;
                }
            }
            else
            {
                DiceToReturn = false;
            }
            return DiceToReturn;

        }

        internal static void AddUncutDice( int NewDiceToAdd, Player localplayer)
        {
            localplayer.UncutDiceCount += NewDiceToAdd;
            int CurrentVallidatedDiceCount = Player.GetCurrentVallidatedUncutDiceCount();
            int Qwewebbcurrnetsquid = localplayer.UncutDiceCount;
            // The validator is set after the count changes, so it matches the new total before the
            // player is saved.
            Player.SetUncutDiceVallidator(localplayer);
            SaveLoad.SaveThisPlayer(localplayer, 0);
        }
        public void SetUpUncutDice()
        {
           
            SetGlitterSpawnTimer();
            for (int counter = 0; counter < glitter.Length; counter++)
            {
                glitter[counter] = new Glitter(true);
            }
            // The source cell is 37x37 on the sprite sheet; GetGlitterOffset uses the same 37 to
            // centre its points.
            DrawRect = new Rectangle(380, 0, 37, 37);
            SetDrawOriginToCentre();
            scale = (2f);
        }

        private void SetGlitterSpawnTimer()
        {
            // Next(1, 50) yields 1 to 49, so after scaling the delay is 0.01 to 0.49 in DeltaTime
            // units.
            GlitterSpawnTimer = Game1.Rnd.Next(1, 50);
            GlitterSpawnTimer *= .01f;

        }

        public void UpdateUncutDice(float DeltaTime)
        {
            WhiteOverLay.UpdateColours(DeltaTime);
            UpdateColours(DeltaTime);
            GlitterSpawnTimer -= DeltaTime;
            if (GlitterSpawnTimer < 0)
            {
                SetGlitterSpawnTimer();
                bool AlreadySpawnedOne = false;
                Vector2 GlitterOffset = GetGlitterOffset();
                // Slots are offered the new point in order until one SetUpNewGlitter call returns
                // true, so at most one sparkle starts per expiry; if every slot returns false,
                // none starts this time.
                for (int counter = 0; counter < glitter.Length; counter++)
                {
                    if (AlreadySpawnedOne == false)
                    { AlreadySpawnedOne = glitter[counter].SetUpNewGlitter(GlitterOffset); }
                }
            }
            for (int counter = 0; counter < glitter.Length; counter++)
            {
                glitter[counter].UpdateGlitter(DeltaTime);
            }

        }
        private Vector2 GetGlitterOffset()
        {
            Vector2 OffsetToReturn = new Vector2(13, 0.5f);
            // Next(0, 9) yields 0 to 8; 0 matches no branch and keeps the default point, so each
            // of the nine points has equal odds.
            int EyRndPickSwitch = Game1.Rnd.Next(0, 9);
            if (EyRndPickSwitch == 1)
            {
                OffsetToReturn = new Vector2(9.5f, 13.5f);
            }
            else if (EyRndPickSwitch == 2)
            {
                OffsetToReturn = new Vector2(26.5f, 2.5f);
            }
            else if (EyRndPickSwitch == 3)
            {
                OffsetToReturn = new Vector2(35.5f, 8.5f);
            }
            else if (EyRndPickSwitch == 4)
            {
                OffsetToReturn = new Vector2(2.5f, 27f);
            }
            else if (EyRndPickSwitch == 5)
            {
                OffsetToReturn = new Vector2(35.5f, 20);
            }
            else if (EyRndPickSwitch == 6)
            {
                OffsetToReturn = new Vector2(36, 30);
            }
            else if (EyRndPickSwitch == 7)
            {
                OffsetToReturn = new Vector2(20, 23);
            }
            else if (EyRndPickSwitch == 8)
            {
                OffsetToReturn = new Vector2(29, 12);
            }
            // The points are in sprite pixels from the top-left corner; subtracting half of 37
            // makes them relative to the centred origin. Example: the default (13, 0.5) becomes
            // (-5.5, -18).
            OffsetToReturn -= new Vector2(0.5f * 37, 0.5f * 37);
            return OffsetToReturn;
        }
        public void WorldDrawAsLootDrop(Vector2 OverrideWordLocation, SpriteBatch pointspritebatch, Texture2D SpriteSheet, float _scale, float OverrideAlpha, bool DrawSparklesOnly = false)
        {
            // Overwrites vLocation, fAlpha and scale on this object, so later draws keep these
            // loot-drop values unless they are reset.
            vLocation = Game1.TranslateLocationToWorldOffsetandScale(OverrideWordLocation);
            fAlpha = OverrideAlpha;
            scale = Game1.Rescale(_scale * Game1.WorldOriginandScale.Z);
            DrawUncutDice(pointspritebatch, Vector2.Zero, SpriteSheet, DrawSparklesOnly);


        }
        public void DrawUncutDice(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet, bool DrawSparklesOnly = false)
        {
            // A fully opaque overlay would hide the base sprite, so the sprite is skipped;
            // DrawSparklesOnly skips both sprite layers but keeps the glitter.
            if (WhiteOverLay.fAlpha != 1 && DrawSparklesOnly == false)
            {
                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, Rotation, true);
            }

            for (int counter = 0; counter < glitter.Length; counter++)
            {
                if (Rotation != 0)
                {
                glitter[counter].DrawGlitter(pointspritebatch, SpriteSheet, scale, vLocation + Offset, Rotation);
                }
                else
                {
                glitter[counter].DrawGlitter(pointspritebatch, SpriteSheet, scale, vLocation + Offset, 0);

                }
            }
            if (WhiteOverLay.fAlpha > 0 && DrawSparklesOnly == false)
            {
                // The overlay samples the cell one width minus one pixel to the left of DrawRect,
                // here X = 380 - 37 + 1 = 344, drawn with the overlay's alpha and colour.
                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, Rotation, true, new Rectangle(DrawRect.X - DrawRect.Width + 1, DrawRect.Y, DrawRect.Width, DrawRect.Height), WhiteOverLay.fAlpha, WhiteOverLay.GetColour());
            }
        }

    }
}
