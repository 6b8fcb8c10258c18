	/*
	 * Builds and runs a scrollable table. DisplayContainer owns a list of RowContainer rows, and
	 * each row holds one CellEntity per cell. It also owns a spring-drag zone manager that
	 * supplies a vertical scroll offset, and an optional DisplayBlockButtonManager drawn under the
	 * table. SetPositionsOnRotate lays out the column data and every cell, then limits the scroll
	 * range to the total row height. Each frame, UpdateDisplayContainer passes taps inside the
	 * drag zone to the rows and reports which row and column was pressed, while
	 * DrawDisplayContainer draws only rows whose bottom edge falls in the visible band.
	 */
	using System;
	using System.Collections.Generic;
	using Spring.UI.Column;
	using Spring.UI.Cell;
	using Microsoft.Xna.Framework;
	using SEngine;
	using SEngine.DragHandlers;
	using SEngine.Player;
	using Spring.Comms;
	using Microsoft.Xna.Framework.Graphics;
	using Spring.UI.Colour;
	using Spring.UI.DisplayBlockButton;

	namespace Spring.UI.Containers
	{
		public class DisplayContainer
		{
			/// <summary>
			/// Rows in the order they were added. A row's position here is the Row index every
			/// accessor takes, and it is also the RowIndex given to that row.
			/// </summary>
			List<RowContainer> rows;
			ColumnData columndata;
			TableColourData tablecolourdata;
			/// <summary>
			/// Supplies CurrentOffset, the drag scroll that is added to every row's update and draw
			/// offset. Its limits are rewritten in SetPositionsOnRotate.
			/// </summary>
			SpringDrag_ZoneManager springDragZoneManager;
			/// <summary>
			/// Top-left corner of the rectangle that gates tap forwarding and row culling. DragZone
			/// holds that rectangle's width and height.
			/// </summary>
			Vector2 TopLeftDragZone;
			Vector2 DragZone;
			/// <summary>
			/// Stays null until SetUpTableColourData runs. Button update and draw are skipped while
			/// it is null.
			/// </summary>
			public DisplayBlockButtonManager displayblockbtnmanager;
			/// <summary>
			/// [in, out] TopLeftOfDragZone and DragZone
			/// tells the container we may not want to slide it in 
			/// these areas. and allows it to slide if touches occur outside
			/// </summary>

			public DisplayContainer(float TotalTableWidth, TableColourData _tablecolourdata, 
				Vector2 TopLeftOfDragZone, Vector2 DragZone, 
				bool AutoPadToFill = true)
			{
				tablecolourdata = _tablecolourdata;
				columndata = new ColumnData(TotalTableWidth, AutoPadToFill);
				rows = new List<RowContainer>();
				this.DragZone = DragZone;
				this.TopLeftDragZone = TopLeftOfDragZone;
				// The zone manager gets the same rectangle, so dragging and tap gating cover the
				// same area.
				springDragZoneManager = new SpringDrag_ZoneManager(0, TopLeftOfDragZone, DragZone);
			}

			public TableColourData GetTableColourData()
			{
				return tablecolourdata;
			}

			public int GetRowCount()
			{
				return rows.Count;
			}

			public void SetUpTableColourData(Vector3 Colour, Rectangle WhitePixelRect, float Width = 1024)
			{
				// Each call creates a new button bar and replaces any earlier one along with its
				// buttons.
				displayblockbtnmanager = new DisplayBlockButtonManager(Colour, WhitePixelRect, Width);
			}

			public void AddColoumn(float WidthAsPercent, bool ForceSquare = false)
			{
				this.columndata.AddColumn(WidthAsPercent, ForceSquare);
			}

			public void AddRow_callAFterSettingUpColumns(List<CellInfo> CellInfoByRow, string UIDToFindThisRow, bool IsHeading, Rectangle WhitePixelRect)
			{
				// rows.Count is read before Add, so it becomes the new row's zero-based index; the
				// third row added gets index 2, which it later uses to ask the column data for its
				// centre points.
				rows.Add(new RowContainer(CellInfoByRow, UIDToFindThisRow, rows.Count, tablecolourdata, IsHeading, WhitePixelRect));
			}
			/// <summary>
			/// Buttons for submission, changes, etc
			/// </summary>
			/// <param name="BottomOfTableForButtons">does not get offset so set this yourself, call before displaying the table it will display immediately below</param>
			public int UpdateDisplayContainerButtons(Player player, Vector2 Offset, float DeltaTime, float BottomOfTableForButtons)
			{
				if(this.displayblockbtnmanager != null)
				{
					// Only Offset.X is used. The Y position comes from BottomOfTableForButtons, so
					// the buttons do not move with the drag scroll. The result is the pressed
					// button's index, or -1 when the bar is missing.
					return this.displayblockbtnmanager.UpdateDisplayBlockBtnManager(player, DeltaTime, new Vector2(Offset.X, BottomOfTableForButtons));
				}
				return -1;
			}

			public float GetTableWidth()
			{
				
				// Width is measured on the first row only, and is 0 for an empty table.
				if(rows.Count>0)
				{
					return rows[0].GetRowWidth();
				}
				return 0;
			}

			public void UpdateDisplayContainer(Player player, float deltaTime, Vector2 Offset, out int RowPressed, out int ColumnPressed)
			{
				// Drag state is updated first so this frame's CurrentOffset is the one used when
				// hit-testing cells.
				springDragZoneManager.UpdateSpringDrag_ZoneManager(player.touchinput, 100);
				int cellindex = -1;
				ColumnPressed = -1;
				RowPressed = -1;

				// Taps reach the rows only when the first touch's release point lies inside the
				// drag rectangle, edges included; otherwise RowPressed and ColumnPressed stay -1.
				if(
					player.touchinput.ReleaseTapArray[0].X >= this.TopLeftDragZone.X &&
					player.touchinput.ReleaseTapArray[0].X <= this.TopLeftDragZone.X + this.DragZone.X &&
					player.touchinput.ReleaseTapArray[0].Y >= this.TopLeftDragZone.Y &&
					player.touchinput.ReleaseTapArray[0].Y <= this.TopLeftDragZone.Y + this.DragZone.Y)
				{
					for (int i = 0; i < rows.Count; i++)
					{
						// The row writes a pressed cell's index into cellindex. Resetting it to -1
						// after copying stops a later row from reporting the same press, and if
						// several rows report a press the last one wins.
						rows[i].UpdateRowContainer(player, Offset + springDragZoneManager.CurrentOffset, ref cellindex);
						if (cellindex > -1)
						{
							RowPressed = i;
							ColumnPressed = cellindex;
							cellindex = -1;
						}
					}
				
				}
			}

			public void ToggleAllImagesForThisColumn(int Column, int ImageFrame)
			{
				for (int i = 0; i < rows.Count; i++)
				{
					rows[i].ToggleAllImagesForThisColumn(Column, ImageFrame);
				}
			}

			public void ToggleThisImagesForThisColumn(int Row, int Column, int ImageFrame)
			{
				// Touches only the cell at Column in this one row.
				rows[Row].ToggleAllImagesForThisColumn(Column, ImageFrame);
			}

			public void SetAllCheckBoxesForThisColumn(int Column, bool Checked)
			{
				for (int i = 0; i < rows.Count; i++)
				{
					rows[i].SetThisCheckBox(Column, Checked);
				}
			}

			public void SetCheckBoxForThisColumn(int Row, int Column, bool Checked)
			{
				rows[Row].SetThisCheckBox(Column, Checked);
			}

			public void SetColoursForThisCell(int Row, int Column, Vector3 Clr)
			{
				rows[Row].SetColoursForThisCell(Column, Clr);
			}

			public int GetRowsChecked(int checkBoxColumn)
			{
				int checkedrows = 0;
				for (int i = 0; i < rows.Count; i++)
				{
					// Every row must have a cell at checkBoxColumn or the row lookup fails.
					if (rows[i].GetThisCheckBoxState(checkBoxColumn))
					{
						checkedrows++;
					}
				}
				return checkedrows;
			}

			public List<string> GetUIDForAllCheckedEntries(int ColumnWithCheckBoxes)
			{
				List<string> UIDs = new List<string>();
				for (int i = 0; i < rows.Count; i++)
				{
					if(rows[i].GetThisCheckBoxState(ColumnWithCheckBoxes))
					{
						// UIDs come back in row order, one for each checked row.
						UIDs.Add(rows[i].UIDForRow);
					}
				}
				return UIDs;
			}

			public bool GetCheckBoxStateForThisColumn(int Row, int Column)
			{
				return rows[Row].GetThisCheckBoxState(Column);
			}

			public bool AreAnyBoxesCheckedInThisColumn(int Column)
			{
				for (int i = 0; i < rows.Count; i++)
				{
					// Stops at the first checked row found.
					if (rows[i].GetThisCheckBoxState(Column))
					{
						return true;
					}
				}
				return false;
			}

			public string GetRowUID(int Row)
			{
				return rows[Row].UIDForRow;
			}

			public string GetCurrentDisplayString(int Row, int Column)
			{
				return rows[Row].GetCurrentDisplayString(Column);
			}

			public void DrawDisplayContainer(Vector2 Offset, float BottomOfTableForButtons, Texture2D SpriteSheet, SpringFont springFont, SpriteBatch spriteBatch)
			{
				for (int i = 0; i < rows.Count; i++)
				{
					// The row's laid-out Y plus its height plus both the caller's offset and the
					// drag scroll; Y 50, height 40, Offset.Y 0 and scroll -30 give a bottom of 60.
					float row_bottom = rows[i].GetRowYPosition() + rows[i].GetRowHeight() + Offset.Y + this.springDragZoneManager.CurrentOffset.Y;
					// With a zone top of 100, zone height 300 and row height 40, rows whose
					// bottoms fall strictly between 100 and 440 are drawn, so a row partly cut off
					// at the bottom edge still appears.
					if (row_bottom > this.TopLeftDragZone.Y && row_bottom < (this.TopLeftDragZone.Y + this.DragZone.Y + rows[i].GetRowHeight()))
					{
						rows[i].DrawRowContainer(Offset + this.springDragZoneManager.CurrentOffset, SpriteSheet, springFont, spriteBatch);
					}
				}
				if (this.displayblockbtnmanager != null)
				{
					this.displayblockbtnmanager.DrawDisplayBlockBtnManager(new Vector2(Offset.X, BottomOfTableForButtons), spriteBatch, SpriteSheet, springFont);
				}
			}

			public Vector2 GetBuffer()
			{
				return this.columndata.GetBuffer();
			}

			public void SetPositionsOnRotate()
			{
				// Column data is laid out first using the row count, because each row then reads
				// its scales and centre points from it.
				columndata.SetPositionsOnRotate(rows.Count);
				float YOffset = 0;
				float XOffset = 0;
				float rowtotal = 0;
				for (int i = 0; i < rows.Count; i++)
				{
					rows[i].SetPositionsOnRotate(columndata);
					// rowtotal is the sum of each row's height plus the row spacing.
					rowtotal += rows[i].GetRowHeight() + columndata.GetRowSpacing();
				}

				if (displayblockbtnmanager != null)
				{
					displayblockbtnmanager.SetPocitionsOnRotate();
				}

				// When the rows are taller than the zone, the scroll may go up by the overflow.
				// Rows totalling 500 in a 300-high zone allow offsets from -200 to 0; otherwise
				// the range is pinned at 0.
				if (rowtotal > DragZone.Y)
				{
					float down = rowtotal - DragZone.Y;
					float up = -down;
					springDragZoneManager.OverWriteMinMax(up, YOffset);
				}
				else
				{
					springDragZoneManager.OverWriteMinMax(
						0, YOffset
					);
				}

			}
			


		}

		/// <summary>
		/// One table row, building a CellEntity for each CellInfo and giving each cell its row
		/// index and column index.
		/// </summary>
		class RowContainer
		{
			int RowIndex;
			Vector2 RowOrigin;
			List<CellEntity> Cells;
			bool IsHeading;
			public string UIDForRow;
			public RowContainer(List<CellInfo> CellInfoByRow, string UIDToFindThisRow, int _RowIndex, TableColourData tablecolourdata, bool _IsHeading , Rectangle WhitePixelRect)
			{
				UIDForRow = UIDToFindThisRow;
				RowIndex = _RowIndex;
				IsHeading = _IsHeading;
				this.Cells = new List<CellEntity>();
				for (int i = 0; i < CellInfoByRow.Count; i++)
				{
					CellEntity c = new CellEntity(CellInfoByRow[i], IsHeading, RowIndex, i, tablecolourdata, WhitePixelRect);
					Cells.Add(c);
				}
			}

			public void UpdateRowContainer(Player player, Vector2 Offset, ref int CellIndexPressed)
			{
				
				for (int i = 0; i < Cells.Count; i++)
				{
					bool CellPressed = Cells[i].UpdateCell(player, Offset);
					if (CellPressed)
					{
						// A cell that was not pressed leaves the value unchanged, and among
						// pressed cells the last one wins.
						CellIndexPressed = i;
					}
				}
				
			}

			public void ToggleAllImagesForThisColumn(int Column, int ImageFrame)
			{
				// Toggles only this row's cell at Column.
				Cells[Column].ToggleImage(ImageFrame);
			}

			public void SetColoursForThisCell(int Column, Vector3 Clr)
			{
				Cells[Column].SetAllColours(Clr);
			}

			public void SetThisCheckBox(int Column, bool IsChecked)
			{
				Cells[Column].SetCheckBox(IsChecked);
			}

			public bool GetThisCheckBoxState(int Column)
			{
				return Cells[Column].GetCheckBoxState();
			}

			public string GetCurrentDisplayString(int Column)
			{
				return Cells[Column].GetCurrentDisplayString();
			}

			public void DrawRowContainer(Vector2 Offset, Texture2D SpriteSheet, SpringFont pixelfont, SpriteBatch pointspritebatch)
			{
				for (int i = 0; i < Cells.Count; i++)
				{
					Cells[i].DrawCell(Offset , SpriteSheet, pixelfont, pointspritebatch);
				}
			}

			public float GetRowYPosition()
			{
				// The first cell's Y stands for the row's Y, so the row needs at least one cell.
				return this.Cells[0].vLocation.Y;
			}

			public float GetRowHeight()
			{
				return Cells[0].GetCellDimension().Y;
			}

			public float GetRowWidth()
			{
				if(Cells.Count == 0)
				{
					return 0;
				}
				if (Cells.Count == 1)
				{
					return Cells[0].GetCellWidth();
				}
				// Treats each vLocation as a cell centre and adds half of each end cell's width.
				// Cells at X 100 and 500 with widths 200 and 100 give 400 + 100 + 50 = 550.
				float width =Cells[Cells.Count-1].vLocation.X - Cells[0].vLocation.X;
				width += Cells[0].GetCellWidth() * 0.5f ;
				width += Cells[Cells.Count - 1].GetCellWidth() * 0.5f;
				return width;
			}

			public void SetPositionsOnRotate(ColumnData columndata)
			{
				for (int i = 0; i < Cells.Count; i++)
				{
					// Each cell i gets column i's scale and the centre point for column i in this
					// row.
					Cells[i].SetPositionsOnRotate( columndata.GetVScale(i), columndata.GetCenterPoint(i, RowIndex));
				}
			}
		}
	}
