/*
 * Loads a black-and-white bitmap into the image tab and turns it into program text for export, and
 * also prepares the sprite editor's drawing state. A loaded picture is checked for one bit per
 * pixel and at most 255 x 255 pixels, then shown in IMAGE_PICTUREBOX. UPDATE_IMAGE_EXPORT_DOCUMENT
 * converts that picture with IMAGE_TO_OBJECT_CODE into the shared Image_Code string, always
 * rebuilds HEXDUMP from it, and then fills the BASIC, hex dump or assembler view that the mode
 * buttons select. The option handlers store their choices in string fields such as Bit_Numbering,
 * Compression_Method and Image_Start_Address, and most of them end by calling that rebuild. The
 * save handlers write the export text as it stands, or a TAP file whose ten-character header name
 * comes from the chosen file name.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;

/*
=======================================================

					ORAO BASKET
			
FILE:						MainForm.cs

NAMESPACE:					ORAO_BASKET

*/

namespace ORAO_BASKET
    {
        public partial class MainForm : Form
		{
				
//------   IMAGE MENU  load image ------------------------------------------

	private void LOAD_IMAGE_BUTTONClick(object sender, EventArgs e)
	    {
		// The dialog is set up again on every click. InitialDirectory is a relative folder name,
		// and RestoreDirectory puts the process's current directory back once the dialog closes.
		IMAGE_LOAD_DIALOG.InitialDirectory	= "ORAO IMAGES";
		IMAGE_LOAD_DIALOG.FileName 			= "Select document";
		IMAGE_LOAD_DIALOG.DefaultExt 		= "bmp";		
		IMAGE_LOAD_DIALOG.Filter 			= "Monochrome bitmap images|*.bmp|All files|*.*";
		IMAGE_LOAD_DIALOG.Title 			= "Select monochrome image";
		IMAGE_LOAD_DIALOG.SupportMultiDottedExtensions = true;
		IMAGE_LOAD_DIALOG.RestoreDirectory	= true;
		IMAGE_LOAD_DIALOG.Multiselect		= false;

		// Cancel skips everything below and leaves the current picture and export text as they
		// were.
		DialogResult result					= IMAGE_LOAD_DIALOG.ShowDialog();

		if ( result == DialogResult.OK )
		{
		 // The bitmap file is read straight from the chosen path. The checks below reject it
		 // before it reaches the picture box; a file that is not an image gives no bitmap and is
		 // rejected as a wrong format.
		 Bitmap bmp_image = null;
		 try { bmp_image = new Bitmap( IMAGE_LOAD_DIALOG.FileName ); }
		 catch ( ArgumentException ) { }

		// check pixel format of source bitmap -------------		
		  if( bmp_image == null || bmp_image.PixelFormat != System.Drawing.Imaging.PixelFormat.Format1bppIndexed )
		      {
		      // A rejected bitmap is disposed here because it never reaches the picture box, which
		      // would otherwise own it.
		      if ( bmp_image != null ) bmp_image.Dispose();
			  MessageBox.Show
			  
		    ( "Selected image is not in correct format.   " + 
		      "\n\nCheck image collor format.   " +
		      "\n\nOnly black and white monochrome images,   " +
		      "\n\none bit per pixel, 1bpp image pixel format.   " +		      
		      "\n\n"                                                          , "Image format error",
			  MessageBoxButtons.OK                                            , MessageBoxIcon.Hand );
		      return;
		      }
		  
		// check width and height of source bitmap ---------
		  if ( (( bmp_image.Width  >255 )) || 
		       (( bmp_image.Height >255 )) )
		      {
		      // Each side is checked on its own, so 255 x 255 passes while 256 x 1 or 1 x 256 is
		      // refused. A 1bpp image that passed the format test can still be rejected here.
		      bmp_image.Dispose();
			  MessageBox.Show
			  
		    ( "Selected image is not in correct format.   " + 
		      "\n\nCheck image width and height.   " +
		      "\n\nRaster image max size 255 x 255 pixels   " +		      
		      "\n\nSprite image exact size 16 x 16 pixels   " +
		      "\n\nFont image exact size 8 x 8 pixels   " +
		      "\n\n"                                                          , "Image format error",
			  MessageBoxButtons.OK                                            , MessageBoxIcon.Hand );
		      return;
		      }


	    // The previous image is disposed before the new one is assigned. From here the picture box
	    // owns bmp_image, and every conversion reads it back through IMAGE_PICTUREBOX.Image.
	    if ( IMAGE_PICTUREBOX.Image != null ) IMAGE_PICTUREBOX.Image.Dispose();
	    IMAGE_PICTUREBOX.Image = bmp_image;
	    this.Refresh();
			
	    // The export text is rebuilt at once so it matches the new picture under the current
	    // options.
	    UPDATE_IMAGE_EXPORT_DOCUMENT();
	  }
	}

//------   IMAGE MENU    save export document ------------------------------

	private void IMAGE_SAVE_EXPORT_DOCUMENTClick(object sender, EventArgs e)
	{
	 // for Croatian language  "windows-1250"
	 // for Serbian language	 "windows-1251"        

	  Encoding ENC = Encoding.GetEncoding ("windows-1251");

		// The save dialog's folder, default extension and filter follow the selected output mode,
		// and BASIC mode splits further on whether line numbers are being added. If no mode button
		// is checked, SAVE_DIALOG keeps the settings from its last use.
		if ( IMAGE_BASIC_BUTTON.Checked == true )
		   {
	     if( IMAGE_SET_LINE_NUMBERS.Checked == true )
			 {
			 SAVE_DIALOG.InitialDirectory		= "ORAO BASIC";
			 SAVE_DIALOG.FileName 				= "Select document";
			 SAVE_DIALOG.DefaultExt 			= "basic.txt";		
			 SAVE_DIALOG.Filter 				= "Basic documents|*.basic.txt|Text documents|*.txt|All documents|*.*";
			 SAVE_DIALOG.Title					= "Select document to save Basic program code";
			 SAVE_DIALOG.SupportMultiDottedExtensions = true; 
			 SAVE_DIALOG.RestoreDirectory		= true;
			 }
			 else
			 {
			 SAVE_DIALOG.InitialDirectory		= "ORAO OSNOVNI";
			 SAVE_DIALOG.FileName 				= "Select document";
			 SAVE_DIALOG.DefaultExt 			= "osnovni.txt";		
			 SAVE_DIALOG.Filter 				= "Basic source documents|*.osnovni.txt|Text documents|*.txt|All documents|*.*";
			 SAVE_DIALOG.Title					= "Select document to save Basic source program code";
			 SAVE_DIALOG.SupportMultiDottedExtensions = true; 
			 SAVE_DIALOG.RestoreDirectory		= true;
			 }
		   }
		   else if ( IMAGE_HEXDUMP_BUTTON.Checked == true )
		   {
			 SAVE_DIALOG.InitialDirectory		= "ORAO HEXDUMP";
			 SAVE_DIALOG.FileName 				= "Select document";
			 SAVE_DIALOG.DefaultExt 			= "hexdump.txt";		
			 SAVE_DIALOG.Filter 				= "Hexdump documents|*.hexdump.txt|Text documents|*.txt|All documents|*.*";
			 SAVE_DIALOG.Title					= "Select document to save Hex dump program code";
			 SAVE_DIALOG.SupportMultiDottedExtensions = true; 
			 SAVE_DIALOG.RestoreDirectory		= true;
		   }
		   else if ( IMAGE_ASSEMBLER_BUTTON.Checked == true )
		   {
			 SAVE_DIALOG.InitialDirectory		= "ORAO ASSEMBLER";
			 SAVE_DIALOG.FileName 				= "Select document";
			 SAVE_DIALOG.DefaultExt 			= "assembler.txt";		
			 SAVE_DIALOG.Filter 				= "Assembler documents|*.assembler.txt|Text documents|*.txt|All documents|*.*";
			 SAVE_DIALOG.Title					= "Select document to save Assembler program code";
			 SAVE_DIALOG.SupportMultiDottedExtensions = true; 
			 SAVE_DIALOG.RestoreDirectory		= true;
		   }

          DialogResult result				= SAVE_DIALOG.ShowDialog();

          if ( result == DialogResult.OK )
		   {
		   // The export text is regenerated just before writing, so the file reflects the current
		   // picture and options rather than whatever the box held.
		   UPDATE_IMAGE_EXPORT_DOCUMENT();
		   // One file line is written per box line in the windows-1251 encoding held in ENC, and
		   // an existing file at the chosen path is overwritten.
		   File.WriteAllLines( SAVE_DIALOG.FileName, IMAGE_EXPORT_DOCUMENT.Lines, ENC );   
		   }
	}

//------   IMAGE MENU    save TAP document ------------------------------

	private void IMAGE_SAVE_TAP_DOCUMENTClick(object sender, EventArgs e)
	{
		// The first checked mode button decides which TAP writer runs. With none checked, the
		// click does nothing.
		if ( IMAGE_BASIC_BUTTON.Checked == true )
		   {
		   SAVE_IMAGE_BASIC_DOCUMENT();
		   }
		   else
		   if ( IMAGE_HEXDUMP_BUTTON.Checked == true )
		   {
		      SAVE_IMAGE_HEXDUMP_DOCUMENT();
		   }
		   else
		   if ( IMAGE_ASSEMBLER_BUTTON.Checked == true )
		   {
		      SAVE_IMAGE_ASSEMBLER_DOCUMENT();
		   }
		   
	}

//------   IMAGE  save basic TAP document -----------------------------------
					 
private void SAVE_IMAGE_BASIC_DOCUMENT()
{

		// A BASIC TAP is refused unless line numbers are switched on, and this check comes before
		// any dialog is shown.
		if ( IMAGE_SET_LINE_NUMBERS.Checked == false )
		   {
		    MessageBox.Show( " Basic line numbers must be set   " + 
					 "\n before exporting to TAP document.   ", " Error !",
					 MessageBoxButtons.OK, MessageBoxIcon.Hand );
		   return;
		   }
		   
	 // for Croatian language  "windows-1250"
	 // for Serbian language	 "windows-1251"        

	Encoding ENC 						= Encoding.GetEncoding ("windows-1251");

	// OK drives the dialog loop below. It becomes true on a successful write or on cancel and
	// stays false when the chosen name is too long, so the dialog reopens until the user picks a
	// usable name or gives up.
	bool OK		 						= false;

	SAVE_TAP_DIALOG.InitialDirectory		= "ORAO TAP";
	SAVE_TAP_DIALOG.FileName 				= "Select TAP document";
	SAVE_TAP_DIALOG.DefaultExt 				= "basic.tap";		
	SAVE_TAP_DIALOG.Filter 					= "Basic TAP documents|*.basic.tap|Text documents|*.txt|All documents|*.*";
	SAVE_TAP_DIALOG.Title					= "Select TAP document to save BASIC program";
	SAVE_TAP_DIALOG.SupportMultiDottedExtensions = true; 
	SAVE_TAP_DIALOG.RestoreDirectory			= true;

	while ( OK == false )
	      {
	      DialogResult result					= SAVE_TAP_DIALOG.ShowDialog();
	      if ( result == DialogResult.OK )
		    {
		    string path 						= SAVE_TAP_DIALOG.FileName; 
            string[] words;
      		// Everything up to and including the last folder separator becomes the folder part. The text
      		// after it is the bare file name.
      		words								= path.Split(System.IO.Path.DirectorySeparatorChar);
		    string path_without_name 			= string.Empty;
            for( int i = 0; i  <  words.Length -1; i++)
                 {
                 // For C:\ORAO TAP\slika.basic.tap the words are C:, ORAO TAP and slika.basic.tap.
                 // The loop joins all but the last one, which gives C:\ORAO TAP\ with its trailing
                 // separator.
                 path_without_name				= path_without_name + words[i] + System.IO.Path.DirectorySeparatorChar;
                 }

		    // Removing the folder part leaves the file name. Splitting on dots and keeping the
		    // first piece drops every extension, so slika.basic.tap and slika.txt both give slika,
		    // and a.b.tap gives only a.
		    string TAP_name 					= path.Replace(path_without_name,"");
 		    words							    = TAP_name.Split('.');
		    TAP_name							= words[0];

            // TAP is the name placed inside the generated TAP content, while TAP_name becomes the
            // name of the file on disk. The two are transformed differently below.
            string TAP					        = TAP_name;

            // Each of the ten Croatian letters is replaced by the single character shown beside
            // it. Every replacement swaps one character for one, so the length checked next equals
            // the length of the chosen name.
            TAP = TAP.Replace("Ć","\\");
		    TAP	= TAP.Replace("ć","|");
		    TAP = TAP.Replace("Č","[");
		    TAP = TAP.Replace("č","{");
		    TAP = TAP.Replace("Đ","]");
		    TAP = TAP.Replace("đ","}");
		    TAP = TAP.Replace("Š","^");
		    TAP = TAP.Replace("š","~");
		    TAP = TAP.Replace("Ž","_");
		    TAP = TAP.Replace("ž","\u007F");
		    
		    // Names of up to ten characters are accepted and padded with spaces to exactly ten, so
		    // slika (5 characters) gains five spaces and a 10-character name gains none. A name of
		    // eleven or more characters goes to the error branch and the dialog reopens.
		    if( TAP.Length<11 )
		        {
		        int j				= TAP.Length;
                for ( int i = j; i < 10; i++)
                      {
                      TAP			= TAP + " "; 
                      }


		    // For the file on disk the same letters become plain Latin letters instead. A chosen
		    // name Žaba therefore gives the header name _aba followed by six spaces and the file
		    // Zaba.basic.tap.
		    TAP_name							= TAP_name.Replace("Ć","C");
		    TAP_name							= TAP_name.Replace("ć","c");
		    TAP_name							= TAP_name.Replace("Č","C");
		    TAP_name							= TAP_name.Replace("č","c");
		    TAP_name							= TAP_name.Replace("Đ","D");
		    TAP_name							= TAP_name.Replace("đ","d");
		    TAP_name							= TAP_name.Replace("Š","S");
		    TAP_name							= TAP_name.Replace("š","s");
		    TAP_name							= TAP_name.Replace("Ž","Z");
		    TAP_name							= TAP_name.Replace("ž","z");

            BASIC_TAP BASIC_TAP_PROGRAM			= new BASIC_TAP();
			
			// The export is regenerated first so BASIC holds fresh code. Since line numbers must
			// be on to get here, that rebuild has already run SET_BASIC_PROGRAM_LINE_NUMBERS.
			UPDATE_IMAGE_EXPORT_DOCUMENT();
		   
            // BASIC_TAP.TAP receives the whole BASIC text and the padded ten-character name, and
            // returns the TAP content as one string.
            string BASIC_TAP_CODE = BASIC_TAP_PROGRAM.TAP( BASIC.Text, TAP );
		   
		    // The file is written under the rebuilt name with .basic.tap appended, not at the
		    // exact path the dialog returned, and an existing file there is overwritten.
		    File.WriteAllText( path_without_name + TAP_name + ".basic.tap", BASIC_TAP_CODE, ENC );   

		    OK					= true;
		    
		    // The placeholder name is put back so the next opening of this dialog does not offer
		    // the previous file name.
		    SAVE_TAP_DIALOG.FileName = "Select TAP document";

		    }
		    else
		    {
		    // The user is told the limit and the loop shows the dialog again, still holding the
		    // name they chose.
		    MessageBox.Show( " Max length of TAP file name is ten characters.", 
		    " Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand );
		    OK					= false;
		    }
	        }
	      else
	        {
	        OK							= true;
		    // On cancel the placeholder name is restored as well, and the loop ends without
		    // writing anything.
		    SAVE_TAP_DIALOG.FileName = "Select TAP document";
	        }
	      }

}






//------   IMAGE  save hexdump TAP document -----------------------------------
		
private void SAVE_IMAGE_HEXDUMP_DOCUMENT()
{

	 // for Croatian language  "windows-1250"
	 // for Serbian language	 "windows-1251"        

	Encoding ENC 						= Encoding.GetEncoding ("windows-1251");

	// Uses the same dialog loop, name handling and padding as the BASIC TAP writer, but it has no
	// line-number precondition and writes an .assembler.tap file.
	bool OK		 						= false;

	SAVE_TAP_DIALOG.InitialDirectory		= "ORAO TAP";
	SAVE_TAP_DIALOG.FileName 				= "Select TAP document";
	SAVE_TAP_DIALOG.DefaultExt 				= "assembler.tap";		
	SAVE_TAP_DIALOG.Filter 					= "Assembler TAP documents|*.assembler.tap|Text documents|*.txt|All documents|*.*";
	SAVE_TAP_DIALOG.Title					= "Select TAP document to save ASSEMBLER program";
	SAVE_TAP_DIALOG.SupportMultiDottedExtensions = true; 
	SAVE_TAP_DIALOG.RestoreDirectory			= true;

	while ( OK == false )
	      {
	      DialogResult result					= SAVE_TAP_DIALOG.ShowDialog();
	      if ( result == DialogResult.OK )
		    {
		    string path 						= SAVE_TAP_DIALOG.FileName; 
            string[] words;
      		words								= path.Split(System.IO.Path.DirectorySeparatorChar);
		    string path_without_name 			= string.Empty;
            for( int i = 0; i  <  words.Length -1; i++)
                 {
                 path_without_name				= path_without_name + words[i] + System.IO.Path.DirectorySeparatorChar;
                 }

		    string TAP_name 					= path.Replace(path_without_name,"");
 		    words							    = TAP_name.Split('.');
		    TAP_name							= words[0];

            string TAP					        = TAP_name;

            TAP = TAP.Replace("Ć","\\");
		    TAP	= TAP.Replace("ć","|");
		    TAP = TAP.Replace("Č","[");
		    TAP = TAP.Replace("č","{");
		    TAP = TAP.Replace("Đ","]");
		    TAP = TAP.Replace("đ","}");
		    TAP = TAP.Replace("Š","^");
		    TAP = TAP.Replace("š","~");
		    TAP = TAP.Replace("Ž","_");
		    TAP = TAP.Replace("ž","\u007F");
		    
		    // The same ten-character limit and space padding apply as for BASIC TAP names.
		    if( TAP.Length<11 )
		        {
		        int j				= TAP.Length;
                for ( int i = j; i < 10; i++)
                      {
                      TAP			= TAP + " "; 
                      }

		    TAP_name							= TAP_name.Replace("Ć","C");
		    TAP_name							= TAP_name.Replace("ć","c");
		    TAP_name							= TAP_name.Replace("Č","C");
		    TAP_name							= TAP_name.Replace("č","c");
		    TAP_name							= TAP_name.Replace("Đ","D");
		    TAP_name							= TAP_name.Replace("đ","d");
		    TAP_name							= TAP_name.Replace("Š","S");
		    TAP_name							= TAP_name.Replace("š","s");
		    TAP_name							= TAP_name.Replace("Ž","Z");
		    TAP_name							= TAP_name.Replace("ž","z");

            ASSEMBLER_TAP ASSEMBLER_TAP_PROGRAM	= new ASSEMBLER_TAP();
		   
            // HEXDUMP.Lines, as last filled by UPDATE_IMAGE_EXPORT_DOCUMENT, is passed one line at
            // a time together with the padded name.
            string ASSEMBLER_TAP_CODE = ASSEMBLER_TAP_PROGRAM.TAP( HEXDUMP.Lines, TAP );
		   
		    // As in the BASIC writer, the rebuilt plain-letter name is used with .assembler.tap
		    // appended.
		    File.WriteAllText( path_without_name + TAP_name + ".assembler.tap", ASSEMBLER_TAP_CODE, ENC );   

		    OK					= true;
		    
		    SAVE_TAP_DIALOG.FileName = "Select TAP document";


		    }
		    else
		    {
		    MessageBox.Show( " Max length of TAP file name is ten characters.", 
		    " Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand );
		    OK					= false;
		    }

	        }
	      else
	        {
	        OK							= true;
		    SAVE_TAP_DIALOG.FileName = "Select TAP document";
	        }
	      }

}

//------   IMAGE  save assembler TAP document -----------------------------------
		
private void SAVE_IMAGE_ASSEMBLER_DOCUMENT()
{

	 // for Croatian language  "windows-1250"
	 // for Serbian language	 "windows-1251"        

	Encoding ENC 						= Encoding.GetEncoding ("windows-1251");

	// This follows the same procedure as the hex dump writer, including the dialog settings, file
	// extension and HEXDUMP input. The difference is that it regenerates the export before
	// building the TAP.
	bool OK		 						= false;

	SAVE_TAP_DIALOG.InitialDirectory		= "ORAO TAP";
	SAVE_TAP_DIALOG.FileName 				= "Select TAP document";
	SAVE_TAP_DIALOG.DefaultExt 				= "assembler.tap";		
	SAVE_TAP_DIALOG.Filter 					= "Assembler TAP documents|*.assembler.tap|Text documents|*.txt|All documents|*.*";
	SAVE_TAP_DIALOG.Title					= "Select TAP document to save ASSEMBLER program";
	SAVE_TAP_DIALOG.SupportMultiDottedExtensions = true; 
	SAVE_TAP_DIALOG.RestoreDirectory			= true;

	while ( OK == false )
	      {
	      DialogResult result					= SAVE_TAP_DIALOG.ShowDialog();
	      if ( result == DialogResult.OK )
		    {
		    string path 						= SAVE_TAP_DIALOG.FileName; 
            string[] words;
      		words								= path.Split(System.IO.Path.DirectorySeparatorChar);
		    string path_without_name 			= string.Empty;
            for( int i = 0; i  <  words.Length -1; i++)
                 {
                 path_without_name				= path_without_name + words[i] + System.IO.Path.DirectorySeparatorChar;
                 }

		    string TAP_name 					= path.Replace(path_without_name,"");
 		    words							    = TAP_name.Split('.');
		    TAP_name							= words[0];

            string TAP					        = TAP_name;

            TAP = TAP.Replace("Ć","\\");
		    TAP	= TAP.Replace("ć","|");
		    TAP = TAP.Replace("Č","[");
		    TAP = TAP.Replace("č","{");
		    TAP = TAP.Replace("Đ","]");
		    TAP = TAP.Replace("đ","}");
		    TAP = TAP.Replace("Š","^");
		    TAP = TAP.Replace("š","~");
		    TAP = TAP.Replace("Ž","_");
		    TAP = TAP.Replace("ž","\u007F");
		    
		    if( TAP.Length<11 )
		        {
		        int j				= TAP.Length;
                for ( int i = j; i < 10; i++)
                      {
                      TAP			= TAP + " "; 
                      }

		    TAP_name							= TAP_name.Replace("Ć","C");
		    TAP_name							= TAP_name.Replace("ć","c");
		    TAP_name							= TAP_name.Replace("Č","C");
		    TAP_name							= TAP_name.Replace("č","c");
		    TAP_name							= TAP_name.Replace("Đ","D");
		    TAP_name							= TAP_name.Replace("đ","d");
		    TAP_name							= TAP_name.Replace("Š","S");
		    TAP_name							= TAP_name.Replace("š","s");
		    TAP_name							= TAP_name.Replace("Ž","Z");
		    TAP_name							= TAP_name.Replace("ž","z");

            ASSEMBLER_TAP ASSEMBLER_TAP_PROGRAM	= new ASSEMBLER_TAP();

			// The rebuild refreshes HEXDUMP, which is what the TAP is built from, so the output
			// reflects the current picture and start address.
			UPDATE_IMAGE_EXPORT_DOCUMENT();
		   
            string ASSEMBLER_TAP_CODE = ASSEMBLER_TAP_PROGRAM.TAP( HEXDUMP.Lines, TAP );
		   
		    File.WriteAllText( path_without_name + TAP_name + ".assembler.tap", ASSEMBLER_TAP_CODE, ENC );   

		    OK					= true;
		    
		    SAVE_TAP_DIALOG.FileName = "Select TAP document";

		    }
		    else
		    {
		    MessageBox.Show( " Max length of TAP file name is ten characters.", 
		    " Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand );
		    OK					= false;
		    }

	        }
	      else
	        {
	        OK							= true;
		    SAVE_TAP_DIALOG.FileName = "Select TAP document";
	        }
	      }

}

//------   IMAGE CONVERT_IMAGE_TO_LINE_ARRAY()		------------------------

private string CONVERT_IMAGE_TO_LINE_ARRAY()
{
// Returns the picture converted by Convert_To_Line_Array. UPDATE_IMAGE_EXPORT_DOCUMENT uses the
// Image_Back_Color field, but here the background is read straight from the black button: BLACK
// when it is checked, WHITE otherwise.
string LINE_ARRAY 					= string.Empty;			// return value

IMAGE_TO_OBJECT_CODE IMAGE_TO_OBJECT_CODE_OBJECT = new IMAGE_TO_OBJECT_CODE();

string Background				= string.Empty;

  if ( IMAGE_BACKGROUND_BLACK_BUTTON.Checked == true)
	   {
		  Background 				= "BLACK";
	   }
	   else
	   {
		  Background 				= "WHITE";
	   }

       LINE_ARRAY 					= IMAGE_TO_OBJECT_CODE_OBJECT.
		                          Convert_To_Line_Array
		                              (
		                               (Bitmap)IMAGE_PICTUREBOX.Image, 
		                                Background,
								        Use_Image_Compression, 
		                                Compression_Method
		                              );
return LINE_ARRAY;
}


//------   IMAGE CONVERT_IMAGE_TO_BYTE_ARRAY()		------------------------

private string CONVERT_IMAGE_TO_BYTE_ARRAY()
{
string BYTE_ARRAY 					= string.Empty;			// return value

IMAGE_TO_OBJECT_CODE IMAGE_TO_OBJECT_CODE_OBJECT = new IMAGE_TO_OBJECT_CODE();

          // Performs the same byte-array conversion as UPDATE_IMAGE_EXPORT_DOCUMENT, but returns
          // the string instead of storing it in Image_Code.
          BYTE_ARRAY 	= IMAGE_TO_OBJECT_CODE_OBJECT.
		                  Convert_To_Byte_Array
		                      (
		                       (Bitmap)IMAGE_PICTUREBOX.Image, 
		                       Bit_Numbering,
								 Use_Image_Compression, 
		                      Compression_Method
								 );
return BYTE_ARRAY;
}

//------   IMAGE  HEXDUMP conversion ------------------------------------------

void IMAGE_HEXDUMP_BUTTONCheckedChanged(object sender, EventArgs e)
{		
 // The handler also runs when this button loses its check. The guard means only a change to
 // checked reconfigures the form.
 if ( IMAGE_HEXDUMP_BUTTON.Checked == true )
    {
    IMAGE_EXPORT_GROUP_BOX.Text					= "HEX DUMP";
    IMAGE_SAVE_TAP_DOCUMENT.Text				= "Export to assembler TAP document";

    // Hex dump output takes no BASIC line numbers, so those controls are disabled. Conversion is
    // forced to byte array, and line array cannot be chosen.
    IMAGE_SET_LINE_NUMBERS.Enabled				= false;
    label10.Enabled							    = false;
    IMAGE_FIRST_LINE_NUMBER.Enabled				= false;
    label9.Enabled							    = false;
    IMAGE_STEP.Enabled							= false;

    IMAGE_CONVERSION_METHOD_BYTE_ARRAY.Checked	= true;
    IMAGE_CONVERSION_METHOD_BYTE_ARRAY.Enabled	= true;
    IMAGE_CONVERSION_METHOD_LINE_ARRAY.Enabled	= false;

    // Assembler compression becomes the selected method and BASIC compression cannot be picked,
    // while compression itself is switched off.
    ASSEMBLER_COMPRESION_METHOD.Enabled			= true;
    ASSEMBLER_COMPRESION_METHOD.Checked			= true;
    BASIC_COMPRESSION_METHOD.Enabled			= false;

    IMAGE_COMPRESSION.Checked					= false;

    // The start address controls are enabled because the hex dump and assembler converters take
    // Image_Start_Address.
    label11.Enabled								= true;
    IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS.Enabled	= true;
    label12.Enabled								= true;
    IMAGE_ASSEMBLER_DECIMAL_ADDRESS.Enabled		= true;

    UPDATE_IMAGE_EXPORT_DOCUMENT();

    }
}

//------   IMAGE  ASSEMBLER PROGRAM conversion --------------------------------

void IMAGE_ASSEMBLER_BUTTONCheckedChanged(object sender, EventArgs e)
{		
 // Sets the form up the same way hex dump mode does, apart from the group title.
 // UPDATE_IMAGE_EXPORT_DOCUMENT then produces assembler text instead of the hex dump.
 if ( IMAGE_ASSEMBLER_BUTTON.Checked == true )
    {
    IMAGE_EXPORT_GROUP_BOX.Text 				= "ASSEMBLER PROGRAM";
    IMAGE_SAVE_TAP_DOCUMENT.Text				= "Export to assembler TAP document";

    IMAGE_SET_LINE_NUMBERS.Enabled				= false;
    label10.Enabled							    = false;
    IMAGE_FIRST_LINE_NUMBER.Enabled				= false;
    label9.Enabled							    = false;
    IMAGE_STEP.Enabled							= false;

    IMAGE_CONVERSION_METHOD_BYTE_ARRAY.Checked	= true;
    IMAGE_CONVERSION_METHOD_BYTE_ARRAY.Enabled	= true;
    IMAGE_CONVERSION_METHOD_LINE_ARRAY.Enabled	= false;

    ASSEMBLER_COMPRESION_METHOD.Enabled			= true;
    ASSEMBLER_COMPRESION_METHOD.Checked			= true;
    BASIC_COMPRESSION_METHOD.Enabled			= false;

    IMAGE_COMPRESSION.Checked					= false;

    label11.Enabled								= true;
    IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS.Enabled	= true;
    label12.Enabled								= true;
    IMAGE_ASSEMBLER_DECIMAL_ADDRESS.Enabled		= true;

    UPDATE_IMAGE_EXPORT_DOCUMENT();

    }
}

//------   IMAGE  BASIC PROGRAM conversion ------------------------------------

void IMAGE_BASIC_BUTTONCheckedChanged(object sender, EventArgs e)
{		
 // BASIC mode enables the line-number checkbox. The first-number and step controls are enabled
 // only if line numbers are already on; otherwise they keep their current state.
 if ( IMAGE_BASIC_BUTTON.Checked == true )
    {
    IMAGE_EXPORT_GROUP_BOX.Text					= "BASIC PROGRAM";
    IMAGE_SAVE_TAP_DOCUMENT.Text				= "Export to basic TAP document";

    IMAGE_SET_LINE_NUMBERS.Enabled				= true;
    if ( IMAGE_SET_LINE_NUMBERS.Checked == true)
       {
       label10.Enabled				            = true;
       IMAGE_FIRST_LINE_NUMBER.Enabled			= true;
       label9.Enabled				            = true;
       IMAGE_STEP.Enabled				        = true;
       }

    // Both conversion methods become available with byte array preselected. Both compression
    // methods are enabled, with assembler preselected and compression off.
    IMAGE_CONVERSION_METHOD_BYTE_ARRAY.Checked	= true;
    IMAGE_CONVERSION_METHOD_BYTE_ARRAY.Enabled	= true;
    IMAGE_CONVERSION_METHOD_LINE_ARRAY.Enabled	= true;

    ASSEMBLER_COMPRESION_METHOD.Enabled			= true;
    ASSEMBLER_COMPRESION_METHOD.Checked			= true;
    BASIC_COMPRESSION_METHOD.Enabled			= true;

    IMAGE_COMPRESSION.Checked					= false;


    // BASIC output does not use the start address, so its controls are disabled.
    label11.Enabled								= false;
    IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS.Enabled	= false;
    label12.Enabled								= false;
    IMAGE_ASSEMBLER_DECIMAL_ADDRESS.Enabled		= false;

    UPDATE_IMAGE_EXPORT_DOCUMENT();
    }
}

//------   IMAGE  UPDATE BUTTON -----------------------------------------------

private void IMAGE_UPDATE_BUTTONClick(object sender, EventArgs e)
{
 // Rebuilds the export text on demand from the current picture and options.
 UPDATE_IMAGE_EXPORT_DOCUMENT();
}

//------   IMAGE  UPDATE EXPORT TEXT DOCUMENT ---------------------------------

void UPDATE_IMAGE_EXPORT_DOCUMENT()
        {
		// Image_Code is the shared intermediate result. The picture is first turned into a line
		// array or a byte array, and that string then feeds every output format below.
		Image_Code		= String.Empty;

		IMAGE_TO_OBJECT_CODE IMAGE_TO_OBJECT_CODE_OBJECT 	= new IMAGE_TO_OBJECT_CODE();
		
		  // Line array takes Image_Back_Color and byte array takes Bit_Numbering instead. Both
		  // receive the compression fields set by the compression handlers.
		  if(IMAGE_CONVERSION_METHOD_LINE_ARRAY.Checked == true)
		  {
			  Image_Code 	= IMAGE_TO_OBJECT_CODE_OBJECT.
		                      Convert_To_Line_Array
		                          (
		                           (Bitmap)IMAGE_PICTUREBOX.Image, 
		                            Image_Back_Color,
								    Use_Image_Compression, 
		                            Compression_Method
		                          );
		  }
		  else
		  {
              Image_Code  	= IMAGE_TO_OBJECT_CODE_OBJECT.
		                      Convert_To_Byte_Array
		                          (
		                           (Bitmap)IMAGE_PICTUREBOX.Image, 
		                            Bit_Numbering,
								    Use_Image_Compression, 
		                            Compression_Method
								    );
		  }
              // The hex dump is rebuilt every time, whatever the mode, because the hex dump view
              // and both assembler TAP writers read HEXDUMP.Lines.
              HEXDUMP.Clear();

		      IMAGE_TO_HEXDUMP HEX_DUMP = new IMAGE_TO_HEXDUMP();
              // The converter returns a single string, and splitting on newline gives one box line
              // per dump line.
              HEXDUMP.Lines				= HEX_DUMP.Convert_TO_HEXDUMP
                                            (
                                              Image_Code, 
                                              Image_Start_Address,
                                              Use_Image_Compression
                                            )
                                            .Split('\n');

 // Each mode fills its own text box, copies its lines into IMAGE_EXPORT_DOCUMENT and returns. If
 // no mode is checked, only Image_Code and HEXDUMP are updated.
 if ( IMAGE_BASIC_BUTTON.Checked == true )
    {


            // Width and height are read from the picture box image and passed to the BASIC
            // converter together with Image_Code.
            int Width					= IMAGE_PICTUREBOX.Image.Width;
            int Height					= IMAGE_PICTUREBOX.Image.Height;

            IMAGE_TO_BASIC IMAGE_TO_BASIC_PROGRAM	= new IMAGE_TO_BASIC();

            BASIC.Clear();

            BASIC.Lines					= IMAGE_TO_BASIC_PROGRAM.Convert_To_Basic
                                                   (
                                                     Image_Code,
                                                     Width,
                                                     Height,
                                                     Use_Image_Compression,
								                     Compression_Method,
								                     Image_Conversion_Method,
							                         Image_Back_Color
							                       ).Split('\n');
		    // The first copy shows the program without line numbers. When line numbers are on, the
		    // second copy picks up whatever SET_BASIC_PROGRAM_LINE_NUMBERS has left in BASIC.
		    IMAGE_EXPORT_DOCUMENT.Lines = BASIC.Lines;
	        if( IMAGE_SET_LINE_NUMBERS.Checked == true)
		        {
		        SET_BASIC_PROGRAM_LINE_NUMBERS();
	            }
		    IMAGE_EXPORT_DOCUMENT.Lines = BASIC.Lines;
	return;
	}

 if ( IMAGE_HEXDUMP_BUTTON.Checked == true )
           {
		   IMAGE_EXPORT_DOCUMENT.Lines = HEXDUMP.Lines;   	
	return;
	}

 if ( IMAGE_ASSEMBLER_BUTTON.Checked == true )
           {

            ASSEMBLER.Clear();

            IMAGE_TO_ASSEMBLER IMAGE_TO_ASSEMBER_PROGRAM = new IMAGE_TO_ASSEMBLER();

            // Assembler text is built from Image_Code and the start address only; width, height
            // and the compression options are not passed.
            ASSEMBLER.Lines				= IMAGE_TO_ASSEMBER_PROGRAM.Convert_TO_ASSEMBLER
                                            (
                                              Image_Code, 
                                              Image_Start_Address
                                            )
                                            .Split('\n');

            // The assembler text becomes the export document, and ASSEMBLER keeps its own copy.
            IMAGE_EXPORT_DOCUMENT.Lines	= ASSEMBLER.Lines;   	
	return;
	}
}
 
 //------  IMAGE   Bit Numbering -------------------------------
 
 void IMAGE_MSB_0CheckedChanged(object sender, EventArgs e)
        {
         // MSB_0 selects raster numbering and LSB_0 selects sprite numbering, stored as the text
         // the byte-array converter takes. With neither checked, Bit_Numbering keeps its previous
         // value.
         if( IMAGE_MSB_0.Checked == true)
		 {
		 Bit_Numbering = "RASTER IMAGE";
		 }
		 else
		 if( IMAGE_LSB_0.Checked == true)
		 {
		 Bit_Numbering = "SPRITE IMAGE"; 
		 }

		 UPDATE_IMAGE_EXPORT_DOCUMENT();
 }

 //------  IMAGE   Conversion method ---------------------------

 void IMAGE_CONVERSION_METHOD_BYTE_ARRAYCheckedChanged(object sender, EventArgs e)
        {
	 // In line-array mode the conversion in UPDATE_IMAGE_EXPORT_DOCUMENT does not read
	 // Bit_Numbering, so that group is disabled and the background group is enabled. BASIC
	 // compression is forced on, and assembler compression becomes unavailable.
	 if(IMAGE_CONVERSION_METHOD_LINE_ARRAY.Checked == true)
	 {
          IMAGE_BIT_NUMBERING_GROUPBOX.Enabled		= false;
          Image_Conversion_Method					= "LINE ARRAY";
          IMAGE_BACKGROUND_GROUPBOX.Enabled			= true;
          ASSEMBLER_COMPRESION_METHOD.Checked		= false;
          BASIC_COMPRESSION_METHOD.Checked			= true;
          ASSEMBLER_COMPRESION_METHOD.Enabled		= false;

		  // Image_Back_Color is set from the background buttons so the line-array conversion
		  // starts from the choice already shown.
		  if( IMAGE_BACKGORUND_WHITE_BUTTON.Checked == true)
		  {
		   Image_Back_Color = "WHITE"; 
		  }
		  else
		  {
		   Image_Back_Color = "BLACK"; 
	      }

	 }
	 else
	 if(IMAGE_CONVERSION_METHOD_BYTE_ARRAY.Checked == true)
	 {
  	  // Byte-array mode clears Image_Back_Color, which only the line-array path uses, and enables
  	  // the bit-numbering group and assembler compression again.
  	  IMAGE_BIT_NUMBERING_GROUPBOX.Enabled	   =  true;
      Image_Conversion_Method				   = "BYTE ARRAY";
      IMAGE_BACKGROUND_GROUPBOX.Enabled		   = false;
      ASSEMBLER_COMPRESION_METHOD.Enabled	   = true;
	  Image_Back_Color						   = String.Empty;
	 }
	  UPDATE_IMAGE_EXPORT_DOCUMENT();
 }

 //------  IMAGE   Background color ----------------------------
 
 void IMAGE_BACKGROUND_BLACK_BUTTONCheckedChanged(object sender, EventArgs e)
        {
    // The white button is read whichever button raised the event, so unchecking black and checking
    // white both end with WHITE.
    if( IMAGE_BACKGORUND_WHITE_BUTTON.Checked == true)
		  {
		   Image_Back_Color = "WHITE"; 
		  }
		  else
		  {
		   Image_Back_Color = "BLACK"; 
	      }
		UPDATE_IMAGE_EXPORT_DOCUMENT();
 }

//------  IMAGE   Compression method -------------------------- 

void IMAGE_COMPRESSIONCheckedChanged(object sender, EventArgs e)
{
 // With compression on, the method is BASIC if its button is checked and ASSEMBLER otherwise. With
 // compression off, Use_Image_Compression is NO and the method is cleared to an empty string.
 if (IMAGE_COMPRESSION.Checked == true)
	{
	 Use_Image_Compression		= "YES";

	 if(BASIC_COMPRESSION_METHOD.Checked == true)
	 {
	  Compression_Method		= "BASIC";
	 }
	 else
	 {
	  Compression_Method	 	= "ASSEMBLER";
	 }
	}
 else
	{
	 Use_Image_Compression		= "NO";
	 Compression_Method		   	= String.Empty;
	}
	UPDATE_IMAGE_EXPORT_DOCUMENT();
}

void BASIC_COMPRESSION_METHODCheckedChanged(object sender, EventArgs e)
{
 // The method is set whether or not compression is on, and Use_Image_Compression is left as it is.
 if (BASIC_COMPRESSION_METHOD.Checked == true)
	{
	 Compression_Method		= "BASIC";
	}
	else
	{
	 Compression_Method		= "ASSEMBLER";
	}
	UPDATE_IMAGE_EXPORT_DOCUMENT();
}

	void IMAGE_SET_LINE_NUMBERSCheckedChanged(object sender, EventArgs e)
	{
	// The first-number and step controls follow the checkbox. The rebuild then adds or drops
	// numbering in the BASIC output.
	if( IMAGE_SET_LINE_NUMBERS.Checked == true )
	    {
		label10.Enabled							    = true;
		IMAGE_FIRST_LINE_NUMBER.Enabled				= true;
		label9.Enabled							    = true;
		IMAGE_STEP.Enabled							= true;
		}
		else
		{
		label10.Enabled							    = false;
		IMAGE_FIRST_LINE_NUMBER.Enabled				= false;
		label9.Enabled							    = false;
		IMAGE_STEP.Enabled							= false;
		}

	UPDATE_IMAGE_EXPORT_DOCUMENT();

	}
	
	/// <summary>
	/// The rebuild applies the new first line number when line numbers are on.
	/// </summary>
	void IMAGE_FIRST_LINE_NUMBERValueChanged(object sender, EventArgs e)
	{
 	UPDATE_IMAGE_EXPORT_DOCUMENT();
	}

	/// <summary>
	/// The rebuild applies the new step when line numbers are on.
	/// </summary>
	void IMAGE_STEPValueChanged(object sender, EventArgs e)
	{
 	UPDATE_IMAGE_EXPORT_DOCUMENT();
	}
	
	
void IMAGE_HEXDUMP_DECIMAL_ADDRESSValueChanged(object sender, EventArgs e)
{

 // A value of 40960 shows as A000 in the hex box. X4 pads to four upper-case digits, so 10 shows
 // as 000A.
 int adresa					= (int)IMAGE_ASSEMBLER_DECIMAL_ADDRESS.Value;

 IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS.Text	= string.Empty;
 IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS.Text	= adresa.ToString ("X4");

 // The start address is passed on as decimal text of the numeric box's value; its Text is updated
 // only after this event.
 Image_Start_Address						= IMAGE_ASSEMBLER_DECIMAL_ADDRESS.Value.ToString();

 // The rebuild makes the hex dump and assembler text use the new address.
 UPDATE_IMAGE_EXPORT_DOCUMENT();
}

void IMAGE_HEXDUMP_HEXADECIMAL_ADDRESSKeyPress(object sender, KeyPressEventArgs e)
{
	// Only Enter commits the typed hex address. Text that is not hexadecimal is replaced by the
	// address the numeric box holds.
	if (e.KeyChar == '\r')
	{
	 int adresa;
	 // AllowHexSpecifier accepts the digits and A to F without a 0x prefix, so A000 parses to
	 // 40960 and is moved into the numeric box.
	 if (int.TryParse(IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS.Text, System.Globalization.NumberStyles.AllowHexSpecifier, null, out adresa))
	  IMAGE_ASSEMBLER_DECIMAL_ADDRESS.Value		= adresa;
	 else
	  IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS.Text	= ((int)IMAGE_ASSEMBLER_DECIMAL_ADDRESS.Value).ToString ("X4");

 	 Image_Start_Address			= IMAGE_ASSEMBLER_DECIMAL_ADDRESS.Text;
	}

    // The rebuild runs on every key press in the hex box, not only when Enter commits an address.
    UPDATE_IMAGE_EXPORT_DOCUMENT();
}

//------  IMAGE - OPERATIONS WITH TEXT BOX --------------------------------

void IMAGE_EXPORT_DOCUMENTKeyDown(object sender, KeyEventArgs e) 
	 {
	  if (e.Control && (e.KeyCode == Keys.A))  // select all text in export text box
 	     {
		 IMAGE_EXPORT_DOCUMENT.SelectAll();
	     } 
	 }		

//------   INITIALIZE SPRITE STUFF --------------------------------------------------

private void Initialize_Sprite()
         {

         // Sprite_Table draws straight onto the SPRITE control's surface. The pen, brushes and
         // black erase colour are created here for REDRAW_SPRITE and the drawing code to share.
         Sprite_Table				= SPRITE.CreateGraphics();

         Sprite_Pencil				= new Pen(Color.Gray,1);
         Sprite_Brush				= new SolidBrush(Color.White);
         Sprite_Edges				= new SolidBrush(Color.Pink);
         Sprite_Rubber				= new SolidBrush(Color.Black);

         Sprite_Pencil_Rubber		= Color.Black;
         
         // These are one less than the control size, which is the coordinate of the last pixel row
         // and column; a 161-pixel control gives 160.
         Sprite_Table_Height		= SPRITE.Height - 1;
         Sprite_Table_Width			= SPRITE.Width  - 1;

		 // The surface is cleared to black, the same colour as Sprite_Rubber.
		 Sprite_Table.Clear(Sprite_Pencil_Rubber);

		int i=0; int j=0;

         // All 16 x 16 cells of Sprite_Bits start at -1.
         for (i=0; i < 16; i++)
             {
              for (j=0; j < 16; j++)
                  {
                  Sprite_Bits[i,j]			= -1;
                  }
             }

		 // The start, end and delta coordinates are all reset to zero.
		 Sprite_start_X			= 0;
		 Sprite_start_Y			= 0;
   		 Sprite_end_X			= 0;
		 Sprite_end_Y			= 0;
		 Sprite_delta_X			= 0;
		 Sprite_delta_Y			= 0;

         // The two other 16 x 16 grids are filled with -1 in the same way.
         for (i=0; i < 16; i++)
             {
              for (j=0; j < 16; j++)
                  {
                  Sprite_Bits_S[i,j]			= -1;
                  Sprite_Bits_E[i,j]			= -1;
                  }
             }
 
		 // Drawing starts in point mode.
		 Sprite_Drawing_Option	= "Point";
		 
       	 // The start address is stored as decimal text of the numeric box's value, the same form
       	 // Image_Start_Address takes.
       	 SPRITE_Start_Address		= SPRITE_ASSEMBLER_DECIMAL_ADDRESS.Value.ToString();

		 // The reset grid is painted onto the cleared surface.
		 REDRAW_SPRITE();
		 }

//------   SPRITE - OPERATIONS WITH TEXT BOX --------------------------------

void SPRITE_EXPORT_DOCUMENTKeyDown(object sender, KeyEventArgs e) 
	 {
	  // Ctrl+A selects all of the sprite export text.
	  if (e.Control && (e.KeyCode == Keys.A))
 	     {
		 SPRITE_EXPORT_DOCUMENT.SelectAll();
	     } 

	 }		

		}
	}
