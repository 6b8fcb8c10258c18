/*
 * Picks the auto-hint entry for whichever hero, or that hero's selected pet monster, is chosen in
 * character select, and applies it to every character in a static shared list. SetNewCharacters
 * rebuilds the hint manager and searches its entries for a match. If nothing matches, it falls
 * back to the selected hero, or to hero 0 when no valid hero is selected. The per-frame update and
 * draw calls just forward to each listed character.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.AutoHint;

namespace PixelDice.Overworld
{
    class OverWorldCharacterManager
    {
        /// <summary>
        /// Static and shared by every instance; each new manager replaces it with an empty list,
        /// dropping any characters that were added before.
        /// </summary>
        internal static List<CharacterForBuilding> charactersforbuilding;

        public OverWorldCharacterManager()
        {
            charactersforbuilding = new List<CharacterForBuilding>();
        }


        /// <summary>
        /// Works in two passes, so every character has its hint data reset before any of them is
        /// set up from the new entry.
        /// </summary>
        public void SetUpharactersForHero(CharacterHintData autohintforthecurrentlyselectedCharacter, Player localplayer)
        {
            foreach (CharacterForBuilding item in charactersforbuilding)
            {
                item.ResetHintData();
            }
           
            foreach (CharacterForBuilding item in charactersforbuilding)
            {
                item.SetUpCharacterForBuildingBasedOnHintData(autohintforthecurrentlyselectedCharacter, localplayer);
            }
        }

        /// <summary>
        /// SelectedLocalPlayerID is passed by ref because the fallback path can rewrite it (to 0),
        /// and the caller keeps the corrected index.
        /// </summary>
        public void SetNewCharacters(Player localplayer,SpriteFont GameFont, ref int SelectedLocalPlayerID)
        {
            CharacterSelect.SetNewAutoHintManager(localplayer, GameFont);

            bool Found = false;
            CharacterHintData AutoHintForTheCurrentlySelectedCharacter = new CharacterHintData();

            // The hero branch runs when hero customization is flagged or no pet monster is
            // selected (-1); in the second case the flag is forced to true so the two stay
            // consistent.
            if (Game1.HeroSelectedForCustomizationRatherThanMonster || CharacterSelect.SelectedPetMonsterControllerID == -1)
            {
                if (CharacterSelect.SelectedPetMonsterControllerID == -1)
                    Game1.HeroSelectedForCustomizationRatherThanMonster = true;


                // The loop never breaks, so if several entries match, the last one wins; with
                // SelectedLocalPlayerID at -1 nothing can match.
                for (int x = 0; x < CharacterSelect.autohintmanager.hintchecker.characters_with_hints.Count; x++)
                {
                    if (SelectedLocalPlayerID != -1 && CharacterSelect.autohintmanager.hintchecker.characters_with_hints[x].Character == localplayer.heroes[SelectedLocalPlayerID])
                    {
                        AutoHintForTheCurrentlySelectedCharacter = CharacterSelect.autohintmanager.hintchecker.characters_with_hints[x];
                        Found = true;
                    }
                }
            }
            else
            {
                for (int x = 0; x < CharacterSelect.autohintmanager.hintchecker.characters_with_hints.Count; x++)
                {
                    // Compares each entry against the pet monster at
                    // SelectedPetMonsterControllerID belonging to the selected hero.
                    if (SelectedLocalPlayerID != -1 && CharacterSelect.autohintmanager.hintchecker.characters_with_hints[x].Character == localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster)
                    {
                        AutoHintForTheCurrentlySelectedCharacter = CharacterSelect.autohintmanager.hintchecker.characters_with_hints[x];
                        Found = true;
                    }
                }
            }

            // Fallback when no entry matched: switch back to hero mode and make sure the index
            // points at a usable hero.
            if (!Found)
            {
                Game1.HeroSelectedForCustomizationRatherThanMonster = true;

                if (SelectedLocalPlayerID == -1)
                {
                    SelectedLocalPlayerID = 0;

                }
                else if (localplayer.heroes[SelectedLocalPlayerID] != null && !localplayer.heroes[SelectedLocalPlayerID].IsUnlocked)
                {
                    // A locked hero cannot stay selected, so the index resets to 0 and every
                    // hero's Selected flag is cleared.
                    SelectedLocalPlayerID = 0;
                    for (int x = 0; x < localplayer.heroes.Length; x++)
                    {
                        localplayer.heroes[x].Selected = false;
                    }
                }

                //Make sure the current hero isnt null
                if (localplayer.heroes[SelectedLocalPlayerID] == null)
                {
                    // The index is 0 or higher by now, so the search below drops the -1 guard.
                    SelectedLocalPlayerID = 0;
                }

                for (int x = 0; x < CharacterSelect.autohintmanager.hintchecker.characters_with_hints.Count; x++)
                {
                    if (CharacterSelect.autohintmanager.hintchecker.characters_with_hints[x].Character == localplayer.heroes[SelectedLocalPlayerID])
                    {
                        AutoHintForTheCurrentlySelectedCharacter = CharacterSelect.autohintmanager.hintchecker.characters_with_hints[x];
                        Found = true;
                    }
                }              
            }

            // If even the fallback finds no entry, the characters keep whatever hint setup they
            // already had.
            if (Found) SetUpharactersForHero(AutoHintForTheCurrentlySelectedCharacter, localplayer);

        }

        public void UpdateCharactermanager(float DeltaTime)
        {
            foreach (CharacterForBuilding item in charactersforbuilding)
            {
                item.UpdateCharacterForBuilding(DeltaTime);
            }
        }

        public void DrawCharactersForBuildings(SpriteBatch pointspritebatch,  Texture2D SpriteSheet, Vector2 OffsetInWorldSpace, Texture2D OverWorldSheet, SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont)
        {
            foreach (CharacterForBuilding item in charactersforbuilding)
            {
                item.DrawCharacterForBuildinG(pointspritebatch, SpriteSheet, OffsetInWorldSpace, OverWorldSheet, pointspritebatchtoplayer, GameFont);
            }
        }

    }

}
