/*
 * Represents one shop item icon: a GameObject that picks its sprite and status from its
 * ShopButtonType and the player's static shop fields. It tests taps against a square around itself
 * and draws a gold-framed tile with the icon inside. SetUpShopIconButton must run before use; it
 * sets the sprite, position, centred origin, scale and status. UpdateShopIconButton reports a hit
 * and starts a short TapTimer on Equipped buttons, and DrawShopIconButton reads that timer to skip
 * the equipped fill so the tile flashes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice
{
    class Shop_ItemIconButton : GameObject
    {
        public ShopButtonType ButtonType;
        static int IconWith=14;
        /// <summary>
        /// Static, so every button shares one tap size. Each SetUpShopIconButton call resets it to
        /// 18 (IconWith + 4), and setTapWidthScaled changes it for all buttons at once.
        /// </summary>
        static  float tapWidth;

        public ShopButtonStatus buttonStatus;

        /// <summary>
        /// Seconds left of the tap flash on an Equipped button; it counts down only while taps are
        /// allowed.
        /// </summary>
        private float TapTimer;

        /// <summary>
        /// An extra scale factor for the icon sprite only, not its frame. It is 1 except for
        /// AffinityBonus, which uses 0.5 because its 34x26 sprite rectangle is over twice the usual
        /// 14-pixel size.
        /// </summary>
        private float OverrideScale;

        public void SetUpShopIconButton(ShopButtonType buttonType,Vector2 Location,Player localplayer)
        {
            TapTimer = 0;
            DrawRect = GetItemRect(buttonType);
            ButtonType = buttonType;
            vLocation = Location;

            buttonStatus = ShopButtonStatus.ReadyToBePurchased;

            SetDrawOriginToCentre();
            scale = Game1.PixelScale * 0.5f;
            tapWidth = IconWith + 4;
            SetStatus(ButtonType);

            // Building materials are drawn blacked out until the architects' office construction
            // level reaches 1.
            if (buttonType == ShopButtonType.BuildingMaterials)
            {
                if (Player.BuildingConstructionLevel[Overworld.BuildingRevealManager.GetPieceTypeToInt(Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice)] < 1)
                {
                    SetAllColours(0, 0, 0);
                }
            }

            OverrideScale = 1;

            if (buttonType == ShopButtonType.AffinityBonus)
            {
                OverrideScale *= 0.5f;

                // Tinted red when the player has no affinity multiplier, and normal colours
                // otherwise.
                if (localplayer.stats.HasAffinityMultiplier()==false)
                {
                    SetAllColours(1,0.3f,0.3f);
                }
                else
                {
                    SetAllColours(1, 1, 1);
                }
            }
        }

        public void setTapWidthScaled(float scaleMult)
        {
            // Example: scaleMult 2 with a vertical ratio of 1.25 gives 18 * 2 * 1.25 = 45.
            tapWidth = (IconWith + 4)*scaleMult;
            tapWidth *= Game1.ScreenRatioUpwardsMultiplier.Y;
        }

        public bool UpdateShopIconButton(Vector2 [] MultiTouchTapArray,Vector2  Offset,float DeltaTime, bool AllowTaps)
        {
            bool hitbutton = false;

            if (AllowTaps==true)
            { 

            if (TapTimer > 0)
            {
                TapTimer -= DeltaTime;
            }
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    // Entries with a negative X are empty touch slots and are skipped.
                    if (MultiTouchTapArray[i].X >= 0)
                    {
                        hitbutton = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, tapWidth, tapWidth, MultiTouchTapArray[i]);
                        // Player tapped on something 
                        if (hitbutton == true && buttonStatus == ShopButtonStatus.Equipped)
                        {
                            // Only Equipped buttons start the flash; DrawShopIconButton hides the
                            // equipped fill for these 0.1 seconds.
                            TapTimer = 0.1f;
                        }
                    }
                }
            }

            return hitbutton;
        }

        public void DrawShopIconButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset,float scaleMult,bool DrawWithNumberBox,float AlphaMultiplier, bool DrawWithSmallNumberBox = false)
        {
            scaleMult *= Sengine.UltraWideSreenDownardsMultiplier;
            // In the normal number box, both strips start half a tile (9 units times scale) below
            // the centre. In the small box, the gold strip starts 1.8 units times scale below and
            // the olive strip 2.4, so the olive strip sits 0.6 lower.
            if (DrawWithNumberBox == true || DrawWithSmallNumberBox == true)
            {
                float subtractorMultiplier = 0.5f;
                float multiplier2 = 4;
                if (DrawWithSmallNumberBox == true)
                {
                    subtractorMultiplier = 0.1f;
                    multiplier2 = 10;
                }

                Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(Offset.X, Offset.Y) + new Vector2(0, scale * scaleMult * (IconWith + 4)* subtractorMultiplier), (scale * scaleMult) * (IconWith + 4), 0, true, Game1.WhitePixelRect, AlphaMultiplier, Color.Goldenrod,new Vector2(0.5f,0) );
                Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(Offset.X, Offset.Y) + new Vector2(0, scale * scaleMult * (IconWith + multiplier2)* subtractorMultiplier), (scale * scaleMult) * (IconWith+2), 0, true, Game1.WhitePixelRect, AlphaMultiplier, new Color(.5f, .5f, .2f), new Vector2(0.5f, 0));
            }
            // The frame is a gold square 18 units times scale, with a 16-unit fill drawn over it
            // that leaves a 1-unit gold edge on each side; at scale 2 these are 36 and 32. Ready
            // buttons get a dark fill and Equipped buttons an olive fill except during the tap
            // flash. Any other status shows the bare gold square.
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, (scale * scaleMult) * (IconWith+4), 0, true, Game1.WhitePixelRect, AlphaMultiplier, Color.Goldenrod, new Vector2(0.5f, 0.5f));
            if (buttonStatus == ShopButtonStatus.ReadyToBePurchased)
            {
                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, (scale * scaleMult) * (IconWith + 2), 0, true, Game1.WhitePixelRect, AlphaMultiplier, new Color(.1f, .1f, .2f), new Vector2(0.5f, 0.5f));

            }else if(buttonStatus == ShopButtonStatus.Equipped && TapTimer<=0)
            {
                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, (scale * scaleMult) * (IconWith +2), 0, true, Game1.WhitePixelRect, AlphaMultiplier, new Color(.5f, .5f, .2f), new Vector2(0.5f, 0.5f));

            }

            if (ButtonType == ShopButtonType.BuildingMaterials)
            {
                scaleMult *= 0.8f;
            }
            // The icon uses its own DrawRect and colour, scaled by OverrideScale and, for building
            // materials, also by 0.8.
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, (scale * scaleMult)* OverrideScale, 0, true,DrawRect, AlphaMultiplier, GetColour());
        }

        /// <summary>
        /// Maps a button type to its sprite-sheet rectangle; any type not listed returns an empty
        /// Rectangle.
        /// </summary>
        internal static Rectangle GetItemRect(ShopButtonType IconType)
        {
            Rectangle OutRect = new Rectangle();

            if (IconType == ShopButtonType.PheonixUp)
            { OutRect = PheonixUp.DrawRectangle; }else if (IconType == ShopButtonType.PheonixUp_Upgrade)
            {OutRect = new Rectangle(786, 383, 14, 14);}
            else if (IconType == ShopButtonType.XPBoostSmall)
            {OutRect = new Rectangle(760, 387, 14, 14);
            } else if (IconType == ShopButtonType.XPBoostMedium){OutRect = new Rectangle(773, 392, 14, 14);
            } else if (IconType == ShopButtonType.XPBoostLarge) {OutRect = new Rectangle(757, 403, 14, 14);
            } else if(IconType==ShopButtonType.MonsterCatcher)
            {
                OutRect = new Rectangle(802, 368, 13, 13);
            } else if (IconType == ShopButtonType.MonsterCatcherUpgrade)
            {
                OutRect = new Rectangle(802, 382, 14, 13);
            } else if (IconType == ShopButtonType.XPFocus)
            {
                OutRect = new Rectangle(817, 384, 11, 11);
            }
            else if (IconType == ShopButtonType.XPShield)
            {
                OutRect = new Rectangle(830, 384, 12, 12);
            }
            else if (IconType == ShopButtonType.MonsterCatcherLocked)
            {
                OutRect = new Rectangle(843, 382, 14, 15);
            }
            else if (IconType == ShopButtonType.BuildingMaterials)
            {
                OutRect = new Rectangle(967, 369, 20, 16);
            }
            else if (IconType == ShopButtonType.AffinityBonus)
            {
                OutRect = new Rectangle(951, 832, 34, 26);
            }


            return OutRect;
        }

        /// <summary>
        /// Every button starts as ReadyToBePurchased. Only XPBoostLarge, MonsterCatcher, XPFocus,
        /// XPShield and GoldFabricatorTimes3 can become Equipped, and UpdateShopSystem starts no
        /// purchase for an Equipped button.
        /// </summary>
        private void SetStatus(ShopButtonType IconType)
        {

            buttonStatus = ShopButtonStatus.ReadyToBePurchased;

            if (IconType== ShopButtonType.PheonixUp)
            {
                // can stil be used
            }
            else if (IconType == ShopButtonType.PheonixUp_Upgrade)
            {
                // can still be used
            }
            else if (IconType == ShopButtonType.XPBoostSmall)
            {
            } else if (IconType == ShopButtonType.XPBoostMedium)
            {
            } else if (IconType == ShopButtonType.XPBoostLarge)
            {
                // The Large button is already shown at level 2, but only a level of 3 or more
                // marks it Equipped.
                if (Player.ShopItems_CurrentXPMultiplierItemLevel >= 3)
                {
                    buttonStatus = ShopButtonStatus.Equipped;
                }
            } else if (IconType == ShopButtonType.MonsterCatcher)
            {
                if (Player.ShopItems_MonsterCatcherActive == true)
                {
                    buttonStatus = ShopButtonStatus.Equipped;
                }
            } else if (IconType == ShopButtonType.XPFocus)
            {
                if (Player.ShopItems_XPFocusActive == true)
                {
                    buttonStatus = ShopButtonStatus.Equipped;
                }
            }
            else if (IconType == ShopButtonType.XPShield)
            {
                if (Player.ShopItems_XPShieldActive == true)
                {
                    buttonStatus = ShopButtonStatus.Equipped;
                }
            } else if (IconType == ShopButtonType.GoldFabricatorTimes3)
            {
                // Requires exactly level 3; any other level leaves it ready to be purchased.
                if (Player.ShopItems_GoldFabicatorMultiPlierLevel == 3)
                {
                    buttonStatus = ShopButtonStatus.Equipped;
                }
            }
        }
    }
}
