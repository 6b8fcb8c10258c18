/*
 * Moves and draws one party-slot portrait, either a pet monster or a question-mark placeholder, by
 * easing a position-and-scale vector toward a target. SpawnMonsterInToFocus can record the
 * starting point and then aims at a focus spot, while the other Lerp methods retarget to menu
 * positions and ReturnMonsterToMonsterParty aims back at the party grid. Each frame,
 * UpdateMonsterCustomizationController moves LocationAndScale toward TargetLocationsAndScale at
 * LerpSpeed. When they match, the lerp is marked complete, and the controller switches itself off
 * unless it was heading into focus. Drawing reads the same vector, so the picture follows the
 * lerp.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class MonsterCustomizationController : GameObject
    {
        /// <summary>
        /// X and Y are the drawn position and Z is the draw scale.
        /// </summary>
        public Vector3 LocationAndScale;
        public Vector3 TargetLocationsAndScale;
        public float LerpTimer;
       
        /// <summary>
        /// A value of -1 makes the draw show the question mark.
        /// </summary>
        public int MonsterIDFromHeroList;
        public bool Active;
        float OriginalScale;

        /// <summary>
        /// When this is false, finishing a lerp sets bActive to false.
        /// </summary>
        public bool LerpingInToFocus;
        public bool LerpComplete;
        float LerpSpeed;
        public bool IsMonster;

        public MonsterCustomizationController()
        {
            bActive = true;
        }

        /// <summary>
        /// When SaveOriginalLocation is false, both IsMonster and the current position keep their
        /// earlier values, so the move starts from wherever the portrait already is.
        /// </summary>
        public void SpawnMonsterInToFocus(int monsterIDFromHerosList, Vector2 Location, float Scale, bool SaveOriginalLocation, bool IsThisAMonster)
        {
            LerpSpeed = 3f;

            MonsterIDFromHeroList = monsterIDFromHerosList;
            bActive = true;
            scale = Scale;
            if (SaveOriginalLocation)
            {
                IsMonster = IsThisAMonster;
                LocationAndScale.X = Location.X;
                LocationAndScale.Y = Location.Y;
                OriginalScale = Scale;
            }

            // This tests the stored IsMonster, which matches IsThisAMonster only when the location
            // was saved; non-monsters move at speed 2 instead of 3.
            if (!IsMonster)
            {
                LerpSpeed = 2f;
                OriginalScale = 1;
            }


                LerpToFocus(IsMonster);
            
        }

        public void LerpMonsterToSelectionSCreen()
        {
            LerpSpeed = 3f;
            LerpComplete = false;

            // For a reference width of 1920, X is 1920 - 224.64 = 1695.36, and the next line
            // shifts it two widths left to -2144.64; the scale is 4, or 2 for monsters.
            TargetLocationsAndScale = new Vector3(Game1.ReferenceScreenRes.X - (Game1.ReferenceScreenRes.X * 0.117f), Game1.ReferenceScreenRes.Y * 0.35f, 4);
            TargetLocationsAndScale.X -= Game1.ReferenceScreenRes.X * 2;
            if (IsMonster)
            {
                TargetLocationsAndScale.Z = 2;
            }
        }

        public void LerpMonsterToDiceSelect()
        {
            LerpDefaults();
            // Y is a fixed 270 here rather than a fraction of the screen height.
            TargetLocationsAndScale = new Vector3(Game1.ReferenceScreenRes.X * 0.94f, 270, 4);
            TargetLocationsAndScale.X -= Game1.ReferenceScreenRes.X * 2;
            if (IsMonster)
            {
                TargetLocationsAndScale.Z = 2;
            }
        }
        public void LerpMonsterToHealthUpgrade()
        {
            LerpDefaults();
            // There is no monster override here, so monsters also reach scale 4.
            TargetLocationsAndScale = new Vector3(Game1.ReferenceScreenRes.X * 0.5f, 400, 4);
            TargetLocationsAndScale.X -= Game1.ReferenceScreenRes.X * 2;

        }
        void LerpDefaults()
        {
            LerpSpeed = 3f;
            LerpComplete = false;
        }

        /// <summary>
        /// Only monsters get a new target; any portrait still finishes its current target and, with
        /// the focus flag cleared, then deactivates.
        /// </summary>
        public void ReturnMonsterToMonsterParty(Vector2 PartyGridLocation, Player localplayer, int SelectedLocalPlayerID)
        {
            LerpSpeed = 3f;
            LerpingInToFocus = false;
            LerpComplete = false;
            if (IsMonster)
            {
                TargetLocationsAndScale = new Vector3(PartyGridLocation.X, PartyGridLocation.Y, 1);
                // MonsterIDFromHeroList must be a valid PetMonsters index here, so it cannot be
                // -1.
                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[MonsterIDFromHeroList].SetAlphaFormenuHealthBar(false);
            }
        }

        public void LerpToFocus(bool IsThisAMonster)
        {         
            LerpingInToFocus = true;
            LerpComplete = false;
            // The focus target is scale 6 for non-monsters and 2.5 for monsters.
            TargetLocationsAndScale = new Vector3(Game1.ReferenceScreenRes.X * -0.5f, 300, 6);
            if (IsThisAMonster)
            {
                TargetLocationsAndScale.Z = 2.5f;
            }
        }

        public void UpdateMonsterCustomizationController(float DeltaTime,
            Player localplayer, int SelectedLocalPlayerID, Vector2[] MultiTouchTapArray)
        {
            MathStuff.LerpVector3(DeltaTime * LerpSpeed, 0.4f, 0.4f, ref LerpTimer, TargetLocationsAndScale, ref LocationAndScale);

            // Completion needs all three components to be exactly equal.
            if (TargetLocationsAndScale == LocationAndScale)
            {
                LerpComplete = true;
                if (!LerpingInToFocus)
                {
                    bActive = false; 
                }
            }
        }

        public void DrawCustomizationController(Player localplayer, int SelectedLocalPlayerID, int slotindex, Texture2D SpriteSheet,
            SpriteBatch pointspritebatch, Vector2 ScrollerOffsetForTransitions, GameObject MiniDiceFrame, float MiniDiceFrame_ScaleModifierForMonsters,
            SpriteFont GameFont, Vector2 Offset, bool AddHealthScreen, int SelectedMonsterSlot, Texture2D HUDSheet)
        {
            if (bActive)
            {                
                // Both a missing monster id and an empty party slot (-1) draw the placeholder at
                // 0.6 depth.
                if (MonsterIDFromHeroList == -1)
                {
                    Hero_PetMonsterController.QuestionMark.Draw(pointspritebatch, SpriteSheet, new Vector2(LocationAndScale.X, LocationAndScale.Y) + ScrollerOffsetForTransitions,
                    LocationAndScale.Z, 0, true, Hero_PetMonsterController.QuestionMark.DrawRect, 0.6f, Color.White);
                }
                else if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[SelectedMonsterSlot] == -1)
                {
                    Hero_PetMonsterController.QuestionMark.Draw(pointspritebatch, SpriteSheet, new Vector2(LocationAndScale.X, LocationAndScale.Y) + ScrollerOffsetForTransitions,
                    LocationAndScale.Z, 0, true, Hero_PetMonsterController.QuestionMark.DrawRect, 0.6f, Color.White);
                }
                else
                {
                    // The monster is looked up through the party-slot index, not
                    // MonsterIDFromHeroList, and drawn at 0.7 of Z, so a focus scale of 2.5 draws
                    // at 1.75.
                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[SelectedMonsterSlot]]
                   .DrawForMonsterParty(new Vector2(LocationAndScale.X, LocationAndScale.Y), MiniDiceFrame, pointspritebatch, SpriteSheet, ScrollerOffsetForTransitions,
                   LocationAndScale.Z * 0.7f, MiniDiceFrame_ScaleModifierForMonsters, GameFont, Offset, false, true, false, HUDSheet);
                }
            }
        }
    }
}
