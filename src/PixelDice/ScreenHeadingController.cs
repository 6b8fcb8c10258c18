/*
 * Animates a screen heading that slides off to the right and a new one that slides in, driven by
 * one Lerp_OffsetManager whose offset is the draw position. CycleNewScreenHeading stores the next
 * mode and starts the slide off. UpdateScreenHeader must run each frame; once the slide off is
 * almost complete it calls BringOnNewScreenHeading, which builds a ScreenHeader for the stored
 * mode and sets its entry path and speed. ForceNewScreenHeading skips the slide off, and
 * ForceOffScreen parks the heading beyond the right edge. Nothing is drawn until a ScreenHeader
 * exists.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    class ScreenHeadingController
    {
        /// <summary>
        /// Its Offset is the heading's draw position; each method below replaces its path and, in
        /// most cases, its speed.
        /// </summary>
        private Lerp_OffsetManager Lerper;
        /// <summary>
        /// True only while the current heading slides off and a new one is waiting;
        /// UpdateScreenHeader checks it to start the next heading.
        /// </summary>
        private bool LerpingOffScreen;
        private Vector2 OffScreenPosition;
        /// <summary>
        /// Mode to build once the current heading has gone; it is set before any slide starts.
        /// </summary>
        private ScreenHeadingMode NextHeading;
        private ScreenHeader screenheader;
        public ScreenHeadingController()
        {
            Lerper = new Lerp_OffsetManager();
            
            LerpingOffScreen = false;
        }

        public void CycleNewScreenHeading(ScreenHeadingMode screenmode)
        {
            NextHeading = screenmode;
            LerpOffSceeen();

            // For the three selection modes the character level bar stays where it is; every other
            // mode also slides it off.
            if (NextHeading == ScreenHeadingMode.SelectAMonster || NextHeading == ScreenHeadingMode.SelectAHero || NextHeading == ScreenHeadingMode.SelectDice)
            {

            }
            else
            {
                CharacterSelect.characterlevelbar.LerpOffScreen();
            }
            
        }
        public void LerpOffSceeen(bool LerpOffSCreenForever =false)
        {
            // Starts from the current offset, so a heading that is only part-way in leaves from
            // where it is, and ends 400 units past the right edge at the same height.
            Lerper.SetUpCustomLerp(new Vector2(Lerper.Offset.X, Lerper.Offset.Y), new Vector2(Game1.ReferenceScreenRes.X + 400, Lerper.Offset.Y));
            Lerper.SetLerpSpeed(4.0f);
            LerpingOffScreen = true;
            // With LerpOffSCreenForever the heading still slides off, but the flag is cleared, so
            // UpdateScreenHeader never brings in NextHeading.
            if (LerpOffSCreenForever == true)
            {
                LerpingOffScreen = false;
            }
        }
        public void ForceNewScreenHeading(ScreenHeadingMode heading)
        {
            NextHeading = heading;
            BringOnNewScreenHeading();
        }
        public void ForceOffScreen()
        {
            Vector2 bottomright = new Vector2(Game1.ReferenceScreenRes.X + 400, Lerper.Offset.Y);
            // Start and end are the same point, so the heading jumps off screen at once instead of
            // sliding.
            Lerper.SetUpCustomLerp(bottomright, bottomright);
            LerpingOffScreen = false;
        }
        public void BringOnNewScreenHeading()
        {
            LerpingOffScreen = false;
            float Height = 100;
            
            // Default path runs from 400 past the right edge to 300 in from it, at height 100; the
            // branches below replace it, except Stickers and the final else, which keep it.
            Lerper.SetUpCustomLerp(
                    new Vector2(Game1.ReferenceScreenRes.X + 400, Height),
                    new Vector2(Game1.ReferenceScreenRes.X - 300, Height));

            if (NextHeading == ScreenHeadingMode.Train_EnterBattle || NextHeading == ScreenHeadingMode.TrainBattle)
            {
                screenheader = new ScreenHeader(NextHeading);
                // Training headings enter from the left, moving from -400 to -80, at the dungeon
                // floor height plus eight scaled pixels; with the floor at 384 and PixelScale and
                // dungeon scale both 1, the height is 392.
                Height = ScrollingDungeonController.DungeonFloorHeight + (8.0f * Game1.PixelScale * ScrollingDungeonController.ScrollingDungeonScale);
                Lerper.SetUpCustomLerp(
                    new Vector2(-400, Height),
                    new Vector2(-80, Height));
                Lerper.SetLerpSpeed(2.0f);

            }
            else if (NextHeading == ScreenHeadingMode.BuyCaptureDice)
            {
                // BuyCaptureDice and FuseMonsters use the same top-right path at height 8, ending
                // 400 in from the right edge, as do the modes in the longer branch below.
                screenheader = new ScreenHeader(NextHeading);
                Height = 8;
                Lerper.SetUpCustomLerp(
                    new Vector2(Game1.ReferenceScreenRes.X + 400, Height),
                    new Vector2(Game1.ReferenceScreenRes.X - 400, Height));
                Lerper.SetLerpSpeed(2.0f);
            }
            else if (NextHeading == ScreenHeadingMode.FuseMonsters)
            {
                screenheader = new ScreenHeader(NextHeading);
                Height = 8;
                Lerper.SetUpCustomLerp(
                    new Vector2(Game1.ReferenceScreenRes.X + 400, Height),
                    new Vector2(Game1.ReferenceScreenRes.X - 400, Height));
                Lerper.SetLerpSpeed(2.0f);
            }
            else if (NextHeading == ScreenHeadingMode.SelectAHero || NextHeading == ScreenHeadingMode.SelectAMonster
                || NextHeading == ScreenHeadingMode.FreeMonsters || NextHeading == ScreenHeadingMode.BuyCaptureDice || NextHeading == ScreenHeadingMode.SelectDice
                || NextHeading == ScreenHeadingMode.SelectItems || NextHeading == ScreenHeadingMode.CloudSave || NextHeading == ScreenHeadingMode.Manual || NextHeading == ScreenHeadingMode.DiceOPedia)
            {
                screenheader = new ScreenHeader(NextHeading);
                Height = 8;
                Lerper.SetUpCustomLerp(
                    new Vector2(Game1.ReferenceScreenRes.X + 400, Height),
                    new Vector2(Game1.ReferenceScreenRes.X - 400, Height));
                Lerper.SetLerpSpeed(2.0f);
            }
            else if (NextHeading == ScreenHeadingMode.LevelSelect)
            {
                // LevelSelect keeps height 100 but stops further in, 540 units from the right
                // edge.
                Lerper.SetUpCustomLerp(
                    new Vector2(Game1.ReferenceScreenRes.X + 400, Height),
                    new Vector2(Game1.ReferenceScreenRes.X - 540, Height));
                screenheader = new ScreenHeader(NextHeading);
                Lerper.SetLerpSpeed(2.0f);
            }
            else if (NextHeading == ScreenHeadingMode.Stickers)
            {
                screenheader = new ScreenHeader(NextHeading);
                Lerper.SetLerpSpeed(2.0f);
            }
            else if (NextHeading == ScreenHeadingMode.HomeTown)
            {
                // HomeTown enters from the left like the training headings, but at height 0.
                screenheader = new ScreenHeader(NextHeading);
                Height = 0;
                Lerper.SetUpCustomLerp(
                    new Vector2(-400, Height),
                    new Vector2(-80, Height));
                Lerper.SetLerpSpeed(2.0f);                
            }
            else
            {
                screenheader = new ScreenHeader(NextHeading);
                Lerper.SetLerpSpeed(2.0f);
            }
        }
        /// <summary>
        /// Must run every frame: it advances the lerp and, during a slide off, starts the incoming
        /// heading as soon as the lerp is almost done rather than at its exact end.
        /// </summary>
        public void UpdateScreenHeader(float DeltaTime)
        {
            Lerper.UpdateLerp(DeltaTime);
            if(LerpingOffScreen==true)
            {
                if(Lerper.IsLerpAlmostComplete()==true)
                {
                    BringOnNewScreenHeading();
                }
            }
        }
        public void DrawScreenHeader(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet)
        {
            // screenheader stays null until the first BringOnNewScreenHeading, so drawing before
            // then shows nothing.
            if (screenheader != null)
            {
                screenheader.DrawScreenHeader(pointspritebatch, HUDSheet, GameFont, new Vector2(Lerper.Offset.X, Lerper.Offset.Y));
            }
        }
    }
}
