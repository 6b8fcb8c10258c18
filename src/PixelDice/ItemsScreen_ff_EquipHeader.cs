/*
 * Draws the header box of the item equip screen. It shows the selected hero's or pet monster's
 * name, level and max health beside a small drawing of the character, plus a localized line on the
 * right. SetUpff_EquipHeader reads Game1.HeroSelectedForCustomizationRatherThanMonster to choose
 * the source. It fixes the texts once and builds a separate character object for display, scaled
 * to fit the header. DrawHeader reads the same flag to pick which object to draw, so setup must
 * run after each selection change.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Input.Touch;

using SEngine;
using SEngine.Localization;

using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    class ItemsScreen_ff_EquipHeader
    {
        /// <summary>
        /// Header height, also used as the frame's height in SetUpff_EquipHeader.
        /// </summary>
        internal static float BoxHeight = 70;

        FF_Frame HeaderFrame;
        string string_CharacterName;
        string[] String_Level;
        string[] String_HP;
        /// <summary>
        /// Label-value pairs: index 0 holds the localized label and index 1 the number; Cl_Level
        /// colours them cyan and white and is shared by the level and HP lines.
        /// </summary>
        Microsoft.Xna.Framework.Color[] Cl_Level;

        Hero SelectedCharacter;
        Monster SelectedMonster;
        public void SetUpff_EquipHeader(Player localplayer, int SelectedPlayerID)
        {
            // The frame is inset by FFFrameWidth on the left and top and spans the reference width
            // minus that inset on both sides.
            HeaderFrame = new FF_Frame(new Vector2(ff_ItemAssignScreen.FFFrameWidth, ff_ItemAssignScreen.FFFrameWidth), new Vector2(Game1.ReferenceScreenRes.X - ff_ItemAssignScreen.FFFrameWidth * 2, BoxHeight), 3f);
            String_Level = new string[2];
            String_HP = new string[2];
            Cl_Level = new Color[2];
            Cl_Level[0] = Color.Cyan;
            Cl_Level[1] = Color.White;

            String_Level[0] = Localization.GetText(1769);
            String_HP[0] = Localization.GetText(1511);

            if (Game1.HeroSelectedForCustomizationRatherThanMonster)
            {

                string_CharacterName = localplayer.heroes[SelectedPlayerID].CharacterName;
                String_Level[1] = "" + localplayer.heroes[SelectedPlayerID].battledata.CurrentXPLevel;
                String_HP[1] = "" + localplayer.heroes[SelectedPlayerID].battledata.MaxHealth;
            }
            else
            {

                // The pet comes from CharacterSelect.SelectedPetMonsterControllerID, which must
                // index a pet slot of this hero that holds a pet.
                string_CharacterName = localplayer.heroes[SelectedPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.CharacterName;
                String_Level[1] = "" + localplayer.heroes[SelectedPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel;
                String_HP[1] = "" + localplayer.heroes[SelectedPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.MaxHealth;

            }
            if (Game1.HeroSelectedForCustomizationRatherThanMonster)
            {
                // A fresh Hero is built from the template for drawing only, carrying over the
                // owned hero's secondary colour.
                SelectedCharacter = new Hero(localplayer.heroes[SelectedPlayerID].TemplateCharacterArrayIndexID);
                SelectedCharacter.battledata.SecondaryColour = localplayer.heroes[SelectedPlayerID].battledata.SecondaryColour;
                // An X origin of 0 makes vLocation the sprite's left edge, so the drawing starts
                // at charLoc.X.
                SelectedCharacter.DrawOrigin.X = 0;
                SetSmartObjectToSizeForHeader(SelectedCharacter);

            }
            else
            {
                SelectedMonster = new Monster(Game1.Rnd, 0, localplayer.heroes[SelectedPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.TemplateCharacterArrayIndexID, true, 0);
                SelectedMonster.DrawOrigin.X = 0;
                SetSmartObjectToSizeForHeader(SelectedMonster);

            }



        }
        void SetSmartObjectToSizeForHeader(SmartObject s)
        {
            //get top space percentage onto dimensions
            float CharHeightDesired = 90 * Game1.ScreenRationReductionMultiplier.Y;
            float CharWidthDesired = 120;
            // Scale is the smaller of two fits: 90 * ScreenRationReductionMultiplier.Y over the
            // rect height, and 120 over the width. With the multiplier at 1, a rect 40 high and 60
            // wide gives 2.25 and 2, so 2 is used and the sprite stays within both bounds.
            s.scale = CharHeightDesired / s.DrawRect.Height;
            float check = CharWidthDesired / s.DrawRect.Width;
            if (check < s.scale)
            {
                s.scale = check;
            }
        }


        public void Update_EquipHeader()
        {
        }

        public void DrawHeader(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, SpriteFont GameFont, Texture2D SpriteSheet)
        {
            // LabelYOffset lifts all three left-hand lines by 4, placing them at Y 21, 51 and 81
            // from the offset.
            float LabelYOffset = -4;
            HeaderFrame.DrawFF_Frame(pointspritebatch, HUDSheet, 1, Offset);

            TextFunctions.DrawTextWithDropShadow(string_CharacterName, 3.5f, new Vector2(210, 25 + LabelYOffset) + Offset, Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
            TextFunctions.DrawConcatinatedText(String_Level, Cl_Level, 3.5f, new Vector2(210, 55 + LabelYOffset) + Offset, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false, true, 0.8f);
            TextFunctions.DrawConcatinatedText(String_HP, Cl_Level, 3.5f, new Vector2(210, 85 + LabelYOffset) + Offset, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false, true, 0.8f);

            TextFunctions.DrawTextWithDropShadow(Localization.GetText(1739), 5, new Vector2(1000, 25 + LabelYOffset) + Offset, Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);

  

            Vector2 charLoc = new Vector2(40, 110);

            // The same flag is read again here, so it must have the value it had at setup, when
            // only the matching object was built.
            if (Game1.HeroSelectedForCustomizationRatherThanMonster)
            {
                SelectedCharacter.vLocation = charLoc + Offset;

                SelectedCharacter.SimpleDrawCharacter(pointspritebatch, SpriteSheet, false, false);
            }
            else
            {
                SelectedMonster.vLocation = charLoc + Offset;

                SelectedMonster.SimpleDrawCharacter(pointspritebatch, SpriteSheet, false, false);
            }

        }

    }
    
}
