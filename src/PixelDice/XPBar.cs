/*
 * Animates an XP gain on a bar and turns overflow into level-ups. CreateNewXPBar sets the starting
 * fill from current progress and precomputes the level reached into NewMonsterLevel. UpdateXPBar
 * then grows a flashing bonus bar each frame after a half-second pause. Whenever the total passes
 * the level target, it levels up the BattleData and spawns a pop-up, unless the level cap stops
 * it. When the bonus is used up, the remainder is committed to the BattleData progress. The static
 * helpers hold the level-to-XP curve that both the bar and the level count use.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    [Serializable]
    public class XPBar : GameObject
    {
        /// <summary>
        /// Progress already in the current level when the animation started. It drops to 0 after
        /// each level-up and is pinned to the full value at the cap.
        /// </summary>
        float OriginalXP;
        /// <summary>
        /// XP still to animate. It shrinks by the amount spent finishing each level, and is zeroed
        /// once committed to BattleData.
        /// </summary>
        public float ValueForXpToGoUpBy;
        float ThisLevelFullBarValue;
        float ThisLevel_BarContents;
        float BarLength;
        float BarHeight;
        float FullnessLength;
        int TimesLevelledUp;
        float ScreenTimer;
        float BarSpeed;
        /// <summary>
        /// How much of ValueForXpToGoUpBy has been animated so far. It never exceeds
        /// ValueForXpToGoUpBy.
        /// </summary>
        float XPBonusApplied;
        float NewXPBonusBarLength;
        bool ResetOnLoopFromLevelUp;
        bool willLevelUp;
        bool LevelCapReached;

        static float LevelUpTargetScale = 4;

        System.Collections.Generic.List<XPBar_LevelUpMessagePopUp> LevelUpPopUp;
        GameObject GoldenRodFlashing;

        int NewMonsterLevel;

        public XPBar()
        {
            DrawOrigin = new Vector2(.5F, .5F);
            LevelUpPopUp = new System.Collections.Generic.List<XPBar_LevelUpMessagePopUp>();
            GoldenRodFlashing = new GameObject();
        }

        public void resetXPToZero()
        {
            currXP = 0;
        }

        /// <summary>
        /// The multiplier is the balance base plus the level divided by a balance target, so it
        /// rises linearly with level.
        /// </summary>
        internal static float GetLevelToXPMultiplier(int Level)
        {
            float ReturnValue = GameBalanceStats.LevelMultiplier;

            ReturnValue += Level / GameBalanceStats.LevelMultiplierOverrTimeTarget;

            return ReturnValue;
        }

        /// <summary>
        /// Sets up the bar for one animation. The base fill is current progress over the level
        /// target, clamped to 0..1. With a positive bonus, BarSpeed equals the bonus per second, so
        /// the full bonus takes about one second of animation.
        /// </summary>
        public void CreateNewXPBar(float XPProgressThisLevelbeforeAddingBonus, float XPBonus, Vector2 Position_Centre, int CurrentLevel, float OverrideScale)
        {
            LevelCapReached = false;
            ResetOnLoopFromLevelUp = false;

            TimesLevelledUp = 0;

            willLevelUp = false;

            LevelUpPopUp = new System.Collections.Generic.List<XPBar_LevelUpMessagePopUp>();

            NewXPBonusBarLength = 0;

            XPBonusApplied = 0;

            NewMonsterLevel = 0;

            BarLength = 100 * OverrideScale;
            BarHeight = 12 * OverrideScale;

            vLocation = Position_Centre;

            // Only the leftover progress output is kept. The returned level count is discarded.
            GetXP_ToLevel(GameBalanceStats.BaseLevelValue, GetLevelToXPMultiplier(CurrentLevel), XPProgressThisLevelbeforeAddingBonus, out ThisLevel_BarContents);

            OriginalXP = XPProgressThisLevelbeforeAddingBonus;

            float FullnessPercent = (XPProgressThisLevelbeforeAddingBonus / GetXPTargetForNextLevel(CurrentLevel));

            FullnessPercent = MathHelper.Clamp(FullnessPercent, 0, 1);


            FullnessLength = BarLength * FullnessPercent;

            ThisLevelFullBarValue = GetXPTargetForNextLevel(CurrentLevel);

            ValueForXpToGoUpBy = XPBonus;
            ScreenTimer = 0;

            if (XPBonus > 0)
            {
                willLevelUp = true;

                BarSpeed = XPBonus / 1.0f;
            }


            // Counts the levels the existing progress plus the bonus crosses from CurrentLevel.
            // Because the test is strict, landing exactly on a target is not a level.
            currXP = XPProgressThisLevelbeforeAddingBonus + XPBonus;
            currLevel = CurrentLevel;
            nextLevelTarget = GetXPTargetForNextLevel(currLevel);

            while (currXP > nextLevelTarget)
            {
                
                currXP -= nextLevelTarget;
                currLevel++;

                NewMonsterLevel++;

                nextLevelTarget = GetXPTargetForNextLevel(currLevel);


                
            }
        }



        /// <summary>
        /// Adds one to the level first, then multiplies level, base value and that level's
        /// multiplier, truncating to int. For example, CurrentLevel 2 is priced as level 3: 3 ×
        /// base × multiplier(3).
        /// </summary>
        internal static int GetXPTargetForNextLevel(int CurrentLevel_WillAddOneInFunction)
        {
            int ReturnValue = 0;

            CurrentLevel_WillAddOneInFunction++;

            ReturnValue = (int)(CurrentLevel_WillAddOneInFunction * GameBalanceStats.BaseLevelValue * GetLevelToXPMultiplier(CurrentLevel_WillAddOneInFunction));

            return ReturnValue;
        }

        /// <summary>
        /// Counts how many whole levels a total XP covers, where level n costs (n+1) × base ×
        /// multiplier. For example, with base 10, multiplier 1 and XP 25, the first pass keeps 25
        /// and subtracts 10. The second keeps 15 and subtracts 20, reaching -5, so it returns 1
        /// with 15 left over. Zero or negative XP returns -1 with 0 left over.
        /// </summary>
        internal static int GetXP_ToLevel(float _BaseLevelValue, float _LevelMultiplier, float XPValueToCOnvert, out float LeftOverValue)
        {
            int ReturnValue = -1;
            LeftOverValue = 0;

            float WorkingLevelValue = XPValueToCOnvert;

            while (WorkingLevelValue > 0)
            {
                LeftOverValue = WorkingLevelValue;
                ReturnValue++;

                WorkingLevelValue -= (ReturnValue + 1) * _BaseLevelValue * _LevelMultiplier;
            }

            return ReturnValue;
        }

        public int GetNewMonsterLevel()
        {
            return NewMonsterLevel;
        }

        /// <summary>
        /// Same level count as the loop in CreateNewXPBar. NewMonsterLevel is not reset here, so
        /// each call adds to the previous count.
        /// </summary>
        public void SetNewMonsterLevel(float XPProgressThisLevelbeforeAddingBonus, float XPBonus, int CurrentLevel)
        {
            float WorkingXP = XPProgressThisLevelbeforeAddingBonus + XPBonus;
            int WorkingLevel = CurrentLevel;
            int XPTargetForNextLevel = GetXPTargetForNextLevel(WorkingLevel);

            while (WorkingXP > XPTargetForNextLevel)
            {
                
                WorkingXP -= XPTargetForNextLevel;
                WorkingLevel++;

                NewMonsterLevel++;

                XPTargetForNextLevel = GetXPTargetForNextLevel(WorkingLevel);
            }
        }

        float currXP;
        int currLevel;
        int nextLevelTarget;


        /// <summary>
        /// Returns the number of level-ups applied this frame, and mutates the BattleData's level
        /// and progress as it goes. Rank -1 uses the player cap, and other ranks use their own cap.
        /// </summary>
        public int UpdateXPBar(float DeltaTime, BattleData thisbattledata, int Rank)
        {

            GoldenRodFlashing.ColourCycle(.3F, .86F, .647F, .125F, 1, .9f, .3f);
            GoldenRodFlashing.UpdateColours(DeltaTime);

            int ReturnValue = 0;

            UpdateColours(DeltaTime);

            if (ValueForXpToGoUpBy > 0)
            {
                ScreenTimer += DeltaTime;

                // Each animation phase waits half a second first. The timer is reset on each
                // level-up and when the bonus finishes, which gives a pause after each step.
                if (ScreenTimer > .5F)
                {
                    if (FullnessLength > 0)
                    {
                        // After a level-up, BattleData progress is 0, so the old base fill and the
                        // full-length bonus bar are cleared and the new level starts empty.
                        if ((thisbattledata.CurrentXPProgressInToThisLevel == 0))
                        {
                            if (ResetOnLoopFromLevelUp)
                            {
                                ResetOnLoopFromLevelUp = false;
                                NewXPBonusBarLength = 0;
                            }

                            FullnessLength = 0;
                        }
                    }


                    if (XPBonusApplied < ValueForXpToGoUpBy)
                    {
                        XPBonusApplied += BarSpeed * DeltaTime;

                        if (XPBonusApplied > ValueForXpToGoUpBy)
                        {
                            XPBonusApplied = ValueForXpToGoUpBy;
                        }

                        // Measured against the whole level, so the bonus bar extends past the base
                        // fill and can briefly exceed BarLength before the loop below handles it.
                        NewXPBonusBarLength
                            = (OriginalXP + XPBonusApplied) / (ThisLevelFullBarValue) * BarLength;

                        // Loops so that a large bonus can cross several levels in one frame. Each
                        // pass either levels up, which lowers the totals, or hits the cap, which
                        // pins the bar full.
                        while((OriginalXP + XPBonusApplied) > ThisLevelFullBarValue)
                        {
                            ScreenTimer = 0;

                            int TargetLevelIfItsASmallMonster = GameBalancing_LevelCap.playerLevelCap;

                            if (Rank > -1)
                            {
                                TargetLevelIfItsASmallMonster = GameBalancing_LevelCap.GetLevelCap(Rank);
                            }

                            foreach(XPBar_LevelUpMessagePopUp thisxplevelupmessage in LevelUpPopUp)
                            {
                                thisxplevelupmessage.ForceComplete();
                            }


                            // At the cap, no level is added. The bar is held full and
                            // LevelCapReached shows the cap text.
                            if (thisbattledata.CurrentXPLevel >= TargetLevelIfItsASmallMonster)
                            {
                                
                                OriginalXP = ThisLevelFullBarValue;

                                XPBonusApplied += ThisLevelFullBarValue - (OriginalXP + OriginalXP);
                                ValueForXpToGoUpBy = XPBonusApplied;


                                NewXPBonusBarLength = BarLength;

                                LevelCapReached = true;
                            }
                            else
                            {
                                Vector2 VCentreOfBar = vLocation;

                                XPBar_LevelUpMessagePopUp thispopup = new XPBar_LevelUpMessagePopUp(VCentreOfBar);
                                LevelUpPopUp.Add(thispopup);

                                ResetOnLoopFromLevelUp = true;
                                NewXPBonusBarLength = BarLength;
                                // Removes what it cost to finish this level from both the target
                                // and the animated amount. The overflow then carries into the next
                                // level, and the next target is loaded below.
                                ValueForXpToGoUpBy -= (ThisLevelFullBarValue - OriginalXP);
                                XPBonusApplied -= (ThisLevelFullBarValue - OriginalXP);

                                thisbattledata.CurrentXPLevel++;

                                ReturnValue++;

                                thisbattledata.LevelUp();

                                TimesLevelledUp++;

                                thisbattledata.CurrentXPProgressInToThisLevel = 0;

                                GetXPTargetForNextLevel(thisbattledata.CurrentXPLevel);

                                ThisLevelFullBarValue = GetXPTargetForNextLevel(thisbattledata.CurrentXPLevel);

                                OriginalXP = 0;
                            }
                        }

                        // Resetting here gives the completed bonus its own half-second pause
                        // before the else branch commits it.
                        if (XPBonusApplied == ValueForXpToGoUpBy)
                        {
                            ScreenTimer = 0;
                        }
                    }

                    else
                    {
                        
                        {
                            
                            // Adds any remaining bonus to BattleData as whole XP, truncating the
                            // fraction. The base fill is then recomputed from the new progress and
                            // level.
                            thisbattledata.CurrentXPProgressInToThisLevel += (int)ValueForXpToGoUpBy;
                            ValueForXpToGoUpBy = 0;
                            XPBonusApplied = 0;

                            NewXPBonusBarLength = 0;

                            float NewFullness =
                                (thisbattledata.CurrentXPProgressInToThisLevel /(float)GetXPTargetForNextLevel(thisbattledata.CurrentXPLevel));


                            FullnessLength = BarLength * NewFullness;
                        }
                    }
                }
            }

            foreach (XPBar_LevelUpMessagePopUp thislevelupmessage in LevelUpPopUp)
            {
                thislevelupmessage.Update_LevelUpMessage(DeltaTime);
            }

            

            return ReturnValue;
        }

        void AddLevel()
        {

        }

        /// <summary>
        /// Layers four rectangles from one white pixel: a white frame 2 units larger, a black
        /// background, the flashing bonus bar and the base fill. The two bars are anchored at the
        /// bar's left edge.
        /// </summary>
        public void DrawXPBar(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 DrawPositionOfParent, float AlphaOverride)
        {
			Draw(pointspritebatch, SpriteSheet, vLocation + DrawPositionOfParent, new Vector2(BarLength + 2, BarHeight + 2), 0, true, Game1.WhitePixelRect, AlphaOverride, Color.White);

			Draw(pointspritebatch, SpriteSheet, vLocation + DrawPositionOfParent, new Vector2(BarLength, BarHeight), 0, true, Game1.WhitePixelRect, AlphaOverride, Color.Black);



			Draw(pointspritebatch, SpriteSheet, DrawPositionOfParent + vLocation - new Vector2(BarLength * .5F, 0), new Vector2(NewXPBonusBarLength, BarHeight), 0, true, Game1.WhitePixelRect, AlphaOverride, GoldenRodFlashing.GetColour(), new Vector2(0, .5F));

			Color CurrentBarColour = Color.Goldenrod;

			// With no base progress, for example right after a level-up, the base fill flashes in
			// the same colour as the bonus bar.
			if (OriginalXP == 0)
			{
				CurrentBarColour = GoldenRodFlashing.GetColour();
			}

			Draw(pointspritebatch, SpriteSheet, DrawPositionOfParent + vLocation - new Vector2(BarLength * .5F, 0), new Vector2(FullnessLength, BarHeight), 0, true, Game1.WhitePixelRect, AlphaOverride, CurrentBarColour, new Vector2(0, .5F));

			foreach (XPBar_LevelUpMessagePopUp thislevelupmessage in LevelUpPopUp)
			{
				thislevelupmessage.DrawLevelUpMessagePopUp(pointspritebatch, GameFont, DrawPositionOfParent);
			}

			if (LevelCapReached)
			{
				// The localized cap text sits above the bar's right end and flashes through the
				// red channel of a shared fast flash.
				TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(2007), 3f, vLocation + DrawPositionOfParent + new Vector2(BarLength * .5F, -10), Color.Black * CharacterSelect.FastFlashingLessExtreme.fRed, AlphaOverride, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, true);
			}
		}

        
    }

    internal class XPBar_LevelUpMessagePopUp : GameObject
    {
        /// <summary>
        /// Starts at scale 1 and grows toward 4 at 15 per second, which takes 0.2 s. It rises to a
        /// 20-unit offset at the same rate, which takes about 1.33 s.
        /// </summary>
        static float DefaultTargeScale = 4;
        static float TargetOffset = 20;
        static float scalespeed = 15;

        float TargetScale;

        float LevelUpMessageTimer;

        float LevelUpMessageVerticalOffset;

        public XPBar_LevelUpMessagePopUp(Vector2 XPBarCentre)
        {
            vLocation = XPBarCentre;

            scale = 1;

            SetAlpha(false, 0.1F, .0F, 1);

            TargetScale = DefaultTargeScale;
        }

        public void Update_LevelUpMessage(float DeltaTime)
        {
            // Updates stop once both alpha and its target are zero, so finished pop-ups stay in
            // the list but do nothing.
            if (fTargetAlpha != 0 || fAlpha != 0)
            {


                LevelUpMessageTimer += DeltaTime;
                UpdateColours(DeltaTime);

                if(scale < TargetScale)
                {
                    scale += scalespeed * DeltaTime;
                    scale = Math.Min(scale, TargetScale);
                }

                if(LevelUpMessageVerticalOffset < TargetOffset)
                {
                    LevelUpMessageVerticalOffset += scalespeed * DeltaTime;
                    LevelUpMessageVerticalOffset = Math.Min(LevelUpMessageVerticalOffset, TargetOffset);
                }

                // After 1.2 s, the target scale grows to 6 and a new alpha animation starts.
                // Checking the default scale makes this happen only once.
                if (LevelUpMessageTimer > 1.2f)
                {
                    if(TargetScale == DefaultTargeScale)
                    {
                        TargetScale = 6;
                        SetAlpha(true, .5F, 0, 0f);
                    }
                }
            }


        }

        /// <summary>
        /// Pushes the timer past 1.2 s, so the next update starts the exit animation. The bar does
        /// this to earlier pop-ups when a new level-up arrives.
        /// </summary>
        public void ForceComplete()
        {
            LevelUpMessageTimer = 10;
        }

        public void DrawLevelUpMessagePopUp(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 OriginOfParent)
        {
            if (fAlpha > 0)
            {
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1240), scale, OriginOfParent + vLocation + new Vector2(0, -LevelUpMessageVerticalOffset - 20), Color.White, fAlpha, GameFont, pointspritebatch, true, true);
            }
        }

    }
}
