/*
 * Builds and runs one hero's page of the evolution grid: an icon for each occupied pet-monster
 * slot with an affinity bar, a message box about the selected monster, and an EVOLVE button when
 * that monster can evolve now. The constructor packs icons into rows of eight and keeps lists
 * indexed by icon: affinitybars, which is null for evolved monsters, and MonsterArrayIndex, which
 * maps each icon back to its pet slot. The update method handles taps, spends cubes, calls DoEvo,
 * saves the player and reports the pre-evolution ID through EvolutionIndex. On the following
 * update it rebuilds the selected icon from the changed data. Draw applies the page offset only
 * for the duration of drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Affinity;
using PixelDice.GenericUI;
using SEngine;
using System;
using System.Collections.Generic;
namespace PixelDice.NewContentHUB.Evolution.EvoloutionGrid
{
    class EvolutionGridManager
    {

        /// <summary>
        /// Shared by every instance. Under the debug flag it gives hero 0's first pet a new monster
        /// ID each time a grid is built: 0, then 1, then 2, and so on.
        /// </summary>
        static int TESTID = 0;
        private List<CharacterSelectIcon> characterselecticons;
        List<AffinityBar> affinitybars;
        private int Selected;

        SEngine.GameObject hero;

        string TXT;

        List<int> MonsterArrayIndex;
        List<int> MonsterID;

        int HeroIndex;

        TutorialBox tutbox;
        BackButton buybutton; // aka EVOLVE BUTTON
        /// <summary>
        /// Set by a successful evolve. The next update then treats the selected icon as if it were
        /// tapped, so that icon is rebuilt.
        /// </summary>
        bool EviolvedFlipText;

        ArrowButton arrowbuttonP1;
        ArrowButton arrowbuttonLeft;
        /// <summary>
        /// Only the X values are assigned, and that happens in Draw; Update reads them, so Y stays
        /// 0 and both stay zero until the first Draw.
        /// </summary>
        Vector2 ArrowLoc, LeftArrowLoc;
        public EvolutionGridManager(Player localplayer, int _HeroIndex, SpriteFont GameFont)
        {
            HeroIndex = _HeroIndex;



            affinitybars = new List<AffinityBar>();
            characterselecticons = new List<CharacterSelectIcon>();

            float Gap = 100;

            int MaxPerHang = 8;
            hero = new SEngine.GameObject();
            hero.DrawRect = HeroData.herodataarray[HeroIndex].DrawRectangle;
            hero.SetDrawOriginToPoint(DrawOriginPosition.CentreBottom);
            hero.scale = 4;
            hero.vLocation = new Vector2(100, 300);

            MonsterArrayIndex = new List<int>();
            MonsterID = new List<int>();

            arrowbuttonP1 = new ArrowButton(true);
            arrowbuttonLeft = new ArrowButton(false);

            // A locked hero is drawn as a black silhouette, and its message takes priority over
            // the empty-roster message further down.
            if (!localplayer.heroes[HeroIndex].IsUnlocked)
            {
                hero.SetAllColours(0, 0, 0);

                tutbox = new TutorialBox();
                tutbox.SetUpTutorial("THIS HERO HAS NOT BEEN DISCOVERED YET",
                    GameFont, ActiveTutorialMode.None,
                    true, new Vector2(400, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX",
                    3);
            }

            if (DebugFlags.EvoTest && _HeroIndex == 0)
            {
                localplayer.heroes[0].PetMonsters[0].MonsterID = TESTID;
                localplayer.heroes[0].PetMonsters[0].ResetEvo();
                ++TESTID;
            }

            // Flooster counts the empty slots seen so far, so M - Flooster is the icon's packed
            // position. Example: with slots 0 and 2 occupied and slot 1 empty, slot 2 becomes
            // column 1 at X 150.
            int Flooster = 0;
            int Offset = 50;
            for (int M = 0; M < localplayer.heroes[HeroIndex].PetMonsters.Length; ++M)
            {
                if (localplayer.heroes[HeroIndex].PetMonsters[M].MonsterID > -1)
                {

                    characterselecticons.Add(new CharacterSelectIcon(
                        new Vector3(((M - Flooster) % MaxPerHang) * Gap + Offset, 200, 3)));

                    characterselecticons[characterselecticons.Count - 1].SetUpStatus(
                        MonsterData.monstersdataobjects[localplayer.heroes[HeroIndex].PetMonsters[M].MonsterID].DrawRectangle,
                        CharacterSelectIconType.BackUpMonster_Full
                        , 0, 0, false, localplayer.heroes[HeroIndex].PetMonsters[M].petmonster.battledata.SecondaryColour, false);

                    characterselecticons[characterselecticons.Count - 1].scale
                        = 6.5f;

                    // A bar is added for every icon so the lists stay aligned, then replaced with
                    // null for an evolved monster; later code checks for null.
                    affinitybars.Add(new AffinityBar(
                        localplayer.heroes[HeroIndex].PetMonsters[M].GetAffinityAsPercent(false), -1, true));

                    if (localplayer.heroes[HeroIndex].PetMonsters[M].GetIsEvo())
                    {
                        affinitybars[affinitybars.Count - 1] = null;
                    }

                    MonsterArrayIndex.Add(M);
                    MonsterID.Add(localplayer.heroes[HeroIndex].PetMonsters[M].MonsterID);
                }
                else
                {
                    ++Flooster;
                }
            }

            for (int I = 0; I < characterselecticons.Count; ++I)
            {
                // Shifts the grid so column 0 sits at 50 - 350 + 512 = 212 and column 7 at 912.
                // Rows start at Y 200 and each drops by 120 scaled by the screen ratio.
                characterselecticons[I].vLocation.X -= (MaxPerHang - 1) * ((Gap) * 0.5f);
                characterselecticons[I].vLocation.X += 512;
                characterselecticons[I].vLocation.Y += (I / MaxPerHang) * (Gap + 20) * Sengine.ScreenRatioUpwardsMultiplier.Y;
                if (affinitybars[I] != null)
                {
                    // The bar's Y becomes half a row, 60 times the screen ratio.
                    affinitybars[I].Position.Y = (Gap + 20) * Sengine.ScreenRatioUpwardsMultiplier.Y * 1;
                    affinitybars[I].Position.Y *= 0.5f;
                }
            }


            // Shown only when the hero is unlocked but holds no monsters.
            if (characterselecticons.Count == 0 && tutbox == null)
            {
                tutbox = new TutorialBox();
                tutbox.SetUpTutorial("THIS HERO IS NOT HOLDING ANY MONSTERS, CATCH SOME AND START BUILDING UP THEIR AFFINITY BE READY TO EVOLVE!",
                    GameFont, ActiveTutorialMode.None,
                    true, new Vector2(400, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX",
                    3);
            }
        }


        /// <summary>
        /// Returns true when an icon was selected or rebuilt during this call. The EVOLVE button
        /// only works while EvolutionIndex is -1, and a successful evolve writes the monster's
        /// pre-evolution ID into it. The right arrow is checked first, so PressedArrow and
        /// PressedArrowLeft are never both true.
        /// </summary>
        public bool UpdateEvolutionGridManager(float DeltaTime, Vector2 Offset, Vector2[] MultiTouchTapARray, Player player, SpriteFont GameFont, ref int EvolutionIndex, out bool PressedArrow, out bool PressedArrowLeft)
        {
            bool ReturnValue = false;
            PressedArrow = false;
            PressedArrowLeft = false;

            if (arrowbuttonP1.UpdteCyclicArrow(MultiTouchTapARray, ArrowLoc))
            {
                PressedArrow = true;
            }
            else if (arrowbuttonLeft.UpdteCyclicArrow(MultiTouchTapARray, LeftArrowLoc))
            {
                PressedArrowLeft = true;
            }


            for (int M = 0; M < characterselecticons.Count; ++M)
            {
                // The second condition fires without any tap for the icon that was just evolved,
                // so that icon gets rebuilt.
                if (characterselecticons[M].CheckForTaps(Offset, MultiTouchTapARray) == true
                    || (Selected == M && this.EviolvedFlipText))
                {

                    if (Selected == M && this.EviolvedFlipText)
                    {
                        // The evolved monster loses its bar, and the icon is set up again from the
                        // pet's current MonsterID and colour.
                        this.affinitybars[M] = null;
                        EviolvedFlipText = false;
                        Vector2 oldvec = this.characterselecticons[M].vLocation;
                        this.characterselecticons[M].SetUpStatus(
                            MonsterData.monstersdataobjects[player.heroes[HeroIndex].PetMonsters[MonsterArrayIndex[M]].MonsterID].DrawRectangle,
                            CharacterSelectIconType.BackUpMonster_Full
                            , 0, 0, false, player.heroes[HeroIndex].PetMonsters[MonsterArrayIndex[M]].petmonster.battledata.SecondaryColour, false);
                    }

                    // The EVOLVE button is cleared on every selection and recreated only if this
                    // monster can evolve now.
                    buybutton = null;
                    Selected = M;
                    ReturnValue = true;
                    if (player.heroes[HeroIndex].PetMonsters[MonsterArrayIndex[M]].GetIsEvo())
                    {
                        this.TXT = "THIS MONSTER IS ALREADY EVOLVED";
                    }
                    else if (player.heroes[HeroIndex].PetMonsters[MonsterArrayIndex[M]].GetAffinityAsPercent(false) == 1)
                    {

                        // Reached only when the monster is not evolved and its affinity is exactly
                        // 1. The cube cost is EvolutionReq divided by 4 with integer division: 10
                        // gives 2, and 3 gives 0.
                        int theseevo = MonsterData.monstersdataobjects[
                            player.heroes[HeroIndex].PetMonsters[MonsterArrayIndex[M]].MonsterID].EvolutionReq;

                        theseevo /= 4;

                        if (theseevo > player.stats.GetEvoCubesHeld(true))
                        {
                            TXT = "You Need " + theseevo.ToString() + " Evolution cubes to Evolve this monster.";
                        }
                        else
                        {
                            TXT = "USE " + theseevo.ToString() + " Evolution Cubes to evolve your monster!";

                            buybutton = new BackButton();
                            buybutton.steInverse("EVOLVE");
                        }
                    }
                    else
                    {
                        int theseevo = MonsterData.monstersdataobjects[
                            player.heroes[HeroIndex].PetMonsters[MonsterArrayIndex[M]].MonsterID].EvolutionReq;

                        theseevo /= 4;

                        // Affinity is shown as a percentage rounded to one decimal place, so
                        // 0.4567 becomes 45.7%.
                        TXT = "Enter more dungeons with this monster to raise its Affinity. Once at 100% your monster will be ready to evolve!~" +
                            "Current Affinity " + Math.Round((player.heroes[HeroIndex].PetMonsters[MonsterArrayIndex[M]].GetAffinityAsPercent(false) * 100), 1).ToString() + "%.~" +
                            theseevo + " Evolution cubes are also required.";
                    }

                    // The new box replaces any earlier one, including the locked and empty-roster
                    // messages.
                    tutbox = new TutorialBox();
                    tutbox.SetUpTutorial(TXT,
                    GameFont, ActiveTutorialMode.None,
                    true, new Vector2(400, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX",
                    3);
                }
            }

            if(this.tutbox != null)
            {
                this.tutbox.UpdateTutorialBox(DeltaTime);
            }

            if(this.buybutton != null && EvolutionIndex == -1)
            {
                if(this.buybutton.UpdateBackButton(MultiTouchTapARray, DeltaTime))
                {
                    // The cost is recomputed from the selected icon rather than stored. The evolve
                    // only goes ahead if USeEvolutonCubes returns true.
                    int theseevo = MonsterData.monstersdataobjects[
                           player.heroes[HeroIndex].PetMonsters[MonsterArrayIndex[this.Selected]].MonsterID].EvolutionReq;

                    theseevo /= 4;

                    if(player.stats.USeEvolutonCubes(theseevo))
                    {
                        // The ID is captured before DoEvo runs, so the caller receives the old
                        // monster's index. The reveal screen offsets that index to find the
                        // evolved sprite.
                        EvolutionIndex = player.heroes[HeroIndex].PetMonsters[MonsterArrayIndex[this.Selected]].MonsterID;

                        player.heroes[HeroIndex].PetMonsters[MonsterArrayIndex[this.Selected]].DoEvo(player);
                        EviolvedFlipText = true;
                        // The player is saved as soon as the cubes are spent and DoEvo has been
                        // applied.
                        SaveLoad.SaveThisPlayer(player);
                    }
                }
            }

            return ReturnValue;
        }

        public void DrawEvolutionGridManager(SpriteFont GameFont, Player localplayer, Vector2 PageOffset)
        {

            hero.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet,
                PageOffset);

            for (int A = 0; A < characterselecticons.Count; ++A)
            {
                // Icons store page-relative positions. The offset is added only for drawing and
                // removed afterwards so it does not build up across frames.
                Vector2 OriginalLoc = characterselecticons[A].vLocation;
                characterselecticons[A].vLocation += PageOffset;
                characterselecticons[A].DrawCharacterSelectIcon(AssetContainer.pointspritebatch,
                    AssetContainer.SpriteSheet, GameFont, localplayer, 0, true, A == this.Selected);

                if(this.affinitybars[A] != null)
                {
                    // The bar is drawn relative to the icon's offset location.
                    affinitybars[A].DrawAffinityBar(this.characterselecticons[A].vLocation, 1);
                }
                characterselecticons[A].vLocation = OriginalLoc;
            }



            if(this.buybutton != null)
            {
                buybutton.DrawBackButton(PageOffset, false);
            }

            if (this.tutbox != null)
            {
                this.tutbox.DrawTutorialBox
                    (GameFont, AssetContainer.pointspritebatch,
                    AssetContainer.HUDSheet, new Vector2(-160, 500) + PageOffset);
            }

            // The right arrow sits 44 units in from the 1024-wide right edge, and the left arrow
            // sits at 0.
            this.ArrowLoc.X = 1024 - 44;
            this.LeftArrowLoc.X = 0;
            this.arrowbuttonP1.DrawCycleArrow(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, this.ArrowLoc + PageOffset);
            this.arrowbuttonLeft.DrawCycleArrow(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, this.LeftArrowLoc + PageOffset);
            
        }
    }
}
