/*
 * Edits a single 8×8 character with the mouse on a grid of 30-pixel cells, and turns that
 * character, or a font of 256 rows, into hex dump, BASIC or assembler text. While the left button
 * is dragged, Letter_Bits_E is restored from Letter_Bits_S and the current shape is marked in it
 * as a preview. On release, the shape is either toggled in Letter_Bits_S (inverse mode) or written
 * into Letter_Bits_E with 1, and then the preview bitmap and the export text are refreshed. Cells
 * hold 1 for set, -1 for cleared and 0 for previewed, and REDRAW_LETTER paints each value with its
 * own brush. The export option, line-number and address handlers finish by calling
 * UPDATE_FONT_EXPORT_DOCUMENT, which rebuilds the text from Letter_Bits or Font_Bits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ORAO_BASKET
{
	public partial class MainForm : Form
	{
		void LETTERMouseMove(object sender, MouseEventArgs e)
		{
			// Only left-button drags preview a shape. Fill Area is left out of the preview below
			// and is applied only on release.
			if (e.Button == MouseButtons.Left)
			{
				// Pixels become cells at 30 pixels per cell, so e.X = 95 gives column 3. The
				// clamps keep the cell inside 0..7 when the drag leaves the grid: e.X = 250 gives
				// 8, which is clamped to 7.
				Letter_end_X = e.X / 30;
				Letter_end_Y = e.Y / 30;

				if (Letter_end_X > 7) Letter_end_X = 7;
				if (Letter_end_Y > 7) Letter_end_Y = 7;
				if (Letter_end_X < 0) Letter_end_X = 0;
				if (Letter_end_Y < 0) Letter_end_Y = 0;

				Letter_delta = 0;

				// Letter_delta_X and Letter_delta_Y hold the drag size from the previous move.
				// When the size has changed, they are updated and Letter_delta is set to 1.
				if (Math.Abs(Letter_start_X - Letter_end_X) - Letter_delta_X != 0 ||
				    Math.Abs(Letter_start_Y - Letter_end_Y) - Letter_delta_Y != 0)
				{
					Letter_delta_X = Math.Abs(Letter_start_X - Letter_end_X);
					Letter_delta_Y = Math.Abs(Letter_start_Y - Letter_end_Y);
					Letter_delta = 1;
				}

				if (Letter_delta >= 0 && Letter_Drawing_Option != "Fill Area")
				{
					// Letter_Bits_E is rebuilt from Letter_Bits_S on every move, so the previous
					// preview vanishes and only the shape for the current end cell is marked.
					for (int q = 0; q < 8; q++)
					{
						for (int r = 0; r < 8; r++)
						{
							Letter_Bits_E[q, r] = Letter_Bits_S[q, r];
						}
					}

					UPDATE_LETTER_BITS_EDGES();

					// Makes the previewed grid the one that REDRAW_LETTER paints.
					Letter_Bits = Letter_Bits_E;

					REDRAW_LETTER();
				}
			}
		}

		void LETTERMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Letter_end_X = e.X / 30;
				Letter_end_Y = e.Y / 30;

				if (Letter_end_X > 7) Letter_end_X = 7;
				if (Letter_end_Y > 7) Letter_end_Y = 7;
				if (Letter_end_X < 0) Letter_end_X = 0;
				if (Letter_end_Y < 0) Letter_end_Y = 0;

				// Inverse mode starts from Letter_Bits_S and toggles the shape's cells there
				// instead of drawing into Letter_Bits_E.
				if (LETTER_Inverse.Checked)
				{
					Letter_Bits = Letter_Bits_S;

					UPDATE_LETTER_BITS();
					REDRAW_LETTER();
				}
				else if (Letter_Drawing_Option == "Fill Area" &&
				         Letter_Bits_S[Letter_start_X, Letter_start_Y] == 1)
				{
					// A fill that starts on a set cell shows Letter_Bits_S unchanged.
					Letter_Bits = Letter_Bits_S;

					REDRAW_LETTER();
				}
				else
				{
					// Otherwise the finished shape is written into Letter_Bits_E: with 1 for most
					// shapes, and with -1 for Rubber and for cleared cells the fill does not
					// reach.
					UPDATE_LETTER_BITS_E();

					Letter_Bits = Letter_Bits_E;
					
					REDRAW_LETTER();
				}

				// Both run after each left-button release, so the 8×8 preview bitmap and the
				// export text follow the grid that the release left in Letter_Bits.
				UPDATE_LETTER_PREVIEW_IMAGE();
				UPDATE_FONT_EXPORT_DOCUMENT();
			}
		}

		/// <summary>
		/// Marks the cells of the shape being dragged in Letter_Bits_E with 0, which REDRAW_LETTER
		/// paints with the edge brush. Rubber instead marks its rectangle with -1, and Point and
		/// Fill Area mark only the start cell. The geometry is the same as in UPDATE_LETTER_BITS_E,
		/// so the preview covers the cells that the release will write.
		/// </summary>
		void UPDATE_LETTER_BITS_EDGES()
		{
			int X1 = Letter_start_X;
			int Y1 = Letter_start_Y;
			int X2 = Letter_end_X;
			int Y2 = Letter_end_Y;
			int temp = 0;

			switch (Letter_Drawing_Option)
			{
				case "Point":
					Letter_Bits_E[X1, Y1] = 0;
					break;
				case "Line":

					// Vertical and horizontal lines swap their ends first so that the loop runs
					// upward through the range.
					if (X1 == X2)
					{
						if (Y1 > Y2)
						{
							temp = Y2;
							Y2 = Y1;
							Y1 = temp;
						}

						for (int Y = Y1; Y <= Y2; Y++)
						{
							Letter_Bits_E[X1, Y] = 0;
						}

						return;
					}

					if (Y1 == Y2)
					{
						if (X1 > X2)
						{
							temp = X2;
							X2 = X1;
							X1 = temp;
						}

						for (int X = X1; X <= X2; X++)
						{
							Letter_Bits_E[X, Y1] = 0;
						}

						return;
					}

					// Diagonal lines step once in X and once in Y per cell, so they follow the
					// 45-degree diagonal and end at column X2 whatever Y2 is. From (5,5) to (2,3)
					// they mark (5,5), (4,4), (3,3) and (2,2). The Y checks stop the walk when it
					// would leave rows 0..7.
					if (X1 > X2 && Y1 > Y2)
					{
						while (X1 != X2 - 1)
						{
							Letter_Bits_E[X1, Y1] = 0;
							X1--;
							Y1--;

							if (Y1 <= -1 || X2 - 1 <= -2)
							{
								break;
							}
						}

						return;
					}

					if (X1 > X2 && Y1 < Y2)
					{
						while (X1 != X2 - 1)
						{
							Letter_Bits_E[X1, Y1] = 0;
							X1--;
							Y1++;

							if (Y1 >= 8 || X2 - 1 <= -2)
							{
								break;
							}
						}

						return;
					}

					if (X1 < X2 && Y1 > Y2)
					{
						while (X1 != X2 + 1)
						{
							Letter_Bits_E[X1, Y1] = 0;
							X1++;
							Y1--;

							if (Y1 <= -1 || X2 + 1 >= 9)
							{
								break;
							}
						}

						return;
					}

					// Remaining case, X1 < X2 and Y1 < Y2: the walk goes down and to the right.
					while (X1 != X2 + 1)
					{
						Letter_Bits_E[X1, Y1] = 0;
						X1++;
						Y1++;

						if (Y1 >= 8 || X2 + 1 >= 9)
						{
							break;
						}
					}

					break;
				case "Rectangle":
					// The corners are sorted first, so that (X1,Y1) is top-left and (X2,Y2) is
					// bottom-right.
					if (X1 > X2)
					{
						temp = X2;
						X2 = X1;
						X1 = temp;
					}

					if (Y1 > Y2)
					{
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}

					// The top and bottom rows include the corners. The side loop skips them by
					// running from Y1 + 1 to Y2 - 1, so a rectangle two rows tall has no side
					// cells.
					for (int X = X1; X <= X2; X++)
					{
						Letter_Bits_E[X, Y1] = 0;
						Letter_Bits_E[X, Y2] = 0;
					}

					for (int Y = Y1 + 1; Y <= Y2 - 1; Y++)
					{
						Letter_Bits_E[X1, Y] = 0;
						Letter_Bits_E[X2, Y] = 0;
					}

					break;
				case "Filled Rectangle":
					if (X1 > X2)
					{
						temp = X2;
						X2 = X1;
						X1 = temp;
					}

					if (Y1 > Y2)
					{
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}

					for (int X = X1; X <= X2; X++)
					{
						for (int Y = Y1; Y <= Y2; Y++)
						{
							Letter_Bits_E[X, Y] = 0;
						}
					}

					break;
				case "Fill Area":
					Letter_Bits_E[X1, Y1] = 0;
					break;
				// Rubber previews with -1, the same value that the release writes, rather than
				// with the 0 edge mark.
				case "Rubber":
					if (X1 > X2)
					{
						temp = X2;
						X2 = X1;
						X1 = temp;
					}

					if (Y1 > Y2)
					{
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}

					for (int X = X1; X <= X2; X++)
					{
						for (int Y = Y1; Y <= Y2; Y++)
						{
							Letter_Bits_E[X, Y] = -1;
						}
					}

					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Writes the finished shape into Letter_Bits_E with 1. Rubber clears its rectangle with
		/// -1, and Fill Area floods the cleared region that contains the start cell. The Point,
		/// Line and rectangle geometry matches UPDATE_LETTER_BITS_EDGES.
		/// </summary>
		void UPDATE_LETTER_BITS_E()
		{
			int X1 = Letter_start_X;
			int Y1 = Letter_start_Y;
			int X2 = Letter_end_X;
			int Y2 = Letter_end_Y;
			int temp = 0;

			switch (Letter_Drawing_Option)
			{
				case "Point":
					Letter_Bits_E[X1, Y1] = 1;
					break;
				case "Line":
					if (X1 == X2)
					{
						if (Y1 > Y2)
						{
							temp = Y2;
							Y2 = Y1;
							Y1 = temp;
						}

						for (int Y = Y1; Y <= Y2; Y++)
						{
							Letter_Bits_E[X1, Y] = 1;
						}

						return;
					}

					if (Y1 == Y2)
					{
						if (X1 > X2)
						{
							temp = X2;
							X2 = X1;
							X1 = temp;
						}

						for (int X = X1; X <= X2; X++)
						{
							Letter_Bits_E[X, Y1] = 1;
						}

						return;
					}

					if (X1 > X2 && Y1 > Y2)
					{
						while (X1 != X2 - 1)
						{
							Letter_Bits_E[X1, Y1] = 1;
							X1--;
							Y1--;

							if (Y1 <= -1 || X2 - 1 <= -2)
							{
								break;
							}
						}

						return;
					}
					
					if (X1 > X2 && Y1 < Y2)
					{
						while (X1 != X2 - 1)
						{
							Letter_Bits_E[X1, Y1] = 1;
							X1--;
							Y1++;

							if (Y1 >= 8 || X2 - 1 <= -2)
							{
								break;
							}
						}

						return;
					}

					if (X1 < X2 && Y1 > Y2)
					{
						while (X1 != X2 + 1)
						{
							Letter_Bits_E[X1, Y1] = 1;
							X1++;
							Y1--;

							if (Y1 <= -1 || X2 + 1 >= 9)
							{
								break;
							}
						}

						return;
					}

					while (X1 != X2 + 1)
					{
						Letter_Bits_E[X1, Y1] = 1;
						X1++;
						Y1++;

						if (Y1 >= 8 || X2 + 1 >= 9)
						{
							break;
						}
					}

					break;
				case "Rectangle":
					if (X1 > X2)
					{
						temp = X2;
						X2 = X1;
						X1 = temp;
					}

					if (Y1 > Y2)
					{
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}

					for (int X = X1; X <= X2; X++)
					{
						Letter_Bits_E[X, Y1] = 1;
						Letter_Bits_E[X, Y2] = 1;
					}

					for (int Y = Y1 + 1; Y <= Y2 - 1; Y++)
					{
						Letter_Bits_E[X1, Y] = 1;
						Letter_Bits_E[X2, Y] = 1;
					}

					break;
				case "Filled Rectangle":
					if (X1 > X2)
					{
						temp = X2;
						X2 = X1;
						X1 = temp;
					}

					if (Y1 > Y2)
					{
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}

					for (int X = X1; X <= X2; X++)
					{
						for (int Y = Y1; Y <= Y2; Y++)
						{
							Letter_Bits_E[X, Y] = 1;
						}
					}

					break;
				case "Fill Area":

					// TEMP is the grid surrounded by a one-cell border of -1, so the neighbour
					// checks at x±1 and y±1 never leave the array. Grid cell (x,y) is stored at
					// TEMP[x+1, y+1].
					int[,] TEMP = new int[10, 10];
					
					for (int x = 0; x < 10; x++)
					{
						for (int y = 0; y < 10; y++)
						{
							TEMP[x, y] = -1;
						}
					}

					// Only cleared cells (-1) become fillable (0). Every other cell stays -1 and
					// acts as a wall.
					for(int x = 0; x < 8; x++)
					{
						for (int y = 0; y < 8; y++)
						{
							if (Letter_Bits_E[x, y] == -1)
							{
								TEMP[x + 1, y + 1] = 0;
							}
						}
					}

					Boolean MORE_DONE = true;

					// The start cell is seeded as filled even when it is not a cleared cell.
					TEMP[X1 + 1, Y1 + 1] = 1;

					// Each pass spreads 1 into the four neighbours of every filled cell, and
					// passes repeat until one changes nothing. The fill therefore reaches every
					// cleared cell connected to the start, but never across a diagonal.
					while (MORE_DONE)
					{
						MORE_DONE = false;

						for (int x = 1; x < 9; x++)
						{
							for (int y = 1; y < 9; y++)
							{
								if (TEMP[x, y] == 1)
								{
									if (TEMP[x + 1, y] == 0)
									{
										TEMP[x + 1, y] = 1;
										MORE_DONE = true;
									}
									
									if (TEMP[x, y + 1] == 0)
									{
										TEMP[x, y + 1] = 1;
										MORE_DONE = true;
									}
									
									if (TEMP[x - 1, y] == 0)
									{
										TEMP[x - 1, y] = 1;
										MORE_DONE = true;
									}
									
									if (TEMP[x, y - 1] == 0)
									{
										TEMP[x, y - 1] = 1;
										MORE_DONE = true;
									}
								}
							}
						}
					}

					// Cells still at 0 were cleared but not reached, so they go back to -1. All
					// other cells, filled cells and walls alike, are written as 1.
					for (int x = 1; x < 9; x++)
					{
						for (int y = 1; y < 9; y++)
						{
							if (TEMP[x, y] == 0)
							{
								Letter_Bits_E[x - 1, y - 1] = -1;
							}
							else
							{
								Letter_Bits_E[x - 1, y - 1] = 1;
							}
						}
					}

					break;
				case "Rubber":
					if (X1 > X2)
					{
						temp = X2;
						X2 = X1;
						X1 = temp;
					}

					if (Y1 > Y2)
					{
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}

					for (int X = X1; X <= X2; X++)
					{
						for (int Y = Y1; Y <= Y2; Y++)
						{
							Letter_Bits_E[X, Y] = -1;
						}
					}
					
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Toggles the shape's cells in Letter_Bits by negating them, so 1 and -1 swap and 0 stays
		/// 0. Rubber still clears its rectangle to -1. Called in inverse mode after Letter_Bits has
		/// been set to Letter_Bits_S.
		/// </summary>
		void UPDATE_LETTER_BITS()
		{
			int X1 = Letter_start_X;
			int Y1 = Letter_start_Y;
			int X2 = Letter_end_X;
			int Y2 = Letter_end_Y;
			int temp = 0;

			switch (Letter_Drawing_Option)
			{
				case "Point":
					Letter_Bits[X1, Y1] = 0 - Letter_Bits[X1, Y1];
					break;
				case "Line":
					if (X1 == X2)
					{
						if (Y1 > Y2)
						{
							temp = Y2;
							Y2 = Y1;
							Y1 = temp;
						}

						for (int Y = Y1; Y <= Y2; Y++)
						{
							Letter_Bits[X1, Y] = 0 - Letter_Bits[X1, Y];
						}

						return;
					}

					if (Y1 == Y2)
					{
						if (X1 > X2)
						{
							temp = X2;
							X2 = X1;
							X1 = temp;
						}

						for (int X = X1; X <= X2; X++)
						{
							Letter_Bits[X, Y1] = 0 - Letter_Bits[X, Y1];
						}

						return;
					}

					if (X1 > X2 && Y1 > Y2)
					{
						while (X1 != X2 - 1)
						{
							Letter_Bits[X1, Y1] = 0 - Letter_Bits[X1, Y1];

							X1--;
							Y1--;

							if (Y1 <= -1 || X2 - 1 <= -2)
							{
								break;
							}
						}

						return;
					}

					if (X1 > X2 && Y1 < Y2)
					{
						while (X1 != X2 - 1)
						{
							Letter_Bits[X1, Y1] = 0 - Letter_Bits[X1, Y1];

							X1--;
							Y1++;

							if (Y1 >= 8 || X2 - 1 <= -2)
							{
								break;
							}
						}

						return;
					}

					if (X1 < X2 && Y1 > Y2)
					{
						while (X1 != X2 + 1)
						{
							Letter_Bits[X1, Y1] = 0 - Letter_Bits[X1, Y1];

							X1++;
							Y1--;

							if (Y1 <= -1 || X2 + 1 >= 9)
							{
								break;
							}
						}

						return;
					}

					while (X1 != X2 + 1)
					{
						Letter_Bits[X1, Y1] = 0 - Letter_Bits[X1, Y1];

						X1++;
						Y1++;

						if (Y1 >= 8 || X2 + 1 >= 9)
						{
							break;
						}
					}

					break;
				case "Rectangle":
					if (X1 > X2)
					{
						temp = X2;
						X2 = X1;
						X1 = temp;
					}

					if (Y1 > Y2)
					{
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}

					if (X1 == X2 && Y1 == Y2)
					{
						Letter_Bits[X1, Y1] = 0 - Letter_Bits[X1, Y1];
						return;
					}

					// Rectangles two cells or smaller in either direction have no interior. Toggling
					// each cell once avoids edges that overlap, and so would cancel out.
					if (X2 - X1 <= 1 || Y2 - Y1 <= 1)
					{
						for (int X = X1; X <= X2; X++)
						{
							for (int Y = Y1; Y <= Y2; Y++)
							{
								Letter_Bits[X, Y] = 0 - Letter_Bits[X, Y];
							}
						}

						return;
					}

					for (int X = X1; X <= X2; X++)
					{
						Letter_Bits[X, Y1] = 0 - Letter_Bits[X, Y1];
						
						Letter_Bits[X, Y2] = 0 - Letter_Bits[X, Y2];
					}

					for (int Y = Y1 + 1; Y <= Y2 - 1; Y++)
					{
						Letter_Bits[X1, Y] = 0 - Letter_Bits[X1, Y];
						
						Letter_Bits[X2, Y] = 0 - Letter_Bits[X2, Y];
					}

					break;
				case "Filled Rectangle":
					if (X1 > X2)
					{
						temp = X2;
						X2 = X1;
						X1 = temp;
					}

					if (Y1 > Y2)
					{
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}

					for (int X = X1; X <= X2; X++)
					{
						for (int Y = Y1; Y <= Y2; Y++)
						{
							Letter_Bits[X, Y] = 0 - Letter_Bits[X, Y];
						}
					}

					break;
				case "Fill Area":
					
					// The start cell's value is the one replaced, and every cell connected to it
					// with that value is flipped to its negation. For example, starting on a -1
					// cell turns its whole -1 region into 1.
					int COLOR_TO_REPLACE = Letter_Bits[X1, Y1];
					
					// TEMP holds the grid one cell in from each side. Its border keeps the array
					// default of 0 but lies outside the scanned range 1..8, so the neighbour
					// lookups stay in bounds. Inside that range, 0 marks a reached cell.
					int[,] TEMP = new int[10, 10];
					
					for (int x = 0; x < 8; x++)
					{
						for (int y = 0; y < 8; y++)
						{
							TEMP[x + 1, y + 1] = Letter_Bits[x, y];
						}
					}

					Boolean MORE_DONE = true;

					TEMP[X1 + 1, Y1 + 1] = 0;

					// Passes repeat until none of them marks a new cell, each time spreading into
					// four-way neighbours whose value equals COLOR_TO_REPLACE.
					while (MORE_DONE)
					{
						MORE_DONE = false;

						for (int x = 1; x < 9; x++)
						{
							for (int y = 1; y < 9; y++)
							{
								if (TEMP[x, y] == 0)
								{
									if (TEMP[x + 1, y] == COLOR_TO_REPLACE)
									{
										TEMP[x + 1, y] = 0;
										MORE_DONE = true;
									}
									
									if (TEMP[x, y + 1] == COLOR_TO_REPLACE)
									{
										TEMP[x, y + 1] = 0;
										MORE_DONE = true;
									}
									
									if (TEMP[x - 1, y] == COLOR_TO_REPLACE)
									{
										TEMP[x - 1, y] = 0;
										MORE_DONE = true;
									}
									
									if (TEMP[x, y - 1] == COLOR_TO_REPLACE)
									{
										TEMP[x, y - 1] = 0;
										MORE_DONE = true;
									}
								}
							}
						}
					}

					// Reached cells get the negated start value, and all other cells keep their
					// copied values.
					for (int x = 1; x < 9; x++)
					{
						for (int y = 1; y < 9; y++)
						{
							if (TEMP[x, y] == 0)
							{
								Letter_Bits[x - 1, y - 1] = 0 - COLOR_TO_REPLACE;
							}
							else
							{
								Letter_Bits[x - 1, y - 1] = TEMP[x, y];
							}
						}
					}

					break;
				case "Rubber":
					if (X1 > X2)
					{
						temp = X2;
						X2 = X1;
						X1 = temp;
					}

					if (Y1 > Y2)
					{
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}

					for (int X = X1; X <= X2; X++)
					{
						for (int Y = Y1; Y <= Y2; Y++)
						{
							Letter_Bits[X, Y] = -1;
						}
					}

					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Draws grid lines every 30 pixels across Letter_Table_Width and Letter_Table_Height, then
		/// fills each of the 8×8 cells according to its value: 1 with Letter_Brush, -1 with
		/// Letter_Rubber, 0 with Letter_Edges. A cell with any other value is not filled.
		/// </summary>
		void REDRAW_LETTER()
		{
			int x = 0;
			int y = 0;

			for (x = 0; x <= Letter_Table_Width; x = x + 30)
			{
				Letter_Table.DrawLine(Letter_Pencil, x, y, x, Letter_Table_Height);
			}

			x = 0;
			y = 0;

			for (y = 0; y <= Letter_Table_Height; y = y + 30)
			{
				Letter_Table.DrawLine(Letter_Pencil, x, y, Letter_Table_Width, y);
			}

			x = 0;
			y = 0;

			for (x = 0; x < 8; x++)
			{
				for (y = 0; y < 8; y++)
				{
					if (Letter_Bits[x, y] == 1)
					{
						// Each fill starts one pixel in and is 29 pixels wide, so the grid lines
						// at multiples of 30 stay visible.
						Letter_Table.FillRectangle(Letter_Brush, x*30 + 1, y*30 + 1, 29, 29);
					}
					else if (Letter_Bits[x, y] == -1)
					{
						Letter_Table.FillRectangle(Letter_Rubber, x*30 + 1, y*30 + 1, 29, 29);
					}
					else if (Letter_Bits[x, y] == 0)
					{
						Letter_Table.FillRectangle(Letter_Edges, x*30 + 1, y*30 + 1, 29, 29);
					}
				}
			}
		}

		/// <summary>
		/// Every paint event repaints the whole grid from Letter_Bits.
		/// </summary>
		void LETTERPaint(object sender, PaintEventArgs e)
		{
			REDRAW_LETTER();
		}

		/// <summary>
		/// Sets one bitmap pixel per cell: 1 becomes white, while 0 and -1 become black, so
		/// previewed edge cells show as unset.
		/// </summary>
		void UPDATE_LETTER_PREVIEW_IMAGE()
		{
			for (int y = 0; y < 8; y++)
			{
				for (int x = 0; x < 8; x++)
				{
					if (Letter_Bits[x, y] == 1)
					{
						Letter_Preview.SetPixel(x, y, Color.White);
					}
					else
					{
						Letter_Preview.SetPixel(x, y, Color.Black);
					}
				}
			}

			LETTER_PREVIEW_IMAGE.Image = Letter_Preview;
		}

		/// <summary>
		/// CheckedChanged also fires on the radio button that loses its check, so each format
		/// handler acts only when its own button becomes checked. The hex dump and assembler
		/// formats enable the start-address inputs and disable the BASIC line numbering.
		/// </summary>
		void FONT_HEXDUMP_BUTTONCheckedChanged(object sender, EventArgs e)
		{
			if (FONT_HEXDUMP_BUTTON.Checked == true)
			{
				FONT_EXPORT_GROUP_BOX.Text = "HEX DUMP";
				FONT_SAVE_TAP_DOCUMENT.Text = "Export to assembler TAP document";
				FONT_SET_LINE_NUMBERS.Enabled = false;
				label19.Enabled = false;
				FONT_FIRST_LINE_NUMBER.Enabled = false;
				label20.Enabled = false;
				FONT_STEP.Enabled = false;
				label17.Enabled = true;
				FONT_ASSEMBLER_HEXADECIMAL_ADDRESS.Enabled = true;
				label18.Enabled = true;
				FONT_ASSEMBLER_DECIMAL_ADDRESS.Enabled = true;
				UPDATE_FONT_EXPORT_DOCUMENT();
			}
		}

		void FONT_ASSEMBLER_BUTTONCheckedChanged(object sender, EventArgs e)
		{
			if (FONT_ASSEMBLER_BUTTON.Checked == true)
			{
				FONT_EXPORT_GROUP_BOX.Text = "ASSEMBLER PROGRAM";
				FONT_SAVE_TAP_DOCUMENT.Text = "Export to assembler TAP document";
				FONT_SET_LINE_NUMBERS.Enabled = false;
				label19.Enabled = false;
				FONT_FIRST_LINE_NUMBER.Enabled = false;
				label20.Enabled = false;
				FONT_STEP.Enabled = false;
				label17.Enabled = true;
				FONT_ASSEMBLER_HEXADECIMAL_ADDRESS.Enabled = true;
				label18.Enabled = true;
				FONT_ASSEMBLER_DECIMAL_ADDRESS.Enabled = true;
				UPDATE_FONT_EXPORT_DOCUMENT();
			}
		}

		/// <summary>
		/// BASIC output enables the line-number option, but enables its first-line and step inputs
		/// only when that option is ticked. The address inputs are disabled.
		/// </summary>
		void FONT_BASIC_BUTTONCheckedChanged(object sender, EventArgs e)
		{
			if (FONT_BASIC_BUTTON.Checked == true)
			{
				FONT_EXPORT_GROUP_BOX.Text = "BASIC PROGRAM";
				FONT_SAVE_TAP_DOCUMENT.Text = "Export to basic TAP document";
				FONT_SET_LINE_NUMBERS.Enabled = true;
				if (FONT_SET_LINE_NUMBERS.Checked == true)
				{
					label19.Enabled = true;
					FONT_FIRST_LINE_NUMBER.Enabled = true;
					label20.Enabled = true;
					FONT_STEP.Enabled = true;
				}
				label17.Enabled = false;
				FONT_ASSEMBLER_HEXADECIMAL_ADDRESS.Enabled = false;
				label18.Enabled = false;
				FONT_ASSEMBLER_DECIMAL_ADDRESS.Enabled = false;
				UPDATE_FONT_EXPORT_DOCUMENT();
			}
		}

		void FONT_UPDATE_BUTTONClick(object sender, EventArgs e)
		{
			UPDATE_FONT_EXPORT_DOCUMENT();
		}


		/// <summary>
		/// Rebuilds the export text. The byte list comes from the single letter or from the whole
		/// font, according to FONT_Export_Document, and a hex dump of it is always put into
		/// HEXDUMP. The checked format then decides what FONT_EXPORT_DOCUMENT shows; if no format
		/// is checked, the document keeps its earlier text.
		/// </summary>
		void UPDATE_FONT_EXPORT_DOCUMENT()
		{
			string BYTES = string.Empty;

			if (FONT_Export_Document == "Letter")
			{
				BYTES = COPY_LETTER_BITS_TO_BYTES();
			}
			else
			{
				BYTES = COPY_FONT_BITS_TO_BYTES();
			}

			HEXDUMP.Clear();

			FONT_TO_HEXDUMP to_hexdump = new FONT_TO_HEXDUMP();
			HEXDUMP.Lines = to_hexdump.Convert_TO_HEXDUMP(BYTES, FONT_Start_Address).Split('\n');

			if (FONT_BASIC_BUTTON.Checked)
			{
				FONT_TO_BASIC to_basic = new FONT_TO_BASIC();

				BASIC.Clear();

				// The BASIC conversion also takes the export kind and FONT_Character_Set.
				BASIC.Lines = to_basic.Convert_To_Basic(BYTES, FONT_Export_Document, FONT_Character_Set).Split('\n');

				FONT_EXPORT_DOCUMENT.Lines = BASIC.Lines;

				if (FONT_SET_LINE_NUMBERS.Checked)
				{
					SET_BASIC_PROGRAM_LINE_NUMBERS_FONT();
				}

				// Assigned again after numbering, so the document shows BASIC's lines as they
				// stand after SET_BASIC_PROGRAM_LINE_NUMBERS_FONT has run.
				FONT_EXPORT_DOCUMENT.Lines = BASIC.Lines;

				return;
			}

			if (FONT_HEXDUMP_BUTTON.Checked)
			{
				FONT_EXPORT_DOCUMENT.Lines = HEXDUMP.Lines;

				return;
			}

			if (FONT_ASSEMBLER_BUTTON.Checked)
			{
				ASSEMBLER.Clear();

				FONT_TO_ASSEMBLER to_assembler = new FONT_TO_ASSEMBLER();
				ASSEMBLER.Lines = to_assembler.Convert_TO_ASSEMBLER(BYTES, FONT_Start_Address).Split('\n');

				FONT_EXPORT_DOCUMENT.Lines = ASSEMBLER.Lines;
			}
		}

		/// <summary>
		/// Turns each of the 8 rows into one decimal byte and joins the bytes with commas.
		/// Inserting each cell's digit at the front makes column 0 the lowest bit: a row with only
		/// X = 0 set gives 1, only X = 7 gives 128, and all cells set gives 255. Any value other
		/// than 1 counts as 0.
		/// </summary>
		string COPY_LETTER_BITS_TO_BYTES()
		{
			string BYTES = string.Empty;
			string BINARY = string.Empty;
			int X = 0;
			int Y = 0;

			for (Y = 0; Y < 8; Y++)
			{
				BINARY = string.Empty;

				for (X = 0; X < 8; X++)
				{
					if (Letter_Bits[X, Y] == 1)
					{
						BINARY = BINARY.Insert(0, "1");
					}
					else
					{
						BINARY = BINARY.Insert(0, "0");
					}
				}

				BYTES = BYTES + Convert.ToInt32(BINARY, 2) + ",";
			}

			// Removes the comma added after the last byte.
			BYTES = BYTES.TrimEnd(',');

			return BYTES;
		}

		/// <summary>
		/// Uses the same packing as COPY_LETTER_BITS_TO_BYTES, applied to the 256 rows of
		/// Font_Bits, and returns 256 comma-separated values.
		/// </summary>
		string COPY_FONT_BITS_TO_BYTES()
		{
			string BYTES = string.Empty;
			string BINARY = string.Empty;
			int X = 0;
			int Y = 0;

			for (Y = 0; Y < 256; Y++)
			{
				BINARY = string.Empty;

				for (X = 0; X < 8; X++)
				{
					if (Font_Bits[X, Y] == 1)
					{
						BINARY = BINARY.Insert(0, "1");
					}
					else
					{
						BINARY = BINARY.Insert(0, "0");
					}
				}

				BYTES = BYTES + Convert.ToInt32(BINARY, 2) + ',';
			}

			BYTES = BYTES.TrimEnd(',');

			return BYTES;
		}

		void Letter_ButtonCheckedChanged(object sender, EventArgs e)
		{
			// Any state other than checked selects the whole font for export.
			if (Letter_Button.Checked == true)
			{
				FONT_Export_Document = "Letter";
			}
			else
			{
				FONT_Export_Document = "Font";
			}
			
			UPDATE_FONT_EXPORT_DOCUMENT();
		}

		void FONT_SET_LINE_NUMBERSCheckedChanged(object sender, EventArgs e)
		{
			// The first-line and step inputs and their labels follow the tick box, and the export
			// text is rebuilt either way.
			if (FONT_SET_LINE_NUMBERS.Checked)
			{
				label19.Enabled = true;
				FONT_FIRST_LINE_NUMBER.Enabled = true;
				label20.Enabled = true;
				FONT_STEP.Enabled = true;
			}
			else
			{
				label19.Enabled = false;
				FONT_FIRST_LINE_NUMBER.Enabled = false;
				label20.Enabled = false;
				FONT_STEP.Enabled = false;
			}
			
			UPDATE_FONT_EXPORT_DOCUMENT();
		}

		void FONT_FIRST_LINE_NUMBERValueChanged(object sender, EventArgs e)
		{
			UPDATE_FONT_EXPORT_DOCUMENT();
		}

		void FONT_STEPValueChanged(object sender, EventArgs e)
		{
			UPDATE_FONT_EXPORT_DOCUMENT();
		}

		void FONT_ASSEMBLER_DECIMAL_ADDRESSValueChanged(object sender, EventArgs e)
		{
			// Shows the decimal start address as four uppercase hexadecimal digits, so 1024
			// becomes 0400. The decimal text is stored in FONT_Start_Address, which the hex dump
			// and assembler conversions read. The cast to int drops any fractional part of the
			// decimal value.
			int start_decimal_address = (int)FONT_ASSEMBLER_DECIMAL_ADDRESS.Value;
			FONT_ASSEMBLER_HEXADECIMAL_ADDRESS.Text = string.Empty;
			FONT_ASSEMBLER_HEXADECIMAL_ADDRESS.Text = start_decimal_address.ToString("X4");
			FONT_Start_Address = FONT_ASSEMBLER_DECIMAL_ADDRESS.Value.ToString();
			UPDATE_FONT_EXPORT_DOCUMENT();
		}
	}
}
