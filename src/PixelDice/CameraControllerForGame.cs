/*
 * Frames the battle camera by measuring the horizontal span and the tallest drawn height of chosen
 * characters and coins, then passing those three numbers to SetCameraLocations, which turns them
 * into a centre X and a scale for Game1.SetWorldOriginAndScale. The whole-screen pass covers the
 * hero, living party pets, living monsters and active coins. The attacker pass covers only whoever
 * is taking a turn and the monster picked for attack, and a third method frames exactly two
 * objects. Party pets are reached through PetMonstersAssignToParty_IndexFromPetMonsters, where an
 * entry of -1 or less is skipped.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
namespace PixelDice
{
    class CameraControllerForGame
    {
        /// <summary>
        /// Despite their names, rightmost tracks the smallest left edge, leftmost the greatest
        /// height and leftmostpoint the greatest right edge; they go to SetCameraLocations in that
        /// order as left, right and highest.
        /// </summary>
        internal static void SetCameraPositionForEntireScreen(Hero hero, SmartObject[] Monsters, List<Coins> coins)
        {
            float leftmost = 0.0f;
            float rightmost = hero.vLocation.X - hero.DrawRect.Width * hero.scale * 0.5f;
            // Replaces the 0 above; the hero adds only half its scaled height, while pets and
            // monsters add full height plus flight height.
            leftmost = hero.DrawRect.Height * hero.scale * 0.5f;
            for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; ++i)
            {
                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                    if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                    {
                        var xvalue = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.vLocation.X - hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DrawRect.Width * hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.scale * 0.5f;

                        rightmost = Math.Min(rightmost, xvalue);
                        var yvalue = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DrawRect.Height
                        * hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.scale
                        + hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.FlightHeight * hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.scale;

                        leftmost = Math.Max(leftmost, yvalue);
                    }
            }
            // Starting the right bound 10 units past the left bound keeps the span at least 10
            // wide even with no living monster and no active coin, so SetCameraLocations never
            // divides by a zero width; a hero left edge of 200 gives at least 200 to 210.
            var leftmostpoint = rightmost + 10.0f;
            for (int i = 0; i < Monsters.Length; ++i)
            {
                if (Monsters[i].battledata.Health > 0)
                {
                    var xvalue = Monsters[i].vLocation.X + (Monsters[i].DrawRect.Width * Monsters[i].scale) * 0.5f;
                    leftmostpoint = Math.Max(leftmostpoint, xvalue);

                    var yvalue = Monsters[i].DrawRect.Height * Monsters[i].scale + Monsters[i].FlightHeight * Monsters[i].scale;
                    leftmost = Math.Max(leftmost, yvalue);
                }
            }

            // Coins widen the frame horizontally only; their height is not considered.
            foreach (var coin in coins)
            {
                if (coin.bActive)
                {
                    rightmost = Math.Min(rightmost, coin.vLocation.X);
                    leftmostpoint = Math.Max(leftmostpoint, coin.vLocation.X);
                }
            }
            SetCameraLocations(rightmost, leftmostpoint, leftmost);
            // After framing, the target's Z, which SetCameraLocations fills with the scale, is
            // capped at 1 so a tight group cannot push the scale above 1.
            if (Game1.TargetWorldOriginandScale.Z > 1f)
                Game1.TargetWorldOriginandScale.Z = 1f;
        }
        /// <summary>
        /// Each object's left and right edges come from its centre X plus or minus half its scaled
        /// width, and its height is scaled draw height plus scaled flight height; the union of both
        /// boxes is framed.
        /// </summary>
        internal static void SetCameraForTwoSmartObjects(SmartObject Character1, SmartObject Charater2)
        {
            var higheststoredvalue = Character1.DrawRect.Height * Character1.scale + Character1.FlightHeight * Character1.scale;
            var leftmoststoredvalue = Character1.vLocation.X - Character1.DrawRect.Width * 0.5f * Character1.scale;
            var rightmoststoredvalue = Character1.vLocation.X + Character1.DrawRect.Width * 0.5f * Character1.scale;

            var highestoriginalstoredvalue = Charater2.DrawRect.Height * Charater2.scale + Charater2.FlightHeight * Charater2.scale;
            var leftmostoriginalstoredvalue = Charater2.vLocation.X - Charater2.DrawRect.Width * 0.5f * Charater2.scale;
            var rightmostoriginalstoredvalue = Charater2.vLocation.X + Charater2.DrawRect.Width * 0.5f * Charater2.scale;
            SetCameraLocations(Math.Min(leftmoststoredvalue, leftmostoriginalstoredvalue), Math.Max(rightmoststoredvalue, rightmostoriginalstoredvalue), Math.Max(highestoriginalstoredvalue, higheststoredvalue));

        }

        /// <summary>
        /// Returns the hero unless the hero lacks the targeted flag and a party pet has it; if
        /// several pets are flagged the last in slot order wins, since the loop does not stop
        /// early. Pet health is not checked.
        /// </summary>
        internal static SmartObject GetCharacterSelectedForAttackTarget(Hero hero)
        {
            SmartObject CharacterSelectedForAttackTarget = hero;
            if (hero.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player == false)
            {
                for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; ++i)
                {
                    if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                        if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player == true)
                        {
                            CharacterSelectedForAttackTarget = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster;
                        }
                }
            }
            return CharacterSelectedForAttackTarget;
        }

        /// <summary>
        /// leftmost becomes the left edge of whoever is taking a turn, with pets overwriting the
        /// hero; rightmost is really the greatest height; leftmostpoint is the right edge of the
        /// last living monster marked HiddenSelectedForAttack and stays 0 if there is none.
        /// </summary>
        internal static void SetCameraPositionForAttackers(Hero hero, SmartObject[] Monsters)
        {
            float leftmost = 0.0f;
            float rightmost = 0.0f;
            if (hero.battledata.IsTakingTurnNow)
            {
                leftmost = hero.vLocation.X - hero.scale * hero.DrawRect.Width * 0.5f;
                rightmost = hero.scale * hero.DrawRect.Height;
            }
            for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; ++i)
            {
                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                    if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                        if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IsTakingTurnNow)
                        {
                            leftmost = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.vLocation.X - hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.scale * hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DrawRect.Width * 0.5f;
                            var yvalue = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.scale * hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DrawRect.Height + hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.scale * hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.FlightHeight;
                            rightmost = Math.Max(rightmost, yvalue);
                        }
            }
            float leftmostpoint = 0.0f;
            for (int i = 0; i < Monsters.Length; ++i)
            {
                if (Monsters[i].battledata.Health > 0 && Monsters[i].HiddenSelectedForAttack)
                {
                    leftmostpoint = Monsters[i].vLocation.X + (Monsters[i].DrawRect.Width * Monsters[i].scale) * 0.5f;
                    var yvalue = Monsters[i].FlightHeight * Monsters[i].scale + Monsters[i].DrawRect.Height * Monsters[i].scale;
                    rightmost = Math.Max(rightmost, yvalue);
                }
            }
            // With either multi-target dice flag set the camera is left as it was and the computed
            // values are dropped.
            if (Game1.MultiTargetDiceAttack == false && Game1.MultiTargetDicePoison == false)
            {
                SetCameraLocations(leftmost, leftmostpoint, rightmost);
            }
        }



        /// <summary>
        /// The scale is the smaller of 1024 over the width and the height budget over the scaled
        /// height, then cut by 20%. Example: left 100, right 612, highest 200 with an upward
        /// multiplier of 1 and no boss gives width scale 2 and height scale 3, so scale 1.6 centred
        /// on X 356. The target's Y is kept.
        /// </summary>
        internal static void SetCameraLocations(float LeftPoint, float RightPoint, float HighestPoint)
        {

            // Nothing changes while the first entry of Player.CompletedLevelsPerArea is 0.
            if (Player.CompletedLevelsPerArea[0] != 0)
            {
                HighestPoint = HighestPoint * Game1.ScreenRatioUpwardsMultiplier.Y;
                float newcentralpoint = LeftPoint + (RightPoint - LeftPoint) * 0.5f;
                float widthscale = 1024.0f / (RightPoint - LeftPoint);

                float heightconsttoher = 600f;
                // A boss lowers the height budget from 600 to 450, so the same height yields a
                // smaller scale.
                if (Game1.BossActiveNow) heightconsttoher = 450f;
                float heightscale = heightconsttoher / HighestPoint;
                widthscale = Math.Min(heightscale, widthscale);
                widthscale *= 0.8f;// and take off a bit for good measure so everyone can see
                Game1.SetWorldOriginAndScale(Game1.WorldOriginandScale, new Vector3(newcentralpoint, Game1.TargetWorldOriginandScale.Y, widthscale), 4.5f);
            }

        }
    }
}
