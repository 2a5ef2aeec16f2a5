/*
 * Runs a 16-by-16 sprite editor. The grid is drawn as 30-pixel cells, and each cell holds 1, -1 or
 * 0, painted with Sprite_Brush, Sprite_Rubber or Sprite_Edges. A left-button press copies the grid
 * into Sprite_Bits_S and Sprite_Bits_E. Each move restores Sprite_Bits_E from that snapshot and
 * marks the current shape with 0 as a preview. The release commits the shape with
 * UPDATE_SPRITE_BITS_E, or, when SPRITE_Inverse is checked, negates it in the snapshot with
 * UPDATE_SPRITE_BITS; then the preview bitmap and export document are rebuilt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ORAO_BASKET
{
	public partial class MainForm : Form {
		/// <summary>
		/// Moves the check mark from the tool named in Sprite_Drawing_Option to the clicked tool
		/// and stores the clicked text as the new option. Items with any other text change nothing.
		/// The menu texts are the same strings the drawing methods compare against, so an item's
		/// text and its case labels must match.
		/// </summary>
		void SPRITE_DRAWING_OPTIONSItemClicked(System.Object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e) {
			if (e.ClickedItem.Text == "Point" || e.ClickedItem.Text == "Line" || e.ClickedItem.Text == "Rectangle" || e.ClickedItem.Text == "Filled Rectangle" || e.ClickedItem.Text == "Fill Area" || e.ClickedItem.Text == "Rubber") {
				
				switch (Sprite_Drawing_Option) {
					case "Point":
						SPRITE_Point.Checked = false;
						break;
					 
					case "Line":
						SPRITE_Line.Checked = false;
						break;
					 
					case "Rectangle":
						SPRITE_Rectangle.Checked = false;
						break;
					 
					case "Filled Rectangle":
						SPRITE_Filled_Rectangle.Checked = false;
						break;
					 
					case "Fill Area":
						SPRITE_Fill_Area.Checked = false;
						break;
					 
					case "Rubber":
						SPRITE_Rubber.Checked = false;
						break;
				}
				
				switch (e.ClickedItem.Text) {
					case "Point":
						Sprite_Drawing_Option = "Point";
						SPRITE_Point.Checked = true;
						break;
					 
					case "Line":
						Sprite_Drawing_Option = "Line";
						SPRITE_Line.Checked = true;
						break;
					 
					case "Rectangle":
						Sprite_Drawing_Option = "Rectangle";
						SPRITE_Rectangle.Checked = true;
						break;
					 
					case "Filled Rectangle":
						Sprite_Drawing_Option = "Filled Rectangle";
						SPRITE_Filled_Rectangle.Checked = true;
						break;
					 
					case "Fill Area":
						Sprite_Drawing_Option = "Fill Area";
						SPRITE_Fill_Area.Checked = true;
						break;
					 
					case "Rubber":
						Sprite_Drawing_Option = "Rubber";
						SPRITE_Rubber.Checked = true;
						break;
				}
			}
		}
		/// <summary>
		/// Starts a stroke. Dividing by 30 maps pixels to cells, so a press at (95, 40) lands on
		/// cell (3, 1).
		/// </summary>
		void SPRITEMouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e) {
			if (e.Button == System.Windows.Forms.MouseButtons.Left) {
				Sprite_start_X = e.X / 30;
				Sprite_start_Y = e.Y / 30;
				// The clamps keep the cell index inside 0..15 when the press lands on the
				// control's border or beyond the 16 cells; the end point starts on the clamped cell.
				if (Sprite_start_X > 15) {
					Sprite_start_X = 15;
				}
				
				if (Sprite_start_Y > 15) {
					Sprite_start_Y = 15;
				}
				
				if (Sprite_start_X < 0) {
					Sprite_start_X = 0;
				}
				
				if (Sprite_start_Y < 0) {
					Sprite_start_Y = 0;
				}
				
				// A press is a zero-length shape: end equals start until the mouse moves, and the
				// distance fields restart from zero.
				Sprite_end_X = Sprite_start_X;
				Sprite_end_Y = Sprite_start_Y;
				Sprite_delta = 0;
				Sprite_delta_X = 0;
				Sprite_delta_Y = 0;
				
				// Sprite_Bits_S is the untouched snapshot that every move and the release start
				// from; Sprite_Bits_E receives the preview.
				for (int nX = 0; nX <= 16 - 1; nX++) {
					for (int nY = 0; nY <= 16 - 1; nY++) {
						Sprite_Bits_S[nX, nY] = Sprite_Bits[nX, nY];
						Sprite_Bits_E[nX, nY] = Sprite_Bits[nX, nY];
					}
				}
				
				// Marks the press cell with 0 so the chosen tool shows at once.
				UPDATE_SPRITE_BITS_EDGES();
				// Array assignment shares the object, so from here Sprite_Bits and Sprite_Bits_E
				// are the same array and later writes to Sprite_Bits_E appear in the redraw.
				Sprite_Bits = Sprite_Bits_E;
				REDRAW_SPRITE();
			}
		}
		void SPRITEMouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e) {
			if (e.Button == System.Windows.Forms.MouseButtons.Left) {
				// The end cell is clamped to 0..15 the same way as the start cell on the press.
				Sprite_end_X = e.X / 30;
				Sprite_end_Y = e.Y / 30;
				if (Sprite_end_X > 15) {
					Sprite_end_X = 15;
				}
				
				if (Sprite_end_Y > 15) {
					Sprite_end_Y = 15;
				}
				
				if (Sprite_end_X < 0) {
					Sprite_end_X = 0;
				}
				
				if (Sprite_end_Y < 0) {
					Sprite_end_Y = 0;
				}
				
				// Sprite_delta_X and Sprite_delta_Y keep the last absolute distance from the start
				// cell; Sprite_delta becomes 1 only when that distance differs from the previous
				// move.
				Sprite_delta = 0;
				
				if (Math.Abs(Sprite_start_X - Sprite_end_X) - Sprite_delta_X != 0 || Math.Abs(Sprite_start_Y - Sprite_end_Y) - Sprite_delta_Y != 0) {
					Sprite_delta_X = Math.Abs(Sprite_start_X - Sprite_end_X);
					Sprite_delta_Y = Math.Abs(Sprite_start_Y - Sprite_end_Y);
					Sprite_delta = 1;
				}
				
				// Fill Area is skipped, so its preview stays the single start cell marked on the
				// press. For the other tools, restoring Sprite_Bits_E from the snapshot erases the
				// previous shape's 0 marks before the new shape is marked.
				if (Sprite_delta >= 0 && Sprite_Drawing_Option != "Fill Area") {
					for (int nX = 0; nX <= 16 - 1; nX++) {
						for (int nY = 0; nY <= 16 - 1; nY++) {
							Sprite_Bits_E[nX, nY] = Sprite_Bits_S[nX, nY];
						}
					}
					
					UPDATE_SPRITE_BITS_EDGES();
					Sprite_Bits = Sprite_Bits_E;
					REDRAW_SPRITE();
				}
			}
		}
		void SPRITEMouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e) {
			if (e.Button == System.Windows.Forms.MouseButtons.Left) {
				Sprite_end_X = e.X / 30;
				Sprite_end_Y = e.Y / 30;
				if (Sprite_end_X > 15) {
					Sprite_end_X = 15;
				}
				
				if (Sprite_end_Y > 15) {
					Sprite_end_Y = 15;
				}
				
				if (Sprite_end_X < 0) {
					Sprite_end_X = 0;
				}
				
				if (Sprite_end_Y < 0) {
					Sprite_end_Y = 0;
				}
				
				// Inverse mode discards the preview: the snapshot becomes the grid and the shape's
				// cells are negated in it, turning 1 into -1 and back while 0 stays 0.
				if (SPRITE_Inverse.Checked) {
					Sprite_Bits = Sprite_Bits_S;
					UPDATE_SPRITE_BITS();
					REDRAW_SPRITE();
				} else if (Sprite_Drawing_Option == "Fill Area" && Sprite_Bits_S[Sprite_start_X, Sprite_start_Y] == 1) {
					Sprite_Bits = Sprite_Bits_S;
					REDRAW_SPRITE();
				} else {
					// Sprite_Bits_E still holds the preview's 0 marks; the committed shape is
					// written over them and that array becomes the grid.
					UPDATE_SPRITE_BITS_E();
					Sprite_Bits = Sprite_Bits_E;
					REDRAW_SPRITE();
				}
				
				// The preview bitmap and export document are refreshed only on release, not during
				// the drag.
				UPDATE_SPRITE_PREVIEW_IMAGE();
				UPDATE_SPRITE_EXPORT_DOCUMENT();
			}
		} 
		/// <summary>
		/// Marks the shape between the start and end cells with 0 in Sprite_Bits_E as a preview.
		/// For every tool but Fill Area it covers the same cells that UPDATE_SPRITE_BITS_E sets on
		/// release.
		/// </summary>
		void UPDATE_SPRITE_BITS_EDGES() {
			int X1 = Sprite_start_X;
			int Y1 = Sprite_start_Y;
			int X2 = Sprite_end_X;
			int Y2 = Sprite_end_Y;
			int temp = 0;
			switch (Sprite_Drawing_Option) {
				case "Point":
					Sprite_Bits_E[X1, Y1] = 0;
					break;
				 
				 
				// Straight lines are put in ascending order and drawn inclusive. Any other drag
				// draws a 45-degree diagonal, one cell per column from X1 to X2, with Y stepping
				// toward Y2's side; the X distance sets the length. From (2, 3) to (6, 4) the
				// cells are (2, 3), (3, 4), (4, 5), (5, 6), (6, 7).
				case "Line":
					if (X1 == X2) {
						if (Y1 > Y2) {
							temp = Y2;
							Y2 = Y1;
							Y1 = temp;
						}
						 
						for (int Y = Y1; Y <= Y2; Y++) {
							Sprite_Bits_E[X1, Y] = 0;
						}
						 
					} else if (Y1 == Y2) {
						if (X1 > X2) {
							temp = X2;
							X2 = X1;
							X1 = temp;
						}
						 
						for (int X = X1; X <= X2; X++) {
							Sprite_Bits_E[X, Y1] = 0;
						}
						 
					} else if (X1 > X2 && Y1 > Y2) {
						for (int X = X1; X >= X2; X += -1) {
							Sprite_Bits_E[X, Y1] = 0;
							Y1 += -1;
							if (Y1 <= -1) {
								break;
							}
						}
						 
					} else if (X1 > X2 && Y1 < Y2) {
						for (int X = X1; X >= X2; X += -1) {
							Sprite_Bits_E[X, Y1] = 0;
							Y1++;
							if (Y1 >= 16) {
								break;
							}
						}
						 
					} else if (X1 < X2 && Y1 > Y2) {
						for (int X = X1; X <= X2; X++) {
							Sprite_Bits_E[X, Y1] = 0;
							Y1 += -1;
							if (Y1 <= -1) {
								break;
							}
						}
						 
					} else if (X1 < X2 && Y1 < Y2) {
						for (int X = X1; X <= X2; X++) {
							Sprite_Bits_E[X, Y1] = 0;
							Y1++;
							// The break ends the diagonal once Y would leave 0..15, even before X
							// reaches X2: from (2, 14) to (10, 15) only (2, 14) and (3, 15) are
							// drawn.
							if (Y1 >= 16) {
								break;
							}
						}
					}
					break;
				 
				 
				// Corners are put in ascending order so the loops run forward. The top and bottom
				// rows include the corners, and the side loops cover only the rows between them.
				case "Rectangle":
				{
					int X;
					int Y;
					if (X1 > X2) {
						temp = X2;
						X2 = X1;
						X1 = temp;
					}
					
					if (Y1 > Y2) {
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}
					
					for (X = X1; X <= X2; X++) {
						Sprite_Bits_E[X, Y1] = 0;
						Sprite_Bits_E[X, Y2] = 0;
					}
					
					for (Y = Y1 + 1; Y <= Y2 - 1; Y++) {
						Sprite_Bits_E[X1, Y] = 0;
						Sprite_Bits_E[X2, Y] = 0;
					}
				}
					break;
				 
				 
				// Covers every cell between the corners inclusive: a drag from (5, 1) to (3, 2)
				// covers columns 3..5 of rows 1..2, six cells.
				case "Filled Rectangle":
				{
					int X;
					int Y;
					int temp1;
					if (X1 > X2) {
						temp = X2;
						X2 = X1;
						X1 = temp;
					}
					
					if (Y1 > Y2) {
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}
					
					for (X = X1; X <= X2; X++) {
						temp1 = Y1;
						for (Y = Y1; Y <= Y2; Y++) {
							Sprite_Bits_E[X, Y] = 0;
						}
						
						Y1 = temp1;
					}
				}
					break;
				 
				 
				// The fill's extent is only known when it runs, so the preview marks just the
				// start cell.
				case "Fill Area":
					Sprite_Bits_E[X1, Y1] = 0;
					break;
				 
				 
				// The eraser's preview covers the whole dragged rectangle.
				case "Rubber":
				{
					int X;
					int Y;
					int temp1;
					if (X1 > X2) {
						temp = X2;
						X2 = X1;
						X1 = temp;
					}
					
					if (Y1 > Y2) {
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}
					
					for (X = X1; X <= X2; X++) {
						temp1 = Y1;
						for (Y = Y1; Y <= Y2; Y++) {
							Sprite_Bits_E[X, Y] = 0;
						}
						
						Y1 = temp1;
					}
				}
					break;
			}
		}
		/// <summary>
		/// Commits the shape into Sprite_Bits_E. Drawing tools write 1, Rubber writes -1 over the
		/// dragged rectangle, and Fill Area turns the -1 cells connected to the start cell into 1.
		/// </summary>
		void UPDATE_SPRITE_BITS_E() {
			int X1 = Sprite_start_X;
			int Y1 = Sprite_start_Y;
			int X2 = Sprite_end_X;
			int Y2 = Sprite_end_Y;
			int temp = 0;
			switch (Sprite_Drawing_Option) {
				case "Point":
					Sprite_Bits_E[X1, Y1] = 1;
					break;
				 
				 
				case "Line":
					if (X1 == X2) {
						if (Y1 > Y2) {
							temp = Y2;
							Y2 = Y1;
							Y1 = temp;
						}
						
						for (int Y = Y1; Y <= Y2; Y++) {
							Sprite_Bits_E[X1, Y] = 1;
						}
						 
					} else if (Y1 == Y2) {
						if (X1 > X2) {
							temp = X2;
							X2 = X1;
							X1 = temp;
						}
						
						for (int X = X1; X <= X2; X++) {
							Sprite_Bits_E[X, Y1] = 1;
						}
						 
					} else if (X1 > X2 && Y1 > Y2) {
						for (int X = X1; X >= X2; X += -1) {
							Sprite_Bits_E[X, Y1] = 1;
							Y1 += -1;
							if (Y1 <= -1) {
								break;
							}
						}
						 
					} else if (X1 > X2 && Y1 < Y2) {
						for (int X = X1; X >= X2; X += -1) {
							Sprite_Bits_E[X, Y1] = 1;
							Y1++;
							if (Y1 >= 16) {
								break;
							}
						}
						 
					} else if (X1 < X2 && Y1 > Y2) {
						for (int X = X1; X <= X2; X++) {
							Sprite_Bits_E[X, Y1] = 1;
							Y1 += -1;
							if (Y1 <= -1) {
								break;
							}
						}
						 
					} else if (X1 < X2 && Y1 < Y2) {
						for (int X = X1; X <= X2; X++) {
							Sprite_Bits_E[X, Y1] = 1;
							Y1++;
							if (Y1 >= 16) {
								break;
							}
						}
					}
					break;
				 
				 
				case "Rectangle":
				{
					int X;
					int Y;
					if (X1 > X2) {
						temp = X2;
						X2 = X1;
						X1 = temp;
					}
					
					if (Y1 > Y2) {
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}
					
					for (X = X1; X <= X2; X++) {
						Sprite_Bits_E[X, Y1] = 1;
						Sprite_Bits_E[X, Y2] = 1;
					}
					
					for (Y = Y1 + 1; Y <= Y2 - 1; Y++) {
						Sprite_Bits_E[X1, Y] = 1;
						Sprite_Bits_E[X2, Y] = 1;
					}
				}
					break;
				 
				 
				case "Filled Rectangle":
				{
					int X;
					int Y;
					int temp1;
					if (X1 > X2) {
						temp = X2;
						X2 = X1;
						X1 = temp;
					}
					
					if (Y1 > Y2) {
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}
					
					for (X = X1; X <= X2; X++) {
						temp1 = Y1;
						for (Y = Y1; Y <= Y2; Y++) {
							Sprite_Bits_E[X, Y] = 1;
						}
						
						Y1 = temp1;
					}
				}
					break;
				 
				 
				case "Fill Area":
				{
					// P is the grid with a one-cell border on every side, so the neighbour reads
					// at X ± 1 and Y ± 1 stay in range; the border holds -1 and is never filled.
					int[,] P = new int[16 + 2, 16 + 2];
					for (int X = 0; X <= 16 + 1; X++) {
						for (int Y = 0; Y <= 16 + 1; Y++) {
							P[X, Y] = -1;
						}
						 
					}
					
					// Only cells holding -1 become fillable (0); 1 cells and preview 0 marks stay
					// -1 and act as walls.
					for (int X = 0; X <= 16 - 1; X++) {
						for (int Y = 0; Y <= 16 - 1; Y++) {
							if (Sprite_Bits_E[X, Y] == -1) {
								P[X + 1, Y + 1] = 0;
							}
						}
					}
					
					bool Sprite_Flag_Computation;
					Sprite_Flag_Computation = true;
					
					// The start cell is seeded directly, because the press marked it 0 in
					// Sprite_Bits_E and the loop above left it a wall.
					P[X1 + 1, Y1 + 1] = 1;
					// Repeats full scans, spreading 1 from each filled cell to any 0 neighbour
					// above, below, left or right, until a pass changes nothing; diagonal
					// neighbours are not reached. With a wall of 1s in column 8 and the start at
					// (2, 2), columns 0..7 fill and 9..15 keep their values.
					while (Sprite_Flag_Computation == true) {
						Sprite_Flag_Computation = false;
						for (int X = 1; X <= 16; X++) {
							for (int Y = 1; Y <= 16; Y++) {
								if (P[X, Y] == 1) {
									if (P[X + 1, Y] == 0) {
										P[X + 1, Y] = 1;
										Sprite_Flag_Computation = true;
									}
									
									if (P[X, Y + 1] == 0) {
										P[X, Y + 1] = 1;
										Sprite_Flag_Computation = true;
									}
									
									if (P[X - 1, Y] == 0) {
										P[X - 1, Y] = 1;
										Sprite_Flag_Computation = true;
									}
									
									if (P[X, Y - 1] == 0) {
										P[X, Y - 1] = 1;
										Sprite_Flag_Computation = true;
									}
								}
							}
						}
					}
					
					// Reached cells (1) and walls (-1) both become 1; only unreached -1 cells stay
					// -1, so leftover 0 marks also become 1.
					for (int X = 1; X <= 16; X++) {
						for (int Y = 1; Y <= 16; Y++) {
							if (P[X, Y] != 0) {
								Sprite_Bits_E[X - 1, Y - 1] = 1;
							} else {
								Sprite_Bits_E[X - 1, Y - 1] = -1;
							}
						}
					}
				}
					break;
				 
				case "Rubber":
				{
					int X;
					int Y;
					int temp1;
					if (X1 > X2) {
						temp = X2;
						X2 = X1;
						X1 = temp;
					}
					
					if (Y1 > Y2) {
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}
					
					for (X = X1; X <= X2; X++) {
						temp1 = Y1;
						for (Y = Y1; Y <= Y2; Y++) {
							Sprite_Bits_E[X, Y] = -1;
						}
						
						Y1 = temp1;
					}
				}
					break;
			}
		}
		/// <summary>
		/// Applies the shape in inverse mode by negating cells of Sprite_Bits, which at this point
		/// is the snapshot; 0 cells stay 0.
		/// </summary>
		void UPDATE_SPRITE_BITS() {
			int X1 = Sprite_start_X;
			int Y1 = Sprite_start_Y;
			int X2 = Sprite_end_X;
			int Y2 = Sprite_end_Y;
			int temp = 0;
			switch (Sprite_Drawing_Option) {
				case "Point":
					Sprite_Bits[X1, Y1] = -(Sprite_Bits[X1, Y1]);
					break;
				 
				 
				// Uses the same straight-line and 45-degree diagonal rules as
				// UPDATE_SPRITE_BITS_EDGES; every cell on the path is visited once, so it is
				// negated once.
				case "Line":
					if (X1 == X2) {
						if (Y1 > Y2) {
							temp = Y2;
							Y2 = Y1;
							Y1 = temp;
						}
						 
						for (int Y = Y1; Y <= Y2; Y++) {
							Sprite_Bits[X1, Y] = -(Sprite_Bits[X1, Y]);
						}
						 
					} else if (Y1 == Y2) {
						if (X1 > X2) {
							temp = X2;
							X2 = X1;
							X1 = temp;
						}
						 
						for (int X = X1; X <= X2; X++) {
							Sprite_Bits[X, Y1] = -(Sprite_Bits[X, Y1]);
						}
						 
					} else if (X1 > X2 && Y1 > Y2) {
						for (int X = X1; X >= X2; X += -1) {
							Sprite_Bits[X, Y1] = -(Sprite_Bits[X, Y1]);
							Y1 += -1;
							if (Y1 <= -1) {
								break;
							}
						}
						 
					} else if (X1 > X2 && Y1 < Y2) {
						for (int X = X1; X >= X2; X += -1) {
							Sprite_Bits[X, Y1] = -(Sprite_Bits[X, Y1]);
							Y1++;
							if (Y1 >= 16) {
								break;
							}
						}
						 
					} else if (X1 < X2 && Y1 > Y2) {
						for (int X = X1; X <= X2; X++) {
							Sprite_Bits[X, Y1] = -(Sprite_Bits[X, Y1]);
							Y1 += -1;
							if (Y1 <= -1) {
								break;
							}
						}
						 
					} else if (X1 < X2 && Y1 < Y2) {
						for (int X = X1; X <= X2; X++) {
							Sprite_Bits[X, Y1] = -(Sprite_Bits[X, Y1]);
							Y1++;
							if (Y1 >= 16) {
								break;
							}
						}
					}
					break;
				 
				 
				case "Rectangle":
				{
					int X;
					int Y;
					if (X1 > X2) {
						temp = X2;
						X2 = X1;
						X1 = temp;
					}
					
					if (Y1 > Y2) {
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}
					
					// A single cell, or a rectangle at most two cells wide or high, has no inside
					// and is negated once per cell. The general border loops would otherwise
					// negate some cells twice; for a one-row drag, for example, rows Y1 and Y2
					// are the same row.
					if (X1 == X2 && Y1 == Y2) {
						Sprite_Bits[X1, Y1] = -(Sprite_Bits[X1, Y1]);
					} else if (X2 - X1 <= 1 || Y2 - Y1 <= 1) {
						for (X = X1; X <= X2; X++) {
							for (Y = Y1; Y <= Y2; Y++) {
								Sprite_Bits[X, Y] = -(Sprite_Bits[X, Y]);
							}
						}
					} else {
						for (X = X1; X <= X2; X++) {
							Sprite_Bits[X, Y1] = -(Sprite_Bits[X, Y1]);
							Sprite_Bits[X, Y2] = -(Sprite_Bits[X, Y2]);
						}
						
						for (Y = Y1 + 1; Y <= Y2 - 1; Y++) {
							Sprite_Bits[X1, Y] = -(Sprite_Bits[X1, Y]);
							Sprite_Bits[X2, Y] = -(Sprite_Bits[X2, Y]);
						}
					}
				}
					break;
				 
				 
				case "Filled Rectangle":
				{
					int X;
					int Y;
					int temp1;
					if (X1 > X2) {
						temp = X2;
						X2 = X1;
						X1 = temp;
					}
					
					if (Y1 > Y2) {
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}
					
					for (X = X1; X <= X2; X++) {
						temp1 = Y1;
						for (Y = Y1; Y <= Y2; Y++) {
							Sprite_Bits[X, Y] = -(Sprite_Bits[X, Y]);
						}
						
						Y1 = temp1;
					}
				}
					break;
				 
				 
				case "Fill Area":
				{
					// Fill Area flips the connected region of cells that share the start cell's
					// value: 1 cells become -1, or -1 cells become 1.
					int Sprite_Bits_E1_E2_Color = Sprite_Bits[X1, Y1];
					// Here P holds the actual cell values, and its border keeps the default 0.
					int[,] P = new int[16 + 2, 16 + 2];
					for (int X = 0; X <= 16 - 1; X++) {
						for (int Y = 0; Y <= 16 - 1; Y++) {
							P[X + 1, Y + 1] = Sprite_Bits[X, Y];
						}
					}
					
					bool Sprite_Flag_Computation;
					Sprite_Flag_Computation = true;
					
					// 0 marks cells already in the region. The loop spreads it to any 4-neighbour
					// equal to the start value until a pass adds none.
					P[X1 + 1, Y1 + 1] = 0;
					while (Sprite_Flag_Computation == true) {
						Sprite_Flag_Computation = false;
						for (int X = 1; X <= 16; X++) {
							for (int Y = 1; Y <= 16; Y++) {
								if (P[X, Y] == 0) {
									if (P[X + 1, Y] == Sprite_Bits_E1_E2_Color) {
										P[X + 1, Y] = 0;
										Sprite_Flag_Computation = true;
									}
									
									if (P[X, Y + 1] == Sprite_Bits_E1_E2_Color) {
										P[X, Y + 1] = 0;
										Sprite_Flag_Computation = true;
									}
									
									if (P[X - 1, Y] == Sprite_Bits_E1_E2_Color) {
										P[X - 1, Y] = 0;
										Sprite_Flag_Computation = true;
									}
									
									if (P[X, Y - 1] == Sprite_Bits_E1_E2_Color) {
										P[X, Y - 1] = 0;
										Sprite_Flag_Computation = true;
									}
								}
							}
						}
					}
					
					// Region cells get the negated start value, and every other cell keeps its
					// value. Starting on a -1 cell inside a ring of 1s turns the inside to 1.
					for (int X = 1; X <= 16; X++) {
						for (int Y = 1; Y <= 16; Y++) {
							if (P[X, Y] == 0) {
								Sprite_Bits[X - 1, Y - 1] = 0 - Sprite_Bits_E1_E2_Color;
							} else {
								Sprite_Bits[X - 1, Y - 1] = P[X, Y];
							}
						}
					}
				}
					break;
				 
				 
				// Negates every cell of the dragged rectangle, the same as Filled Rectangle.
				case "Rubber":
				{
					int X;
					int Y;
					int temp1;
					if (X1 > X2) {
						temp = X2;
						X2 = X1;
						X1 = temp;
					}
					
					if (Y1 > Y2) {
						temp = Y2;
						Y2 = Y1;
						Y1 = temp;
					}
					
					for (X = X1; X <= X2; X++) {
						temp1 = Y1;
						for (Y = Y1; Y <= Y2; Y++) {
							Sprite_Bits[X, Y] = -(Sprite_Bits[X, Y]);
						}
						
						Y1 = temp1;
					}
				}
					break;
			}
		}
		/// <summary>
		/// Draws grid lines every 30 pixels across Sprite_Table_Width and Sprite_Table_Height. Each
		/// cell is then painted as a 29-by-29 square offset by one pixel so the lines stay visible.
		/// A value other than 1, -1 or 0 leaves the cell unpainted.
		/// </summary>
		void REDRAW_SPRITE() {
			int nX;
			int nY;
			nX = 0;
			
			for (; nX <= Sprite_Table_Width; nX += 30) {
				Sprite_Table.DrawLine(Sprite_Pencil, nX, 0, nX, Sprite_Table_Height);
			}
			
			nX = 0;
			nY = 0;
			
			nY = 0;
			for (; nY <= Sprite_Table_Height; nY += 30) {
				Sprite_Table.DrawLine(Sprite_Pencil, nX, nY, Sprite_Table_Width, nY);
			}
			
			nX = 0;
			nY = 0;
			
			nX = 0;
			for (; nX <= 16 - 1; nX++) {
				nY = 0;
				for (; nY <= 16 - 1; nY++) {
					if (Sprite_Bits[nX, nY] == 1) {
						Sprite_Table.FillRectangle(Sprite_Brush, nX * 30 + 1, nY * 30 + 1, 30 - 1, 30 - 1);
					} else if (Sprite_Bits[nX, nY] == -1) {
						Sprite_Table.FillRectangle(Sprite_Rubber, nX * 30 + 1, nY * 30 + 1, 30 - 1, 30 - 1);
					} else if (Sprite_Bits[nX, nY] == 0) {
						Sprite_Table.FillRectangle(Sprite_Edges, nX * 30 + 1, nY * 30 + 1, 30 - 1, 30 - 1);
					}
				}
			}
		}
		/// <summary>
		/// Repaints through Sprite_Table on every Paint event; e.Graphics is not used.
		/// </summary>
		void SPRITEPaint(System.Object sender, System.Windows.Forms.PaintEventArgs e) {
			REDRAW_SPRITE();
		}
		/// <summary>
		/// Maps each cell to one pixel of Sprite_Preview: 1 to white, -1 to black, and a 0 cell
		/// leaves its pixel as it was. Assigning Image passes the updated bitmap to
		/// SPRITE_PREVIEW_IMAGE.
		/// </summary>
		void UPDATE_SPRITE_PREVIEW_IMAGE() {
			for (int nX = 0; nX <= 16 - 1; nX++) {
				for (int nY = 0; nY <= 16 - 1; nY++) {
					if (Sprite_Bits[nX, nY] == 1) {
						Sprite_Preview.SetPixel(nX, nY, System.Drawing.Color.White);
					} else if (Sprite_Bits[nX, nY] == -1) {
						Sprite_Preview.SetPixel(nX, nY, System.Drawing.Color.Black);
					}
				}
			}
			
			SPRITE_PREVIEW_IMAGE.Image = Sprite_Preview;
		}
		/// <summary>
		/// CheckedChanged also fires when a button is unchecked, so each handler acts only when its
		/// own button is now checked. BASIC output enables the line-number option, enables its
		/// first-line and step fields only while that option is checked, disables both address
		/// fields, and regenerates the export.
		/// </summary>
		void SPRITE_BASIC_BUTTONCheckedChanged(System.Object sender, System.EventArgs e) {
			if (SPRITE_BASIC_BUTTON.Checked) {
				SPRITE_EXPORT_GROUP_BOX.Text = "BASIC PROGRAM";
				SPRITE_SAVE_TAP_DOCUMENT.Text = "Export to basic TAP document";
				SPRITE_SET_LINE_NUMBERS.Enabled = true;
				if (SPRITE_SET_LINE_NUMBERS.Checked) {
					label15.Enabled = true;
					SPRITE_FIRST_LINE_NUMBER.Enabled = true;
					label16.Enabled = true;
					SPRITE_STEP.Enabled = true;
				}
				
				label13.Enabled = false;
				SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS.Enabled = false;
				label14.Enabled = false;
				SPRITE_ASSEMBLER_DECIMAL_ADDRESS.Enabled = false;
				UPDATE_SPRITE_EXPORT_DOCUMENT();
			}
		}
		/// <summary>
		/// Assembler output disables all line-number settings and enables the hexadecimal and
		/// decimal address fields.
		/// </summary>
		void SPRITE_ASSEMBLER_BUTTONCheckedChanged(System.Object sender, System.EventArgs e) {
			if (SPRITE_ASSEMBLER_BUTTON.Checked) {
				SPRITE_EXPORT_GROUP_BOX.Text = "ASSEMBLER PROGRAM";
				SPRITE_SAVE_TAP_DOCUMENT.Text = "Export to assembler TAP document";
				SPRITE_SET_LINE_NUMBERS.Enabled = false;
				label15.Enabled = false;
				SPRITE_FIRST_LINE_NUMBER.Enabled = false;
				label16.Enabled = false;
				SPRITE_STEP.Enabled = false;
				label13.Enabled = true;
				SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS.Enabled = true;
				label14.Enabled = true;
				SPRITE_ASSEMBLER_DECIMAL_ADDRESS.Enabled = true;
				UPDATE_SPRITE_EXPORT_DOCUMENT();
			}
		}
		/// <summary>
		/// Hex dump enables the same settings and shows the same save-button text as assembler
		/// output; only the group box title differs.
		/// </summary>
		void SPRITE_HEXDUMP_BUTTONCheckedChanged(System.Object sender, System.EventArgs e) {
			if (SPRITE_HEXDUMP_BUTTON.Checked) {
				SPRITE_EXPORT_GROUP_BOX.Text = "HEX DUMP";
				SPRITE_SAVE_TAP_DOCUMENT.Text = "Export to assembler TAP document";
				SPRITE_SET_LINE_NUMBERS.Enabled = false;
				label15.Enabled = false;
				SPRITE_FIRST_LINE_NUMBER.Enabled = false;
				label16.Enabled = false;
				SPRITE_STEP.Enabled = false;
				label13.Enabled = true;
				SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS.Enabled = true;
				label14.Enabled = true;
				SPRITE_ASSEMBLER_DECIMAL_ADDRESS.Enabled = true;
				UPDATE_SPRITE_EXPORT_DOCUMENT();
			}
		}
		/// <summary>
		/// Regenerates the export document on request from the current grid and settings.
		/// </summary>
		void SPRITE_UPDATE_BUTTONClick(System.Object sender, System.EventArgs e) {
			UPDATE_SPRITE_EXPORT_DOCUMENT();
		}
	}
}
