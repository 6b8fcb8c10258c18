/*
 * Shows four evolution grid pages side by side and slides between them horizontally, wrapping past
 * either end. One float lerper holds the page position. Only the page whose index equals the
 * settled position gets updated. Its lerpleft or lerpright output starts a slide one page up or
 * down. After a slide past page 3 or below page 0 settles, the lerper is replaced so the position
 * comes back into range.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using PixelDice.NewContentHUB.Evolution.EvoloutionGrid;

namespace PixelDice.NewContentHUB.Evolution
{
    class EcolutionPages
    {
        List<EvolutionGridManager> evolutionpage;
        SEngine.LerpHandler_Float pagelerper;

        public EcolutionPages(Player localplayer, SpriteFont GameFnt)
        {
            evolutionpage = new List<EvolutionGridManager>();
            for (int i = 0; i < 4; i++)
            {
                evolutionpage.Add(new EvolutionGridManager(localplayer, i, GameFnt));
            }

            pagelerper = new SEngine.LerpHandler_Float();
        }

        public bool UpdateEcolutionPages(float DeltaTime, Player player, Vector2[] MultiTouchTapARray, SpriteFont GameFont, out int EvolutionIndex)
        {
            // Stays -1 unless the active page sets it through the ref argument.
            EvolutionIndex = -1;
            bool InMenu = false;
            pagelerper.UpdateLerpHandler(DeltaTime);
            // Wrapping only happens once a slide has settled. A settled value of 4 means the view
            // moved past the last page. A settled value of -1 means it moved before the first page
            // and is reset to 3, the last page.
            if (pagelerper.Value == pagelerper.TargetValue)
            {
                if (pagelerper.Value == 4)
                {
                    pagelerper = new SEngine.LerpHandler_Float();
                }
                else if (pagelerper.Value == -1)
                {
                    pagelerper = new SEngine.LerpHandler_Float();
                    pagelerper.Value = 3;
                    pagelerper.TargetValue = 3;
                }
            }
            bool lerpleft, lerpright;
            for (int i = 0; i < evolutionpage.Count; i++)
            {
                {
                    // While a slide is running, Value differs from TargetValue, so no page takes
                    // input and InMenu stays false for that frame.
                    if(pagelerper.Value == pagelerper.TargetValue && pagelerper.Value == i)
                    {
                        if (evolutionpage[i].UpdateEvolutionGridManager(DeltaTime, Vector2.Zero, MultiTouchTapARray, player, GameFont, ref EvolutionIndex, out lerpleft, out lerpright))
                        {
                            InMenu = true;
                        }

                        if(lerpleft == true)
                        {
                            // Starting from page 3 this targets 4, which the wrap check above
                            // resolves once the slide ends.
                            pagelerper.SetLerp(false, 0, pagelerper.TargetValue + 1, 3, true);
                        }
                        else if(lerpright == true)
                        {
                            pagelerper.SetLerp(false, 0, pagelerper.TargetValue - 1, 3, true);

                        }
                    }
                }
                
            }

            return InMenu;
        }

        public void DrawEcolutionPages(SpriteFont GameFont, Player localplayer)
        {
            for(int i = 0; i < evolutionpage.Count; i++)
            {
                // Page i is drawn at x = (i - Value) * 1024. For example, Value 1.5 puts page 1 at
                // -512 and page 2 at +512.
                float Value = pagelerper.Value;
                // While sliding from 3 towards 4, Value 3.5 gives page 0 a value of -0.5, so it
                // enters from the right at x = 512 as if it were page 4.
                if(Value > 3 && i == 0)
                {
                    Value = Value - 4;
                }
                // While sliding from 0 towards -1, Value -0.5 becomes 3.5 for page 3, so it
                // appears on the left at x = -512.
                if(Value < 0 && i == 3)
                {
                    Value += 4;
                }
                evolutionpage[i].DrawEvolutionGridManager(GameFont, localplayer, new Vector2((i * 1024) - (Value * 1024), 0));

                
            }

            
        }


    }
}
