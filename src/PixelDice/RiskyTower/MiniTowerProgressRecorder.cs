/*
 * Records how much health the party has left after each tower battle and shows it as a 50-floor
 * bar chart. The static SetTowerResults fills HealthByLevel, which ResetTower must have created
 * first. A new MiniTowerProgressRecorder turns each recorded ratio into a coloured TowerFloor. Its
 * update method then reveals the floors one by one on a timer. The draw method draws the frame,
 * the tower sprite and every active floor at a shared vertical offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.RiskyTower
{
    class MiniTowerProgressRecorder : GameObject
    {
        /// <summary>
        /// One entry per battle, in battle order: the party's total health divided by
        /// StartingHealth.
        /// </summary>
        internal static List<float> HealthByLevel;
        /// <summary>
        /// Total health at the first recorded battle; every later entry is a fraction of this
        /// value.
        /// </summary>
        internal static float StartingHealth;
        /// <summary>
        /// Starts at -1 so the first floor reveal waits about a second before the 0.05 s steps
        /// begin.
        /// </summary>
        float towerrevealtimer;
        TowerFloor[] towerfloors;
        int floorsActivated;

        FF_Frame frame;

        internal static void ResetTower()
        {
            HealthByLevel = new List<float>();
        }

        /// <summary>
        /// Totals the hero's health plus the health of each assigned pet (slot not -1) that is
        /// alive, has positive health and a MonsterID of 0 or more. Example: hero 80 plus one
        /// living pet 20 gives 100.
        /// </summary>
        internal static void SetTowerResults(Hero hero)
        {
            float TotalFoodpointhealth;
            TotalFoodpointhealth = hero.battledata.Health;
            for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] != -1)
                {
                    int petIndex = hero.PetMonstersAssignToParty_IndexFromPetMonsters[i];
                    if (!hero.PetMonsters[petIndex].petmonster.Dead && hero.PetMonsters[petIndex].petmonster.battledata.Health > 0)
                    {

                        if (hero.PetMonsters[petIndex].MonsterID > -1)
                        {
                            TotalFoodpointhealth += hero.PetMonsters[petIndex].petmonster.battledata.Health;
                        }
                    }
                }
            }

            // When the list is empty or the dungeon reset is skipped, the current total becomes
            // the new baseline. So the first battle of 100 records 1.0, and a later total of 60
            // records 0.6.
            if (HealthByLevel.Count == 0 || Dungeon.SkipResetOfDungeon)//if its your first battle
            {
                StartingHealth = TotalFoodpointhealth;
            }

            if (!Dungeon.SkipResetOfDungeon)
            {

                // Nothing is recorded while the dungeon reset is skipped, so only the baseline
                // moves in that case.
                HealthByLevel.Add((float)TotalFoodpointhealth / StartingHealth);
            }
        }


        public MiniTowerProgressRecorder()
        {
            frame= new FF_Frame(new Vector2(700, 90), new Vector2(200,600), 0);
            towerfloors = new TowerFloor[50];
            // Floors with a recorded battle get their ratio; floors past the end of HealthByLevel
            // get -1, which TowerFloor treats as unplayed.
            for (int i = 0; i < towerfloors.Length; i++)
            {
                if (i < HealthByLevel.Count)
                {

                    towerfloors[i] = new TowerFloor(HealthByLevel[i], i);
                }
                else
                {
                    towerfloors[i] = new TowerFloor(-1, i);
                }
            }


            towerrevealtimer = -1;
            floorsActivated = 0;
            DrawRect = new Rectangle(497, 816, 53, 208);
            DrawOrigin.X = 0.5f * DrawRect.Width;
            scale = 3;
            vLocation = new Vector2(800, 100);
            scale = 2.5f;



            SetAllColours(0.1f, 0.1f, 0.1f);
        }
        

        public void UpdateMiniTowerDisplay(float DeltaTime)
        {
            towerrevealtimer += DeltaTime;
            // Each 0.05 s of time past the start activates the next floor in index order. With the
            // -1 start, floor 0 appears once more than 1.05 s has built up, and floor 10 once more
            // than 1.55 s has. Unplayed floors are already active from construction, so in effect
            // this reveals the recorded floors.
            while (towerrevealtimer>50f/1000 && floorsActivated < towerfloors.Length)
            {
                towerrevealtimer -= 50f / 1000;
                if (floorsActivated < towerfloors.Length)
                {
                    towerfloors[floorsActivated].ActivateThisFloor();
                    floorsActivated ++;
                }
            }

            // Every floor is updated each frame, but TowerFloor only advances its colours while
            // active.
            for (int i = 0; i < towerfloors.Length; i++)
            {
                towerfloors[i].UpdateTowerFloor(DeltaTime);
            }

        }

        public void DrawTowerFloors(SpriteBatch pointspritebatch, Texture2D HUDSheet,float VerticalOffset, Texture2D SpriteSheet)
        {
            frame.DrawFF_Frame(pointspritebatch, HUDSheet, 1, new Vector2(0, VerticalOffset));
            SetAllColours(0, 0, 0);
            // Only the tower sprite's scale is multiplied by the screen-ratio Y multiplier. The
            // floors are placed from vLocation without it.
            Draw(pointspritebatch, HUDSheet, vLocation + new Vector2(0, VerticalOffset+40), scale * Game1.ScreenRationReductionMultiplier.Y, 0,true);


            for (int i = 0; i < towerfloors.Length; i++)
            {
                towerfloors[i].DrawTowerFloor(pointspritebatch, new Vector2(vLocation.X, vLocation.Y + VerticalOffset + 40), SpriteSheet);
            }
        }
    }

    /// <summary>
    /// One horizontal bar of the progress tower, placed by floor number and coloured by the health
    /// ratio passed in.
    /// </summary>
    class TowerFloor : GameObject
    {
        private static GameObject FloorOutline;
        private int FloorNumber;
        static Vector3 GreenClr = new Vector3(0.2f, 1f, 0.1f);
        static Vector3 RedClr = new Vector3(1, 0.1f, 0.1f);
        Vector2 DrawScale;
        static float TowerHeight = 500;
        public TowerFloor(float PercentHealthOnTHisFloor, int _FloorNumber)
        {
            bActive = false;
            FloorNumber = _FloorNumber;
          // Each floor is 10 units above the one below it: Y = 500 - 10 * FloorNumber + 12.5.
          // Floor 0 sits at 512.5 and floor 49 at 22.5.
          vLocation = new Vector2(0, TowerHeight - TowerHeight * (0.02f) * FloorNumber);
          vLocation.Y += 12.5f;
            DrawRect =        Game1.WhitePixelRect;
            DrawScale = new Vector2(22, 5);
            DrawOrigin.X = 0.5f;
            DrawOrigin.Y = 1;

            // A negative ratio marks an unplayed floor. These alternate between two greys by even
            // or odd number and are active at once.
            if (PercentHealthOnTHisFloor < 0)
            {
                if (FloorNumber % 2 == 0)//petnotine play, grey
                {
                    SetAllColours(0.13f, 0.13f, 0.13f);
                }
                else//petnotine play, grey
                {
                    SetAllColours(0.10f, 0.10f, 0.10f);
                }

                bActive = true;
            }
            else
            {
                float Percent = PercentHealthOnTHisFloor;
                // The colour is blended linearly from red at 0 to green at 1. A ratio of 0.5 gives
                // (0.6, 0.55, 0.1).
                SetAllColours(RedClr.X + (GreenClr.X - RedClr.X) * Percent, RedClr.Y + (GreenClr.Y - RedClr.Y) * Percent, RedClr.Z + (GreenClr.Z - RedClr.Z) * Percent);
                SetAlpha(false, 0.05f, 0, 1);
                // Played floors are drawn taller (8) than unplayed ones (5), and they start
                // inactive until the reveal timer reaches them.
                DrawScale.Y = 8;
            }

            // The bar width follows the tower sprite's outline in bands of floor numbers. For
            // example, floor 5 gets 115 and floor 30 gets 40. Floors 45 and up keep the default
            // width of 22.
            if (FloorNumber < 12)
            {
                DrawScale.X =  20 + 95f;
            }
            else if (FloorNumber < 14)
            {
                DrawScale.X = 20 + 80;
            }
            else if (FloorNumber < 25)
            {
                DrawScale.X = 20 + 57.5f;
                // Floors 18 to 20 are 10 narrower than the rest of their band: 67.5 instead of
                // 77.5.
                if (FloorNumber < 21 && FloorNumber > 17)
                {
                    DrawScale.X -= 10f;
                }
            }
            else if (FloorNumber < 33)
            {
                DrawScale.X = 20 + 20;
            }
            else if (FloorNumber < 36)
            {
                DrawScale.X = 20 +  55;
            }
            else if (FloorNumber < 37)
            {
                DrawScale.X = 20 + 45;
            }
            else if (FloorNumber < 45)
            {
                DrawScale.X = 20+17.5f;
            }

        }

        public void ActivateThisFloor()
        {
            bActive = true;
        }

        public void UpdateTowerFloor(float DeltaTime)
        {
            if (bActive)
            {
                UpdateColours(DeltaTime);
            }
        }

        public void DrawTowerFloor(SpriteBatch pointspritebatch, Vector2 TowerTopLeft, Texture2D SPriteSheet)
        {
            if (bActive)
            {

                // The width is scaled by the screen-ratio Y multiplier but the height is not. The
                // draw uses the white pixel region tinted with this floor's current colour and
                // alpha.
                Draw(pointspritebatch, SPriteSheet, vLocation + TowerTopLeft, new Vector2(DrawScale.X * Game1.ScreenRationReductionMultiplier.Y, DrawScale.Y), 0, true, Game1.WhitePixelRect, fAlpha, GetColour());
            }
        }
    }
}
