/*
 * Shows a placeholder loot icon that swaps to a random item or monster sprite every 0.3 seconds,
 * with a colour-cycling question mark on top. The owner calls UpdateDNALoot each frame to advance
 * the tint and the swap timer, then DrawDNALootDrop to draw the sprite from one sheet and the
 * question mark from another.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;

namespace PixelDice
{
    class DNALoot: GameObject
    {
        GameObject QuestionMark;
        /// <summary>
        /// Seconds since the last sprite swap; it is reset to 0 rather than reduced, so any time
        /// past 0.3 is dropped.
        /// </summary>
        float Timer;
        public float TargetFrameSize;
        public bool IsItem;
        public DNALoot(float MaxWidthAndHeight, bool _IsItem)
        {
            IsItem = _IsItem;
            TargetFrameSize = MaxWidthAndHeight;
            QuestionMark = new GameObject();
            QuestionMark.DrawRect = MonsterPediaMonster.QuestionMarkRectangle;
            QuestionMark.SetDrawOriginToCentre();
            // The overlay is scaled by width only, so its width matches MaxWidthAndHeight: a 16 px
            // wide rect with 64 gives a scale of 4.
            QuestionMark.scale = MaxWidthAndHeight / QuestionMark.DrawRect.Width; Timer = 0;
        }

        /// <summary>
        /// Keeps drawing random rects until one differs from the current rect, so each swap visibly
        /// changes the icon. Next's upper bound is exclusive, so items come from indices 0–49 and
        /// monsters from 1–99.
        /// </summary>
        void SetMonster()
        {
            Rectangle myrect = this.DrawRect;
            while (myrect == DrawRect)
            {
                if(IsItem) { myrect = ItemArray.itemsArray[Game1.Rnd.Next(0, 50)].DrawRect; }
                else { myrect = MonsterData.monstersdataobjects[Game1.Rnd.Next(1, 100)].DrawRectangle; }
            }
            this.DrawRect = myrect;
            // Fits the sprite inside a TargetFrameSize square by taking the smaller axis ratio: a
            // 32×16 rect with a target of 64 gives min(2, 4) = 2, so it draws at 64×32.
            this.scale = Math.Min(TargetFrameSize / DrawRect.Width, TargetFrameSize / DrawRect.Height);
            this.SetDrawOriginToCentre();
        }

        /// <summary>
        /// A new random target colour is chosen only once all three channels exactly equal their
        /// targets; it then gets a 0.3 second transition before UpdateColours moves toward it.
        /// </summary>
        public void UpdateDNALoot(float DeltaTime)
        {
            //Colourise
            if (QuestionMark.fRed == QuestionMark.fTargetRed && QuestionMark.fBlue == QuestionMark.fTargetBlue && QuestionMark.fGreen == QuestionMark.fTargetGreen)
            {
                //New RAINBOW
                Game1.GetRandomBrightColour(ref QuestionMark.fTargetRed, ref QuestionMark.fTargetGreen, ref QuestionMark.fTargetBlue, Game1.Rnd);
                QuestionMark.fColourTransitionTime = 0.3f;
            }
            //Update the colours
            QuestionMark.UpdateColours(DeltaTime);

            //Flicker the image
            Timer += DeltaTime;
            if (Timer > 0.3f)
            {
                Timer = 0;
                //SEt a new monster
                SetMonster();
            }
        }

        public void DrawDNALootDrop(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, float AlphaMultiplier, Texture2D DNA_Or_ItemTextureSheet)
        {
            this.Draw(pointspritebatch, DNA_Or_ItemTextureSheet, Offset, scale, 0, true, DrawRect, fAlpha * AlphaMultiplier, GetColour());
            // Drawn after the sprite so it sits on top, at a fixed 0.6 opacity scaled by
            // AlphaMultiplier; its own fAlpha is not used.
            QuestionMark.Draw(pointspritebatch, SpriteSheet, Offset, QuestionMark.scale, 0, true, QuestionMark.DrawRect, 0.6f * AlphaMultiplier, QuestionMark.GetColour());
        }

    }
}
