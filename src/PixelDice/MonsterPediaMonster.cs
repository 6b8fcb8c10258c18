/*
 * Handles one cell of a MonsterPedia grid. The constructor places the cell at GridLocation × 80 px
 * and recomputes size values that are static and so shared by every cell. SetUpMonsterPediaMonster
 * binds the cell to a monster id and sets its look from the player's MonstersSeenOrCaptured entry.
 * UpdateMonsterPediaMonster hit-tests taps, and DrawMonsterPediaMonster draws the cell and, while
 * Selected, a large preview.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System;

namespace PixelDice
{
    class MonsterPediaMonster : GameObject
    {
        #region FusionStore

        /// <summary>
        /// Static, so every constructor overwrites it with 60 × ScreenRationReductionMultiplier.Y,
        /// and all cells share the latest value.
        /// </summary>
        internal static float MonsterMaxSize = 70;
        internal static Rectangle QuestionMarkRectangle = new Rectangle(181, 102, 27, 27);


        /// <summary>
        /// Index into both MonsterData.monstersdataobjects and the player's MonstersSeenOrCaptured.
        /// </summary>
        public int MonsterArrayID;

        GameObject CustomColourOverLay;
        bool DrawSecondary;

        public Vector2 GridLocation;

        /// <summary>
        /// NeverSeen makes the preview draw a question mark. BeyondArray suppresses all drawing for
        /// an out-of-range id.
        /// </summary>
        bool NeverSeen;
        bool BeyondArray;


        static float QuestionMarkScale;
        static Vector2 QuestionMarkOrigin;
        
        public bool Selected;
        internal static float ReselectAlpha;
        bool SeenOnly;
        /// <summary>
        /// Held copy count, nonzero only when the player's entry is 1 or more. It drives the
        /// backdrop and the count label.
        /// </summary>
        int NumberHeld;


        /// <summary>
        /// The cell's position comes from GridLocation: (2, 1) gives vLocation (160, 80). With
        /// MonsterMaxSize 60, the 27×27 question mark scales by min(60/27, 60/27), about 2.22, and
        /// its origin is the centre, (13.5, 13.5).
        /// </summary>
        public MonsterPediaMonster(Vector2 _GridLocation)
        {
            MonsterMaxSize = 60 * Game1.ScreenRationReductionMultiplier.Y;
            GridLocation = _GridLocation;

            QuestionMarkScale = Math.Min(MonsterMaxSize / QuestionMarkRectangle.Width, MonsterMaxSize / QuestionMarkRectangle.Height);
            QuestionMarkOrigin = new Vector2(QuestionMarkRectangle.Width, QuestionMarkRectangle.Height);
            QuestionMarkOrigin *= (.5f);

            Selected = false;
            float MonstersGapSizeX = 80;
            float MonstersGapSizeY = 80;
            vLocation = new Vector2(GridLocation.X * MonstersGapSizeX, GridLocation.Y * MonstersGapSizeY);

        }



        /// <summary>
        /// Rebinds to the stored id, refreshing the look after the counts change.
        /// </summary>
        public void SetUpMonsterPediaMonster(Player localpplayer)
        {
            SetUpMonsterPediaMonster(localpplayer, MonsterArrayID);
        }
        public void SetUpMonsterPediaMonster(Player localplayer, int MonsterID)
        {
            MonsterArrayID = MonsterID;
            // Only in-range, non-null ids below GameFlags.FirstEvolvedMonster take a draw
            // rectangle and status colour. Out-of-range ids set BeyondArray.
            if (MonsterID > -1 && MonsterID < MonsterData.monstersdataobjects.Length)
            {
                if (MonsterData.monstersdataobjects[MonsterID] != null && MonsterID < GameFlags.FirstEvolvedMonster)
                {
                    BeyondArray = false;
                    DrawRect = MonsterData.monstersdataobjects[MonsterID].DrawRectangle;

                    SetMonsterStatusColour(localplayer);

                }
            }
            else
            {
                BeyondArray = true;
            }

            SetDrawOriginToCentre();

            scale = 2;
            // Fits the sprite's larger side into MonsterMaxSize. For example, a 30×20 rectangle
            // with a maximum of 60 gives min(2, 3) = 2.
            scale = Math.Min(MonsterMaxSize / DrawRect.Width, MonsterMaxSize / DrawRect.Height);
        }

        /// <summary>
        /// Taps with X &gt; 0 count as live. The first hit inside a (MonsterMaxSize + 30)-sided box
        /// is overwritten with (-10000, -10000), so no other cell tested in the same frame reacts
        /// to it.
        /// </summary>
        public bool UpdateMonsterPediaMonster(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset)
        {
            bool clicked = false;

            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (MultiTouchTapArray[i].X > 0 && clicked == false)
                {
                    clicked = MathStuff.CheckPointCollision(true, vLocation + Offset, 1, MonsterMaxSize + 30, MonsterMaxSize + 30, MultiTouchTapArray[i]);
                    if (clicked == true)
                    {
                        MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                    }
                }
            }

            return clicked;
        }

        /// <summary>
        /// MonstersSeenOrCaptured codes: 0 or more means owned (the value is the copy count), -1
        /// means seen only, -2 means never seen. Other values leave the flags cleared and the
        /// colours unchanged.
        /// </summary>
        public void SetMonsterStatusColour(Player localplayer)
        {
            NeverSeen = false;
            SeenOnly = false;
            NumberHeld = 0;


            if (localplayer.MonstersSeenOrCaptured[MonsterArrayID] >= 0)
            {
                //owned
                SetAllColours(1, 1, 1);
                SetAlpha(false, 0, 1, 1);
                DrawSecondary = false;

                if (localplayer.MonstersSeenOrCaptured[MonsterArrayID] >= 1)
                {
                    NumberHeld = localplayer.MonstersSeenOrCaptured[MonsterArrayID];
                }
            }
            else if (localplayer.MonstersSeenOrCaptured[MonsterArrayID] == -1)
            {
                //seen but not owned
                SeenOnly = true;
                SetAllColours(.8f, .8f, .8f);
                SetAlpha(false, 0, .5f, .5f);
                DrawSecondary = false;
            }
            else if (localplayer.MonstersSeenOrCaptured[MonsterArrayID] == -2)
            {
                //never seen
                SetAllColours(0, 0, 0);
                SetAlpha(false, 0, .8f, .8f);
                SetAlpha(false, 0, .5f, .5f);
                DrawSecondary = false;
                NeverSeen = true;
            }
        }

        public void DrawMonsterPediaMonster(SpriteBatch pointspritebatch, Vector2 GridOriginTopLeft, Texture2D SpriteSheet, SpriteFont GameFont, bool MonsterFusionScreen, bool SkipSmallVersion)
        {

            if (BeyondArray == false)
            {
                if (SkipSmallVersion == false)
                {
                    if (NumberHeld > 0)
                    {
                        // A dark backdrop behind the sprite marks monsters the player holds copies
                        // of.
                        Draw(pointspritebatch, SpriteSheet, vLocation + GridOriginTopLeft, MonsterMaxSize + 5, 0, true, Game1.WhitePixelRect, .4f, Color.Black, new Vector2(.5f, .5f));
                    }

                    Draw(pointspritebatch, SpriteSheet, vLocation + GridOriginTopLeft, scale, 0, true);

                    if (Selected == true)
                    {
                        // The selection overlay's source is the rectangle one sprite width plus 1
                        // px to the left. A DrawRect at x 100 with width 30 reads from x 69.
                        Draw(pointspritebatch, SpriteSheet, vLocation + GridOriginTopLeft, scale, 0, true, new Rectangle(DrawRect.X - (DrawRect.Width + 1), DrawRect.Y, DrawRect.Width, DrawRect.Height), MonsterPedia.WhiteAlphaForSelectedMonster.fAlpha, Color.White);
                    }

                    if (NumberHeld > 0)
                    {
                        TextFunctions.DrawTextWithDropShadow("" + NumberHeld, 2f, vLocation + GridOriginTopLeft + new Vector2(25, 29), Color.Goldenrod, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);
                    }

                }

                if (Selected == true && DrawRect.Width != 0)
                {
                    // The preview is anchored at 76.5% of the reference width. The fusion screen
                    // moves it lower, to y 400, with a smaller scale and name offset.
                    Vector2 ScreenPos = new Vector2(Game1.ReferenceScreenRes.X * .765f, 130);
                    float NameScale = 3;
                    float YPositionMultiplyer = -120;

                    if (MonsterFusionScreen)
                    {
                        ScreenPos.Y = 400;
                        NameScale = 2;
                        YPositionMultiplyer = -90;
                    }

                    if (NeverSeen == false)
                    {
                        TextFunctions.DrawJustifiedText(MonsterData.monstersdataobjects[MonsterArrayID].Name, 3, ScreenPos + GridOriginTopLeft + new Vector2(0,YPositionMultiplyer), Color.White, ReselectAlpha, GameFont, pointspritebatch, true, true);
                        // The negative x scale mirrors the preview horizontally. The y scale
                        // follows the screen ratio.
                        Draw(pointspritebatch, SpriteSheet, ScreenPos + GridOriginTopLeft, new Vector2(scale * NameScale * -1, scale * NameScale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, DrawRect, ReselectAlpha, Color.White);
                    }
                    else
                    {

                        // Never-seen monsters show a grey question mark instead of their name and
                        // sprite.
                        Draw(pointspritebatch, SpriteSheet, ScreenPos + GridOriginTopLeft, QuestionMarkScale * NameScale, 0, true, QuestionMarkRectangle, .8f * ReselectAlpha, Color.Gray, QuestionMarkOrigin);
                    }

                }
            }
        }
        #endregion
    }
}
