/*
 * Holds the row of four item buttons and moves them as a group. One LerpHandler_Float supplies a
 * horizontal offset that is used for both hit tests and drawing. The update method advances the
 * lerp, hit-tests each button, and before an upgrade is bought it keeps a single selected button.
 * ApplyUpgrade raises the level of whatever is selected, and GetActiveButton reports it. The
 * Upgradeselected flag passed in from outside decides whether taps may still change the selection.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.RiskyTower
{
    class RiskyTowerItemsButtonManager
    {
        RiskyTowerItemButton[] buttons;

        /// <summary>
        /// Public so that other code can read lerper.Value and line its own elements up with the
        /// sliding row.
        /// </summary>
        public LerpHandler_Float lerper;

        public RiskyTowerItemsButtonManager()
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, -1024, 3f);

            // The index i becomes both the button's type and its slot, and the count 4 sets the
            // spacing.
            buttons = new RiskyTowerItemButton[4];

            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i] = new RiskyTowerItemButton(i, buttons.Length);
            }            
        }

        /// <summary>
        /// Handles each selected button: adds one to its level in RiskyTowerItems, turns that item
        /// on, then refreshes the button and the percentages. It returns true when a level passes 3
        /// after the increment. For example, Block_Lvl going from 3 to 4 returns true, while going
        /// from 1 to 2 returns false.
        /// </summary>
        public bool ApplyUpgrade()
        {
            bool maximumdreached = false;

            for (int i = 0; i < buttons.Length; i++)
            {
                if (buttons[i].Selected)
                {
                    switch (buttons[i].riskybuttontype)
                    {
                        case RiskyTowerButtonType.Block:
                            RiskyTowerItems.Block_Lvl++;
                            RiskyTowerItems.BlockActive = true;

                            if (RiskyTowerItems.Block_Lvl > 3)
                            {
                                maximumdreached = true;
                            }

                            break;
                        case RiskyTowerButtonType.MassiveDamage:
                            RiskyTowerItems.MassiceDamage_Lvl++;
                            RiskyTowerItems.MassiveDamageActive = true;

                            if (RiskyTowerItems.MassiceDamage_Lvl > 3)
                            {
                                maximumdreached = true;
                            }


                            break;
                        case RiskyTowerButtonType.MissTurn:
                            RiskyTowerItems.MonsterMissATurnLevel++;
                            RiskyTowerItems.MonsterMissATurnActive = true;

                            if (RiskyTowerItems.MonsterMissATurnLevel > 3)
                            {
                                maximumdreached = true;
                            }


                            break;
                        case RiskyTowerButtonType.WhiteBreeze:
                            RiskyTowerItems.WhiteBreezeLevel++;
                            RiskyTowerItems.WhiteBreezeActive = true;

                            if (RiskyTowerItems.WhiteBreezeLevel > 3)
                            {
                                maximumdreached = true;
                            }

                            break;
                    }

                    // This refreshes the button's copy of the level, so the level bar and the
                    // level-4 highlight show the new value.
                    buttons[i].SetUpLevels();
                    RiskyTowerItems.SetUpPercentages();
                }
            }

            return maximumdreached;
        }

        /// <summary>
        /// If more than one button is selected, the last one in array order wins; if none is
        /// selected, the result is None.
        /// </summary>
        public RiskyTowerButtonType GetActiveButton()
        {
            RiskyTowerButtonType type = RiskyTowerButtonType.None;

            for (int i = 0; i < buttons.Length; i++)
            {
                if (buttons[i].Selected)
                {
                    type = buttons[i].riskybuttontype;
                }

            }

            return type;
        }

        /// <summary>
        /// Returns true when a button was hit this frame. Before an upgrade it also moves the
        /// selection to that button, but returns false if the button was already selected, so a
        /// repeat tap does not fire again. Once Upgradeselected is true, any hit returns true and
        /// the selection is left alone.
        /// </summary>
        public bool UpdateTowerItemsButtonManager(float DeltaTime, Vector2[] MultiTouchTapArray, out RiskyTowerButtonType ButtonTyperPressed, bool Upgradeselected)
        {
            bool analysisresultwanted = false;

            // The lerp is advanced before the hit tests, so taps are tested against where the
            // buttons are drawn this frame.
            lerper.UpdateLerpHandler(DeltaTime);

            ButtonTyperPressed = RiskyTowerButtonType.None;

            for (int i = 0; i < buttons.Length; i++)
            {
                if (buttons[i].UpdateTowerItemButton(MultiTouchTapArray, new Vector2(lerper.Value, 0)))
                {
                    analysisresultwanted = true;
                    // If several buttons are hit in one frame, the last one in the array decides
                    // the reported type.
                    ButtonTyperPressed = buttons[i].riskybuttontype;
                }
            }

            if (analysisresultwanted)
            {
                if (Upgradeselected == false)
                {
                    for (int i = 0; i < buttons.Length; i++)
                    {
                        if (buttons[i].riskybuttontype == ButtonTyperPressed)
                        {
                            if (buttons[i].Selected)
                            {
                                // Tapping the button that is already selected gives no new result,
                                // so the caller does not rebuild its description.
                                analysisresultwanted = false;
                            }

                            buttons[i].Selected = true;
                        }
                        else
                        {
                            buttons[i].Selected = false;
                        }
                    }
                }
            }

            return analysisresultwanted;
        }

        public void drawTowerItemsManager(SpriteBatch pointsrpitebatchtoplayer, Texture2D HUDSheet, Texture2D SpriteSheet)
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].DrawTowerItemButton(pointsrpitebatchtoplayer, HUDSheet, new Vector2(lerper.Value, 0), SpriteSheet);
            }
        }
    }
}
