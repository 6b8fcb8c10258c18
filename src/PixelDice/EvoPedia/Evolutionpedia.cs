/*
 * Shows evolved monsters as a paged grid. DoNewPage rebuilds the grid for ThisPage by walking
 * MonsterData.monstersdataobjects from GameFlags.FirstEvolvedMonster. It skips null entries and
 * bosses and places up to 50 entries in 10 columns by 5 rows. Monsters the player has not evolved
 * are tinted black. UpdateEvolutionpedia moves to the next page when NEXT is tapped and returns
 * whether the back button was hit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.GenericUI;
using SEngine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PixelDice.EvoPedia
{
    class Evolutionpedia
    {
        List<SEngine.GameObject> pediamonsters;
        TextButton textbutton;
        int TotalPerRow = 10;
        int TotalRows = 4;
        int ThisPage;
        BackButton backbutton;
        public Evolutionpedia(Player player)
        {
            // Replaces the field's initial 4, giving 50 entries per page; DoNewPage sets it again.
            TotalRows = 5;

            textbutton = new TextButton("NEXT", 150);
            textbutton.vLocation = new Vector2(900, 700);
            DoNewPage(player);
            backbutton = new BackButton();
        }
        void DoNewPage(Player player)
        {
            pediamonsters = new List<SEngine.GameObject>();
            int startpoint = GameFlags.FirstEvolvedMonster;
            // Counts the eligible entries to skip for earlier pages; for example, page 2 skips 2 ×
            // 10 × 5 = 100 non-boss monsters.
            int PageOffset = (ThisPage * TotalPerRow * TotalRows);
            int TotalOnboard = 0;
            float SquareWidth = 90;
            float Margin = 10;
            TotalRows = 5;
            for (int s = startpoint; s < MonsterData.monstersdataobjects.Length; s++)
            {
                if (s < MonsterData.monstersdataobjects.Length)
                {
                    int bossno;
                    // Null entries and bosses are neither placed nor counted toward PageOffset,
                    // and the boss and evolution lookups take the index relative to
                    // FirstEvolvedMonster.
                    if (MonsterData.monstersdataobjects[s] != null)
                        if (!BossData.IsThisMonsterABoss(s - GameFlags.FirstEvolvedMonster, out bossno))//if(this is not a boss)
                        {
                            if (PageOffset > 0)
                                PageOffset--;
                            else
                            if (TotalOnboard < (TotalPerRow * TotalRows))
                            {
                                pediamonsters.Add(new SEngine.GameObject());
                                pediamonsters[pediamonsters.Count - 1].DrawRect = MonsterData.monstersdataobjects[s].DrawRectangle;
                                pediamonsters[pediamonsters.Count - 1].scale = Math.Max(pediamonsters[pediamonsters.Count - 1].DrawRect.Width, pediamonsters[pediamonsters.Count - 1].DrawRect.Height);
                                // Scales the longer side of the sprite rectangle to 90; for
                                // example, a 45 × 30 rectangle gets a scale of 90 / 45 = 2.
                                pediamonsters[pediamonsters.Count - 1].scale = SquareWidth / pediamonsters[pediamonsters.Count - 1].scale;
                                pediamonsters[pediamonsters.Count - 1].SetDrawOriginToCentre();
                                pediamonsters[pediamonsters.Count - 1].SetAllColours(1, 1, 1);
                                pediamonsters[pediamonsters.Count - 1].fAlpha = 1f;
                                pediamonsters[pediamonsters.Count - 1].vLocation = new Vector2(TotalOnboard % TotalPerRow, TotalOnboard / TotalPerRow);
                                pediamonsters[pediamonsters.Count - 1].vLocation = pediamonsters[pediamonsters.Count - 1].vLocation * (SquareWidth + (float)Margin);
                                pediamonsters[pediamonsters.Count - 1].scale *= Sengine.ScreenRationReductionMultiplier.Y;
                                // Centres the ten columns on x = 512: the spacing is 100, so the
                                // shift is −450 and the columns run from 62 to 962.
                                pediamonsters[pediamonsters.Count - 1].vLocation.X -= (SquareWidth + Margin) * 0.5f * (TotalPerRow - 1);
                                pediamonsters[pediamonsters.Count - 1].vLocation.X += 512f;


                                if (player.evolvedmostertracker.HasTHisBeenEvolved(s - GameFlags.FirstEvolvedMonster) == false)
                                    pediamonsters[pediamonsters.Count - 1].SetAllColours(0f, 0, 0);
                                TotalOnboard++;
                                // Placing the last array entry marks the end, so the next NEXT tap
                                // raises ThisPage to 0 and wraps back to the first page.
                                if (s == MonsterData.monstersdataobjects.Length - 1)
                                    ThisPage = -1;
                            }
                        }

                }
                else
                {
                    ThisPage = -1;
                }
            }
        }
        public bool UpdateEvolutionpedia(float Deltatime, Player player, Vector2[] MultiTouchTapArray)
        {
            if (textbutton.UpdateTextButton(Deltatime, MultiTouchTapArray, Vector2.Zero))
            {
                ThisPage++;
                DoNewPage(player);
            }
            return backbutton.UpdateBackButton(MultiTouchTapArray, Deltatime);
        }
        public void DrawEvolutionpedia()
        {
            if (pediamonsters != null)
                for (int i = 0; i < pediamonsters.Count; i++)
                    pediamonsters[i].Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, new Vector2(0, 90 * 2f));
            backbutton.DrawBackButton(false);
            textbutton.DrawTextButton(Vector2.Zero, false);
        }
    }
}
