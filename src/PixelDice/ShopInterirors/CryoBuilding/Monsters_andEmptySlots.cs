/*
 * Builds and pages the grid of backup monster slots for one hero. `Monsters_andEmptySlots` creates
 * one icon per unlocked or premium slot, marks them all empty, then fills the slots whose
 * `PetMonsters` entry holds a monster. Its update keeps at most one icon hot-selected.
 * `PagaManager` holds the page number and slides the icon row out and back in with a lerp, and it
 * reports a page change only once the row is off screen. `PageButton` wraps an arrow-styled
 * `BackOKButton`.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.ShopInterirors.CryoBuilding
{
    class Monsters_andEmptySlots
    {
        /// <summary>
        /// One container per slot. Index i always stands for `PetMonsters[i]`, and the swap code
        /// reads the hot-selected index the same way.
        /// </summary>
        public MonsterIconInfoContainer[] monstericoncontainer;

        /// <summary>
        /// Copied from the page manager only after its slide-out completes, so the icons keep
        /// drawing the old page until the row is off screen.
        /// </summary>
        public Int32 Page; 

        PagaManager pagemanager;
        public Monsters_andEmptySlots(Player localplayer,int SelectedLocalplayer, Vector2 Origin)
        {
            Page = 0;
          // The slot count is the sum of normal unlocked slots and premium slots bought. For
          // example, 3 unlocked plus 2 premium gives 5 containers.
          Int32 NumOfColleteActiveSlots =   localplayer.heroes[SelectedLocalplayer].NumberOfBackUpMonsterSlotsUnlocked 
                                                          + localplayer.heroes[SelectedLocalplayer].PremiumMonsterSlotsPurchased;
            
  
            monstericoncontainer = new MonsterIconInfoContainer[NumOfColleteActiveSlots];
       
        

            for (int i = 0; i < monstericoncontainer.Length; i++)
            {
                monstericoncontainer[i] = new MonsterIconInfoContainer(i);
                monstericoncontainer[i].monstericon.IconType = CharacterSelectIconType.BackUpMonster_Empty;
            }



            Int32 EntryCount = 0;
            // A container is filled at index i, not at `EntryCount`. `EntryCount` only caps how
            // many monsters are filled, at the number of containers.
            for (int i = 0; i < localplayer.heroes[SelectedLocalplayer].PetMonsters.Length; i++)
            {

                if (localplayer.heroes[SelectedLocalplayer].PetMonsters[i].petmonster != null && localplayer.heroes[SelectedLocalplayer].PetMonsters[i].MonsterID > -1)
                {
                    if (EntryCount < monstericoncontainer.Length)
                    {
                        // Only dice in the `Unlocked_And_Built` state are counted for the icon.
                        Int32 NumberOfActiveBuiltDice = 0;

                        for (int ii = 0; ii < localplayer.heroes[SelectedLocalplayer].PetMonsters[i].petmonster.battledata.sDiceStatus.Length; ii++)
                        {
                            if (localplayer.heroes[SelectedLocalplayer].PetMonsters[i].petmonster.battledata.sDiceStatus[ii].dicestatus == DiceStatus.Unlocked_And_Built)
                            { 
                                NumberOfActiveBuiltDice += 1;    
                            }
                        }


                        monstericoncontainer[i].SetUpContainer(localplayer,
                                                                SelectedLocalplayer,
                                                                i,
                                                                localplayer.heroes[SelectedLocalplayer].PetMonsters[i].MonsterID,
                                                                localplayer.heroes[SelectedLocalplayer].PetMonsters[i].petmonster.battledata.MaxHealth,
                                                                localplayer.heroes[SelectedLocalplayer].PetMonsters[i].petmonster.battledata.CurrentXPLevel,
                                                                localplayer.heroes[SelectedLocalplayer].PetMonsters[i].petmonster.battledata.CurrentXPProgressInToThisLevel,
                                                                NumberOfActiveBuiltDice,
                                                                localplayer.heroes[SelectedLocalplayer].PetMonsters[i].petmonster.Rank_WorstZero_S5
                            );

                        EntryCount += 1;
                    }
                }
            }

    
            // The page manager is sized by the slot count, not by how many monsters were found.
            pagemanager = new PagaManager(Origin,
                                          localplayer,
                                          NumOfColleteActiveSlots,
                                          true);
        }

        /// <summary>
        /// Returns true when a tap changed the selection. `SelectedIndex` stays -1 unless a tap
        /// selected an icon this frame, and a tap on the already selected icon deselects it.
        /// </summary>
        public bool UpdateMonsterAndEmptySlots(int SelectedLocalPlayerID, Vector2[] MultiTouchTapArray, float DeltaTime, Vector2 Offset, out Int32 SelectedIndex, out Vector3 SecondaryColour)
        {

            Boolean ChangedScrollerSelection = false;
            SecondaryColour = new Vector3();
            SelectedIndex = -1;

            for (int i = 0; i < monstericoncontainer.Length; i++)
            {
                Boolean PressedInfo = monstericoncontainer[i].UpdateMonsterIconInfoContainer(SelectedLocalPlayerID, DeltaTime, MultiTouchTapArray, Offset, Page ,i);

                if (PressedInfo)
                {

                    // Selecting clears every other icon first, so at most one stays hot-selected.
                    // If two icons are tapped in one frame, the later index wins.
                    if (monstericoncontainer[i].monstericon.HotSelected == false)
                    {
                        ChangedScrollerSelection = true;
                        for (int ii = 0; ii < monstericoncontainer.Length; ii++)
                        {
                            monstericoncontainer[ii].monstericon.HotSelected = false;
                        }
                        monstericoncontainer[i].monstericon.HotSelected = true;

                        SecondaryColour = monstericoncontainer[i].monstericon.SecondaryColour;

                        SelectedIndex = i;
                    }
                    else
                    {
                        monstericoncontainer[i].monstericon.HotSelected = false;
                        SelectedIndex = -1;
                        ChangedScrollerSelection = true;
                    }
                }
            }

			// `UpdatePageManager` returns true only on the frame the slide-out ends, which is when
			// the new page should appear.
			if (pagemanager.UpdatePageManager(DeltaTime, MultiTouchTapArray))
			{
				this.Page = pagemanager.Page;
			}

            return ChangedScrollerSelection;
        }

        public void DrawMonsters_andEmptySlots(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, Int32 SelectedLocalPlayerID, Vector2 Offset,Vector2 InfoPainOrigin,Boolean JustifyInfoPainToRIght, float HorizontallerperForInfo, float HorizontalParentSCroll)
        {
            for (int i = 0; i < monstericoncontainer.Length; i++)
            {
                // The page lerp value is added to every icon's offset, so the whole row slides
                // together.
                monstericoncontainer[i].DrawIconForMonsterContainer(pointspritebatch, SpriteSheet, GameFont, localplayer, SelectedLocalPlayerID, Offset + new Vector2(pagemanager.buttonsScrollLerper.Value,0), Page,i);

                if (monstericoncontainer[i].monstericon.HotSelected)
                {
                    // Only the hot-selected monster's stats panel is drawn, and it moves with the
                    // page slide.
                    monstericoncontainer[i].DrawStats(
                        GameFont, InfoPainOrigin,
                        pointspritebatch,
                        JustifyInfoPainToRIght, HorizontallerperForInfo + pagemanager.buttonsScrollLerper.Value);
                }
            }


		

            pagemanager.drawPageManager(pointspritebatch, SpriteSheet, GameFont, HorizontalParentSCroll);
        }
    }

	/// <summary>
	/// Holds a zero-based page number that wraps from the last page back to 0. The row slides out
	/// to -`ScrollVal`, the page advances, and the row slides back in from `ScrollVal` to 0.
	/// </summary>
	class PagaManager
	{
		public LerpHandler_Float buttonsScrollLerper;
		PageButton pagebutton;
		Vector2 PageButtonPosition;
		public Int32 Page;
		Boolean Cycling;
		Int32 MaxPages;
        float ScrollVal;
		public PagaManager(Vector2 Origin, Player localplayer, Int32 NumberOfEntries, Boolean ScrollToLeft)
		{
            // `ScrollToLeft` picks the side the row comes in from: +1024 when true, -1024
            // otherwise.
            ScrollVal = 1024;
            if (ScrollToLeft == false)
            {
                ScrollVal = -1024;
            }
			Page = 0;
			// The last page index, zero-based. If `MaxEntriesPerPage` were 4, 9 entries would give
			// floor(8/4) = 2, so pages 0 to 2; 0 entries give floor(-0.25) = -1, so paging stays
			// off.
			MaxPages = (Int32)Math.Floor((NumberOfEntries - 1f) / MonsterIconInfoContainer.MaxEntriesPerPage);

			buttonsScrollLerper = new LerpHandler_Float();
			// The row starts off screen at `ScrollVal` and slides in to 0 when the manager is
			// created.
			buttonsScrollLerper.SetLerp(true, 0, ScrollVal, 3);
			pagebutton = new PageButton(localplayer);
			PageButtonPosition = Origin + new Vector2(MonsterIconInfoContainer.SpaceBetweenIcons * MonsterIconInfoContainer.MaxEntriesPerPage, 0);
		}


		public Boolean UpdatePageManager(float DeltaTime, Vector2[] MultiTouchTapArray)
		{

			buttonsScrollLerper.UpdateLerpHandler(DeltaTime);
			Boolean ScrollerChanged = false;
			// With only one page, the button is neither updated nor drawn, and the page never
			// changes.
			if (MaxPages > 0)
			{
				Boolean Pressed = pagebutton.UpdatePageButton(MultiTouchTapArray, DeltaTime, PageButtonPosition + new Vector2(buttonsScrollLerper.Value, 0));


				// During a cycle, taps are ignored. Once the lerp value reaches exactly
				// -`ScrollVal`, the slide-in is restarted from `ScrollVal` and the change is
				// reported.
				if (Cycling)
				{
					Pressed = false;
					if (buttonsScrollLerper.Value == -ScrollVal)
					{
						buttonsScrollLerper.SetLerp(true, 0, ScrollVal, 3);
						ScrollerChanged = true;
						Cycling = false;
					}
				}
				else if (Pressed)
				{
					// The page is advanced right away, but the owner copies it only when the
					// change is reported at the end of the slide-out.
					Page += 1;

					if (Page > MaxPages)
					{
						Page = 0;
					}
					Cycling = true;

					// Sends the row out to -`ScrollVal`, the side opposite to where it comes in.
					buttonsScrollLerper.SetLerp(false, -ScrollVal, 0, 3);
				}
			}
			return ScrollerChanged;
		}

		public void drawPageManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, float HorizontalParentSCroll)
		{
			if (MaxPages > 0)
			{
				// The button rides on both the page slide and the parent's horizontal scroll.
				pagebutton.DrawPageButton(pointspritebatch, SpriteSheet, GameFont, PageButtonPosition + new Vector2(buttonsScrollLerper.Value + HorizontalParentSCroll,0));
			}
		}
	}

	/// <summary>
	/// Reuses the back/OK button with its arrow look as the page-flip control.
	/// </summary>
	class PageButton
	{
		BackOKButton backokbutton;
		public PageButton(Player localplayer)
		{
			backokbutton = new BackOKButton(localplayer);
			backokbutton.SetArrow(localplayer);
			backokbutton.Back_OKButton.SetButtonType(true);
		}
		public Boolean UpdatePageButton(Vector2[] MultiTouchTapArray, float DeltaTime, Vector2 OffsetFromZero)
		{
			// The button position passed in from `PagaManager` already includes the page slide
			// offset.
			Boolean Returnvalue = this.backokbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime, OffsetFromZero);

			return Returnvalue;
		}

		public void DrawPageButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 OffsetFromZero)
		{
			backokbutton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, OffsetFromZero);
		}
	}
}
