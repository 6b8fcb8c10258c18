/*
 * Tracks one character's health and draws it as a coloured bar with a heart icon, a number label,
 * an element icon or menu highlight, and a floating poison-damage message. Damage, poison and heal
 * calls change CurrentHealth at once and recolour the bar between red and green. Heals also build
 * a pending bonus that UpdateHealthBar first holds and then drains, drawn as a flashing segment at
 * the end of the fill. UpdateHealthBar must run every frame so the colour fades, the bonus drain
 * and the poison text timer advance. Each drawn bar records its position in
 * Game1.HealthBarLocations so later bars in the same pass move up instead of overlapping.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    /// <summary>
    /// The inherited colour and alpha of this object are the bar's fill colour and overall fade.
    /// Heart and HealthBarZoomAlphaForTextAndIcons carry their own colour and alpha for the icon
    /// and text.
    /// </summary>
    [Serializable]
    public class CharacterHealthBar : GameObject
    {
        ////////////////////////////////////////// healthbar specific
        GameObject HealthBarZoomAlphaForTextAndIcons;
        float CurrentHealth;
        float RedFadeSize;
        public float FullHealthValue;
        /// <summary>
        /// Health gained but still shown as a flashing segment. It is part of CurrentHealth, not
        /// added on top of it, and drains to zero after the cooldown.
        /// </summary>
        public float HealthBonusValue;
        /// <summary>
        /// Seconds since the last AddHealth; the bonus segment's flash is also timed from it while
        /// drawing.
        /// </summary>
        float HealthBonusCoolDownTimer = 0;
        float HealthCoolDownRate = 0;
        const float HealthBonusCoolDownTime = 1;

        int NumberOfLayers;
        GameObject Heart;
        /// <summary>
        /// Drain rate for HealthBonusValue in health per second. Each AddHealth sets it to the
        /// whole pending bonus, so once the hold ends the bonus empties in about one second.
        /// </summary>
        float HealthSpeed;

        /// <summary>
        /// Health value that a full bar represents on the purchase screen.
        /// </summary>
        float MultipliedHealth;
        bool PoisonDamageJustHappened;
        /// <summary>
        /// Total shown by the poison text. It is new health minus old, so a loss shows as a
        /// negative number.
        /// </summary>
        float PoisionDamageAmount;
        public float PosionTextTimer;

        /// <summary>
        /// Starts at full health and sets the fill to the full-health colour instantly through
        /// TakeDamage.
        /// </summary>
        public CharacterHealthBar( int FullHealth)
        {
            FullHealthValue = FullHealth;
            CurrentHealth = FullHealth;
            NumberOfLayers = 0;

            Heart = new GameObject();
            Heart.DrawRect = new Rectangle(231, 102, 11, 9);
            Heart.DrawtoRectangle = true;
            Heart.scale = 2;
            Heart.SetDrawOriginToCentre();
            Heart.SetAllColours(1, 0.8f, 0.9f);

            TakeDamage((int)FullHealthValue, true);

            HealthBarZoomAlphaForTextAndIcons = new GameObject();

        }
        public void ResetHealthBarForGame(BattleData battledata)
        {
            SetAlpha(false, 0, 1, 1);
            PoisonDamageJustHappened= false;
            PoisionDamageAmount= 0;
            PosionTextTimer = 0;
            // Only the maximum changes here; CurrentHealth and the bar colour keep their old
            // values until a later call such as SetHealthBarToFull.
            FullHealthValue = battledata. MaxHealth;
        }
        public void SetHealthBarToFull()
        {
            CurrentHealth = FullHealthValue;
            SetBarColours((int)CurrentHealth, true);
        }
        public void SetHealthBarToSpecificValue(int Value)
        {
            CurrentHealth = Value;
            SetBarColours((int)CurrentHealth, true);
        }
        /// <summary>
        /// Takes the new total, not the amount to add. The gain stacks onto any bonus still
        /// pending. For example, at 50 health AddHealth(70) adds 20; a second AddHealth(80) before
        /// the drain raises the bonus to 30 and restarts the one-second hold. The colour is not set
        /// here; UpdateHealthBar recolours the bar once the bonus has drained.
        /// </summary>
        public void AddHealth(int CurrentHealthAfterAddingBonus)
        {
            HealthBonusValue += CurrentHealthAfterAddingBonus - CurrentHealth;

            CurrentHealth = CurrentHealthAfterAddingBonus;

            HealthBonusCoolDownTimer = 0;
            HealthSpeed = HealthBonusValue;
        }
        public void TakeHealthWithPoison(int HealthValueAfterPoisonRemoved)
        {
            // While PoisonDamageJustHappened is false the running total restarts, so the text
            // shows only this hit.
            if (!PoisonDamageJustHappened)
            {
                PoisionDamageAmount = 0;
            }
            // The difference must be taken before CurrentHealth is overwritten below; for example,
            // going from 40 to 35 adds -5.
            PoisionDamageAmount += HealthValueAfterPoisonRemoved - CurrentHealth;

            SetBarColours(HealthValueAfterPoisonRemoved, false);
            CurrentHealth = HealthValueAfterPoisonRemoved;
            Game1.PlaySpecificSoundEffect(SoundEffectType.InGamePoisonDamage);
            // Shows the poison text for three seconds. DrawHealthBar keeps it fully opaque for two
            // seconds and fades it over the last one.
            PosionTextTimer = 3f;
        }
        public void SetMultipliedHealthForUpgradeScree()
        {
            MultipliedHealth = FullHealthValue + 200;
        }


        public void CharacterCustomizationMenu_BuyHealth(int newHealthPurchsed)
        {
            // This call must run before FullHealthValue is raised. It heals to the old maximum
            // plus the purchase, whatever the current health. For example, with full 100 and
            // current 80, buying 20 calls AddHealth(120), which gives a 40 bonus; then the maximum
            // becomes 120.
            AddHealth((int)FullHealthValue + newHealthPurchsed);
            FullHealthValue += newHealthPurchsed;
        }

        public void UpdateHealthBar(float DeltaTime)
        {
            HealthBarZoomAlphaForTextAndIcons.UpdateColours(DeltaTime);
            UpdateColours(DeltaTime);

            // The bonus is held at full size for HealthBonusCoolDownTime seconds, then shrinks by
            // HealthSpeed per second.
            if (HealthBonusValue > 0)
            {
                HealthBonusCoolDownTimer += DeltaTime;
                if (HealthBonusCoolDownTimer > HealthBonusCoolDownTime)
                {
                    HealthBonusValue -= DeltaTime * HealthSpeed;
                }
                else
                {
                    HealthCoolDownRate = HealthBonusValue / HealthBonusCoolDownTime;
                }
                // Once the drain goes below zero, the bonus is cleared and the fill moves to the
                // colour for the current health.
                if (HealthBonusValue < 0)
                {
                    HealthBonusValue = 0;
                    SetBarColours((int)CurrentHealth, false);
                }
            }

            if (PosionTextTimer > 0) { PosionTextTimer -= DeltaTime; }
        }
        public void TakeDamage(int HealthValueAfterDamageRemoved, bool Instant)
        {
            // The colour is chosen from the passed value, so it does not depend on CurrentHealth
            // being updated first.
            SetBarColours(HealthValueAfterDamageRemoved, Instant);

            CurrentHealth = HealthValueAfterDamageRemoved;
        }

        /// <summary>
        /// Picks a colour between Red and ForestGreen from the value and FullHealthValue through
        /// Game1.GetPercentCrosfadeBetweenColours. It converts the colour's bytes to 0–1 floats,
        /// then either applies it at once or passes it to SetColours with a 0.2f argument.
        /// </summary>
        public void SetBarColours(int HealthValueAfterDamageRemoved, bool Instant)
        {
            Color GreenTop = Color.ForestGreen;
            Color GreenBottom = Color.Red;

            Color CurrentColour = Game1.GetPercentCrosfadeBetweenColours(GreenBottom, GreenTop, HealthValueAfterDamageRemoved, FullHealthValue);

            if (Instant)
            {
                SetAllColours(CurrentColour.R / 255f, CurrentColour.G / 255f, CurrentColour.B / 255f);
            }
            else
            {
                SetColours(true, 0.2f, CurrentColour.R / 255f, CurrentColour.G / 255f, CurrentColour.B / 255f, CurrentColour.R / 255f, CurrentColour.G / 255f, CurrentColour.B / 255f);
            }
        }

        /// <summary>
        /// Same as the other overload with ForcedBarClampLength 0, so the bar length comes from
        /// BarWidth.
        /// </summary>
        public void DrawHealthBar(ref Vector2 AboveHeadOrigin, SpriteBatch poinspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, bool DisplayCatchMessage, bool DrawForMenu, float ScaleMultiplier, bool DraworPurchaseMoreHealthScreen, float BarWidth, float DrawLength, float AlphaMultiplier, Element_Or_AttackType element, Texture2D HUDSheet, bool CaptureMessageBeingDrawn)

        {
            DrawHealthBar(ref AboveHeadOrigin, poinspritebatchtoplayer, SpriteSheet, GameFont, DisplayCatchMessage, DrawForMenu,ScaleMultiplier, DraworPurchaseMoreHealthScreen,BarWidth, DrawLength, AlphaMultiplier, element, HUDSheet, 0, CaptureMessageBeingDrawn);

        }


        public void DrawHealthBar(ref Vector2 AboveHeadOrigin, SpriteBatch poinspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, bool DisplayCatchMessage, bool DrawForMenu, float ScaleMultiplier, bool DraworPurchaseMoreHealthScreen, float BarWidth, float DrawLength, float AlphaMultiplier, Element_Or_AttackType element, Texture2D HUDSheet, float ForcedBarClampLength, bool CaptureMessageBeingDrawn)
        {

            // Outside the results screen, bars are stacked. If this origin collides with a bar
            // already drawn in this pass (tested at that bar's position shifted 30 to the right),
            // the origin moves to 25 scaled units above it. AboveHeadOrigin is passed by ref, so
            // the caller sees the moved position.
            if (Game1.gamestate != GameState.Results)
            {
                foreach (var item in Game1.HealthBarLocations)
                {
                    //check for collisions
                    if (MathStuff.CheckPointCollision(true, item + new Vector2(30, 0), 1, 200, 40, AboveHeadOrigin))
                    {
                        AboveHeadOrigin.Y = item.Y - 25 * Game1.ScreenRatioUpwardsMultiplier.Y;


                    }





                }
                Game1.HealthBarLocations.Add(AboveHeadOrigin);//add it at the end, at the end of the update section to register all collision checks lifebars. if a bunch of lifebars are on top of each other the positions with pixel offsets wouldnt add up by the second one
            }
            var DrawAnchor = true;
            // DrawWidth is the health value that fills the whole bar; clampHealthSizeForDrawing
            // ends up as the bar's length in screen units.
            float DrawWidth = FullHealthValue;
            float clampHealthSizeForDrawing = FullHealthValue;
            if (DraworPurchaseMoreHealthScreen)//stretch potential bar to what it might be after healing
            {
                if (FullHealthValue < MultipliedHealth)
                {
                    DrawWidth = MultipliedHealth;
                    clampHealthSizeForDrawing = DrawWidth;
                }

            }

            if (DrawAnchor)
            {
                // The length is BarWidth clamped to 20..80 unless a non-zero forced length is
                // given; for example, BarWidth 100 draws 80 and BarWidth 10 draws 20. The purchase
                // screen overrides both with DrawLength.
                if (ForcedBarClampLength == 0)
                {
                    clampHealthSizeForDrawing = BarWidth;
                    clampHealthSizeForDrawing = MathHelper.Clamp(clampHealthSizeForDrawing, 20, 80);
                }
                else
                {
                    clampHealthSizeForDrawing = ForcedBarClampLength;

                }
                if (DraworPurchaseMoreHealthScreen)
                {
                    clampHealthSizeForDrawing = DrawLength;
                }
            }
            float multiplyingXforCentre = 0.5f;
            float drawKeyY = 0.5f;
            // Centres the bar on the origin's X and raises it by 2.5 PixelScale.
            Vector2 topLeft = new Vector2(AboveHeadOrigin.X - clampHealthSizeForDrawing * multiplyingXforCentre, AboveHeadOrigin.Y - drawKeyY * Game1.PixelScale - Game1.PixelScale * 2);


            // Take DrawWidth 100, CurrentHealth 70, bonus 20 and length 80. The dark back then
            // runs from 56 to 80, the coloured fill from 0 to 40, and the bonus segment from 40 to
            // 56.
            float drawHealthPercentage = Math.Max(0, CurrentHealth / DrawWidth);
            float BonusHealthPercentageForCoolDown = HealthBonusValue / DrawWidth;

            // With the heart's 11-pixel width plus 1, scale 2 and ScaleMultiplier 1, this comes to
            // 12 units.
            float HeartExtraXOffSet = (Heart.DrawRect.Width + 1) * Heart.scale * ScaleMultiplier * 0.5f;//plus 1 pixel for the heart so it is halved not so neat in inventory with the extra 2 pixels on one of the sides on the left

            // Black backing behind both the bar and the heart, with a border of 2 units scaled by
            // ScaleMultiplier.
            Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(topLeft.X - HeartExtraXOffSet, topLeft.Y - 2*ScaleMultiplier), new Vector2(clampHealthSizeForDrawing + HeartExtraXOffSet + 2*ScaleMultiplier, (Game1.PixelScale + 4)*ScaleMultiplier), 0, true, Game1.WhitePixelRect, fAlpha * AlphaMultiplier, Color.Black);

            //frame is just a tiny layer thats a bit bigger
            Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(topLeft.X + clampHealthSizeForDrawing*drawHealthPercentage, topLeft.Y), new Vector2(clampHealthSizeForDrawing - clampHealthSizeForDrawing * drawHealthPercentage, Game1.PixelScale*ScaleMultiplier), 0, true, Game1.WhitePixelRect, fAlpha * AlphaMultiplier, new Color(15, 15, 15));
            Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(topLeft.X, topLeft.Y), new Vector2(clampHealthSizeForDrawing * (drawHealthPercentage - BonusHealthPercentageForCoolDown), Game1.PixelScale*ScaleMultiplier), 0, true, Game1.WhitePixelRect, fAlpha * AlphaMultiplier, GetColour());
            if (HealthBonusValue > 0)
            {
                Color BonusFlashTestColour = Color.LawnGreen;
                // Counts tenths of a second since the heal. The segment is white on even tenths
                // and LawnGreen on odd ones, and it keeps flashing while it drains.
                int BonusHealthFlashTimer = (int)(HealthBonusCoolDownTimer*10);
                if (BonusHealthFlashTimer % 2 == 0)
                {
                    BonusFlashTestColour = Color.White;
                }
                Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(topLeft.X + clampHealthSizeForDrawing * (drawHealthPercentage - BonusHealthPercentageForCoolDown), topLeft.Y), new Vector2(clampHealthSizeForDrawing * BonusHealthPercentageForCoolDown, Game1.PixelScale*ScaleMultiplier), 0, true, Game1.WhitePixelRect, fAlpha * AlphaMultiplier, BonusFlashTestColour);
            }


            // The heart is drawn three times at one position: first tinted with its own colour,
            // then two other sprite regions at half alpha, one in black and one in white.
            Heart.Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(topLeft.X - HeartExtraXOffSet, topLeft.Y + Game1.PixelScale * 0.5f), Heart.scale * ScaleMultiplier, 0f, true, Heart.DrawRect, fAlpha * Heart.fAlpha * AlphaMultiplier * HealthBarZoomAlphaForTextAndIcons.fAlpha, Heart.GetColour());
            Heart.Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(topLeft.X - HeartExtraXOffSet, topLeft.Y + Game1.PixelScale * 0.5f), Heart.scale * ScaleMultiplier, 0f, true, new Rectangle(243, 102, 11, 9), fAlpha * 0.5f * AlphaMultiplier * HealthBarZoomAlphaForTextAndIcons.fAlpha, Color.Black);
            Heart.Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(topLeft.X - HeartExtraXOffSet, topLeft.Y + Game1.PixelScale * 0.5f), Heart.scale * ScaleMultiplier, 0f, true, new Rectangle(255, 102, 11, 9), fAlpha * 0.5f * AlphaMultiplier * HealthBarZoomAlphaForTextAndIcons.fAlpha, Color.White);



            // Health floored at 0 and truncated for the label.
            int DrawHealth = (int)Math.Max(0, CurrentHealth);

            if (DrawForMenu )
            {
                // Large menu scales are reduced by a quarter before the label is drawn; for
                // example, 2 becomes 1.5.
                if(ScaleMultiplier > 1.5f)
                {
                    ScaleMultiplier *= 0.75f;
                }

                string HP = SEngine.Localization.Localization.GetText((int)StringID.HealthBar_HP) + FullHealthValue;
                TextFunctions.DrawTextWithDropShadow(HP, 2f * ScaleMultiplier, new Vector2(topLeft.X + clampHealthSizeForDrawing + 2, topLeft.Y - 4), Color.White, fAlpha * AlphaMultiplier * HealthBarZoomAlphaForTextAndIcons.fAlpha* HealthBarZoomAlphaForTextAndIcons.fAlpha, GameFont, poinspritebatchtoplayer, Game1.ReferenceScreenRes, true, false, true, fAlpha * AlphaMultiplier);
            }
            else
            {
                TextFunctions.DrawTextWithDropShadow(DrawHealth + "/" + FullHealthValue, 2f, new Vector2(topLeft.X + clampHealthSizeForDrawing + 2, topLeft.Y + 0), Color.White, fAlpha * AlphaMultiplier * HealthBarZoomAlphaForTextAndIcons.fAlpha * HealthBarZoomAlphaForTextAndIcons.fAlpha, GameFont, poinspritebatchtoplayer, Game1.ReferenceScreenRes, true, false, true, fAlpha * AlphaMultiplier);
            }

            if (PosionTextTimer > 0)
            {
                // The timer starts at 3. The alpha stays 1 until the timer reaches 1, then fades
                // to 0. The text size shrinks from 4.5 to 2.5 over the first two seconds.
                float FlashRateForTest =  (System.Math.Min(PosionTextTimer, 1));
                float FadeCurrentTextOutAndMoveUpMaybe = (System.Math.Max(0, PosionTextTimer - 1));
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText((int)StringID.InGame_PoisionDamage) + PoisionDamageAmount, 2.5f + FadeCurrentTextOutAndMoveUpMaybe, new Vector2(AboveHeadOrigin.X, AboveHeadOrigin.Y + 90), new Color(177, 97, 214), fAlpha * AlphaMultiplier * FlashRateForTest, GameFont, poinspritebatchtoplayer, true, true, SEngine.Localization.Localization.GetText((int)StringID.GameHUD_Poison), true);

            }

            // The upgrade highlight frame is drawn only in menus at a scale of exactly 1, checked
            // after the reduction above; every other bar gets its element icon instead.
            if(DrawForMenu && ScaleMultiplier == 1)
            {

                float HighlightSize = 4;
                Draw(poinspritebatchtoplayer, SpriteSheet, new Vector2(topLeft.X - (HeartExtraXOffSet+ HighlightSize), topLeft.Y - (2+HighlightSize*0.5f)), new Vector2(clampHealthSizeForDrawing + HeartExtraXOffSet + (2+ HighlightSize*0.5f)+ HighlightSize, Game1.PixelScale + 4+ HighlightSize), 0, true, Game1.WhitePixelRect, CustomizationUpgradeColour.UpgradeColour.fAlpha * AlphaMultiplier, CustomizationUpgradeColour.UpgradeColour.GetColour());
            }
            else
            {
                ElementSprites.DrawElementOnHealthBar(AboveHeadOrigin, fAlpha * AlphaMultiplier, element, poinspritebatchtoplayer, HUDSheet, clampHealthSizeForDrawing, HealthBarZoomAlphaForTextAndIcons.fAlpha);
            }
        }
    }
}
