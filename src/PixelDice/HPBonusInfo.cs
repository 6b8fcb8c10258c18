/*
 * Shows health bars for the hero and any party pets whose battledata has JustLevelledUp set.
 * SetUpHPBonusInfo gathers those characters into one array, hero first and then pets in party-slot
 * order. UpdateHPBonusInfo runs each frame: after one second it adds each character's MaxHealth to
 * its health bar once, then animates the bars, and from 1.5 seconds it returns true.
 * DrawHPBopnusInfo pairs the array with the visible portraits, and FadeOutAllPortraits fades the
 * gathered characters out.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Color = Microsoft.Xna.Framework.Color;

namespace PixelDice
{
    class HPBonusInfo
    {
        /// <summary>
        /// Seconds since SetUpHPBonusInfo; it drives both the 1 s and the 1.5 s thresholds in
        /// UpdateHPBonusInfo.
        /// </summary>
        float ScreenTimer;
        /// <summary>
        /// Guards the AddHealth call so MaxHealth is added once per setup rather than on every
        /// frame after one second.
        /// </summary>
        bool XPIncreaseStarted;
        SmartObject[] smartobjectshadowcopies;
        /// <summary>
        /// Static, so every instance shares it; DrawHPBopnusInfo multiplies each bar's alpha by it,
        /// and setup resets it to 1.
        /// </summary>
        internal static float ALphaMult;

        public void SetUpHPBonusInfo(Hero hero)
        {
            ScreenTimer = 0;
            XPIncreaseStarted = false;
            ALphaMult = 1;
            //Count the characters that should have a bar
            //Check if the hero should use the bar
            int NumberofBars=0;
            if (hero.battledata.JustLevelledUp)
            {
                NumberofBars++;
            }

            //Next we check all of the pet monsters
            for (int c = 0; c < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; c++)
            {
                // A slot holding -1 is unassigned, and a PetMonsters entry may have no petmonster;
                // both cases are skipped.
                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[c] != -1 && hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[c]].petmonster != null)
                {
                    if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[c]].petmonster.battledata.JustLevelledUp)
                    {
                        NumberofBars++;
                    }
                }
            }
            //Now we assign the smart Object
            smartobjectshadowcopies = new SmartObject[NumberofBars];
            // Reused as the write index, so the second pass must apply the same tests in the same
            // order as the counting pass to fill the array exactly.
            NumberofBars = 0;
            if (hero.battledata.JustLevelledUp)
            {
                smartobjectshadowcopies[NumberofBars] = hero;
                NumberofBars++;
            }

            //Next we check all of the pet monsters
            for (int c = 0; c < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; c++)
            {
                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[c] != -1 && hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[c]].petmonster != null)
                {
                    if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[c]].petmonster.battledata.JustLevelledUp)
                    {
                        smartobjectshadowcopies[NumberofBars] = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[c]].petmonster;
                        NumberofBars++;
                    }
                }
            }

            //Set the alpha of all the smart Objects
            for (int i = 0; i < smartobjectshadowcopies.Length; i++)
            {
                // With no level-ups the array is empty and no alpha is changed.
                smartobjectshadowcopies[i].SetAlpha(false, 0.5f, 0, 1);
            }
        }

        public bool UpdateHPBonusInfo(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            ScreenTimer += DeltaTime;
            bool Return = false;
            // Example: with DeltaTime 0.016 the timer first passes 1 on the 63rd frame; the flag
            // then stops this block from running again.
            if (ScreenTimer > 1 && !XPIncreaseStarted)
            {
                for (int c = 0; c < smartobjectshadowcopies.Length; c++)
                {
                    smartobjectshadowcopies[c].battledata.characterhealthbar.AddHealth(smartobjectshadowcopies[c].battledata.MaxHealth);
                }
                XPIncreaseStarted = true;
            }
            if (this.XPIncreaseStarted)
            {
                for (int c = 0; c < this.smartobjectshadowcopies.Length; c++)
                {
                    smartobjectshadowcopies[c].battledata.characterhealthbar.UpdateHealthBar(DeltaTime);
                }
            }

            // Keeps returning true on every later call, since ScreenTimer only grows until the
            // next setup.
            if (ScreenTimer > 1.5f)
            {
                Return = true;
            }
            return Return;
        }

        public void FadeOutAllPortraits()
        {
            for (int e = 0; e < smartobjectshadowcopies.Length; e++)
            {
                smartobjectshadowcopies[e].SetAlpha(true, 0.5f, 0, 0);
            }
        }

        public void DrawHPBopnusInfo(Player localplayer, GameObject[] portraits, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet,SpriteFont GameFont, Texture2D HUDSheet)
        {
            int smartobjectindex = 0;
            // Each portrait with fTargetAlpha above zero takes the next array entry, so the
            // visible portraits must match the array in count and order: hero first, then pets.
            for (int i = 0; i < portraits.Length; i++)
            {
                if (portraits[i].fTargetAlpha > 0)
                {
                    // The bar sits 20 units left of the portrait and 165 units above it, with the
                    // vertical offset scaled by ScreenRatioUpwardsMultiplier.Y.
                    Vector2 healthbarpos = new Vector2(portraits[i].vLocation.X - 20,portraits[i].vLocation.Y - (165*Game1.ScreenRatioUpwardsMultiplier.Y));
                    smartobjectshadowcopies[smartobjectindex].battledata.characterhealthbar.DrawHealthBar(ref healthbarpos, pointspritebatchtoplayer, SpriteSheet, GameFont, false, false, 1, false, 0, 0, ALphaMult * portraits[i].fAlpha, Element_Or_AttackType.None, HUDSheet, 70, false);
                    smartobjectindex++;
                }
            }
        }
    }
}
