using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice
{
	/// <summary>
	/// Splits a given width into equal columns and scales the items to fit them; rows are as tall
	/// as a scaled item.
	/// </summary>
	class GridConstructor
	{

		/// <summary>
		/// The item scale, this scale each item to fit inside the grid.
		/// </summary>
		public float ItemScale;

		/// <summary>
		/// The total rows in the grid starting at 0;
		/// </summary>
		public int TotalRows;

		/// <summary>
		/// The total columns of items in the grid starting at 0..
		/// </summary>
		public int TotalColumns;

		/// <summary>
		/// The height of the rows based upon dividing the given width of the grid deciding upon the number of columns.
		/// </summary>
		public float RowHeight;

		/// <summary>
		/// Gets a location for object at 0/0 to object TotalRows*TotalColumns...
		/// </summary>
		public Vector2[] GridLocations;

		Vector2 [] GridArrayIndex_X_Y;


		/// <summary>
		/// Both counts must be above zero; zero columns gives a division by zero and a width of
		/// infinity.
		/// </summary>
		public void SetUpGrid(float TotalGridWidth,int X_Columns,int Y_Rows,int ItemWidth,int ItemHeight)
		{
			TotalColumns = X_Columns;
			TotalRows = Y_Rows;


			// Slot i is at column i % X_Columns and row i / X_Columns, filling each row left to
			// right before moving down.
			GridArrayIndex_X_Y = new Vector2[TotalRows * TotalColumns];
			GridLocations = new Vector2[TotalRows * TotalColumns];

			//Spec out the width of each column.
			float Itemwidth = TotalGridWidth / X_Columns;
		
			//Use the width of each column as a scaler to make sure the item fits within the column.
			ItemScale = (TotalGridWidth / X_Columns) / ItemWidth;
			// For example, 600 wide with 3 columns and 100×50 items gives 200 px columns, a scale
			// of 2 and rows 100 px high.
			RowHeight = ItemScale * ItemHeight;


			//This Places the 2D grid index in a single array..
			int XGrid = 0;
			int YGrid = 0;

			//Sets up the array of both the slot index and the actual slot location based upon given item .
			for(int i = 0; i < GridLocations.Length; i++)
			{
				GridArrayIndex_X_Y[i] = new Vector2(XGrid,YGrid);
				// Each location is the centre of its cell, measured from the grid's top left
				// corner; in the example above, slot 0 is at (100, 50).
				GridLocations[i] = new Vector2 ((XGrid*Itemwidth) + (Itemwidth*0.5f), YGrid * 
					RowHeight + (RowHeight * 0.5f));

				//Increment X..
				XGrid++;
				if (XGrid >= X_Columns) {
					XGrid = 0;
					YGrid++;
				}
			}

		}
	}
}
