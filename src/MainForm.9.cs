/*
 * Handles the font designer's file work and some main-window tab events. It saves the generated
 * export text, builds TAP files, and moves single 8×8 letters and whole 32-letter fonts between
 * the grids Letter_Bits and Font_Bits and comma-separated text or bitmap files. Image loads and
 * erases use 1 for a lit cell and -1 for a clear one; letter n of a font occupies rows n*8 to
 * n*8+7 of Font_Bits, and Font_Letter_Counter counts the letters in use, so appending and erasing
 * work at that end. Each handler that changes cells redraws them and calls
 * UPDATE_FONT_EXPORT_DOCUMENT so the export text follows the grid, and text files are read and
 * written as windows-1251.
 */
using System;

using System.IO;
using System.Text;

using System.Drawing;
using System.Drawing.Imaging;

using System.Windows.Forms;


namespace ORAO_BASKET
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Key handler for the hex address box; only Enter commits anything, but the export text is
        /// rebuilt on every key press.
        /// </summary>
        void FONT_ASSEMBLER_HEXADECIMAL_ADDRESSKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\r')
            {
                // Enter commits the hex address. Text that is not hex is replaced by the address
                // the decimal box holds. Start address text is read back from the decimal box, so
                // it follows that box's formatting.
                int FONT_HEXADECIMAL_ADDRESS;
                // AllowHexSpecifier takes bare digits with no "0x" prefix, so "1F00" parses to
                // 7936; on failure the box is rewritten as four upper-case hex digits, e.g. 255
                // becomes "00FF".
                if (int.TryParse(FONT_ASSEMBLER_HEXADECIMAL_ADDRESS.Text, System.Globalization.NumberStyles.AllowHexSpecifier, null, out FONT_HEXADECIMAL_ADDRESS))
                    FONT_ASSEMBLER_DECIMAL_ADDRESS.Value = FONT_HEXADECIMAL_ADDRESS;
                else
                    FONT_ASSEMBLER_HEXADECIMAL_ADDRESS.Text = ((int)FONT_ASSEMBLER_DECIMAL_ADDRESS.Value).ToString("X4");
                FONT_Start_Address = FONT_ASSEMBLER_DECIMAL_ADDRESS.Text;
            }

            // Runs outside the Enter check, so typing any character also refreshes the export
            // document with the current start address.
            UPDATE_FONT_EXPORT_DOCUMENT();
        }

        /// <summary>
        /// Writes the 8×8 editing grid to a comma-separated text file.
        /// </summary>
        void LETTER_SAVEClick(object sender, EventArgs e)
        {
            SAVE_LETTER();
        }

        /// <summary>
        /// Loads a letter file into the editing grid and refreshes its preview.
        /// </summary>
        void LETTER_LOADClick(object sender, EventArgs e)
        {
            LOAD_LETTER();
            UPDATE_LETTER_PREVIEW_IMAGE();
        }

        /// <summary>
        /// Saves the export document as plain text; the checked output mode picks the dialog's
        /// folder, extension and filter, and Basic output is further split by whether line numbers
        /// are set.
        /// </summary>
        void FONT_SAVE_EXPORT_DOCUMENTClick(object sender, EventArgs e)
        {
            Encoding PROPER_ENCODING = Encoding.GetEncoding("windows-1251");

            // If none of the three mode buttons is checked, the dialog keeps whatever settings its
            // last use left in it.
            if (FONT_BASIC_BUTTON.Checked == true)
            {
                if (FONT_SET_LINE_NUMBERS.Checked == true)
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
            else if (FONT_HEXDUMP_BUTTON.Checked == true)
            {
                SAVE_DIALOG.InitialDirectory = "ORAO HEXDUMP";
                SAVE_DIALOG.FileName = "Select document";
                SAVE_DIALOG.DefaultExt = "hexdump.txt";
                SAVE_DIALOG.Filter = "Hexdump documents|*.hexdump.txt|Text documents|*.txt|All documents|*.*";
                SAVE_DIALOG.Title = "Select document to save Hex dump program code";
                SAVE_DIALOG.SupportMultiDottedExtensions = true;
                SAVE_DIALOG.RestoreDirectory = true;
            }
            else if (FONT_ASSEMBLER_BUTTON.Checked == true)
            {
                SAVE_DIALOG.InitialDirectory = "ORAO ASSEMBLER";
                SAVE_DIALOG.FileName = "Select document";
                SAVE_DIALOG.DefaultExt = "assembler.txt";
                SAVE_DIALOG.Filter = "Assembler documents|*.assembler.txt|Text documents|*.txt|All documents|*.*";
                SAVE_DIALOG.Title = "Select document to save Assembler program code";
                SAVE_DIALOG.SupportMultiDottedExtensions = true;
                SAVE_DIALOG.RestoreDirectory = true;
            }

            DialogResult ButtonPress = SAVE_DIALOG.ShowDialog();

            if (ButtonPress == DialogResult.OK)
            {
                // The export text is rebuilt just before writing, so the file matches the current
                // font and options rather than an older render.
                UPDATE_FONT_EXPORT_DOCUMENT();

                // Writes one file line per line of the export box.
                File.WriteAllLines(SAVE_DIALOG.FileName, FONT_EXPORT_DOCUMENT.Lines, PROPER_ENCODING);
            }
        }

      /// <summary>
      /// Sends the TAP save to the builder for the checked output mode; with none checked nothing
      /// happens.
      /// </summary>
      void FONT_SAVE_TAP_DOCUMENTClick(object sender, EventArgs e)
        {
            if (FONT_BASIC_BUTTON.Checked == true)
                SAVE_FONT_BASIC_DOCUMENT();
            else if (FONT_HEXDUMP_BUTTON.Checked == true)
                SAVE_FONT_HEXDUMP_DOCUMENT();
            else if (FONT_ASSEMBLER_BUTTON.Checked == true)
                SAVE_FONT_ASSEMBLER_DOCUMENT();
        }

        /// <summary>
        /// Builds a Basic TAP file; the dialog reopens until the user picks a name of at most ten
        /// characters or cancels.
        /// </summary>
        void SAVE_FONT_BASIC_DOCUMENT()
        {
            // Stops before any dialog when line numbers are off.
            if (FONT_SET_LINE_NUMBERS.Checked == false)
            {
                MessageBox.Show(" Basic line numbers must be set   \n before exporting to TAP document.   ", " Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            bool FileSaveDone = false;

            SAVE_TAP_DIALOG.InitialDirectory = "ORAO TAP";
            SAVE_TAP_DIALOG.FileName = "Select TAP document";
            SAVE_TAP_DIALOG.DefaultExt = "basic.tap";
            SAVE_TAP_DIALOG.Filter = "Basic TAP documents|*.basic.tap|Text documents|*.txt|All documents|*.*";
            SAVE_TAP_DIALOG.Title = "Select TAP document to save BASIC program";
            SAVE_TAP_DIALOG.SupportMultiDottedExtensions = true;
            SAVE_TAP_DIALOG.RestoreDirectory = true;

            // Loops because a rejected name shows an error and must offer the dialog again instead
            // of leaving the method.
            while (FileSaveDone == false)
            {
                DialogResult ButtonPress = SAVE_TAP_DIALOG.ShowDialog();

                if (ButtonPress == DialogResult.OK)
                {
                    string Path = SAVE_TAP_DIALOG.FileName;

                    // Takes the folder part by splitting on folder separators. Everything after the
                    // first dot of the file name is dropped, so a name like "a.b.basic.tap" is
                    // saved as "a.basic.tap".
                    string[] Split_Text = Path.Split(System.IO.Path.DirectorySeparatorChar);
                    // For "C:\x\Font.basic.tap" the loop yields "C:\x\" and the name part becomes
                    // "Font".
                    string Path_To_File = String.Empty;

                    for (int i = 0; i < Split_Text.Length - 1; i++)
                        Path_To_File = Path_To_File + Split_Text[i] + System.IO.Path.DirectorySeparatorChar;

                    string FILE_NAME = Path.Replace(Path_To_File, "");
                    Split_Text = FILE_NAME.Split('.');
                    FILE_NAME = Split_Text[0];

                    // Two versions of the name are kept: FILE_NAME_CHECK goes inside the TAP
                    // content and FILE_NAME names the file on disk.
                    string FILE_NAME_CHECK = FILE_NAME;

                    // Each of the ten accented letters is swapped for one ASCII character, so the
                    // length test below counts the same number of characters as the user typed.
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("Ć", "\\");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("ć", "|");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("Č", "[");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("č", "{");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("Đ", "]");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("đ", "}");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("Š", "^");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("š", "~");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("Ž", "_");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("ž", "\u007F");

                    // Accepts names of up to ten characters; an empty name, as from ".basic.tap",
                    // also passes and becomes ten spaces.
                    if (FILE_NAME_CHECK.Length < 11)
                    {
                        // Pads to exactly ten characters, so "Font" becomes "Font" followed by six
                        // spaces.
                        while (FILE_NAME_CHECK.Length < 10)
                            FILE_NAME_CHECK += " ";

                        // The disk name gets plain Latin letters instead, so "Čaša" is saved as
                        // "Casa.basic.tap".
                        FILE_NAME = FILE_NAME.Replace("Ć", "C");
                        FILE_NAME = FILE_NAME.Replace("ć", "c");
                        FILE_NAME = FILE_NAME.Replace("Č", "C");
                        FILE_NAME = FILE_NAME.Replace("č", "c");
                        FILE_NAME = FILE_NAME.Replace("Đ", "D");
                        FILE_NAME = FILE_NAME.Replace("đ", "d");
                        FILE_NAME = FILE_NAME.Replace("Š", "S");
                        FILE_NAME = FILE_NAME.Replace("š", "s");
                        FILE_NAME = FILE_NAME.Replace("Ž", "Z");
                        FILE_NAME = FILE_NAME.Replace("ž", "z");

                        BASIC_TAP TAP_OBJECT = new BASIC_TAP();

                        // The export document is refreshed before BASIC.Text is read and passed
                        // with the padded name to the TAP builder.
                        UPDATE_FONT_EXPORT_DOCUMENT();
                        string TAP_CONTENT = TAP_OBJECT.TAP(BASIC.Text, FILE_NAME_CHECK);

                        Encoding PROPER_ENCODING = Encoding.GetEncoding("windows-1251");

                        // The file is written under the transliterated name with ".basic.tap",
                        // whatever extension the user typed.
                        Path = Path_To_File + FILE_NAME + ".basic.tap";

                        File.WriteAllText(Path, TAP_CONTENT, PROPER_ENCODING);

                        FileSaveDone = true;
                        // Resets the dialog's name so the next save does not start from the last
                        // chosen file.
                        SAVE_TAP_DIALOG.FileName = "Select TAP document";
                    }
                    else
                    {
                        MessageBox.Show(" Max length of TAP file name is ten characters.", " Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Leaving the flag false makes the loop show the dialog again after the
                        // error.
                        FileSaveDone = false;
                    }
                }
                else
                {
                    // Cancel ends the loop without writing anything.
                    FileSaveDone = true;
                    SAVE_TAP_DIALOG.FileName = "Select TAP document";
                }
            }
        }

        /// <summary>
        /// Builds an assembler TAP file from the hex dump box lines, with the same name handling as
        /// the Basic builder.
        /// </summary>
        void SAVE_FONT_HEXDUMP_DOCUMENT()
        {
            bool FileSaveDone = false;

            SAVE_TAP_DIALOG.InitialDirectory = "ORAO TAP";
            SAVE_TAP_DIALOG.FileName = "Select TAP document";
            SAVE_TAP_DIALOG.DefaultExt = "assembler.tap";
            SAVE_TAP_DIALOG.Filter = "Assembler TAP documents|*.assembler.tap|Text documents|*.txt|All documents|*.*";
            SAVE_TAP_DIALOG.Title = "Select TAP document to save ASSEMBLER program";
            SAVE_TAP_DIALOG.SupportMultiDottedExtensions = true;
            SAVE_TAP_DIALOG.RestoreDirectory = true;

            // Repeats the dialog until a valid name is saved or the user cancels.
            while (FileSaveDone == false)
            {
                DialogResult ButtonPress = SAVE_TAP_DIALOG.ShowDialog();

                if (ButtonPress == DialogResult.OK)
                {
                    string Path = SAVE_TAP_DIALOG.FileName;

                    // Splits off the folder and keeps only the text before the first dot as the
                    // name.
                    string[] Split_Text = Path.Split(System.IO.Path.DirectorySeparatorChar);
                    string Path_To_File = String.Empty;

                    for (int i = 0; i < Split_Text.Length - 1; i++)
                        Path_To_File = Path_To_File + Split_Text[i] + System.IO.Path.DirectorySeparatorChar;

                    string FILE_NAME = Path.Replace(Path_To_File, "");
                    Split_Text = FILE_NAME.Split('.');
                    FILE_NAME = Split_Text[0];

                    // The check copy swaps accented letters for ASCII characters; its length, not
                    // the disk name's, decides acceptance.
                    string FILE_NAME_CHECK = FILE_NAME;

                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("Ć", "\\");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("ć", "|");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("Č", "[");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("č", "{");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("Đ", "]");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("đ", "}");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("Š", "^");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("š", "~");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("Ž", "_");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("ž", "\u007F");

                    // Ten characters at most; shorter names are padded with spaces to ten.
                    if (FILE_NAME_CHECK.Length < 11)
                    {
                        while (FILE_NAME_CHECK.Length < 10)
                            FILE_NAME_CHECK += " ";

                        // Transliterates the name used for the file on disk.
                        FILE_NAME = FILE_NAME.Replace("Ć", "C");
                        FILE_NAME = FILE_NAME.Replace("ć", "c");
                        FILE_NAME = FILE_NAME.Replace("Č", "C");
                        FILE_NAME = FILE_NAME.Replace("č", "c");
                        FILE_NAME = FILE_NAME.Replace("Đ", "D");
                        FILE_NAME = FILE_NAME.Replace("đ", "d");
                        FILE_NAME = FILE_NAME.Replace("Š", "S");
                        FILE_NAME = FILE_NAME.Replace("š", "s");
                        FILE_NAME = FILE_NAME.Replace("Ž", "Z");
                        FILE_NAME = FILE_NAME.Replace("ž", "z");

                        ASSEMBLER_TAP TAP_OBJECT = new ASSEMBLER_TAP();

                        // HEXDUMP.Lines are passed as they stand, with the padded ten-character
                        // name.
                        string TAP_CONTENT = TAP_OBJECT.TAP(HEXDUMP.Lines, FILE_NAME_CHECK);

                        Encoding PROPER_ENCODING = Encoding.GetEncoding("windows-1251");

                        // The saved file always ends in ".assembler.tap".
                        Path = Path_To_File + FILE_NAME + ".assembler.tap";

                        File.WriteAllText(Path, TAP_CONTENT, PROPER_ENCODING);

                        FileSaveDone = true;
                        SAVE_TAP_DIALOG.FileName = "Select TAP document";
                    }
                    else
                    {
                        MessageBox.Show(" Max length of TAP file name is ten characters.", " Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        FileSaveDone = false;
                    }
                }
                else
                {
                    FileSaveDone = true;
                    SAVE_TAP_DIALOG.FileName = "Select TAP document";
                }
            }
        }

        /// <summary>
        /// Builds an assembler TAP file from the hex dump box, refreshing the export document
        /// first.
        /// </summary>
        void SAVE_FONT_ASSEMBLER_DOCUMENT()
        {
            bool FileSaveDone = false;

            SAVE_TAP_DIALOG.InitialDirectory = "ORAO TAP";
            SAVE_TAP_DIALOG.FileName = "Select TAP document";
            SAVE_TAP_DIALOG.DefaultExt = "assembler.tap";
            SAVE_TAP_DIALOG.Filter = "Assembler TAP documents|*.assembler.tap|Text documents|*.txt|All documents|*.*";
            SAVE_TAP_DIALOG.Title = "Select TAP document to save ASSEMBLER program";
            SAVE_TAP_DIALOG.SupportMultiDottedExtensions = true;
            SAVE_TAP_DIALOG.RestoreDirectory = true;

            // The dialog repeats after a too-long name and stops on a successful save or cancel.
            while (FileSaveDone == false)
            {
                DialogResult ButtonPress = SAVE_TAP_DIALOG.ShowDialog();

                if (ButtonPress == DialogResult.OK)
                {
                    string Path = SAVE_TAP_DIALOG.FileName;

                    // Folder and first-dot name extraction as in the other TAP builders.
                    string[] Split_Text = Path.Split(System.IO.Path.DirectorySeparatorChar);
                    string Path_To_File = String.Empty;

                    for (int i = 0; i < Split_Text.Length - 1; i++)
                        Path_To_File = Path_To_File + Split_Text[i] + System.IO.Path.DirectorySeparatorChar;

                    string FILE_NAME = Path.Replace(Path_To_File, "");
                    Split_Text = FILE_NAME.Split('.');
                    FILE_NAME = Split_Text[0];

                    // Accented letters are mapped to single ASCII characters in the copy given to
                    // the TAP builder.
                    string FILE_NAME_CHECK = FILE_NAME;

                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("Ć", "\\");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("ć", "|");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("Č", "[");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("č", "{");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("Đ", "]");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("đ", "}");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("Š", "^");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("š", "~");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("Ž", "_");
                    FILE_NAME_CHECK = FILE_NAME_CHECK.Replace("ž", "\u007F");

                    // Names longer than ten characters are rejected; shorter ones are padded to
                    // exactly ten.
                    if (FILE_NAME_CHECK.Length < 11)
                    {
                        while (FILE_NAME_CHECK.Length < 10)
                            FILE_NAME_CHECK += " ";

                        // Accented letters become plain letters in the disk file name.
                        FILE_NAME = FILE_NAME.Replace("Ć", "C");
                        FILE_NAME = FILE_NAME.Replace("ć", "c");
                        FILE_NAME = FILE_NAME.Replace("Č", "C");
                        FILE_NAME = FILE_NAME.Replace("č", "c");
                        FILE_NAME = FILE_NAME.Replace("Đ", "D");
                        FILE_NAME = FILE_NAME.Replace("đ", "d");
                        FILE_NAME = FILE_NAME.Replace("Š", "S");
                        FILE_NAME = FILE_NAME.Replace("š", "s");
                        FILE_NAME = FILE_NAME.Replace("Ž", "Z");
                        FILE_NAME = FILE_NAME.Replace("ž", "z");

                        ASSEMBLER_TAP TAP_OBJECT = new ASSEMBLER_TAP();

                        // Refreshes the export document before the hex dump lines are read.
                        UPDATE_FONT_EXPORT_DOCUMENT();
                        string TAP_CONTENT = TAP_OBJECT.TAP(HEXDUMP.Lines, FILE_NAME_CHECK);

                        Encoding PROPER_ENCODING = Encoding.GetEncoding("windows-1251");

                        // Written under the transliterated name with ".assembler.tap".
                        Path = Path_To_File + FILE_NAME + ".assembler.tap";

                        File.WriteAllText(Path, TAP_CONTENT, PROPER_ENCODING);

                        FileSaveDone = true;
                        SAVE_TAP_DIALOG.FileName = "Select TAP document";
                    }
                    else
                    {
                        MessageBox.Show(" Max length of TAP file name is ten characters.", " Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        FileSaveDone = false;
                    }
                }
                else
                {
                    FileSaveDone = true;
                    SAVE_TAP_DIALOG.FileName = "Select TAP document";
                }
            }
        }

        /// <summary>
        /// Saves Letter_Bits as 64 comma-separated values, row by row.
        /// </summary>
        void SAVE_LETTER()
        {
            Encoding PROPER_ENCODING = Encoding.GetEncoding("windows-1251");

            SAVE_DIALOG.InitialDirectory = "ORAO LETTERS";
            SAVE_DIALOG.FileName = "Select document";
            SAVE_DIALOG.DefaultExt = "letter.txt";
            SAVE_DIALOG.Filter = "Letter documents|*.letter.txt|Text documents|*.txt|All documents|*.*";
            SAVE_DIALOG.Title = "Select document to save letter object code";
            SAVE_DIALOG.SupportMultiDottedExtensions = true;
            SAVE_DIALOG.RestoreDirectory = true;

            DialogResult ButtonPress = SAVE_DIALOG.ShowDialog();

            if (ButtonPress == DialogResult.OK)
            {
                string LETTER_DATA = string.Empty;

                // Rows are the outer loop and columns the inner one, so the first eight values are
                // the top row from left to right.
                for (int y = 0; y < 8; y++)
                    for (int x = 0; x < 8; x++)
                        LETTER_DATA += Letter_Bits[x, y] + ",";

                // Removes only the final comma, leaving exactly 64 fields that LOAD_LETTER can
                // split back.
                LETTER_DATA = LETTER_DATA.TrimEnd(',');

                File.WriteAllText(SAVE_DIALOG.FileName, LETTER_DATA, PROPER_ENCODING);
            }
        }

        /// <summary>
        /// Reads a 64-value letter file back into Letter_Bits in the same row-by-row order.
        /// </summary>
        void LOAD_LETTER()
        {
            Encoding PROPER_ENCODING = Encoding.GetEncoding("windows-1251");

            LOAD_DIALOG.InitialDirectory = "ORAO LETTERS";
            LOAD_DIALOG.FileName = "Select document";
            LOAD_DIALOG.DefaultExt = "letter.txt";
            LOAD_DIALOG.Filter = "Letter documents|*.letter.txt|Text documents|*.txt|All documents|*.*";
            LOAD_DIALOG.Title = "Select document to load letter object code";
            LOAD_DIALOG.SupportMultiDottedExtensions = true;
            LOAD_DIALOG.RestoreDirectory = true;

            DialogResult ButtonPress = LOAD_DIALOG.ShowDialog();

            if (ButtonPress == DialogResult.OK)
            {
                string BINARY_DATA = File.ReadAllText(LOAD_DIALOG.FileName, PROPER_ENCODING);

                string[] LETTER_DATA_BUFFER = BINARY_DATA.Split(',');
                // When DOCUMENT_HOLDS_NUMBERS returns false, the load stops before any cell
                // changes.
                if (!DOCUMENT_HOLDS_NUMBERS(LETTER_DATA_BUFFER, 64)) return;

                int Letter_Counter = 0;

                for (int y = 0; y < 8; y++)
                    for (int x = 0; x < 8; x++)
                    {
                        // Values are taken as written, so a file can hold values other than 1 and
                        // -1.
                        Letter_Bits[x, y] = int.Parse(LETTER_DATA_BUFFER[Letter_Counter]);
                        Letter_Counter++;
                    }

                // Redraws the grid first, then the preview and export text, which read the updated
                // cells.
                REDRAW_LETTER();

                UPDATE_LETTER_PREVIEW_IMAGE();
                UPDATE_FONT_EXPORT_DOCUMENT();
            }
        }

        /// <summary>
        /// Saves the current letter preview bitmap as a BMP file.
        /// </summary>
        void LETTER_SAVE_IMAGEClick(object sender, EventArgs e)
        {
            SAVE_DIALOG.InitialDirectory = "ORAO LETTER IMAGES";
            SAVE_DIALOG.FileName = "Select document";
            SAVE_DIALOG.DefaultExt = "letter.bmp";
            SAVE_DIALOG.Filter = "Letter image documents|*.letter.bmp|Text documents|*.txt|All documents|*.*";
            SAVE_DIALOG.Title = "Select document to save letter image";
            SAVE_DIALOG.SupportMultiDottedExtensions = true;
            SAVE_DIALOG.RestoreDirectory = true;

            DialogResult ButtonPress = SAVE_DIALOG.ShowDialog();

            if (ButtonPress == DialogResult.OK)
                Letter_Preview.Save(SAVE_DIALOG.FileName, ImageFormat.Bmp);
        }

        /// <summary>
        /// Reads an 8×8 bitmap into the editing grid, one pixel per cell.
        /// </summary>
        void LETTER_LOAD_IMAGEClick(object sender, EventArgs e)
        {
            LOAD_DIALOG.InitialDirectory = "ORAO LETTER IMAGES";
            LOAD_DIALOG.FileName = "Select document";
            LOAD_DIALOG.DefaultExt = "letter.bmp";
            LOAD_DIALOG.Filter = "Letter image documents|*.letter.bmp|Text documents|*.txt|All documents|*.*";
            LOAD_DIALOG.Title = "Select letter image to load";
            LOAD_DIALOG.SupportMultiDottedExtensions = true;
            LOAD_DIALOG.RestoreDirectory = true;

            DialogResult ButtonPress = LOAD_DIALOG.ShowDialog();

            if (ButtonPress == DialogResult.OK)
            {
                Bitmap LETTER_IMAGE = LOAD_BITMAP(LOAD_DIALOG.FileName, 8, 8);
                // A null result from LOAD_BITMAP ends the load with the grid unchanged.
                if (LETTER_IMAGE == null) return;

                for (int x = 0; x < 8; x++)
                    for (int y = 0; y < 8; y++)
                    {
                        // Same brightness rule as the font image: only a brightness of exactly 1
                        // sets a cell, so light grey or anti-aliased pixels are cleared.
                        float Pixel_Brightness = LETTER_IMAGE.GetPixel(x, y).GetBrightness();
                        if (Pixel_Brightness == 1) Letter_Bits[x, y] = 1;
                        else Letter_Bits[x, y] = -1;
                    }
                // The bitmap is released once every pixel has been read.
                LETTER_IMAGE.Dispose();

                UPDATE_LETTER_PREVIEW_IMAGE();
                REDRAW_LETTER();
                UPDATE_FONT_EXPORT_DOCUMENT();
            }
        }

        /// <summary>
        /// Appends a letter file as the next letter of the font, at index Font_Letter_Counter.
        /// </summary>
        void FONT_I_O_LOAD_LETTERClick(object sender, EventArgs e)
        {
            // Allows 32 letters, the number that fit in 256 rows of eight.
            if (Font_Letter_Counter < 32)
            {
                Encoding PROPER_ENCODING = Encoding.GetEncoding("windows-1251");

                LOAD_DIALOG.InitialDirectory = "ORAO LETTERS";
                LOAD_DIALOG.FileName = "Select document";
                LOAD_DIALOG.DefaultExt = "letter.txt";
                LOAD_DIALOG.Filter = "Letter documents|*.letter.txt|Text documents|*.txt|All documents|*.*";
                LOAD_DIALOG.Title = "Select document to load letter object code";
                LOAD_DIALOG.SupportMultiDottedExtensions = true;
                LOAD_DIALOG.RestoreDirectory = true;

                DialogResult ButtonPress = LOAD_DIALOG.ShowDialog();

                if (ButtonPress == DialogResult.OK)
                {
                    string BINARY_DATA = File.ReadAllText(LOAD_DIALOG.FileName, PROPER_ENCODING);

                    string[] LETTER_DATA_BUFFER = BINARY_DATA.Split(',');
                    // The file must pass the number check for 64 fields, or the font and counter
                    // stay unchanged.
                    if (!DOCUMENT_HOLDS_NUMBERS(LETTER_DATA_BUFFER, 64)) return;

                    int Letter_Counter = 0;

                    for (int y = 0; y < 8; y++)
                        for (int x = 0; x < 8; x++)
                        {
                            // Row offset Font_Letter_Counter * 8 places the letter in its own
                            // block, e.g. counter 3 fills rows 24 to 31.
                            Font_Bits[x, y + Font_Letter_Counter * 8] = int.Parse(LETTER_DATA_BUFFER[Letter_Counter]);
                            Letter_Counter++;
                        }

                    REDRAW_FONT_BITS();

                    UPDATE_FONT_EXPORT_DOCUMENT();

                    // The counter rises only after a successful load, so a cancelled dialog leaves
                    // the next slot unchanged.
                    Font_Letter_Counter++;
                }
            }
            else
            {
                MessageBox.Show(" ORAO character set limit is 32 characters.   \n\n\n", " Warning !", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
        }

        /// <summary>
        /// Removes the last appended letter by clearing its eight rows.
        /// </summary>
        void FONT_I_O_ERASE_LETTERClick(object sender, EventArgs e)
        {
            if (Font_Letter_Counter > 0)
            {
                // Decrements before clearing so the index points at the last filled letter, e.g.
                // counter 5 clears rows 32 to 39.
                Font_Letter_Counter--;

                for (int y = 0; y < 8; y++)
                    for (int x = 0; x < 8; x++)
                        Font_Bits[x, y + Font_Letter_Counter * 8] = -1;

                REDRAW_FONT_BITS();

                UPDATE_FONT_EXPORT_DOCUMENT();
            }
            else
            {
                MessageBox.Show(" \n\n\n There is no any letter to erase.   \n\n\n", " Warning !", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
        }

        /// <summary>
        /// Resets the whole font when at least one letter is in use.
        /// </summary>
        void FONT_I_O_ERASE_ALL_LETTERSClick(object sender, EventArgs e)
        {
            if (Font_Letter_Counter > 0)
            {
                Initialize_Font();
                REDRAW_FONT_BITS();
                UPDATE_FONT_EXPORT_DOCUMENT();
            }
            else
            {
                MessageBox.Show(" \n\n\n There is no any letter to erase.   \n\n\n", " Warning !", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
        }

        /// <summary>
        /// Saves the 256×8 font grid as 2048 comma-separated values, row by row.
        /// </summary>
        void FONT_I_O_SAVEClick(object sender, EventArgs e)
        {
            Encoding PROPER_ENCODING = Encoding.GetEncoding("windows-1251");

            SAVE_DIALOG.InitialDirectory = "ORAO FONTS";
            SAVE_DIALOG.FileName = "Select document";
            SAVE_DIALOG.DefaultExt = "font.txt";
            SAVE_DIALOG.Filter = "Font documents|*.font.txt|Text documents|*.txt|All documents|*.*";
            SAVE_DIALOG.Title = "Select document to save font object code";
            SAVE_DIALOG.SupportMultiDottedExtensions = true;
            SAVE_DIALOG.RestoreDirectory = true;

            DialogResult ButtonPress = SAVE_DIALOG.ShowDialog();

            if (ButtonPress == DialogResult.OK)
            {
                string FONT_DATA = string.Empty;

                // The outer loop walks the 256 rows and the inner loop the 8 columns, matching the
                // read order in FONT_I_O_LOADClick.
                for (int x = 0; x < 256; x++)
                    for (int y = 0; y < 8; y++)
                        FONT_DATA += Font_Bits[y, x] + ",";

                FONT_DATA = FONT_DATA.TrimEnd(',');

                File.WriteAllText(SAVE_DIALOG.FileName, FONT_DATA, PROPER_ENCODING);
            }
        }

        /// <summary>
        /// Loads a 2048-value font file and works out how many letters it holds.
        /// </summary>
        void FONT_I_O_LOADClick(object sender, EventArgs e)
        {
            Encoding PROPER_ENCODING = Encoding.GetEncoding("windows-1251");

            LOAD_DIALOG.InitialDirectory = "ORAO FONTS";
            LOAD_DIALOG.FileName = "Select document";
            LOAD_DIALOG.DefaultExt = "font.txt";
            LOAD_DIALOG.Filter = "Font documents|*.font.txt|Text documents|*.txt|All documents|*.*";
            LOAD_DIALOG.Title = "Select document to load font object code";
            LOAD_DIALOG.SupportMultiDottedExtensions = true;
            LOAD_DIALOG.RestoreDirectory = true;

            DialogResult ButtonPress = LOAD_DIALOG.ShowDialog();

            if (ButtonPress == DialogResult.OK)
            {
                string BINARY_DATA = File.ReadAllText(LOAD_DIALOG.FileName, PROPER_ENCODING);

                string[] FONT_DATA_BUFFER = BINARY_DATA.Split(',');
                // Loading stops unless the number check passes for 2048 fields.
                if (!DOCUMENT_HOLDS_NUMBERS(FONT_DATA_BUFFER, 2048)) return;

                int[] FONT_DATA_INT = new int[FONT_DATA_BUFFER.Length];

                int Letter_Counter = 0;

                // Reads exactly 2048 values in the save order. Each value is stored in both
                // Font_Bits and FONT_DATA_INT so the trailing-blank count below can scan it flat.
                for (int x = 0; x < 256; x++)
                    for (int y = 0; y < 8; y++)
                        FONT_DATA_INT[Letter_Counter] = Font_Bits[y, x] = int.Parse(FONT_DATA_BUFFER[Letter_Counter++]);

                // First counts the run of -1 values at the end of the data.
                Font_Letter_Counter = 0;

                // Letter_Counter stands at 2048 after the read loop, so the scan starts from the
                // last value and moves back until it meets a value other than -1.
                for (Letter_Counter--; Letter_Counter > -1; Letter_Counter--)
                    if (FONT_DATA_INT[Letter_Counter] == -1) Font_Letter_Counter++;
                    else break;

                // Each letter is 64 values, so whole blank letters at the end are removed from 32.
                // With content ending in letter 4, the trailing run is 1728 or a little more, 1728
                // / 64 = 27, and the counter becomes 5; an all-blank font gives 0.
                Font_Letter_Counter = 32 - Font_Letter_Counter / 64;

                REDRAW_FONT_BITS();

                UPDATE_FONT_EXPORT_DOCUMENT();
            }
        }

        /// <summary>
        /// Saves the whole font preview bitmap as a BMP file.
        /// </summary>
        void FONT_I_O_SAVE_IMAGEClick(object sender, EventArgs e)
        {
            SAVE_DIALOG.InitialDirectory = "ORAO FONT IMAGES";
            SAVE_DIALOG.FileName = "Select document";
            SAVE_DIALOG.DefaultExt = "font.bmp";
            SAVE_DIALOG.Filter = "Font image documents|*.font.bmp|Text documents|*.txt|All documents|*.*";
            SAVE_DIALOG.Title = "Select document to save font image";
            SAVE_DIALOG.SupportMultiDottedExtensions = true;
            SAVE_DIALOG.RestoreDirectory = true;

            DialogResult ButtonPress = SAVE_DIALOG.ShowDialog();

            if (ButtonPress == DialogResult.OK)
                Font_Preview.Save(SAVE_DIALOG.FileName, ImageFormat.Bmp);
        }

        /// <summary>
        /// Reads an 8-by-256 bitmap into the font grid and recounts the letters in use.
        /// </summary>
        void FONT_I_O_LOAD_IMAGEClick(object sender, EventArgs e)
        {
            LOAD_DIALOG.InitialDirectory = "ORAO FONT IMAGES";
            LOAD_DIALOG.FileName = "Select document";
            LOAD_DIALOG.DefaultExt = "font.bmp";
            LOAD_DIALOG.Filter = "Font image documents|*.font.bmp|Text documents|*.txt|All documents|*.*";
            LOAD_DIALOG.Title = "Select font image to load";
            LOAD_DIALOG.SupportMultiDottedExtensions = true;
            LOAD_DIALOG.RestoreDirectory = true;

            DialogResult ButtonPress = LOAD_DIALOG.ShowDialog();

            if (ButtonPress == DialogResult.OK)
            {
                Bitmap FONT_BITMAP = LOAD_BITMAP(LOAD_DIALOG.FileName, 8, 256);
                // A null result from LOAD_BITMAP ends the load with the font unchanged.
                if (FONT_BITMAP == null) return;

                // Flat copy of the cells in row order, used for the trailing-blank count.
                int[] FONT_DATA_INT = new int[8 * 256];

                int Letter_Counter = 0;

                for (int x = 0; x < 256; x++)
                    for (int y = 0; y < 8; y++)
                    {
                        // GetPixel(y, x) takes the column first, so the image is read 8 pixels
                        // wide and 256 high. Only pixels with brightness exactly 1 (pure
                        // white, or any fully light colour) become lit cells; every other shade
                        // becomes -1.
                        float Pixel_Brightness = FONT_BITMAP.GetPixel(y, x).GetBrightness();
                        if (Pixel_Brightness == 1) Font_Bits[y, x] = 1;
                        else Font_Bits[y, x] = -1;

                        FONT_DATA_INT[Letter_Counter] = Font_Bits[y, x];
                        Letter_Counter++;
                    }
                // The bitmap is released before the letter count is worked out.
                FONT_BITMAP.Dispose();

                // Same count as the text load: blank values at the end, in whole 64-value letters,
                // are subtracted from 32.
                Font_Letter_Counter = 0;

                for (Letter_Counter--; Letter_Counter > -1; Letter_Counter--)
                    if (FONT_DATA_INT[Letter_Counter] == -1) Font_Letter_Counter++;
                    else break;

                Font_Letter_Counter = 32 - Font_Letter_Counter / 64;

                REDRAW_FONT_BITS();

                UPDATE_FONT_EXPORT_DOCUMENT();
            }
        }

        /// <summary>
        /// Sets the window title for tab indexes 0 to 4; any other index leaves the title as it
        /// was.
        /// </summary>
        void GLAVNI_TABSelecting(object sender, TabControlCancelEventArgs e)
        {
            if (GLAVNI_TAB.SelectedIndex == 0) this.Text = " ORAO   MOS   6502   ASSEMBLER";
            else if (GLAVNI_TAB.SelectedIndex == 1) this.Text = " ORAO   BASIC   TEXT   EDITOR";
            else if (GLAVNI_TAB.SelectedIndex == 2) this.Text = " ORAO   IMAGE   TO   CODE";
            else if (GLAVNI_TAB.SelectedIndex == 3) this.Text = " ORAO   SPRITE   DESIGNER";
            else if (GLAVNI_TAB.SelectedIndex == 4) this.Text = " ORAO   FONT   DESIGNER";
        }

        /// <summary>
        /// After a tab change, puts the caret at the start of that tab's editor and focuses it; on
        /// the Basic tab the inner BASIC_TAB decides which of the two editors gets focus.
        /// </summary>
        void GLAVNI_TABSelectedIndexChanged(object sender, EventArgs e)
        {
            if (GLAVNI_TAB.SelectedIndex == 0)
            {
                ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = 0;
                ASSEMBLER_IMPORT_DOCUMENT.Select();
            }
            if (GLAVNI_TAB.SelectedIndex == 1)
            {
                if (BASIC_TAB.SelectedIndex == 0)
                {
                    Izvorni_Program.SelectionStart = 0;
                    Izvorni_Program.Select();
                }
                else if (BASIC_TAB.SelectedIndex == 1)
                {
                    Numerisani_Program.SelectionStart = 0;
                    Numerisani_Program.Select();
                }
            }
        }

        /// <summary>
        /// Releases the designer's component container only during an explicit dispose, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
