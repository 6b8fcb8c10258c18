/*
 * Lays out one row of loot icons from the static LootDropList lists, collected entries first and
 * missed ones after, and slides the row up from below the screen. SetUpLootCollectedAndMissed must
 * run first: it creates the lerp manager, counts the entries, then sizes, places and fades in
 * every object, and sets the colours of missed ones to zero. Each frame,
 * UpdateLootCollectedAndMissed advances the lerp and copies its Y offset to every object, while X
 * stays where setup put it. LerpOffScreen starts the slide away, and DrawLootCOllectedAndMissed
 * draws a caption and the icons. The objects are changed in place, so the new scale, alpha and
 * position stay on the LootDropList entries.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Color = Microsoft.Xna.Framework.Color;

namespace PixelDice
{
    class LootCollectedAndMissed
    {
        /// <summary>
        /// Start Y of the row: 400 units below the bottom of the reference screen, so the icons
        /// begin out of view.
        /// </summary>
        float YPosition;
        /// <summary>
        /// Supplies the single Y offset that the icons and the caption follow; it is created only
        /// in setup, so update, draw and LerpOffScreen need setup to have run.
        /// </summary>
        Lerp_OffsetManager lerpoffsetmanager;
        /// <summary>
        /// Total of collected and missed entries; the icon size is derived from it, and a zero
        /// total suppresses the failed-mission caption.
        /// </summary>
        public int NumberOfThings;
        /// <summary>
        /// Counts collected uncut dice, dice shards, items and creatures; collected building
        /// materials are counted only in NumberOfThings.
        /// </summary>
        public int NumberOfNewThigs;

        public void SetUpLootCollectedAndMissed()
        {
            // Uses a default maximum icon size of 60 units.
            SetUpLootCollectedAndMissed(60);
        }

        public void SetUpLootCollectedAndMissed(float ItemSize)
        {
            lerpoffsetmanager = new Lerp_OffsetManager();
            NumberOfThings = 0;
            //Calculate the number of thigs
            NumberOfThings += LootDropList.MissedCreatures.Count();
            NumberOfThings += LootDropList.MissedDiceShards.Count();
            NumberOfThings += LootDropList.MissedItems.Count();
            NumberOfThings += LootDropList.MissedUncutDice.Count();
            NumberOfThings += LootDropList.CollectedBuildingMaterials.Count();
            NumberOfNewThigs = 0;
            NumberOfNewThigs += LootDropList.CollectedCreatures.Count();
            NumberOfNewThigs += LootDropList.CollectedDiceShards.Count();
            NumberOfNewThigs += LootDropList.CollectedItems.Count();
            NumberOfNewThigs += LootDropList.CollectedUncutDice.Count();
            // Missed building materials join the total after the collected counts, and the next
            // line then folds the collected count into the total.
            NumberOfThings += LootDropList.MissedBuildingMaterials.Count();
            NumberOfThings += NumberOfNewThigs;
            float Gap = 210;
            // Icons share the width left after the 210-unit left margin, capped at ItemSize.
            // Example: if the reference width were 1000 with 20 things, (1000 - 210) / 20 = 39.5,
            // which is below 60 and so is used. With no things, the float division gives infinity
            // when the width exceeds Gap, and Math.Min falls back to ItemSize.
            float YGap = (float)Math.Min(ItemSize, (Game1.ReferenceScreenRes.X - Gap) / NumberOfThings);
            float Padding = 25;
            float ActualItemSize = YGap;
            // Padding is taken off the step and the fit box but not off ActualItemSize. Example:
            // with ItemSize 60 and few things, ActualItemSize is 60 and YGap is 35, so the first
            // icon centres at X 240 and each later one sits 35 further right.
            YGap -= Padding;
            YPosition = Game1.ReferenceScreenRes.Y + 400;
            // Slides from the off-screen start to 90% of the reference height; only the Y
            // components are read back in update and draw.
            lerpoffsetmanager.SetUpCustomLerp(new Vector2(0,YPosition),new Vector2(0,Game1.ReferenceScreenRes.Y * 0.9f));

            Vector2 pos = new Vector2(Gap + ActualItemSize * 0.5f, YPosition);
            //Set up the columns
            foreach (UncutDice du in LootDropList.CollectedUncutDice)
            {
                // Scale fits the sprite's DrawRect inside a YGap square while keeping its aspect:
                // a 70 by 35 rect with YGap 35 gives min(0.5, 1) = 0.5.
                du.scale = Math.Min(YGap / du.DrawRect.Width, YGap / du.DrawRect.Height);
                du.SetAlpha(false, 0, 1, 1);
                du.vLocation = pos;
                pos.X += YGap;
            }

            foreach (DiceShard ds in LootDropList.CollectedDiceShards)
            {
                ds.scale = Math.Min(YGap / ds.DrawRect.Width, YGap / ds.DrawRect.Height);
                ds.SetAlpha(false, 0, 1, 1);
                ds.vLocation = pos;
                pos.X += YGap;
            }

            foreach (Item it in LootDropList.CollectedItems)
            {
                it.scale = Math.Min(YGap / it.DrawRect.Width, YGap / it.DrawRect.Height);
                it.SetAlpha(false,0,1,1);
                it.vLocation = pos;
                pos.X += YGap;
            }

            foreach (BuildingMaterial bm in LootDropList.CollectedBuildingMaterials)
            {
                bm.scale = Math.Min(YGap / bm.DrawRect.Width, YGap / bm.DrawRect.Height);
                bm.SetAlpha(false, 0, 1, 1);
                bm.vLocation = pos;
                pos.X += YGap;
            }

            // Collected order is uncut dice, shards, items, building materials and then creatures;
            // the missed block below puts creatures before building materials.
            foreach (SmartObject so in LootDropList.CollectedCreatures)
            {
                so.scale = Math.Min(YGap / so.DrawRect.Width, YGap / so.DrawRect.Height);
                so.SetAlpha(false, 0,1,1);
                so.vLocation = pos;
                pos.X += YGap;
            }

            foreach (UncutDice du in LootDropList.MissedUncutDice)
            {
                du.scale = Math.Min(YGap / du.DrawRect.Width, YGap / du.DrawRect.Height);
                du.SetAlpha(false, 0, 1, 1);
                // Missed entries have every colour component set to zero, which sets them apart
                // from the collected ones in the same row.
                du.SetAllColours(0,0,0);
                du.vLocation = pos;
                pos.X += YGap;
            }

            foreach (DiceShard ds in LootDropList.MissedDiceShards)
            {
                ds.scale = Math.Min(YGap / ds.DrawRect.Width, YGap / ds.DrawRect.Height);
                ds.SetAlpha(false, 0, 1, 1);
                ds.SetAllColours(0, 0, 0);
                ds.vLocation = pos;
                pos.X += YGap;
            }

            foreach (Item it in LootDropList.MissedItems)
            {
                it.scale = Math.Min(YGap / it.DrawRect.Width, YGap / it.DrawRect.Height);
                it.SetAlpha(false, 0, 1, 1);
                it.SetAllColours(0, 0, 0);
                it.vLocation = pos;
                pos.X += YGap;
            }

            foreach (SmartObject so in LootDropList.MissedCreatures)
            {
                so.scale = Math.Min(YGap / so.DrawRect.Width, YGap / so.DrawRect.Height);
                so.SetAlpha(false, 0, 1, 1);
                so.SetAllColours(0, 0, 0);
                so.vLocation = pos;
                pos.X += YGap;
            }

            foreach (BuildingMaterial bm in LootDropList.MissedBuildingMaterials)
            {
                bm.scale = Math.Min(YGap / bm.DrawRect.Width, YGap / bm.DrawRect.Height);
                bm.SetAlpha(false, 0, 1, 1);
                bm.SetAllColours(0, 0, 0);
                bm.vLocation = pos;
                pos.X += YGap;
            }
        }

        public void LerpOffScreen()
        {
            // Reverses the slide and sets the lerp speed to 3; the icons follow because update
            // keeps copying the offset.
            lerpoffsetmanager.LerpOffScreen(true,false);
            lerpoffsetmanager.SetLerpSpeed(3f);
        }

        public void UpdateLootCollectedAndMissed(float DeltaTime)
        {
            // The lerp advances first, so every icon reads the same new offset in this frame.
            lerpoffsetmanager.UpdateLerp(DeltaTime);
            //Update the positions
            foreach (UncutDice du in LootDropList.CollectedUncutDice)
            {
                // Each type uses its own update, and items and creatures only UpdateColours; the Y
                // assignment afterwards overrides any vertical movement that update made.
                du.UpdateUncutDice(DeltaTime);
                du.vLocation.Y = lerpoffsetmanager.Offset.Y;
            }

            foreach (DiceShard ds in LootDropList.CollectedDiceShards)
            {
                ds.UpdateDiceShard(DeltaTime);
                ds.vLocation.Y = lerpoffsetmanager.Offset.Y;
            }

            foreach (BuildingMaterial bm in LootDropList.CollectedBuildingMaterials)
            {
                bm.UpdateBuildingMaterial(DeltaTime);
                bm.vLocation.Y = lerpoffsetmanager.Offset.Y;
            }

            foreach (Item it in LootDropList.CollectedItems)
            {
                it.UpdateColours(DeltaTime);
                it.vLocation.Y = lerpoffsetmanager.Offset.Y;
            }

            foreach (SmartObject so in LootDropList.CollectedCreatures)
            {
                so.UpdateColours(DeltaTime);
                so.vLocation.Y = lerpoffsetmanager.Offset.Y;
            }

            foreach (UncutDice du in LootDropList.MissedUncutDice)
            {
                du.UpdateUncutDice(DeltaTime);
                du.vLocation.Y = lerpoffsetmanager.Offset.Y;
            }

            foreach (DiceShard ds in LootDropList.MissedDiceShards)
            {
                ds.UpdateDiceShard(DeltaTime);
                ds.vLocation.Y = lerpoffsetmanager.Offset.Y;
            }

            foreach (Item it in LootDropList.MissedItems)
            {
                it.UpdateColours(DeltaTime);
                it.vLocation.Y = lerpoffsetmanager.Offset.Y;
            }

            foreach (SmartObject so in LootDropList.MissedCreatures)
            {
                so.UpdateColours(DeltaTime);
                so.vLocation.Y = lerpoffsetmanager.Offset.Y;
            }

            foreach (BuildingMaterial bm in LootDropList.MissedBuildingMaterials)
            {
                bm.UpdateBuildingMaterial(DeltaTime);
                bm.vLocation.Y = lerpoffsetmanager.Offset.Y;
            }
        }

        public void DrawLootCOllectedAndMissed(SpriteBatch pointspritebatch,Texture2D SpriteSheet, SpriteFont GameFont,bool MissionFailed)
        {

            // A failed mission with nothing to show gets no caption; otherwise the failed case
            // uses localized text 332 and the normal case text 331, both drawn just above the row
            // at the lerped Y.
            if (MissionFailed && NumberOfThings>0)
            {
                TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(332), 4, new Vector2(30, lerpoffsetmanager.Offset.Y - 10), Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
            }
            else if (!MissionFailed)
            {
                //Draw the caption
                TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(331), 4, new Vector2(30, lerpoffsetmanager.Offset.Y - 10), Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
            }
                //Draw all the items
                foreach (UncutDice du in LootDropList.CollectedUncutDice)
                {
                    // Centring the origin makes the X positions set during setup mark icon
                    // centres.
                    du.SetDrawOriginToCentre();
                    du.DrawUncutDice(pointspritebatch, Vector2.Zero, SpriteSheet);
                }

            foreach (DiceShard ds in LootDropList.CollectedDiceShards)
            {
                ds.SetDrawOriginToCentre();
                ds.DrawDiceShard(pointspritebatch, SpriteSheet, false, Vector2.Zero);
            }

            foreach (Item it in LootDropList.CollectedItems)
            {
                it.SetDrawOriginToCentre();
                it.Draw(pointspritebatch, SpriteSheet);
            }

            foreach (BuildingMaterial bm in LootDropList.CollectedBuildingMaterials)
            {
                bm.SetDrawOriginToCentre();
                bm.DrawBuildingMaterial(pointspritebatch, SpriteSheet, Vector2.Zero);
            }

            foreach (SmartObject so in LootDropList.CollectedCreatures)
            {
                // Collected creatures are drawn without changing their draw origin.
                so.Draw(pointspritebatch, SpriteSheet);
            }

            // Missed loot is drawn only on success; after a failure NumberOfThings still counts
            // it, so its slots stay empty at the right end of the row.
            if (!MissionFailed)
            {
                // Missed things are drawn without SetDrawOriginToCentre, unlike their collected
                // counterparts.
                foreach (UncutDice du in LootDropList.MissedUncutDice)
                {
                    du.DrawUncutDice(pointspritebatch, Vector2.Zero, SpriteSheet);
                }

                foreach (DiceShard ds in LootDropList.MissedDiceShards)
                {
                    ds.DrawDiceShard(pointspritebatch, SpriteSheet, false, Vector2.Zero);
                }

                foreach (Item it in LootDropList.MissedItems)
                {
                    it.Draw(pointspritebatch, SpriteSheet);
                }

                foreach (SmartObject so in LootDropList.MissedCreatures)
                {
                    so.Draw(pointspritebatch, SpriteSheet);
                }

                foreach (BuildingMaterial bm in LootDropList.MissedBuildingMaterials)
                {
                    bm.DrawBuildingMaterial(pointspritebatch, SpriteSheet, Vector2.Zero);
                }
            }
        }
    }
}
