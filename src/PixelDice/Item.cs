/*
 * Represents one equippable item, identified by an index into ItemArray.itemsArray, with a
 * negative index meaning an empty slot. SetUpItemFromID or SetUpItem copies the sprite rectangle
 * for that index, and the slot and HUD methods place the item on a fixed two-by-two grid of icons.
 * On the item select screen, SetScaleAndOffsetForItemSelectScreen picks a target offset and scale,
 * and UpdateScaleAndOffsetForItemSelectSCreen eases DrawOffset toward it each frame.
 * DrawItemInSlot and CheckItemTaps then both read DrawOffset, so what is drawn and what can be
 * tapped stay in step. IsThisTypeStrngest compares an item's stat modifiers to tell whether a
 * chosen stat is its largest.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice
{
    [Serializable()]
    public class Item : GameObject
    {
        //ITem description now in item array
        public int ItemID = 0;
        /// <summary>
        /// Set by SetUpItemFromID when the ID is negative; an empty item also has DrawtoRectangle
        /// turned off.
        /// </summary>
        public bool ItemIsNull;
        public bool ItemSelected = false;
        public bool Locked = false;

        /// <summary>
        /// Shared by all items and worked out only once, by the first item set up while the screen
        /// ratio multiplier's Y is not 1; it then stays fixed for every later item.
        /// </summary>
        private static Vector2 RatioDrawOffset = Vector2.Zero;

        /// <summary>
        /// X and Y are a pixel offset from vLocation, and Z multiplies the draw scale; (0, 0, 1)
        /// means no change.
        /// </summary>
        private Vector3 DrawOffset;
        /// <summary>
        /// The value DrawOffset eases toward; SetScaleAndOffsetForItemSelectScreen sets it.
        /// </summary>
        private Vector3 DrawOffsetTarget;
        /// <summary>
        /// Progress of the current ease, passed by ref to MathStuff.LerpVector3 and reset to 0
        /// whenever a new target is chosen.
        /// </summary>
        private float LerpTimer;

        public Item(int ID, bool ItemsScreen) : base()
        {
            ItemSelected = false;
            SetUpItemFromID(ID, ItemsScreen);
        }

        /// <summary>
        /// For a non-negative ID this copies that entry's sprite rectangle and centres the origin
        /// only on the items screen; a negative ID marks the item empty. In both cases scale goes
        /// back to 3 and the offset animation is reset to rest.
        /// </summary>
        public void SetUpItemFromID(int ID, bool ItemsScreen)
        {
            if (ID >= 0)
            {
                ItemIsNull = false;
                DrawtoRectangle = true;
                DrawRect = ItemArray.itemsArray[ID].DrawRect;
                if (ItemsScreen)
                {
                    SetDrawOriginToCentre();
                }
            }
            else
            {
                DrawtoRectangle = false;
                ItemIsNull = true;
            }
            ItemID = ID;
            // The static ratio offset below depends on this scale, so it has to be set first.
            scale = 3;

            DrawOffset = new Vector3(0, 0, 1);
            // Making the target equal to the offset means the update method has nothing to animate
            // until a new target is set.
            DrawOffsetTarget = DrawOffset;

            if (Game1.ScreenRatioUpwardsMultiplier.Y != 1 && RatioDrawOffset == Vector2.Zero)
            {
                // Takes half of the extra width the ratio would add to a scaled icon. For example,
                // a ratio of 1.25 with a 16-pixel-wide rectangle at scale 3 gives (0.25 * 48) *
                // 0.5 = 6, so the offset is (6, 0).
                RatioDrawOffset = new Vector2((Game1.ScreenRatioUpwardsMultiplier.Y - 1) * (DrawRect.Width * scale), 0);
                RatioDrawOffset *= .5f;
            }
        }

        /// <summary>
        /// Unlike SetUpItemFromID, this turns drawing on even for empty items and shows entry 0's
        /// rectangle for any ID of 0 or below.
        /// </summary>
        public void SetUpItem()
        {
            DrawtoRectangle = true;

            if (ItemID <= 0)
                DrawRect = ItemArray.itemsArray[0].DrawRect;
            else
                DrawRect = ItemArray.itemsArray[ItemID].DrawRect;
        }

        /// <summary>
        /// Places the four slots in a 48-pixel two-by-two grid: slot 0 at (562, 718), 1 at (610,
        /// 718), 2 at (562, 766) and 3 at (610, 766). Any other slot number gets the slot 0
        /// position.
        /// </summary>
        public Vector2 GetCustomizeHeroesLocation(int Slot)
        {
            Vector2 returnval = new Vector2(562, 718);
            if (Slot == 1)
               returnval.X += 48;
            else if (Slot == 2)
                returnval.Y += 48;
            else if (Slot == 3)
            { returnval.X += 48; returnval.Y += 48; }
            return returnval;
        }

        /// <summary>
        /// Chooses where the item's icon should end up on the item select screen. A reset returns
        /// it to rest. Focus moves it by the vector from vLocation to TargetPosition and enlarges
        /// it 1.8 times. Otherwise it slides 300 pixels right and shrinks to 0.4.
        /// </summary>
        public void SetScaleAndOffsetForItemSelectScreen(bool SetToFocus, bool ResetPositions, Vector2 TargetPosition)
        {
            LerpTimer = 0;

            Vector3 AssignedTareget = Vector3.Zero;
            if (ResetPositions)
            {
                AssignedTareget = new Vector3(0, 0, 1);
            }
            else
            {
                if (SetToFocus)
                {
                    Vector2 Direction = TargetPosition - vLocation;
                    AssignedTareget = new Vector3(Direction.X, Direction.Y, 1.8f);
                }
                else
                    AssignedTareget = new Vector3(300, 0, .4f);
            }

            // Restarts the ease only when the target really changes, so calling this every frame
            // with the same choice does not hold the animation at its start.
            if (AssignedTareget != DrawOffsetTarget)
            {
                LerpTimer = 0;
                DrawOffsetTarget = AssignedTareget;
            }
        }

        /// <summary>
        /// Call once per frame after a target has been set; DeltaTime is tripled before it reaches
        /// MathStuff.LerpVector3, which advances LerpTimer and moves DrawOffset toward the target.
        /// Once the two match exactly, no more work is done.
        /// </summary>
        public void UpdateScaleAndOffsetForItemSelectSCreen(float DeltaTime)
        {
            if (DrawOffset != DrawOffsetTarget)
            {
                MathStuff.LerpVector3(DeltaTime * 3, .3f, .3f, ref LerpTimer, DrawOffsetTarget, ref DrawOffset);
            }
        }

        /// <summary>
        /// Sets vLocation on the same 48-pixel two-by-two slot grid as GetCustomizeHeroesLocation.
        /// The grid starts at (518, 673) normally or at (895, 200) on the item viewer page, and
        /// scale is reset to 3.
        /// </summary>
        public void SetItemPositionsForeSlots(int Slot, bool OnItemViewerPage)
        {
            scale = 3;
            vLocation = new Vector2(518, 673);
            float IconScale = .7f;
            if (OnItemViewerPage)
            {
                vLocation = new Vector2(895, 200);
                IconScale = 1;
                SetDrawOriginToCentre();
            }
            else
                SetDrawOriginToCentre();

            if (Slot == 1)
                vLocation.X += 48;
            else if (Slot == 2)
                vLocation.Y += 48;
            else if (Slot == 3)
            { vLocation.X += 48; vLocation.Y += 48; }


        }

        /// <summary>
        /// Returns true if any tap point lands inside the item's 16 by 16 hit box, scaled by the
        /// item's scale; an empty array returns false. Once one tap hits, the remaining points are
        /// skipped.
        /// </summary>
        public bool CheckItemTaps(Vector2[] MultiTouchTapArray, bool IncludeDrawOffset)
        {
            bool val = false;
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (!val)
                {
                    // With IncludeDrawOffset, the hit box follows the animated offset and scale,
                    // so a focused item at Z 1.8 and scale 3 is tested at 5.4 times 16 pixels,
                    // matching how it is drawn.
                    if (IncludeDrawOffset)
                        val = MathStuff.CheckPointCollision(true, vLocation + new Vector2(DrawOffset.X, DrawOffset.Y), scale * DrawOffset.Z, 16, 16, MultiTouchTapArray[i]);
                    else
                        val = MathStuff.CheckPointCollision(true, vLocation, scale, 16, 16, MultiTouchTapArray[i]);
                }
            }
            return val;
        }

        public void DrawItemInSlot(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Vector2 Offset, int Slot, bool OnItemViewerPage, bool SelectItems_DiceHUDArea)
        {
            // Short form that never applies the item select screen's animated offset.
            DrawItemInSlot(pointspritebatchtoplayer, HUDSheet, Offset, Slot, OnItemViewerPage, SelectItems_DiceHUDArea, false);
        }

        /// <summary>
        /// Moves the item to the drop position before the base class draws it with the world
        /// offset.
        /// </summary>
        public void WorldDrawAsLootDrop(Vector2 _vLocation, SpriteBatch pointspritebatch, Texture2D HUDSheet,  float scale, float fAlpha)
        {
            vLocation = _vLocation;
            WorldOffsetDraw( pointspritebatch, HUDSheet);
        }

        public void DrawSimpleItem(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset)
        {
            // Always uses the rectangle stored in ItemArray for the current ID, not the DrawRect
            // field.
            if (ItemID != -1)
                Draw(pointspritebatchtoplayer, SpriteSheet, vLocation + Offset, new Vector2(scale, scale), 0, true, ItemArray.itemsArray[ItemID].DrawRect, 1, GetColour());
        }

        /// <summary>
        /// Has three drawing paths. The dice HUD area path uses the slot grid position. The
        /// held-by-player path adds the animated offset and scale. The plain path uses vLocation.
        /// </summary>
        public void DrawItemInSlot(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Vector2 Offset, int Slot, bool OnItemViewerPage, bool SelectItems_DiceHUDArea, bool DrawOnItemSelectPage_HeldByPlayer)
        {
            float IconScale = .7f;
            if (OnItemViewerPage)
                IconScale = 1;

            float finalScale = 1;
            // DrawOffset is applied only in this mode; in the other modes finalScale stays 1 and
            // Offset is unchanged.
            if (DrawOnItemSelectPage_HeldByPlayer)
            {
                Offset += new Vector2(DrawOffset.X, DrawOffset.Y);
                finalScale = DrawOffset.Z;
            }


            if (SelectItems_DiceHUDArea)
            {
                Vector2 HUDItemIconPos = GetCustomizeHeroesLocation(Slot);

                // Entry 0's rectangle is drawn first as a backing tile, tinted with the upgrade
                // colour, so the item drawn next sits on top of it.
                Draw(pointspritebatchtoplayer, HUDSheet, HUDItemIconPos + Offset, new Vector2(scale, scale), 0, true, ItemArray.itemsArray[0].DrawRect, 1, CustomizationUpgradeColour.UpgradeColour.GetColour(), Vector2.Zero);

                // Moved by the shared ratio offset and scaled down by the screen ratio reduction
                // multiplier, unlike the backing tile drawn before it.
                Draw(pointspritebatchtoplayer, HUDSheet, HUDItemIconPos + Offset + RatioDrawOffset, scale * Game1.ScreenRationReductionMultiplier.Y, 0, true, DrawRect, fAlpha, GetColour(), Vector2.Zero);

            }
            else if (DrawOnItemSelectPage_HeldByPlayer)
            {
                // The entry 0 backing and the item itself are drawn at the same animated position
                // and scale, so they move and grow together during the ease.
                Draw(pointspritebatchtoplayer, HUDSheet, vLocation + Offset, scale * finalScale * Game1.ScreenRationReductionMultiplier.Y, 0, true, ItemArray.itemsArray[0].DrawRect, IconScale, new Color(1f, 1f, 1f));
                Draw(pointspritebatchtoplayer, HUDSheet, vLocation + Offset, scale * finalScale * Game1.ScreenRationReductionMultiplier.Y, 0, true);
            }
            else
            {
                // IDs of 0 and below, including empty items, draw nothing here.
                if (ItemID > 0)
                    Draw(pointspritebatchtoplayer, HUDSheet, vLocation + Offset + RatioDrawOffset, scale * finalScale * Game1.ScreenRationReductionMultiplier.Y, 0, true);
            }
        }




        /// <summary>
        /// Returns false if any other modifier of the same family is strictly greater than the one
        /// being tested, so a tie still counts as strongest. For example, if FireDefenceMod is 0.2
        /// and WaterDefenceMod is 0.3, Dfence_Fire gives false. A view type matched by no branch
        /// below returns true.
        /// </summary>
        internal static bool IsThisTypeStrngest(ItemsViewerViewType ItemAttributeToTes, int ItemID)
        {
            bool val = true;

            // The defence view types compare the defence modifiers; Dfence_Neutral tests
            // AttackDefenceMod.
            if (ItemAttributeToTes == ItemsViewerViewType.Dfence_Fire)
            {
                float FireTest = ItemArray.itemsArray[ItemID].FireDefenceMod;

             // Each else-if stops at the first larger value; the result would be the same if all
             // were checked.
             if (ItemArray.itemsArray[ItemID].ForestDefenceMod > FireTest)
                 val = false;
             else if (ItemArray.itemsArray[ItemID].WaterDefenceMod > FireTest)
                 val = false;
             else if (ItemArray.itemsArray[ItemID].HealthDefenceMod > FireTest)
                 val = false;
             else if (ItemArray.itemsArray[ItemID].AttackDefenceMod > FireTest)
                 val = false;
             else if (ItemArray.itemsArray[ItemID].PosionDefenceMod > FireTest)
                 val = false;
            }

            if (ItemAttributeToTes == ItemsViewerViewType.Dfence_Water)
            {
                float WaterTest = ItemArray.itemsArray[ItemID].WaterDefenceMod;

                if (ItemArray.itemsArray[ItemID].ForestDefenceMod > WaterTest)
                    val = false;
                else if (ItemArray.itemsArray[ItemID].FireDefenceMod > WaterTest)
                    val = false;
                else if (ItemArray.itemsArray[ItemID].HealthDefenceMod > WaterTest)
                    val = false;
                else if (ItemArray.itemsArray[ItemID].AttackDefenceMod > WaterTest)
                    val = false;
                else if (ItemArray.itemsArray[ItemID].PosionDefenceMod > WaterTest)
                    val = false;
            }

            if (ItemAttributeToTes == ItemsViewerViewType.Dfence_Forest)
            {
                float ForestTest = ItemArray.itemsArray[ItemID].ForestDefenceMod;

                if (ItemArray.itemsArray[ItemID].WaterDefenceMod > ForestTest)
                    val = false;
                else if (ItemArray.itemsArray[ItemID].FireDefenceMod > ForestTest)
                    val = false;
                else if (ItemArray.itemsArray[ItemID].HealthDefenceMod > ForestTest)
                    val = false;
                else if (ItemArray.itemsArray[ItemID].AttackDefenceMod > ForestTest)
                    val = false;
                else if (ItemArray.itemsArray[ItemID].PosionDefenceMod > ForestTest)
                    val = false;
            }

            if (ItemAttributeToTes == ItemsViewerViewType.Dfence_Health)
            {
                float HealthTest = ItemArray.itemsArray[ItemID].HealthDefenceMod;

                if (ItemArray.itemsArray[ItemID].ForestDefenceMod > HealthTest)
                    val = false;                                                                     
                else if (ItemArray.itemsArray[ItemID].FireDefenceMod > HealthTest)
                    val = false;
                else if (ItemArray.itemsArray[ItemID].WaterDefenceMod > HealthTest)
                    val = false;
                else if (ItemArray.itemsArray[ItemID].AttackDefenceMod > HealthTest)
                    val = false;
                else if (ItemArray.itemsArray[ItemID].PosionDefenceMod > HealthTest)
                    val = false;
            }

            if (ItemAttributeToTes == ItemsViewerViewType.Dfence_Neutral)
            {
                float NeutralTest = ItemArray.itemsArray[ItemID].AttackDefenceMod;

                if (ItemArray.itemsArray[ItemID].ForestDefenceMod > NeutralTest)
                    val = false;
                else if (ItemArray.itemsArray[ItemID].FireDefenceMod > NeutralTest)
                    val = false;
                else if (ItemArray.itemsArray[ItemID].HealthDefenceMod > NeutralTest)
                    val = false;
                else if (ItemArray.itemsArray[ItemID].WaterDefenceMod > NeutralTest)
                    val = false;
                else if (ItemArray.itemsArray[ItemID].PosionDefenceMod > NeutralTest)
                    val = false;
            }

            if (ItemAttributeToTes == ItemsViewerViewType.Dfence_Poison)
            {
                float PosionTest = ItemArray.itemsArray[ItemID].PosionDefenceMod;

                if (ItemArray.itemsArray[ItemID].ForestDefenceMod > PosionTest)                    
                    val = false;
                else if (ItemArray.itemsArray[ItemID].FireDefenceMod > PosionTest)                 
                    val = false;
                else if (ItemArray.itemsArray[ItemID].HealthDefenceMod > PosionTest)               
                    val = false;
                else if (ItemArray.itemsArray[ItemID].WaterDefenceMod > PosionTest)                
                    val = false;
                else if (ItemArray.itemsArray[ItemID].AttackDefenceMod > PosionTest)
                    val = false;
            }


            //default dice element fire, water, forest, neutral
            if (ItemAttributeToTes == ItemsViewerViewType.Fire)
            {
                // The attack view types compare the attack-side set instead: FireAttackMod,
                // WaterAttackMod, ForestAttackMod, HealthMod, NeutralMod and PosionMod.
                float FireTest = ItemArray.itemsArray[ItemID].FireAttackMod;

                if (ItemArray.itemsArray[ItemID].ForestAttackMod > FireTest)                     
                    val = false;
                else if (ItemArray.itemsArray[ItemID].WaterAttackMod > FireTest)                 
                    val = false;
                else if (ItemArray.itemsArray[ItemID].HealthMod > FireTest)                     
                    val = false;
                else if (ItemArray.itemsArray[ItemID].NeutralMod > FireTest)                    
                    val = false;
                else if (ItemArray.itemsArray[ItemID].PosionMod > FireTest)
                    val = false;
            }

            if (ItemAttributeToTes == ItemsViewerViewType.Water)
            {
                float WaterTest = ItemArray.itemsArray[ItemID].WaterAttackMod;

                if (ItemArray.itemsArray[ItemID].ForestAttackMod > WaterTest)                   
                    val = false;
                else if (ItemArray.itemsArray[ItemID].FireAttackMod > WaterTest)               
                    val = false;
                else if (ItemArray.itemsArray[ItemID].HealthMod > WaterTest)                  
                    val = false;
                else if (ItemArray.itemsArray[ItemID].NeutralMod > WaterTest)                
                    val = false;
                else if (ItemArray.itemsArray[ItemID].PosionMod > WaterTest)
                    val = false;
            }

            if (ItemAttributeToTes == ItemsViewerViewType.Forest)
            {
                float ForestTest = ItemArray.itemsArray[ItemID].ForestAttackMod;

                if (ItemArray.itemsArray[ItemID].FireAttackMod > ForestTest)                   
                    val = false;
                else if (ItemArray.itemsArray[ItemID].WaterAttackMod > ForestTest)                 
                    val = false;
                else if (ItemArray.itemsArray[ItemID].HealthMod > ForestTest)                      
                    val = false;
                else if (ItemArray.itemsArray[ItemID].NeutralMod > ForestTest)                     
                    val = false;
                else if (ItemArray.itemsArray[ItemID].PosionMod > ForestTest)
                    val = false;
            }

            if (ItemAttributeToTes == ItemsViewerViewType.Health)
            {
                float HealthTest = ItemArray.itemsArray[ItemID].HealthMod;

                if (ItemArray.itemsArray[ItemID].ForestAttackMod > HealthTest)                     
                    val = false;
                else if (ItemArray.itemsArray[ItemID].WaterAttackMod > HealthTest)                 
                    val = false;
                else if (ItemArray.itemsArray[ItemID].FireAttackMod > HealthTest)                 
                    val = false;
                else if (ItemArray.itemsArray[ItemID].NeutralMod > HealthTest)                   
                    val = false;
                else if (ItemArray.itemsArray[ItemID].PosionMod > HealthTest)
                    val = false;
            }

            if (ItemAttributeToTes == ItemsViewerViewType.Neutral)
            {
                float NeutralTest = ItemArray.itemsArray[ItemID].NeutralMod;

                if (ItemArray.itemsArray[ItemID].ForestAttackMod > NeutralTest)                     
                    val = false;
                else if (ItemArray.itemsArray[ItemID].WaterAttackMod > NeutralTest)                 
                    val = false;
                else if (ItemArray.itemsArray[ItemID].HealthMod > NeutralTest)                      
                    val = false;
                else if (ItemArray.itemsArray[ItemID].FireAttackMod > NeutralTest)                  
                    val = false;
                else if (ItemArray.itemsArray[ItemID].PosionMod > NeutralTest)
                    val = false;
            }

            if (ItemAttributeToTes == ItemsViewerViewType.Poison)
            {
                float PosionTest = ItemArray.itemsArray[ItemID].PosionMod;

                if (ItemArray.itemsArray[ItemID].ForestAttackMod > PosionTest)                     
                    val = false;
                else if (ItemArray.itemsArray[ItemID].WaterAttackMod > PosionTest)                 
                    val = false;
                else if (ItemArray.itemsArray[ItemID].HealthMod > PosionTest)                      
                    val = false;
                else if (ItemArray.itemsArray[ItemID].NeutralMod > PosionTest)                     
                    val = false;
                else if (ItemArray.itemsArray[ItemID].FireAttackMod > PosionTest)
                    val = false;
            }

            // Only one branch can match a given view type, so val comes from at most one group of
            // comparisons.
            return val;
        }

        /// <summary>
        /// Draws a "+" next to the item only when there is more than one of it. DrawOffset here is
        /// the parameter, not the animation field, and ScrollAlphaMult fades the mark along with
        /// scrolling content.
        /// </summary>
        public void DrawCounter(int Count, SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 DrawOffset, float ScrollAlphaMult)
        {
            if (Count > 1)
                TextFunctions.DrawTextWithDropShadow("+", 2.5f, vLocation + DrawOffset + new Vector2(20, 8 * Game1.ScreenRationReductionMultiplier.Y), Color.White, 1f * ScrollAlphaMult, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);

        }
    }
}
