/*
 * Edits a 16 x 16 sprite grid, Sprite_Bits, and keeps text exports of it current: each row becomes
 * two bytes, and those bytes are always written as a hex dump and, depending on the selected radio
 * button, also as a BASIC or assembler listing. Most handlers that change the grid, the address or
 * an option end by calling UPDATE_SPRITE_EXPORT_DOCUMENT, so the export box follows the grid. The
 * grid can be saved and loaded as comma-separated values or read from an image, and the export can
 * be written as plain text or as a TAP document with a name of at most ten characters. The rest
 * sets up the 8 x 8 letter grid and the 256-row font grid, draws the font as a strip of letters,
 * tracks the chosen letter drawing tool and starts a letter stroke on mouse down.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

using System.Drawing;
using System.Drawing.Text;

using System.Runtime.InteropServices;

namespace ORAO_BASKET
{
  public partial class MainForm : Form
  {


		/// <summary>
		/// Rebuilds every export box from the current grid. The byte list is computed once and
		/// shared by all converters. HEXDUMP is rebuilt whatever mode is chosen, because both TAP
		/// savers read HEXDUMP.Lines. Only the chosen mode's box is then copied into
		/// SPRITE_EXPORT_DOCUMENT.
		/// </summary>
		private void UPDATE_SPRITE_EXPORT_DOCUMENT()
		{
			 string DATA=string.Empty;

			 DATA = COPY_SPRITE_BITS_TO_BYTES();

		     HEXDUMP.Clear();
		 SPRITE_TO_HEXDUMP Sprite_To_Hexdump = new SPRITE_TO_HEXDUMP();
		                   HEXDUMP.Lines = Sprite_To_Hexdump.Convert_TO_HEXDUMP(DATA, SPRITE_Start_Address).Split('\n');

		    
		  if (SPRITE_BASIC_BUTTON.Checked)
		  {
		   SPRITE_TO_BASIC Sprite_To_Basic = new SPRITE_TO_BASIC();

			                 BASIC.Clear();
		                 BASIC.Lines = Sprite_To_Basic.Convert_To_Basic(DATA).Split('\n');
			 // The BASIC text is copied once here and again after the optional numbering step, so
			 // the export box shows whatever that step leaves in BASIC.
			 SPRITE_EXPORT_DOCUMENT.Lines = BASIC.Lines;

         if (SPRITE_SET_LINE_NUMBERS.Checked)
         {
			 SET_BASIC_PROGRAM_LINE_NUMBERS_SPRITE();
		 
		 }

			 SPRITE_EXPORT_DOCUMENT.Lines = BASIC.Lines;
		  }

		else if (SPRITE_HEXDUMP_BUTTON.Checked)
		{
			 SPRITE_EXPORT_DOCUMENT.Lines = HEXDUMP.Lines;
		}
		
		  else if (SPRITE_ASSEMBLER_BUTTON.Checked)
		  {
			  ASSEMBLER.Clear();
		     SPRITE_TO_ASSEMBLER Sprite_To_Assembler = new SPRITE_TO_ASSEMBLER();

		                   ASSEMBLER.Lines = Sprite_To_Assembler.Convert_TO_ASSEMBLER(DATA, SPRITE_Start_Address).Split('\n');
		
			 SPRITE_EXPORT_DOCUMENT.Lines = ASSEMBLER.Lines;
		  }
		}


		 /// <summary>
		 /// Packs the grid into 32 bytes as decimal text, two per row, from the top row down: the
		 /// left half (X 0 to 7) and then the right half (X 8 to 15). The first column of each half
		 /// is the most significant bit. Only cells equal to +1 count as set. Example: a row with
		 /// only X = 0, X = 7 and X = 8 set gives "10000001" = 129 and "10000000" = 128, so the row
		 /// adds "129,128,".
		 /// </summary>
		 private string COPY_SPRITE_BITS_TO_BYTES()
		 {
			 string DATA = string.Empty;

			 string YYYY = string.Empty;

			 int X = 0;
			 int Y = 0;

			 for (Y = 0; Y <= 15; Y++)
			 {
				 YYYY = string.Empty;
				 for (X = 0; X <= 7; X++)
				 {
					 if (Sprite_Bits[X, Y] == +1)
					 {
						 YYYY += "1";
					 }
					 else
					 {
						 YYYY += "0";
					 }
				 }

				 DATA += Convert.ToInt32(YYYY, 2) + ",";

				 YYYY = string.Empty;

				 for (X = 8; X <= 15; X++)
				 {
					 if (Sprite_Bits[X, Y] == +1)
					 {
						 YYYY += "1";
					 }
					 else
					 {
						 YYYY += "0";
					 }
				 }

				 DATA += Convert.ToInt32(YYYY, 2) + ",";
			 }

			 // Drops the comma left after the last byte, so 32 values give exactly 31 commas.
			 DATA = DATA.TrimEnd(',');

			 return DATA;
		 }


		

 /// <summary>
 /// The first-line-number and step inputs, with their labels, can be used only while numbering is
 /// on. The export is rebuilt both ways so it gains or loses line numbers at once.
 /// </summary>
 private void SPRITE_SET_LINE_NUMBERSCheckedChanged(object sender, EventArgs e)
 {
	 if (SPRITE_SET_LINE_NUMBERS.Checked)
	{
     label15.Enabled = true;
	 SPRITE_FIRST_LINE_NUMBER.Enabled = true;
	 label16.Enabled = true;
	 SPRITE_STEP.Enabled = true;
	}
 else
	{
	 label15.Enabled = false;
	 SPRITE_FIRST_LINE_NUMBER.Enabled = false;
	 label16.Enabled = false;
	 SPRITE_STEP.Enabled = false;
	}

     UPDATE_SPRITE_EXPORT_DOCUMENT();
 }


  private void SPRITE_FIRST_LINE_NUMBERValueChanged(object sender, EventArgs e)
  {
	  UPDATE_SPRITE_EXPORT_DOCUMENT();
  }


    private void SPRITE_STEPValueChanged(object sender, EventArgs e)
    {
		UPDATE_SPRITE_EXPORT_DOCUMENT();
    }
    
    
    
     /// <summary>
     /// Mirrors the decimal start address into the hex box as four upper-case digits, for example
     /// 24576 becomes "6000". It stores the decimal text in SPRITE_Start_Address, which the hex
     /// dump and assembler converters take as the address of the first byte.
     /// </summary>
     private void SPRITE_ASSEMBLER_DECIMAL_ADDRESSValueChanged(object sender, EventArgs e)
     {
    int DECIMAL = (int)SPRITE_ASSEMBLER_DECIMAL_ADDRESS.Value;

			 SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS.Text = string.Empty;
			 SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS.Text = DECIMAL.ToString("X4");

			 SPRITE_Start_Address = SPRITE_ASSEMBLER_DECIMAL_ADDRESS.Value.ToString();

		 UPDATE_SPRITE_EXPORT_DOCUMENT();
     }


     private void SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESSKeyPress(object sender, KeyPressEventArgs e)
     {
       // Only Enter applies the typed hex text. Text that is not valid hex is replaced by the
       // address the decimal box holds.
       if ((e.KeyChar == '\x0D') || (e.KeyChar == '\x0D'))
       {
         int DECIMAL;
         // Parses the text as plain hex digits, so "6000" gives 24576. Setting Value raises the
         // decimal box's change handler when the value differs, and that handler updates the hex
         // text and the start address as well.
         if (int.TryParse(SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS.Text, System.Globalization.NumberStyles.AllowHexSpecifier, null, out DECIMAL))
           SPRITE_ASSEMBLER_DECIMAL_ADDRESS.Value = DECIMAL;
         else
           SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS.Text = ((int)SPRITE_ASSEMBLER_DECIMAL_ADDRESS.Value).ToString("X4");
		       SPRITE_Start_Address = SPRITE_ASSEMBLER_DECIMAL_ADDRESS.Text;
       }
       
       // Runs for every key press, not only Enter, so the export is rebuilt each time.
       UPDATE_SPRITE_EXPORT_DOCUMENT();
     }

    
     private void SPRITE_SAVEClick(object sender, EventArgs e)
     {
       SAVE_SPRITE();
     }


     /// <summary>
     /// The preview image is refreshed even when loading is cancelled or refused, because
     /// LOAD_SPRITE only returns early and does not signal this to the caller.
     /// </summary>
     private void SPRITE_LOADClick(object sender, EventArgs e)
     {
        LOAD_SPRITE();

		UPDATE_SPRITE_PREVIEW_IMAGE();
     }


    

	 /// <summary>
	 /// Chooses the dialog folder, default extension and filter from the export mode. BASIC with
	 /// line numbers and BASIC without line numbers get different folders and extensions. Nothing
	 /// is written unless the user confirms.
	 /// </summary>
	 private void SPRITE_SAVE_EXPORT_DOCUMENTClick(object sender, EventArgs e)
	 {
	  System.Text.Encoding ASCII_CODE = System.Text.Encoding.GetEncoding("windows-1251");


	  if (SPRITE_BASIC_BUTTON.Checked)
	 {
       if (SPRITE_SET_LINE_NUMBERS.Checked)
	    {
	     SAVE_DIALOG.InitialDirectory = "ORAO BASIC";
	     SAVE_DIALOG.FileName = "Select document";
	     SAVE_DIALOG.DefaultExt = "basic.txt";
	     SAVE_DIALOG.Filter = "Basic documents|*.basic.txt|Text documents|*.txt|All documents|*.*";
	     SAVE_DIALOG.Title = "Select document to save Basic program code";
	     SAVE_DIALOG.SupportMultiDottedExtensions = true;
	     SAVE_DIALOG.RestoreDirectory = true;
	    }
	  else
	  {
	     SAVE_DIALOG.InitialDirectory = "ORAO OSNOVNI";
	     SAVE_DIALOG.FileName = "Select document";
	     SAVE_DIALOG.DefaultExt = "osnovni.txt";
	     SAVE_DIALOG.Filter = "Basic source documents|*.osnovni.txt|Text documents|*.txt|All documents|*.*";
	     SAVE_DIALOG.Title = "Select document to save Basic source program code";
	     SAVE_DIALOG.SupportMultiDottedExtensions = true;
	     SAVE_DIALOG.RestoreDirectory = true;
	  }
	}
	 	else
	 	if (SPRITE_HEXDUMP_BUTTON.Checked)
	 	{
	     SAVE_DIALOG.InitialDirectory = "ORAO HEXDUMP";
	     SAVE_DIALOG.FileName = "Select document";
	     SAVE_DIALOG.DefaultExt = "hexdump.txt";
	     SAVE_DIALOG.Filter = "Hexdump documents|*.hexdump.txt|Text documents|*.txt|All documents|*.*";
	     SAVE_DIALOG.Title = "Select document to save Hex dump program code";
	     SAVE_DIALOG.SupportMultiDottedExtensions = true;
	     SAVE_DIALOG.RestoreDirectory = true;
		}

	   else
		if (SPRITE_ASSEMBLER_BUTTON.Checked)
		{
	     SAVE_DIALOG.InitialDirectory = "ORAO ASSEMBLER";
	     SAVE_DIALOG.FileName = "Select document";
	     SAVE_DIALOG.DefaultExt = "assembler.txt";
	     SAVE_DIALOG.Filter = "Assembler documents|*.assembler.txt|Text documents|*.txt|All documents|*.*";
	     SAVE_DIALOG.Title = "Select document to save Assembler program code";
	     SAVE_DIALOG.SupportMultiDottedExtensions = true;
	     SAVE_DIALOG.RestoreDirectory = true;
		}
		

		DialogResult REPLAY = SAVE_DIALOG.ShowDialog();

	    if (REPLAY == DialogResult.OK)
	    {
		     // Rebuilds the export just before writing, so the file matches the current grid and
		     // options even if the box was edited by hand.
		     UPDATE_SPRITE_EXPORT_DOCUMENT();

			 File.WriteAllLines(SAVE_DIALOG.FileName, SPRITE_EXPORT_DOCUMENT.Lines, ASCII_CODE);

	    }
	 }

   
	 
	 
	 /// <summary>
	 /// Sends the TAP export to the saver that matches the selected mode. If no mode is checked,
	 /// nothing happens.
	 /// </summary>
	 private void SPRITE_SAVE_TAP_DOCUMENTClick(object sender, EventArgs e)
	 {
	  if (SPRITE_BASIC_BUTTON.Checked)
	  { 
      	SAVE_SPRITE_BASIC_DOCUMENT();
	  }

	  else
		if (SPRITE_HEXDUMP_BUTTON.Checked)
		{
      	 SAVE_SPRITE_HEXDUMP_DOCUMENT();
		}


	  else
		if (SPRITE_ASSEMBLER_BUTTON.Checked)
		{
      	SAVE_SPRITE_ASSEMBLER_DOCUMENT();
		}

	}


	/// <summary>
	/// Writes the BASIC listing as a TAP document. This needs line numbers, so without them it only
	/// shows an error. The dialog keeps reopening until a valid name is saved or the user cancels.
	/// </summary>
	private void SAVE_SPRITE_BASIC_DOCUMENT()
	{
		if (!SPRITE_SET_LINE_NUMBERS.Checked)
	    {
		 MessageBox.Show(" Basic line numbers must be set   \n before exporting to TAP document.   ", " Error !", MessageBoxButtons.OK, MessageBoxIcon.Error);
	    }
	  else
	  {
	    bool REPEAT = false;

		 SAVE_TAP_DIALOG.InitialDirectory = "ORAO TAP";
		 SAVE_TAP_DIALOG.FileName = "Select TAP document";
	     SAVE_TAP_DIALOG.DefaultExt = "basic.tap";
		 SAVE_TAP_DIALOG.Filter = "Basic TAP documents|*.basic.tap|Text documents|*.txt|All documents|*.*";
		 SAVE_TAP_DIALOG.Title = "Select TAP document to save BASIC program";
		 SAVE_TAP_DIALOG.SupportMultiDottedExtensions = true;
		 SAVE_TAP_DIALOG.RestoreDirectory = true;

	     while (REPEAT == false)
	     {
		  DialogResult REPLAY = SAVE_TAP_DIALOG.ShowDialog();

	     if (REPLAY == DialogResult.OK)
		 {
	      string PATH = SAVE_TAP_DIALOG.FileName;

	      // Rebuilds the directory part, including its trailing folder separator, so it can be stripped
	      // off here and added back when the file is written.
	      string[] ARRAY = PATH.Split(System.IO.Path.DirectorySeparatorChar);
          // Example: "C:\Tapes\game.basic.tap" splits into "C:", "Tapes" and "game.basic.tap". The
          // loop rebuilds "C:\Tapes\" from every part but the last.
          string YYYY = string.Empty;
		  
	      for(int X = 0; X < ARRAY.Length-1; X++)
	      {
	       YYYY += ARRAY[X]+System.IO.Path.DirectorySeparatorChar;
	      }

	      PATH = PATH.Replace(YYYY, "");
		 
		  // Only the text before the first dot is kept, so "game.basic.tap" becomes "game" and any
		  // extension the user typed is dropped.
		  ARRAY = PATH.Split('.');

		  PATH = ARRAY[0];

		  string NAME = PATH;

			  // NAME is the name stored inside the TAP. Each of these letters is replaced by one
			  // ASCII character, so it still counts as a single character in the length check
			  // below.
			  NAME = NAME.Replace("Ć","\\" );
			  NAME = NAME.Replace("ć","|" );
			  NAME = NAME.Replace("Č","[" );
			  NAME = NAME.Replace("č","{" );
			  NAME = NAME.Replace("Đ","]" );
			  NAME = NAME.Replace("đ","}" );
			  NAME = NAME.Replace("Š","^" );
			  NAME = NAME.Replace("š","~" );
			  NAME = NAME.Replace("Ž","_" );
			  NAME = NAME.Replace("ž","\u007F" );


	      // The name is accepted only with at most ten characters, and it is padded with spaces to
	      // exactly ten. For example, "Čips" becomes "[ips" followed by six spaces.
	      if(NAME.Length < 11)
	      {
			 while (NAME.Length < 10)
			 {
				 NAME += " ";
			 }

			  // The file name itself gets the plain Latin letter in place of each of these
			  // letters, so "Čips" is written as "Cips.basic.tap" in the chosen folder.
			  PATH = PATH.Replace("Ć","C" );
			  PATH = PATH.Replace("ć","c" );
			  PATH = PATH.Replace("Č","C" );
			  PATH = PATH.Replace("č","c" );
			  PATH = PATH.Replace("Đ","D" );
			  PATH = PATH.Replace("đ","d" );
			  PATH = PATH.Replace("Š","S" );
			  PATH = PATH.Replace("š","s" );
			  PATH = PATH.Replace("Ž","Z" );
			  PATH = PATH.Replace("ž","z" );

	       BASIC_TAP Basic_TAP = new BASIC_TAP();

			 // Rebuilds BASIC first so the TAP holds the current grid, with line numbers, and not
			 // older text.
			 UPDATE_SPRITE_EXPORT_DOCUMENT();

			 string OUTPUT = Basic_TAP.TAP(BASIC.Text, NAME);

	  System.Text.Encoding ASCII_CODE = System.Text.Encoding.GetEncoding("windows-1251");

		PATH = YYYY+PATH+".basic.tap";

		  File.WriteAllText(PATH, OUTPUT, ASCII_CODE);

      REPEAT = true;

      // Puts the placeholder name back so the next save does not start from this file's name.
      SAVE_TAP_DIALOG.FileName = "Select TAP document";
      
 		 }

         else
	     {
			 MessageBox.Show(" Max length of TAP file name is ten characters.", " Error !", MessageBoxButtons.OK, MessageBoxIcon.Error);

          // Leaving REPEAT false reopens the dialog, so the user can choose a shorter name.
          REPEAT = false;
		 }
		
	     }
	     else
	     {
		  REPEAT = true;
		  SAVE_TAP_DIALOG.FileName = "Select TAP document";
		 }
		}
      }
	}
    
    
    
    /// <summary>
    /// Works the same way as the BASIC TAP saver, without the line-number requirement. It passes
    /// the lines in HEXDUMP as last built by UPDATE_SPRITE_EXPORT_DOCUMENT, which this method does
    /// not call, and writes a file ending in ".assembler.tap".
    /// </summary>
    private void SAVE_SPRITE_HEXDUMP_DOCUMENT()
    {
	    bool REPEAT = false;

		 SAVE_TAP_DIALOG.InitialDirectory = "ORAO TAP";
		 SAVE_TAP_DIALOG.FileName = "Select TAP document";
	     SAVE_TAP_DIALOG.DefaultExt = "assembler.tap";
		 SAVE_TAP_DIALOG.Filter = "Assembler TAP documents|*.assembler.tap|Text documents|*.txt|All documents|*.*";
		 SAVE_TAP_DIALOG.Title = "Select TAP document to save ASSEMBLER program";
		 SAVE_TAP_DIALOG.SupportMultiDottedExtensions = true;
		 SAVE_TAP_DIALOG.RestoreDirectory = true;

	     while (REPEAT == false)
	     {
		  DialogResult REPLAY = SAVE_TAP_DIALOG.ShowDialog();

	     if (REPLAY == DialogResult.OK)
		 {
	      string PATH = SAVE_TAP_DIALOG.FileName;

	      string[] ARRAY = PATH.Split(System.IO.Path.DirectorySeparatorChar);
          string YYYY = string.Empty;
		  
	      for(int X = 0; X < ARRAY.Length-1; X++)
	      {
	       YYYY += ARRAY[X]+System.IO.Path.DirectorySeparatorChar;
	      }

	      PATH = PATH.Replace(YYYY, "");
		 
		  ARRAY = PATH.Split('.');

		  PATH = ARRAY[0];

		  string NAME = PATH;

			  NAME = NAME.Replace("Ć","\\" );
			  NAME = NAME.Replace("ć","|" );
			  NAME = NAME.Replace("Č","[" );
			  NAME = NAME.Replace("č","{" );
			  NAME = NAME.Replace("Đ","]" );
			  NAME = NAME.Replace("đ","}" );
			  NAME = NAME.Replace("Š","^" );
			  NAME = NAME.Replace("š","~" );
			  NAME = NAME.Replace("Ž","_" );
			  NAME = NAME.Replace("ž","\u007F" );

	      if(NAME.Length < 11)
	      {
			 while (NAME.Length < 10)
			 {
				 NAME += " ";
			 }

			  PATH = PATH.Replace("Ć","C" );
			  PATH = PATH.Replace("ć","c" );
			  PATH = PATH.Replace("Č","C" );
			  PATH = PATH.Replace("č","c" );
			  PATH = PATH.Replace("Đ","D" );
			  PATH = PATH.Replace("đ","d" );
			  PATH = PATH.Replace("Š","S" );
			  PATH = PATH.Replace("š","s" );
			  PATH = PATH.Replace("Ž","Z" );
			  PATH = PATH.Replace("ž","z" );

	     ASSEMBLER_TAP ASSEMBLER_TAP = new ASSEMBLER_TAP();

			 string OUTPUT = ASSEMBLER_TAP.TAP(HEXDUMP.Lines, NAME);

	  System.Text.Encoding ASCII_CODE = System.Text.Encoding.GetEncoding("windows-1251");

	     PATH = YYYY+PATH+".assembler.tap";

		  File.WriteAllText(PATH, OUTPUT, ASCII_CODE);

      REPEAT = true;

      SAVE_TAP_DIALOG.FileName = "Select TAP document";
      
 		 }

         else
	     {
			 MessageBox.Show(" Max length of TAP file name is ten characters.", " Error !", MessageBoxButtons.OK, MessageBoxIcon.Error);

          REPEAT = false;
		 }
		
	     }
	     else
	     {
		  REPEAT = true;
		  SAVE_TAP_DIALOG.FileName = "Select TAP document";
		 }
		}
    }
    
    
    /// <summary>
    /// Same steps as the hex dump TAP saver, but it rebuilds the export first. ASSEMBLER_TAP.TAP
    /// still receives the hex dump lines, not the assembler listing.
    /// </summary>
    private void SAVE_SPRITE_ASSEMBLER_DOCUMENT()
    {
	    bool REPEAT = false;

		 SAVE_TAP_DIALOG.InitialDirectory = "ORAO TAP";
		 SAVE_TAP_DIALOG.FileName = "Select TAP document";
	     SAVE_TAP_DIALOG.DefaultExt = "assembler.tap";
		 SAVE_TAP_DIALOG.Filter = "Assembler TAP documents|*.assembler.tap|Text documents|*.txt|All documents|*.*";
		 SAVE_TAP_DIALOG.Title = "Select TAP document to save ASSEMBLER program";
		 SAVE_TAP_DIALOG.SupportMultiDottedExtensions = true;
		 SAVE_TAP_DIALOG.RestoreDirectory = true;

	     while (REPEAT == false)
	     {
		  DialogResult REPLAY = SAVE_TAP_DIALOG.ShowDialog();

	     if (REPLAY == DialogResult.OK)
		 {
	      string PATH = SAVE_TAP_DIALOG.FileName;

	      string[] ARRAY = PATH.Split(System.IO.Path.DirectorySeparatorChar);
          string YYYY = string.Empty;
		  
	      for(int X = 0; X < ARRAY.Length-1; X++)
	      {
	       YYYY += ARRAY[X]+System.IO.Path.DirectorySeparatorChar;
	      }

	      PATH = PATH.Replace(YYYY, "");
		 
		  ARRAY = PATH.Split('.');

		  PATH = ARRAY[0];

		  string NAME = PATH;

			  NAME = NAME.Replace("Ć","\\" );
			  NAME = NAME.Replace("ć","|" );
			  NAME = NAME.Replace("Č","[" );
			  NAME = NAME.Replace("č","{" );
			  NAME = NAME.Replace("Đ","]" );
			  NAME = NAME.Replace("đ","}" );
			  NAME = NAME.Replace("Š","^" );
			  NAME = NAME.Replace("š","~" );
			  NAME = NAME.Replace("Ž","_" );
			  NAME = NAME.Replace("ž","\u007F" );


	      if(NAME.Length < 11)
	      {
			 while (NAME.Length < 10)
			 {
				 NAME += " ";
			 }

			  PATH = PATH.Replace("Ć","C" );
			  PATH = PATH.Replace("ć","c" );
			  PATH = PATH.Replace("Č","C" );
			  PATH = PATH.Replace("č","c" );
			  PATH = PATH.Replace("Đ","D" );
			  PATH = PATH.Replace("đ","d" );
			  PATH = PATH.Replace("Š","S" );
			  PATH = PATH.Replace("š","s" );
			  PATH = PATH.Replace("Ž","Z" );
			  PATH = PATH.Replace("ž","z" );

	       ASSEMBLER_TAP ASSEMBLER_TAP = new ASSEMBLER_TAP();

			 UPDATE_SPRITE_EXPORT_DOCUMENT();

			 string OUTPUT = ASSEMBLER_TAP.TAP(HEXDUMP.Lines, NAME);

	  System.Text.Encoding ASCII_CODE = System.Text.Encoding.GetEncoding("windows-1251");

	   	PATH = YYYY+PATH+".assembler.tap";

		  File.WriteAllText(PATH, OUTPUT, ASCII_CODE);

      REPEAT = true;

      SAVE_TAP_DIALOG.FileName = "Select TAP document";
      
 		 }

         else
	     {
			 MessageBox.Show(" Max length of TAP file name is ten characters.", " Error !", MessageBoxButtons.OK, MessageBoxIcon.Error);

          REPEAT = false;
		 }
		
	     }
	     else
	     {
		  REPEAT = true;
		  SAVE_TAP_DIALOG.FileName = "Select TAP document";
		 }
		}
    }
    

     /// <summary>
     /// Saves the raw grid as 256 comma-separated cell values, for example "1,-1,-1,...". The X
     /// index is the outer loop, so each column of 16 cells is written in turn. LOAD_SPRITE reads
     /// the values back in the same order.
     /// </summary>
     private void SAVE_SPRITE()
     {
	  System.Text.Encoding ASCII_CODE = System.Text.Encoding.GetEncoding("windows-1251");

		 SAVE_DIALOG.InitialDirectory = "ORAO SPRITES";
		 SAVE_DIALOG.FileName = "Select document";
		 SAVE_DIALOG.DefaultExt = "basic.txt";
		 SAVE_DIALOG.Filter = "Sprite documents|*.sprite.txt|Text documents|*.txt|All documents|*.*";
		 SAVE_DIALOG.Title = "Select document to save Sprite object code";
		 SAVE_DIALOG.SupportMultiDottedExtensions = true;
		 SAVE_DIALOG.RestoreDirectory = true;

        DialogResult REPLAY = SAVE_DIALOG.ShowDialog();

	    if (REPLAY == DialogResult.OK)
	    {
	     string OUTPUT = string.Empty;

	     for(int X = 0; X < 16; X++)
	     {
	 	  for(int Y = 0; Y < 16; Y++)
		  {
	       OUTPUT += Sprite_Bits[X, Y] + ",";
		  }
	     }
	     OUTPUT = OUTPUT.TrimEnd(',');

	     File.WriteAllText(SAVE_DIALOG.FileName, OUTPUT, ASCII_CODE);
        }
     }

   

     /// <summary>
     /// Loads a grid saved by SAVE_SPRITE. The first 256 values are checked before any cell is
     /// changed, so a bad file leaves the grid as it was.
     /// </summary>
     private void LOAD_SPRITE()
     {
	  System.Text.Encoding ASCII_CODE = System.Text.Encoding.GetEncoding("windows-1251");

		 LOAD_DIALOG.InitialDirectory = "ORAO SPRITES";
		 LOAD_DIALOG.FileName = "Select document";
		 LOAD_DIALOG.DefaultExt = "basic.txt";
		 LOAD_DIALOG.Filter = "Sprite documents|*.sprite.txt|Text documents|*.txt|All documents|*.*";
		 LOAD_DIALOG.Title = "Select document to load Sprite object code";
		 LOAD_DIALOG.SupportMultiDottedExtensions = true;
		 LOAD_DIALOG.RestoreDirectory = true;

        DialogResult REPLAY = LOAD_DIALOG.ShowDialog();

	    if (REPLAY == DialogResult.OK)
	    {
	     string OUTPUT = string.Empty;

	     OUTPUT = File.ReadAllText(LOAD_DIALOG.FileName, ASCII_CODE);

	     string[] TABLE = OUTPUT.Split(',');
	     if (!DOCUMENT_HOLDS_NUMBERS(TABLE, 256)) return;

	    int INDEX = 0;
	     for(int X = 0; X < 16; X++)
	     {
	 	  for(int Y = 0; Y < 16; Y++)
		  {
	       // Values are stored as they were parsed. Any value other than +1 counts as clear when
	       // the grid is turned into bytes.
	       Sprite_Bits[X, Y] = int.Parse(TABLE[INDEX]);

           INDEX++;
		  }
	     }

	     REDRAW_SPRITE();

		 UPDATE_SPRITE_EXPORT_DOCUMENT();
        }
     }


     // Tells whether the first COUNT values of a sprite, letter or font document are whole
     // numbers. If not, the user is told and the caller loads nothing, so no grid is left partly
     // overwritten.
     private bool DOCUMENT_HOLDS_NUMBERS(string[] TABLE, int COUNT)
     {
       int VALUE;
       for (int INDEX = 0; INDEX < COUNT; INDEX++)
       {
         // int.TryParse with default settings allows spaces around a value, so "1, -1" and a line
         // break after the last value still pass. Values after the first COUNT are ignored.
         if ((INDEX >= TABLE.Length) || !int.TryParse(TABLE[INDEX], out VALUE))
         {
           MessageBox.Show(" Selected document is not in correct format.   \n\n It must hold " + COUNT + " numbers separated by commas.   ", " Error !", MessageBoxButtons.OK, MessageBoxIcon.Error);
           return false;
         }
       }
       return true;
     }


     // Reads the image of a sprite, letter or font loader, which reads WIDTH x HEIGHT pixels of
     // it. A file that is not an image, or a smaller image, is refused with a message and gives
     // null.
     private Bitmap LOAD_BITMAP(string FILE, int WIDTH, int HEIGHT)
     {
       Bitmap IMAGE = null;
       // Bitmap throws ArgumentException for a file it cannot read as an image. IMAGE then stays
       // null and the message below is shown.
       try { IMAGE = new Bitmap(FILE); }
       catch (ArgumentException) { }
       if ((IMAGE != null) && (IMAGE.Width >= WIDTH) && (IMAGE.Height >= HEIGHT)) return IMAGE;
       // An image that is too small is released here, because the caller gets null and has no
       // reference to it.
       if (IMAGE != null) IMAGE.Dispose();
       MessageBox.Show("Selected image is not in correct format.   \n\nImage size must be at least " + WIDTH + " x " + HEIGHT + " pixels.   \n\n", "Image format error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
       return null;
     }


     /// <summary>
     /// Saves the sprite preview bitmap in BMP format, whatever extension the user types.
     /// </summary>
     private void SPRITE_SAVE_IMAGEClick(object sender, EventArgs e)
     {
		 SAVE_DIALOG.InitialDirectory = "ORAO SPRITE IMAGES";
		 SAVE_DIALOG.FileName = "Select document";
		 SAVE_DIALOG.DefaultExt = "sprite.bmp";
		 SAVE_DIALOG.Filter = "Sprite image documents|*.sprite.bmp|Text documents|*.txt|All documents|*.*";
		 SAVE_DIALOG.Title = "Select document to save Sprite image";
		 SAVE_DIALOG.SupportMultiDottedExtensions = true;
		 SAVE_DIALOG.RestoreDirectory = true;

        DialogResult REPLAY = SAVE_DIALOG.ShowDialog();

	    if (REPLAY == DialogResult.OK)
	    {
	 	Sprite_Preview.Save(SAVE_DIALOG.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
        }
     }


     private void SPRITE_LOAD_IMAGEClick(object sender, EventArgs e)
     {
	  LOAD_DIALOG.InitialDirectory = "ORAO SPRITE IMAGES";
	  LOAD_DIALOG.FileName = "Select document";
	  LOAD_DIALOG.DefaultExt = "sprite.bmp";
	  LOAD_DIALOG.Filter = "Sprite image documents|*.sprite.bmp|Text documents|*.txt|All documents|*.*";
	  LOAD_DIALOG.Title = "Select Sprite image to load";
	  LOAD_DIALOG.SupportMultiDottedExtensions = true;
	  LOAD_DIALOG.RestoreDirectory = true;

      DialogResult REPLAY = LOAD_DIALOG.ShowDialog();

	  if (REPLAY == DialogResult.OK)
	  {
          // Only the top left 16x16 pixels are read.
          Bitmap Image = LOAD_BITMAP(LOAD_DIALOG.FileName, 16, 16);
          if (Image == null) return;
		  
	      for (int X = 0; X < 16; X++)
		  {
	 	   for(int Y = 0; Y < 16; Y++)
		   {
		    // GetBrightness returns 1 only for pure white, so only pixels of 255, 255, 255 set a
		    // cell. Even a pixel of 254, 254, 254 clears it. Pixel (X, Y) maps directly to cell
		    // (X, Y).
		    if(Image.GetPixel(X, Y).GetBrightness() == 1)
			{
             Sprite_Bits[X, Y] = +1;
			}
		    else
			{
             Sprite_Bits[X, Y] = -1;
			}
		   }
		  }
          // The bitmap is released once its pixels are copied, because it is used nowhere else.
          Image.Dispose();

       REDRAW_SPRITE();

	   UPDATE_SPRITE_PREVIEW_IMAGE();

       UPDATE_SPRITE_EXPORT_DOCUMENT();
      }
    }
    









  /// <summary>
  /// Prepares the letter editor. It gets a Graphics for the LETTER control, creates the pens and
  /// brushes, and clears the control to black. It marks all 64 cells of the letter and its two
  /// working copies as clear (-1), and resets the stroke points. It then selects the Point tool and
  /// takes the font start address from the decimal box before the first redraw.
  /// </summary>
  private void Initialize_Letter()
  {
    Letter_Table = LETTER.CreateGraphics();

    Letter_Pencil = new Pen(Color.Gray, 1);
    Letter_Brush = new SolidBrush(Color.White);
    Letter_Edges = new SolidBrush(Color.Pink);
    Letter_Rubber = new SolidBrush(Color.Black);

    Letter_Pencil_Rubber = Color.Black;

    // Width and height are stored one pixel less than the control's size.
    Letter_Table_Height = LETTER.Height - 1;
    Letter_Table_Width = LETTER.Width - 1;

    Letter_Table.Clear(Letter_Pencil_Rubber);

	 int X = 0;
     int Y = 0;

     for (X = 0; X <= 7; X++)
     {
       for (Y = 0; Y <= 7; Y++)
       {
         Letter_Bits[X, Y] = -1;
       }
     }

	Letter_start_X = 0;
	Letter_start_Y = 0;

    Letter_end_X = 0;
    Letter_end_Y = 0;

  Letter_delta_X = 0;
  Letter_delta_Y = 0;


  X = 0;
  Y = 0;

  X = 0;
  for (X = 0; X <= 7; X++)
  {
     for (Y = 0; Y <= 7; Y++)
     {
	   Letter_Bits_S[X, Y] = -1;

	   Letter_Bits_E[X, Y] = -1;
     }
  }
  
   Letter_Drawing_Option = "Point";
   
  FONT_Start_Address = FONT_ASSEMBLER_DECIMAL_ADDRESS.Value.ToString();

      REDRAW_LETTER();

  UPDATE_LETTER_PREVIEW_IMAGE();
  }





    
    
    /// <summary>
    /// Clears all 256 font rows of 8 pixels and redraws them. The letter counter is reset to 0
    /// after the redraw.
    /// </summary>
    private void Initialize_Font()
     {
      int X = 0;
      int Y = 0;

      for (Y = 0; Y <= 255; Y++)
      {
        for (X = 0; X <= 7; X++)
        {
          Font_Bits[X, Y] = -1;
        }
      }
      
      REDRAW_FONT_BITS();
      
      Font_Letter_Counter = 0;

	 }




	 /// <summary>
	 /// Draws the font grid twice. First it goes to Font_Preview as a single column 8 pixels wide
	 /// and 256 high, with one grid row per pixel row. Then it goes to a new 256 x 8 strip in which
	 /// every 8 rows become one 8 x 8 letter, set side by side.
	 /// </summary>
	 private void REDRAW_FONT_BITS()
	 {
       int X = 0;
       int Y = 0;

       for (Y = 0; Y <= 255; Y++)
       {
         for (X = 0; X <= 7; X++)
         {
           if (Font_Bits[X, Y] == +1)
           {
             Font_Preview.SetPixel(X, Y, Color.White);
           }
           else
           {
             Font_Preview.SetPixel(X, Y, Color.Black);
           }
         }
       }



      Bitmap tMAP = new Bitmap(256, 8);

      int XXXX = 0;
      int YYYY = 0;
      int count = 0;

      for (Y = 0; Y <= 255; Y++)
      {
        for (X = 0; X <= 7; X++)
        {
          if (Font_Bits[X, Y] == +1)
          {
            tMAP.SetPixel(XXXX, YYYY, Color.White);
          }
          else
          {
            tMAP.SetPixel(XXXX, YYYY, Color.Black);
          }
          // XXXX moves across the 8 pixels of the row. After each row it goes back to count, the
          // left edge of the current letter.
          XXXX = XXXX + 1;
        }

        YYYY = YYYY + 1;
	    XXXX = count;

        // After 8 rows the strip moves to the next letter. Example: rows 8 to 15 go to X 8 to 15,
        // so row 13, column 5 is drawn at (13, 5). Thirty-two letters fill the 256-pixel width.
        if (YYYY == 8)
	      {
	  	    YYYY = 0;
	  	    count = count + 8;
	  	    XXXX = count;
	  	  }
  	}

     // The old strip image is released before it is replaced, so a bitmap is not left behind on
     // every redraw.
     if (FONT_LETTERS.Image != null) FONT_LETTERS.Image.Dispose();
     FONT_LETTERS.Image = tMAP;
	 }


    /// <summary>
    /// Ctrl+A selects the whole font export text.
    /// </summary>
    private void FONT_EXPORT_DOCUMENTKeyDown(object sender, KeyEventArgs e)
    {
     if (e.Control && e.KeyCode == Keys.A)
     {
         FONT_EXPORT_DOCUMENT.SelectAll();
     }
    }


    /// <summary>
    /// Each character-set handler stores its set's name and rebuilds the font export with it.
    /// </summary>
    private void FONT_UPPER_CASECheckedChanged(object sender, EventArgs e)
    {
      FONT_Character_Set = "Upper case";

	  UPDATE_FONT_EXPORT_DOCUMENT();
	}


    private void FONT_LOWER_CASECheckedChanged(object sender, EventArgs e)
    {
      FONT_Character_Set = "Lower case";

	  UPDATE_FONT_EXPORT_DOCUMENT();
    }


    private void FONT_SPECIAL_CHARCheckedChanged(object sender, EventArgs e)
    {
      FONT_Character_Set = "Special char";

	  UPDATE_FONT_EXPORT_DOCUMENT();
    }
    
    
    
    
    /// <summary>
    /// Only the six tool names change the tool. Any other item is ignored, and the current tool
    /// stays checked. The menu item of the current tool is unchecked first, so only one item stays
    /// checked.
    /// </summary>
    private void LETTER_DRAWING_OPTIONSItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      if ((e.ClickedItem.Text == "Point") || (e.ClickedItem.Text == "Line") || (e.ClickedItem.Text == "Rectangle") || (e.ClickedItem.Text == "Filled Rectangle") || (e.ClickedItem.Text == "Fill Area") || (e.ClickedItem.Text == "Rubber"))
      {
      switch (Letter_Drawing_Option)
	  {
	  case "Point":
		    LETTER_Point.Checked = false;
		    break;

	  case "Line":
		    LETTER_Line.Checked = false;
		    break;

	  case "Rectangle":
		    LETTER_Rectangle.Checked = false;
		    break;
	
	  case "Filled Rectangle":
		    LETTER_Filled_Rectangle.Checked = false;
		    break;
	
	  case "Fill Area":
		    LETTER_Fill_Area.Checked = false;
		    break;

	  case "Rubber":
		    LETTER_Ruber.Checked = false;
		    break;
	  }

      switch (e.ClickedItem.Text)
	  {
	  case "Point":
		    Letter_Drawing_Option = "Point";
		    LETTER_Point.Checked = true;
		    break;

	  case "Line":
		    Letter_Drawing_Option = "Line";
		    LETTER_Line.Checked = true;
		    break;

	  case "Rectangle":
		    Letter_Drawing_Option = "Rectangle";
		    LETTER_Rectangle.Checked = true;
		    break;
	
	  case "Filled Rectangle":
		    Letter_Drawing_Option = "Filled Rectangle";
		    LETTER_Filled_Rectangle.Checked = true;
		    break;
	
	  case "Fill Area":
		    Letter_Drawing_Option = "Fill Area";
		    LETTER_Fill_Area.Checked = true;
		    break;

	  case "Rubber":
		    Letter_Drawing_Option = "Rubber";
		    LETTER_Ruber.Checked = true;
		    break;
	  }
     }
    }
    
    
    
    
    
   /// <summary>
   /// Starts a left-button stroke on the letter grid. Each cell is 30 pixels square, so a click at
   /// (95, 40) gives cell (3, 1). Other buttons are ignored.
   /// </summary>
   private void LETTERMouseDown(object sender, MouseEventArgs e)
   {
      if (e.Button == MouseButtons.Left)
      {
        Letter_start_X = e.X / 30;
        Letter_start_Y = e.Y / 30;

        // The start point is clamped to the grid, and the end point starts on the same cell.
        if (Letter_start_X > 7) Letter_start_X = 7;
        if (Letter_start_Y > 7) Letter_start_Y = 7;

        if (Letter_start_X < 0) Letter_start_X = 0;
        if (Letter_start_Y < 0) Letter_start_Y = 0;

        Letter_end_X = Letter_start_X;
        Letter_end_Y = Letter_start_Y;

        Letter_delta = 0;

        Letter_delta_X = 0;
        Letter_delta_Y = 0;

        // Both working grids start as copies of the grid at the moment the button goes down.
        // Letter_Bits_S keeps those values while the stroke changes the others.
        for (int X = 0; X <= 7; X++)
        {
        for (int Y = 0; Y <= 7; Y++)
        {
          Letter_Bits_S[X, Y] = Letter_Bits[X, Y];
          Letter_Bits_E[X, Y] = Letter_Bits[X, Y];
        }
        }

        UPDATE_LETTER_BITS_EDGES();

        // This assigns the array reference, not the values. From here Letter_Bits and
        // Letter_Bits_E are the same array, so a write through either name changes both.
        Letter_Bits = Letter_Bits_E;

        REDRAW_LETTER();
     }
   }


  }
}
