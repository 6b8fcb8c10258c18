/*
 * Runs a reveal sequence that shows, one at a time, the monsters that become available at the
 * hero's newly reached XP level. The constructor reads and then clears the static PlayerLeveledUp
 * flag, and it prepares the first monster when that level yields any. SetUpMonstersSeen then
 * restarts from the first monster with a fresh background. UpdateScreen takes each monster through
 * an arrive, wait-for-tap and leave cycle using one float lerper, and it sets up the next monster
 * once the previous one has nearly left, until the count runs out. DrawNewMonsterRevealSCreen
 * paints the background and then the current outline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
namespace PixelDice
{
    internal class ResultsScreen_ShowMonstersForNewHeroLevel
    {
        private GameObject MonsterOutline;
        private LerpHandler_Float lerper;
        private NameThatPokemansBackGround BackGround;




        /// <summary>
        /// True only when a level-up produced at least one monster; SetUpMonstersSeen returns this
        /// value.
        /// </summary>
        bool ScreenToShow;

        /// <summary>
        /// Set elsewhere before construction, and cleared by every constructor whether or not
        /// anything is shown.
        /// </summary>
        internal static bool PlayerLeveledUp;

        List<int> MOnsterIDintifiers_For_NewMonsters;
        float timer;
        bool LerpingOffScreen;

        /// <summary>
        /// Index of the next monster to set up, not of the one on screen, because LerpOnNewMonster
        /// increments it after use.
        /// </summary>
        int CurrentMonsterSHowingIndex;
        int NumberOfMonstersToSHow;

        public ResultsScreen_ShowMonstersForNewHeroLevel(Hero hero)
        {
            ScreenToShow = false;

            CurrentMonsterSHowingIndex = 0;
            MOnsterIDintifiers_For_NewMonsters = new List<int>();
            if (PlayerLeveledUp)
            {
                MOnsterIDintifiers_For_NewMonsters = MonsterData.GetMonstersForNewXPLevelReached(hero.battledata.CurrentXPLevel);
                

                if (MOnsterIDintifiers_For_NewMonsters.Count > 0)
                {
                    BackGround = new NameThatPokemansBackGround();
                    ScreenToShow = true;

                    NumberOfMonstersToSHow = MOnsterIDintifiers_For_NewMonsters.Count;

                    LerpOnNewMonster();
                }
            }
            PlayerLeveledUp = false;
        }

        private void LerpOnNewMonster()
        {
            LerpingOffScreen = false;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, -Game1.ReferenceScreenRes.Y, 2.0f);

            MonsterOutline = new GameObject();
            MonsterOutline.DrawRect = MonsterData.monstersdataobjects[MOnsterIDintifiers_For_NewMonsters[CurrentMonsterSHowingIndex]].DrawRectangle;
            // Shifts the source rectangle right on the sprite sheet by two frame widths plus 2
            // pixels; a 64-wide frame at X = 100 moves to X = 230.
            MonsterOutline.DrawRect.X += 2 + (MonsterOutline.DrawRect.Width * 2);
          

          
            // Fits the larger side to 500 units: a 100 x 50 frame gives Math.Min(5, 10) = 5, so it
            // draws at 500 x 250.
            MonsterOutline.scale = Math.Min((500f / MonsterOutline.DrawRect.Width), (500f / MonsterOutline.DrawRect.Height));
            MonsterOutline.SetAllColours(0.2f, 0.2f, 0.3f);
            MonsterOutline.SetDrawOriginToCentre();

            CurrentMonsterSHowingIndex++;
        }
        /// <summary>
        /// Called when the screen opens; it sets up the first monster again, so the constructor's
        /// earlier call is replaced and the index restarts from the first monster.
        /// </summary>
        public bool SetUpMonstersSeen()
        {
            if(ScreenToShow)
            {
                CurrentMonsterSHowingIndex = 0;
                LerpOnNewMonster();
                BackGround = new NameThatPokemansBackGround();
               BackGround.SetUpNewPokemansBackGround(true);
            }
            return ScreenToShow;
        }

        


        /// <summary>
        /// Here the lerper only times the sequence, because drawing never reads its value. This
        /// method expects lerper and BackGround to exist, which holds only when ScreenToShow is
        /// true.
        /// </summary>
        public void UpdateScreen(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            timer += DeltaTime;

            BackGround.UpdatePokemansBaxckground(DeltaTime);
            
            if(LerpingOffScreen == false)
            {
                // Exact equality means a tap is accepted only after the arrival lerp has landed on
                // its target.
                if(lerper.Value == lerper.TargetValue)
                {
                    // timer is never reset, so only the first monster waits the extra second. A
                    // non-negative X in the first tap slot counts as a tap.
                    if(timer > 1 && MultiTouchTapArray[0].X >= 0)
                    {
                        lerper.SetLerp(false, 0, Game1.ReferenceScreenRes.Y * 2, 2.0f);
                        LerpingOffScreen = true;
                    }
                }
            }
            else
            {
                // Within 10 units of the exit target the next monster is set up. Once the index
                // reaches the count, the last monster stays in its leaving state.
                if(Math.Abs(lerper.TargetValue - lerper.Value) < 10 && CurrentMonsterSHowingIndex != NumberOfMonstersToSHow)
                {
                    LerpOnNewMonster();
                }
            }
        }

        public void DrawNewMonsterRevealSCreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch spritebatch)
        {
            BackGround.DrawPokemansBackGround(pointspritebatch, SpriteSheet, spritebatch);
            MonsterOutline.Draw(pointspritebatch, SpriteSheet);
        }
    }

}
