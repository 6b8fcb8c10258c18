/*
 * Shows one item's stat modifiers as six rows, each an icon with a left-column value and a
 * right-column value, and fades the icons in one after another. The constructor stacks the icons
 * 45 units apart below the given origin. SetUpCascade picks the item by its index in
 * ItemArray.itemsArray and restarts the fades, UpdateCacade advances them each frame, and
 * DrawItemStatViewer draws the rows only while Active. Every value goes through DrawColumnText,
 * whose text takes its opacity from the row's icon, so the numbers fade in with their icons.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice
{
    class ItemStatViewer_ForItemSwapPage
    {
        public GameObject FireBallSprite;
        public GameObject ForestSprite;
        public GameObject WaterDropSprite;
        public GameObject AttackSprite;
        public GameObject PoisonSprite;
        public GameObject HealthSprite;

        /// <summary>
        /// Shared by all six icons; at draw time it is also multiplied by the engine's rotation
        /// differential, so the on-screen size is 4 times that factor.
        /// </summary>
        static float SpriteScale = 4;

        /// <summary>
        /// Index into ItemArray.itemsArray of the item being shown; it is set only by SetUpCascade,
        /// and Deactivate sets it to 0.
        /// </summary>
        int ItemArrayIndex;

        public bool Active;

        public ItemStatViewer_ForItemSwapPage(Vector2 ModOrigin)
        {
            Active = false;
            // Starts at -1 and is incremented before each icon, so the rows sit 0, 45, 90, 135,
            // 180 and 225 units below ModOrigin, in the order Health, Attack, Poison, FireBall,
            // Forest, WaterDrop.
            int order = -1;
            float Spaciing = 45;
            order++;

            HealthSprite = new GameObject();
            HealthSprite.DrawtoRectangle = true;
            HealthSprite.DrawRect = new Rectangle(495, 236, 9, 9);
            HealthSprite.scale = SpriteScale;
            HealthSprite.vLocation = (ModOrigin + new Vector2(0, order * Spaciing));
            // Every icon starts with the same SetAlpha(false, 0, 0, 0) call, and the viewer starts
            // inactive, so nothing is drawn until SetUpCascade runs.
            HealthSprite.SetAlpha(false, 0, 0, 0);
            HealthSprite.SetDrawOriginToCentre();

            order++;

            AttackSprite = new GameObject();
            AttackSprite.DrawtoRectangle = true;
            AttackSprite.DrawRect = new Rectangle(495, 226, 9, 9);
            AttackSprite.scale = SpriteScale;
            AttackSprite.vLocation = (ModOrigin + new Vector2(0, order * Spaciing));
            AttackSprite.SetAlpha(false, 0, 0, 0);
            AttackSprite.SetDrawOriginToCentre();

            order++;

            PoisonSprite = new GameObject();
            PoisonSprite.DrawtoRectangle = true;
            PoisonSprite.DrawRect = new Rectangle(495, 245, 9, 9);
            PoisonSprite.scale = SpriteScale;
            PoisonSprite.vLocation = (ModOrigin + new Vector2(0, order * Spaciing));
            PoisonSprite.SetAlpha(false, 0, 0, 0);
            PoisonSprite.SetDrawOriginToCentre();

            order++;

            FireBallSprite = new GameObject();
            FireBallSprite.DrawtoRectangle = true;
            FireBallSprite.DrawRect = new Rectangle(495, 198, 9, 9);
            FireBallSprite.scale = SpriteScale;
            FireBallSprite.vLocation = (ModOrigin + new Vector2(0, order * Spaciing));
            FireBallSprite.SetAlpha(false, 0, 0, 0);
            FireBallSprite.SetDrawOriginToCentre();

            order++;

            ForestSprite = new GameObject();
            ForestSprite.DrawtoRectangle = true;
            ForestSprite.DrawRect = new Rectangle(495, 207, 9, 9);
            ForestSprite.scale = SpriteScale;
            ForestSprite.vLocation = (ModOrigin + new Vector2(0, order * Spaciing));
            ForestSprite.SetAlpha(false, 0, 0, 0);
            ForestSprite.SetDrawOriginToCentre();

            order++;

            WaterDropSprite = new GameObject();
            WaterDropSprite.DrawtoRectangle = true;
            WaterDropSprite.DrawRect = new Rectangle(495, 216, 9, 9);
            WaterDropSprite.scale = SpriteScale;
            WaterDropSprite.vLocation = (ModOrigin + new Vector2(0, order * Spaciing));
            WaterDropSprite.SetAlpha(false, 0, 0, 0);
            WaterDropSprite.SetDrawOriginToCentre();
        }

        /// <summary>
        /// Runs the fade as a chain: each icon after Health is advanced only on frames where the
        /// icon before it has reached its target alpha, so the icons finish in row order from top
        /// to bottom. Once an icon has reached its target, every later link is updated on each
        /// frame.
        /// </summary>
        public void UpdateCacade(float DeltaTime)
        {
            if (Active)
            {
                HealthSprite.UpdateColours(DeltaTime);
                if (HealthSprite.fTargetAlpha == HealthSprite.fAlpha) { AttackSprite.UpdateColours(DeltaTime); }
                if (AttackSprite.fTargetAlpha == AttackSprite.fAlpha) { PoisonSprite.UpdateColours(DeltaTime); }
                if (PoisonSprite.fTargetAlpha == PoisonSprite.fAlpha) { FireBallSprite.UpdateColours(DeltaTime); }
                if (FireBallSprite.fTargetAlpha == FireBallSprite.fAlpha) { ForestSprite.UpdateColours(DeltaTime); }
                if (ForestSprite.fTargetAlpha == ForestSprite.fAlpha) { WaterDropSprite.UpdateColours(DeltaTime); }
            }
        }

        /// <summary>
        /// Must run before drawing, because DrawItemStatViewer indexes ItemArray.itemsArray with
        /// the stored index. Every icon gets the same alpha settings, so the chain in UpdateCacade
        /// starts again from Health.
        /// </summary>
        public void SetUpCascade(int ObjectArrayIndex)
        {
            Active = true;
            ItemArrayIndex = ObjectArrayIndex;

            HealthSprite.SetAlpha(false, 0.1f, 0, 1);
            AttackSprite.SetAlpha(false, 0.1f, 0, 1);
            PoisonSprite.SetAlpha(false, 0.1f, 0, 1);
            FireBallSprite.SetAlpha(false, 0.1f, 0, 1);
            ForestSprite.SetAlpha(false, 0.1f, 0, 1);
            WaterDropSprite.SetAlpha(false, 0.1f, 0, 1);
        }

        public void Deactivate()
        {
            // SetUpCascade resets the alphas and the index but also sets Active, so Active must be
            // cleared after it; swapping these two lines would leave the viewer showing.
            SetUpCascade(0);
            Active = false;
        }

        public void DrawItemStatViewer(SpriteBatch pointspritebatch, Texture2D HUDSheet,Vector2 ItemsOffset, SpriteFont GameFont)
        {
            if (Active)
            {
                // Each icon is drawn at its fixed row plus ItemsOffset, so moving the whole page
                // only needs a new offset; the draw order differs from the fade chain, but the
                // positions come from the constructor.
                HealthSprite.Draw(pointspritebatch, HUDSheet, HealthSprite.vLocation + ItemsOffset, HealthSprite.scale* SEngine.Sengine.BaseDownwardsDifferentialBetweenRotations);
                // The Health row has no left-column stat: passing 0 sends it down the zero branch
                // of DrawColumnText, which draws the greyed left-column label instead of a number.
                DrawColumnText(0, true,HealthSprite,GameFont,pointspritebatch,ItemsOffset);
                DrawColumnText(ItemArray.itemsArray[ItemArrayIndex].HealthMod, false, HealthSprite, GameFont, pointspritebatch, ItemsOffset);
                

                FireBallSprite.Draw(pointspritebatch, HUDSheet, FireBallSprite.vLocation + ItemsOffset, FireBallSprite.scale* SEngine.Sengine.BaseDownwardsDifferentialBetweenRotations);
                // In each element row the left column holds the item's defence modifier and the
                // right column its attack modifier.
                DrawColumnText(ItemArray.itemsArray[ItemArrayIndex].FireDefenceMod, true, FireBallSprite, GameFont, pointspritebatch, ItemsOffset);
                DrawColumnText(ItemArray.itemsArray[ItemArrayIndex].FireAttackMod, false, FireBallSprite, GameFont, pointspritebatch, ItemsOffset);

                ForestSprite.Draw(pointspritebatch, HUDSheet, ForestSprite.vLocation + ItemsOffset, ForestSprite.scale* SEngine.Sengine.BaseDownwardsDifferentialBetweenRotations);
                DrawColumnText(ItemArray.itemsArray[ItemArrayIndex].ForestDefenceMod, true, ForestSprite, GameFont, pointspritebatch, ItemsOffset);
                DrawColumnText(ItemArray.itemsArray[ItemArrayIndex].ForestAttackMod, false, ForestSprite, GameFont, pointspritebatch, ItemsOffset);

                WaterDropSprite.Draw(pointspritebatch, HUDSheet, WaterDropSprite.vLocation + ItemsOffset, WaterDropSprite.scale* SEngine.Sengine.BaseDownwardsDifferentialBetweenRotations);
                DrawColumnText(ItemArray.itemsArray[ItemArrayIndex].WaterDefenceMod, true, WaterDropSprite, GameFont, pointspritebatch, ItemsOffset);
                DrawColumnText(ItemArray.itemsArray[ItemArrayIndex].WaterAttackMod, false, WaterDropSprite, GameFont, pointspritebatch, ItemsOffset);

                AttackSprite.Draw(pointspritebatch, HUDSheet, AttackSprite.vLocation + ItemsOffset, AttackSprite.scale* SEngine.Sengine.BaseDownwardsDifferentialBetweenRotations);
                DrawColumnText(ItemArray.itemsArray[ItemArrayIndex].AttackDefenceMod, true, AttackSprite, GameFont, pointspritebatch, ItemsOffset);
                DrawColumnText(ItemArray.itemsArray[ItemArrayIndex].AttackMod, false, AttackSprite, GameFont, pointspritebatch, ItemsOffset);

                PoisonSprite.Draw(pointspritebatch, HUDSheet, PoisonSprite.vLocation + ItemsOffset, PoisonSprite.scale * SEngine.Sengine.BaseDownwardsDifferentialBetweenRotations);
                DrawColumnText(ItemArray.itemsArray[ItemArrayIndex].PosionDefenceMod, true, PoisonSprite, GameFont, pointspritebatch, ItemsOffset);
                DrawColumnText(ItemArray.itemsArray[ItemArrayIndex].PosionMod, false, PoisonSprite, GameFont, pointspritebatch, ItemsOffset);
            }
        }

        public void DrawColumnText(float Value,bool LeftColumn, GameObject GameObj,SpriteFont GameFont, SpriteBatch pointspritebatch, Vector2 ItemsOffset)
        {
            DrawColumnText(Value, LeftColumn, GameObj, GameFont, pointspritebatch, ItemsOffset, false);
        }

        /// <summary>
        /// Draws one value 55 units left or right of the icon's centre and 4 units lower, at text
        /// scale 3.5. With DrawHeading set, the column label is drawn instead and Value is ignored;
        /// every call in this class goes through the overload that passes false.
        /// </summary>
        public void DrawColumnText(float Value, bool LeftColumn, GameObject GameObj, SpriteFont GameFont, SpriteBatch pointspritebatch, Vector2 ItemsOffset,bool DrawHeading)
        {
            float Length = 55;
            float Alpha = 1;

            if (LeftColumn) 
            {
                Length = -Length;
            }

            if(DrawHeading)
            {
                string text1 = SEngine.Localization.Localization.GetText( 1746 );
                if(LeftColumn)
                {
                    text1 = SEngine.Localization.Localization.GetText( 1747 );
                }
                TextFunctions.DrawJustifiedText( text1, 3.5f, ItemsOffset + GameObj.vLocation + new Vector2(Length, 4), Color.White, GameObj.fAlpha * Alpha, GameFont, pointspritebatch, true, true);
                return;
            }

            Color colour = Color.Green;

            // The int cast truncates toward zero: 12.7 gives "+12%" in green, -0.5 takes the
            // negative branch but prints "0%" in red, and 0.4 prints "+0%" in green.
            string text = "+" + (int)Value;

            string ExtraBit = "%";

            if (Value < 0)
            {
                colour = Color.Red;
                // Negative numbers already carry their minus sign, so the "+" prefix is dropped.
                text = "";
                text += (int)Value;
            }
            else if (Value == 0)
            {
                // A value of exactly zero shows no number: the colour turns grey, the opacity is
                // halved and the "%" suffix is replaced by the same localized label the heading
                // uses for that column.
                colour = Color.Gray;
                text = "";
                Alpha = 0.5f;
                if (LeftColumn)
                {
                    ExtraBit = SEngine.Localization.Localization.GetText( 1747 );
                }
                else
                {
                    ExtraBit = SEngine.Localization.Localization.GetText( 1746 );
                }
            }

            // Multiplying by the icon's fAlpha ties the text's fade to its row's place in the
            // cascade.
            TextFunctions.DrawJustifiedText(text+ExtraBit, 3.5f, ItemsOffset + GameObj.vLocation + new Vector2(Length, 4), colour, GameObj.fAlpha*Alpha, GameFont, pointspritebatch, true, true);
        }
    }
}
