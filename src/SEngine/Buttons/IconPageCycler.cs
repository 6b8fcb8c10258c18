/*
 * Shows icons between two arrow objects one page at a time and animates page changes. The
 * constructor lays the arrows and icons out once along one axis, and optionally in several rows.
 * Icons in the same slot on different pages get the same resting position. Each frame,
 * UpdateIconPageCycler turns taps into an arrow press or a tapped icon index. While a change runs,
 * it calls SetNewPage whenever CycleLerper reaches its target. DrawIconPageCycler shifts the
 * current page by FullLength times the lerp value, fades icons during the outgoing slide, and
 * returns per-slot positions, alphas and indices.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Utils;

namespace SEngine.Buttons
{
    public class IconPageCycler
    {
        private int Page;
        /// <summary>
        /// (1,0) for a horizontal layout or (0,1) for a vertical one; multiplying by it keeps only
        /// the layout axis of a size or gap.
        /// </summary>
        private Vector2 PosMultiplier;
        private int IconsPerPage;
		/// <summary>
		/// Ends up as the span from the first arrow to the second; DrawIconPageCycler scales it by
		/// the lerp value to get the slide offset.
		/// </summary>
		private Vector2 FullLength;

		public bool PageIsCycling;

		public GameObject ArrowAlpha;

        /// <summary>
        /// The caller's icon objects; the constructor overwrites their vLocation and drawing
        /// overwrites their fAlpha.
        /// </summary>
        private GameObject[] IconsGhostCopy;
        private GameObject UpOrLeftArrowGhostCopy;
        private GameObject DownOrRightArrow_GhostCopy;
        private LerpHandler_Float CycleLerper;
        /// <summary>
        /// After the constructor this is one slot step along the axis, icon size plus the unscaled
        /// gap, and it drives the fade distances.
        /// </summary>
        private Vector2 IconSize;
        /// <summary>
        /// True when the current change came from the second arrow; selects the fade rule in
        /// DrawIconPageCycler.
        /// </summary>
        private bool ScrollingBackNotForward;
        private bool AllAlphasAtZeroCanSkipLerpThisFrame;
        /// <summary>
        /// Per-slot outputs of DrawIconPageCycler, IconsPerPage * RowCount long; alpha -1 and id -1
        /// mark slots with no icon.
        /// </summary>
        private Vector2[] PositionsForIcons;
        private float[] AlphaMultipliersForIcons;
        private int[] ArrayIDForIcon;
        private int RowCount;
        private Vector2 RowOffset;

		public IconPageCycler(GameObject[] _Icons, bool IsVertical, GameObject _UpOrLeftArrow, GameObject _DownOrRightArrow, int _IconsPerPage, Vector2 Position, bool PositionIsFirstArrow_NotCentre, float GapBetweenIcons, float ExtraGapBetweenArrows, int _RowCount = 1)
        {
            RowCount = _RowCount;
            Vector2 TempIconSize = Vector2.Zero;
            Vector2 StartPosition = Position;

            ArrowAlpha = new GameObject();
			AllAlphasAtZeroCanSkipLerpThisFrame = false;
			IconsPerPage = _IconsPerPage;
            CycleLerper = new LerpHandler_Float();
            CycleLerper.EaseInSpeed = 1f;
            DownOrRightArrow_GhostCopy = _DownOrRightArrow;
            UpOrLeftArrowGhostCopy = _UpOrLeftArrow;
            IconsGhostCopy = _Icons;
            PageIsCycling = false;
			FullLength = Position;

			UpOrLeftArrowGhostCopy.vLocation = Position;


            PosMultiplier = new Vector2(1f, 0f);
            if (IsVertical)
                PosMultiplier = new Vector2(0f, 1f);


            // Arrow extent along the layout axis only, using the first arrow's size and scale and
            // the screen ratio; half is stepped before the first icon and half after the last.
            Vector2 TempArrowSize = new Vector2(UpOrLeftArrowGhostCopy.DrawRect.Width, UpOrLeftArrowGhostCopy.DrawRect.Height) * new Vector2(UpOrLeftArrowGhostCopy.scale, UpOrLeftArrowGhostCopy.scale);
            TempArrowSize = TempArrowSize * PosMultiplier * Sengine.ScreenRatioUpwardsMultiplier;
            Position += TempArrowSize * 0.5f;
            Position += (new Vector2(ExtraGapBetweenArrows, ExtraGapBetweenArrows) * PosMultiplier) * Sengine.ScreenRatioUpwardsMultiplier;



            IconSize = Vector2.Zero;



            if (IconsGhostCopy.Length > 0)
            {
                // The first icon's scaled size sets the step for every slot.
                TempIconSize = IconsGhostCopy[0].scale * new Vector2(IconsGhostCopy[0].DrawRect.Width, IconsGhostCopy[0].DrawRect.Height);
                IconSize = TempIconSize * PosMultiplier;
                // Only the Y part is scaled by the screen ratio here; a horizontal layout's X step
                // stays unscaled.
                IconSize.Y = IconSize.Y * Sengine.ScreenRatioUpwardsMultiplier.Y;
            }

            Position += (new Vector2(GapBetweenIcons, GapBetweenIcons) * PosMultiplier) * Sengine.ScreenRatioUpwardsMultiplier;



            // Each slot centre lies half an icon past the previous gap. Example with ratio 1,
            // start x 0, arrow width 40, extra gap 10, gap 5 and icon width 50: the first centre
            // is 20+10+5+25 = 60 and the next is 60+25+5+25 = 115.
            for (int i = 0; i < IconsPerPage; i++)
            {
                Position += IconSize * 0.5f;


				if (i < IconsGhostCopy.Length)
				{
					IconsGhostCopy[i].vLocation = Position;

					// Icons with the same slot on later pages get the same position, so only one
					// page's worth of positions is needed for drawing and taps.
					for (int j = i + IconsPerPage; j < IconsGhostCopy.Length; j += IconsPerPage)
						IconsGhostCopy[j].vLocation = Position;
				}
                Position += IconSize * 0.5f;

                Position += (new Vector2(GapBetweenIcons, GapBetweenIcons) * PosMultiplier ) * Sengine.ScreenRatioUpwardsMultiplier;
            }


            Position += TempArrowSize * 0.5f;
            Position += (new Vector2(ExtraGapBetweenArrows, ExtraGapBetweenArrows) * PosMultiplier) * Sengine.ScreenRatioUpwardsMultiplier;
            DownOrRightArrow_GhostCopy.vLocation = Position;
            // End minus start, so FullLength is the distance from the first arrow to the second
            // along the axis.
            FullLength = Position - FullLength;


            IconSize = IconSize + new Vector2(GapBetweenIcons, GapBetweenIcons) * PosMultiplier;
            PositionsForIcons = new Vector2[IconsPerPage * RowCount];
            AlphaMultipliersForIcons = new float[IconsPerPage * RowCount];
            ArrayIDForIcon = new int[IconsPerPage * RowCount];



            // This shifts everything by half of start minus end, making the passed Position the
            // midpoint between the arrows. Example: arrows at x 100 and 500 shift by -200 to -100
            // and 300, centred on 100.
            if (PositionIsFirstArrow_NotCentre == false)
            {
                Vector2 NewOffset = StartPosition - Position;

                NewOffset = NewOffset * 0.5f;

                for (int i = 0; i < IconsGhostCopy.Length; i++)
                {
                    IconsGhostCopy[i].vLocation = IconsGhostCopy[i].vLocation + NewOffset;
                }

                UpOrLeftArrowGhostCopy.vLocation = UpOrLeftArrowGhostCopy.vLocation + NewOffset;
                DownOrRightArrow_GhostCopy.vLocation = DownOrRightArrow_GhostCopy.vLocation + NewOffset;
            }



            if (RowCount > 1)
            {
                Vector2 OtherDirectionMultiplier = new Vector2(PosMultiplier.Y, PosMultiplier.X);
                // The step between rows runs across the layout axis: icon size plus gap on the
                // other axis, scaled by the screen ratio.
                RowOffset = OtherDirectionMultiplier * (TempIconSize + new Vector2(GapBetweenIcons, GapBetweenIcons));
                RowOffset *= Sengine.ScreenRatioUpwardsMultiplier;

                Vector2 BaseOffset = RowOffset;

                int CountedForRowcount = 0;
                int NumberOfRows = 0;



                for (int i = 0; i < IconsPerPage * RowCount; i++)
                {
                    if (i < IconsGhostCopy.Length)
                    {
                        CountedForRowcount++;
                        // The first page's icons are counted in order; after every IconsPerPage of
                        // them the offset grows by one row, so row k sits (k+1) row steps out.
                        if (CountedForRowcount > IconsPerPage)
                        {
                            NumberOfRows++;
                            RowOffset += BaseOffset;
                            CountedForRowcount = 1;
                        }

                        IconsGhostCopy[i].vLocation += RowOffset;
                    }
                }

                // The final accumulated offset, times 0.75, is then subtracted from all of them.
                // Example with two full rows and a 60 step: the rows at +60 and +120 move to -30
                // and +30, either side of the original line.
                RowOffset = RowOffset * 0.75f;


                for (int i = 0; i < IconsPerPage * RowCount; i++)
                {
                    if (i < IconsGhostCopy.Length)
                    {
                        IconsGhostCopy[i].vLocation -= RowOffset;


                        // The finished first-page positions are copied to the matching icons on
                        // every later page.
                        for (int j = i + (IconsPerPage * RowCount); j < IconsGhostCopy.Length; j += (IconsPerPage * RowCount))
                            IconsGhostCopy[j].vLocation = IconsGhostCopy[i].vLocation;
                    }

                }
            }
        }





        public bool UpdateIconPageCycler(Vector2[] MultiTouchTapArray, float DeltaTime, out int IconTapped, Vector2 Offset)
        {
            bool TouchHasBeenTutilizedx = false;

            ArrowAlpha.UpdateColours(DeltaTime);

            // The lerp runs at 1.5 times frame time.
            CycleLerper.UpdateLerpHandler(DeltaTime * 1.5f);


            bool GoDown = false;
            bool GoUp = false;
            IconTapped = -1;


            if (PageIsCycling == false)
            {
                // Only the first hit in a call counts; once TouchHasBeenTutilizedx is true, no
                // other tap or target is tested.
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    if (MultiTouchTapArray[i].X >= 0)
                    {
                        if (TouchHasBeenTutilizedx == false)
                        {

                            // The first arrow sets GoDown and the second sets GoUp; CyclePage
                            // receives GoDown as its GoUp argument.
                            TouchHasBeenTutilizedx = CheckCollision(UpOrLeftArrowGhostCopy, MultiTouchTapArray[i], Offset);

                            if (TouchHasBeenTutilizedx == true)
                                GoDown = true;
                        }




                        if (TouchHasBeenTutilizedx == false)
                        {
                            TouchHasBeenTutilizedx = CheckCollision(DownOrRightArrow_GhostCopy, MultiTouchTapArray[i], Offset);


                            if (TouchHasBeenTutilizedx == true)
                                GoUp = true;
                        }

                        // Taps are tested against indices from the first page because later pages
                        // share those positions. The hit is mapped to the real index by adding the
                        // page start, and slots past the last icon are skipped.
                        for (int j = 0; j < IconsPerPage * RowCount && j + (IconsPerPage * RowCount * Page) < IconsGhostCopy.Length; j++)
                        {
                            if (TouchHasBeenTutilizedx == false)
                            {
                                TouchHasBeenTutilizedx = CheckCollision(IconsGhostCopy[j], MultiTouchTapArray[i], Offset);

                                if (TouchHasBeenTutilizedx)
                                {
                                    IconTapped = (j + (IconsPerPage * RowCount * Page));
                                }
                            }
                        }
                    }
                }


                if ((GoDown == true || GoUp == true ) || (AllAlphasAtZeroCanSkipLerpThisFrame == true && (GoDown == true || GoUp == true)))
                    CyclePage(GoDown);

            }
            else
            {

                // Each half of a page change ends when the lerp reaches its target; SetNewPage
                // decides what follows.
                if (CycleLerper.Value == CycleLerper.TargetValue)
                {
                    SetNewPage();
                }

            }

            return TouchHasBeenTutilizedx;
        }





		/// <summary>
		/// Runs at the end of each half of a change. A nonzero value ends the outgoing slide, so
		/// the page is switched and an incoming slide is started. A zero value ends the incoming
		/// slide and stops cycling. It sets the arrow alpha with 0 then 1, the reverse of
		/// CyclePage's call.
		/// </summary>
		private void SetNewPage()
		{

			ArrowAlpha.SetAlpha(true, 0.1f, 0f, 1f);
			AllAlphasAtZeroCanSkipLerpThisFrame = false;
			// A positive value comes from a first-arrow press and moves back one page, wrapping to
			// the last.
			if (CycleLerper.Value > 0f)
			{

				Page--;

				if (Page < 0)
				{
					// This finds the last page index. Example with 6 per page: 10 icons gives 10/6
					// = 1, page 1 holding icons 6 to 9; 12 icons divides exactly, so 2 is lowered
					// to 1.
					float Decimal = (IconsGhostCopy.Length / (float)(IconsPerPage * RowCount));
					Page = (IconsGhostCopy.Length / (IconsPerPage * RowCount));
					if (Decimal % 1f == 0)
					{
						if (Page > 0)
							Page--;
					}
				}

				// The new page starts on the opposite side with -1 and 0 as the lerp's values.
				// Reaching 0 later lands in the final else and ends the cycle.
				CycleLerper.SetLerp(true, -1f, 0f, 3f, true);
			}
			else if (CycleLerper.Value < 0f)
			{
				Page++;


				// A negative value comes from a second-arrow press; moving past the last icon
				// wraps to page 0.
				if (Page * IconsPerPage * RowCount >= IconsGhostCopy.Length)
				{
					Page = 0;
				}

				CycleLerper.SetLerp(true, 1f, 0f, 3f, true);
			}
			else
			{
				PageIsCycling = false;
			}
		}


		/// <summary>
		/// Starts the outgoing slide with 0 and 1 (first arrow) or 0 and -1 (second arrow) as the
		/// lerp's values. It also marks the cycler as busy, so taps are ignored until SetNewPage
		/// clears it.
		/// </summary>
		private void CyclePage(bool GoUp)
		{
			AllAlphasAtZeroCanSkipLerpThisFrame = false;
			PageIsCycling = true;

			if (GoUp == true)
			{
				CycleLerper.SetLerp(false, 0f, 1f, 2f, false);
				ScrollingBackNotForward = false;
			}
			else
			{
				CycleLerper.SetLerp(false, 0f, -1f, 2f, false);
				ScrollingBackNotForward = true;
			}

			ArrowAlpha.SetAlpha(true, 0.1f, 1f, 0f);
		}


		/// <summary>
		/// Tests against the resting position plus Offset, without any slide offset; taps are only
		/// read while no change is running.
		/// </summary>
		private bool CheckCollision(GameObject GO, Vector2 TouchLocation, Vector2 Offset)
        {


            return MathStuff.CheckPointCollision(true, GO.vLocation + Offset, GO.scale, GO.DrawRect.Width, GO.DrawRect.Height,
                                                  TouchLocation);
        }



        public void DrawIconPageCycler(SpriteBatch pointspritebatch, Texture2D SpriteSheetForIcons, Texture2D SpriteSheetForArrows, Vector2 Offset, out int[] _ArrayIDForIcon, out float[] _AlphaMultipliersForIcons, out Vector2[] _PositionsForIcons, bool DrawIcons, bool DrawArrows)
        {
            // Every slot is reset first, so slots without an icon keep the -1 markers.
            for (var i = 0; i < IconsPerPage * RowCount; i++)
            {
                PositionsForIcons[i] = Vector2.Zero;
                AlphaMultipliersForIcons[i] = -1f;
                ArrayIDForIcon[i] = -1;
            }



            if (DrawArrows)
            {
                UpOrLeftArrowGhostCopy.fAlpha = ArrowAlpha.fAlpha;
                DownOrRightArrow_GhostCopy.fAlpha = ArrowAlpha.fAlpha;

                UpOrLeftArrowGhostCopy.Draw(pointspritebatch, SpriteSheetForArrows, Offset);
                DownOrRightArrow_GhostCopy.Draw(pointspritebatch, SpriteSheetForArrows, Offset);
            }




            // Index of the first icon on the current page; slot i shows icon i + VisualPage.
            int VisualPage = (Page * IconsPerPage * RowCount);

			AllAlphasAtZeroCanSkipLerpThisFrame = true;
			for (int i = 0; i < (IconsPerPage * RowCount) ; i++)
            {
                float AlphaMultiplier = 1f;

                // The slide offset is the arrow-to-arrow span times the lerp value, so at value 1
                // the page has moved by the full span.
                Vector2 FrameMultiplier = FullLength * CycleLerper.Value;
                if (FrameMultiplier != Vector2.Zero)
                {

                    float IconSizeScaler = IconSize.Length();

                    if (ScrollingBackNotForward == true)
                    {


                        Vector2 CurrentPerIconOffset = i * IconSize;
                        float IconDistanceFromRight = (FrameMultiplier - CurrentPerIconOffset).Length();

                        // For a backward change, slot i fades once the slide passes i slot steps.
                        // Example with a step of 100 and a slide of 150: slot 0 is at 0, slot 1 at
                        // (100-50)/100 = 0.5, and slot 2 stays at 1.
                        IconDistanceFromRight = FrameMultiplier.Length() - CurrentPerIconOffset.Length();


                        // The value's sign check limits fading to the outgoing half; during the
                        // incoming half the value has the other sign and icons draw at full alpha.
                        if (IconDistanceFromRight > 0 && CycleLerper.Value < 0)
                        {
                            if (IconDistanceFromRight > IconSizeScaler)
                                AlphaMultiplier = 0f;
                            else
                                AlphaMultiplier = (IconSizeScaler - IconDistanceFromRight) / IconSizeScaler;

                        }
                    }
                    else
                    {

                        float IconDistanceFromLeft = (FrameMultiplier).Length();

                        // For a forward change, the last slot fades first. Example with
                        // IconsPerPage 4, a step of 100 and a slide of 150: slot 3 gets 0, slot 2
                        // gets 0.5, and slot 1 stays at 1. The threshold counts IconsPerPage, not
                        // IconsPerPage * RowCount.
                        if (IconDistanceFromLeft > (IconsPerPage - 1 - i) * (float)IconSizeScaler && CycleLerper.Value > 0)
                        {
                            float AlphaDifference = IconDistanceFromLeft - ((IconsPerPage - 1 - i) * IconSizeScaler);
                            if (AlphaDifference > IconSizeScaler)
                                AlphaMultiplier = 0f;
                            else
                                AlphaMultiplier = (IconSizeScaler - AlphaDifference) / IconSizeScaler;
                        }


                    }
                }


                if (i + VisualPage < IconsGhostCopy.Length)
                {

                    if (AlphaMultiplier > 0f)
                        AllAlphasAtZeroCanSkipLerpThisFrame = false;

                    // Reported positions include Offset and the current slide, matching where the
                    // icon is drawn.
                    PositionsForIcons[i] = IconsGhostCopy[i + VisualPage].vLocation + Offset + FrameMultiplier;
                    AlphaMultipliersForIcons[i] = AlphaMultiplier;
					ArrayIDForIcon[i] = i + VisualPage;

                    if (DrawIcons)
                    {
                        IconsGhostCopy[i + VisualPage].fAlpha = AlphaMultiplier;
                        IconsGhostCopy[i + VisualPage].Draw(pointspritebatch, SpriteSheetForIcons, Offset + FrameMultiplier);
                    }
                }
            }

            // The out parameters are the internal arrays themselves, so the next call overwrites
            // what the caller received.
            _PositionsForIcons = PositionsForIcons;
            _ArrayIDForIcon = ArrayIDForIcon;
            _AlphaMultipliersForIcons = AlphaMultipliersForIcons;

        }
    }
}
