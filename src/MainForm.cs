/*
 * Holds the state of the main editing window and sets it up: the assembler import document, the
 * image conversion options, a 16 by 16 sprite editor, an 8 by 8 letter editor and an 8 by 256 font
 * table. The constructor builds the controls and then runs Program_Initialization. That method
 * copies the image option controls into string fields, builds the image export document, loads the
 * BASIC grammar tables, makes the preview bitmaps and resets the sprite, letter and font editors.
 * GET_DASM checks the assembler import document line by line. It fills DASM with one entry per
 * line and reports whether any line defines code bytes.
 */
namespace ORAO_BASKET {
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using GOLD;

    public partial class MainForm : System.Windows.Forms.Form {
    #region GLOBAL
        #region DECLARATIONS

        /// <summary>
        /// One entry per line of ASSEMBLER_IMPORT_DOCUMENT, rebuilt on every GET_DASM call. Entry
        /// index equals line index, so a failing entry's index also locates the line where the
        /// caret is placed.
        /// </summary>
        Disassembly[] DASM;
        Disassembly[] NEW_DASM;
        string Start;
        string End;

        /// <summary>
        /// These option strings mirror the image settings controls as text keys such as "YES"/"NO"
        /// or "WHITE"/"BLACK". Program_Initialization fills them from the controls' starting state
        /// before the first image export document is built.
        /// </summary>
        string Image_Code;
        string Image_Back_Color;
        string Bit_Numbering;
        string Image_Conversion_Method;
        string Use_Image_Compression;
        string Compression_Method;
        string Image_Start_Address;

        /// <summary>
        /// The sprite preview bitmap is created at 16 by 16 pixels in Program_Initialization. That
        /// is one pixel per cell of Sprite_Bits.
        /// </summary>
        Bitmap   Sprite_Preview;
        Graphics Sprite_Table;
        Pen      Sprite_Pencil;
        Brush    Sprite_Brush;
        Brush    Sprite_Edges;
        Brush    Sprite_Rubber;
        Color    Sprite_Pencil_Rubber;
        int      Sprite_Table_Height;
        int      Sprite_Table_Width;
        int      Sprite_start_X;
        int      Sprite_start_Y;
        int      Sprite_end_X;
        int      Sprite_end_Y;
        int      Sprite_delta;
        int      Sprite_delta_X;
        int      Sprite_delta_Y;
        string   Sprite_Drawing_Option;
        string   SPRITE_Start_Address;

        /// <summary>
        /// The letter preview bitmap is created at 8 by 8 pixels in Program_Initialization. That
        /// matches the Letter_Bits grid.
        /// </summary>
        Bitmap   Letter_Preview;
        Graphics Letter_Table;
        Pen      Letter_Pencil;
        Brush    Letter_Brush;
        Brush    Letter_Edges;
        Brush    Letter_Rubber;
        Color    Letter_Pencil_Rubber;
        int      Letter_Table_Height;
        int      Letter_Table_Width;
        int      Letter_start_X;
        int      Letter_start_Y;
        int      Letter_end_X;
        int      Letter_end_Y;
        int      Letter_delta;
        int      Letter_delta_X;
        int      Letter_delta_Y;
        string   Letter_Drawing_Option;

        /// <summary>
        /// Font_Preview is created at 8 by 256 pixels, the same shape as Font_Bits.
        /// FONT_Export_Document and FONT_Character_Set start as "Letter" and "Upper case".
        /// </summary>
        Bitmap   Font_Preview;
        int      Font_Letter_Counter;
        string   FONT_Start_Address;
        string   FONT_Export_Document;
        string   FONT_Character_Set;

        System.ComponentModel.IContainer components;
        PictureBox pictureBox1;
        Panel panel1;
        ToolStripSeparator toolStripSeparator10;
        ToolStripMenuItem FONT_I_O_LOAD_IMAGE;
        ToolStripMenuItem FONT_I_O_SAVE_IMAGE;
        ToolStripSeparator toolStripSeparator9;
        GroupBox groupBox8;
        GroupBox groupBox7;
        RadioButton FONT_LOWER_CASE;
        RadioButton FONT_SPECIAL_CHAR;
        RadioButton FONT_UPPER_CASE;
        GroupBox groupBox5;
        ToolStripMenuItem FONT_I_O_ERASE_LETTER;
        ToolStripMenuItem FONT_I_O_LOAD_LETTER;
        ToolStripSeparator toolStripSeparator8;
        RadioButton Letter_Button;
        RadioButton Font_Button;
        PictureBox FONT_LETTERS;
        ToolStripMenuItem FONT_I_O_SAVE;
        ToolStripMenuItem FONT_I_O_LOAD;
        ContextMenuStrip FONT_I_O;
        GroupBox FONT_GROUP_BOX;
        PictureBox LETTER_PREVIEW_IMAGE;
        ToolStripMenuItem LETTER_LOAD_IMAGE;
        ToolStripMenuItem LETTER_SAVE_IMAGE;
        ToolStripSeparator toolStripSeparator7;
        ToolStripMenuItem LETTER_Load;
        ToolStripMenuItem LETTER_Save;
        ToolStripSeparator toolStripSeparator6;
        ToolStripMenuItem LETTER_Inverse;
        ToolStripSeparator toolStripSeparator2;
        ToolStripMenuItem LETTER_Ruber;
        ToolStripMenuItem LETTER_Fill_Area;
        ToolStripMenuItem LETTER_Filled_Rectangle;
        ToolStripMenuItem LETTER_Rectangle;
        ToolStripMenuItem LETTER_Line;
        ToolStripMenuItem LETTER_Point;
        ContextMenuStrip LETTER_DRAWING_OPTIONS;
        ToolStripMenuItem SPRITE_Line;
        ToolStripMenuItem SPRITE_Point;
        ContextMenuStrip EXPORT_MENI;
        ToolStripMenuItem SPRITE_LOAD_IMAGE;
        ToolStripMenuItem SPRITE_SAVE_IMAGE;
        ToolStripSeparator toolStripSeparator5;
        PictureBox SPRITE_PREVIEW_IMAGE;
        GroupBox SPRITE_PREVIEW_GROUP_BOX;
        ToolStripSeparator toolStripSeparator3;
        ToolStripMenuItem SPRITE_Inverse;
        ToolStripMenuItem FONT_SAVE_TAP_DOCUMENT;
        ToolStripMenuItem FONT_SAVE_EXPORT_DOCUMENT;
        ContextMenuStrip FONT_EXPORT_MENU;
        public TextBox FONT_EXPORT_DOCUMENT;
        GroupBox FONT_EXPORT_GROUP_BOX;
        Panel LETTER;
        GroupBox LETTER_GROUP_BOX;
        Button FONT_UPDATE_BUTTON;
        RadioButton FONT_BASIC_BUTTON;
        RadioButton FONT_HEXDUMP_BUTTON;
        RadioButton FONT_ASSEMBLER_BUTTON;
        GroupBox FONT_EXPORT_DOCUMENT_GROUPBOX;
        Label label20;
        NumericUpDown FONT_FIRST_LINE_NUMBER;
        NumericUpDown FONT_STEP;
        Label label19;
        CheckBox FONT_SET_LINE_NUMBERS;
        Label label18;
        NumericUpDown FONT_ASSEMBLER_DECIMAL_ADDRESS;
        TextBox FONT_ASSEMBLER_HEXADECIMAL_ADDRESS;
        Label label17;
        GroupBox FONT_DOCUMENT_OPTIONS_GROUPBOX;
        ToolStripMenuItem SPRITE_LOAD;
        ToolStripMenuItem SPRITE_SAVE;
        ToolStripSeparator toolStripSeparator1;
        ToolStripMenuItem SPRITE_Rubber;
        ToolStripMenuItem SPRITE_Filled_Rectangle;
        ToolStripMenuItem SPRITE_Rectangle;
        ToolStripMenuItem SPRITE_Fill_Area;
        ContextMenuStrip SPRITE_DRAWING_OPTIONS;
        ToolStripMenuItem SPRITE_SAVE_TAP_DOCUMENT;
        ToolStripMenuItem SPRITE_SAVE_EXPORT_DOCUMENT;
        ContextMenuStrip SPRITE_EXPORT_MENU;
        RadioButton SPRITE_ASSEMBLER_BUTTON;
        RadioButton IMAGE_MSB_0;
        RadioButton IMAGE_LSB_0;
        GroupBox IMAGE_BIT_NUMBERING_GROUPBOX;
        RadioButton IMAGE_ASSEMBLER_BUTTON;
        Label label16;
        NumericUpDown SPRITE_FIRST_LINE_NUMBER;
        NumericUpDown SPRITE_STEP;
        Label label15;
        CheckBox SPRITE_SET_LINE_NUMBERS;
        Label label14;
        NumericUpDown SPRITE_ASSEMBLER_DECIMAL_ADDRESS;
        TextBox SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS;
        Label label13;
        GroupBox SPRITE_DOCUMENT_OPTIONS_GROUPBOX;
        Button SPRITE_UPDATE_BUTTON;
        RadioButton SPRITE_BASIC_BUTTON;
        RadioButton SPRITE_HEXDUMP_BUTTON;
        GroupBox SPRITE_EXPORT_DOCUMENT_GROUPBOX;
        Panel SPRITE;
        public TextBox SPRITE_EXPORT_DOCUMENT;
        GroupBox SPRITE_EXPORT_GROUP_BOX;
        GroupBox SPRITE_GROUP_BOX;
        TabPage tabPage8;
        TabPage tabPage7;
        Label Labela_Provera_Sintakse_1;
        ProgressBar Provera_Sintakse_Brojač_1;
        CheckBox Numeriši_Linije;
        Label Labela_Provera_Sintakse;
        ProgressBar Provera_Sintakse_Brojač;
        CheckBox Proveri_Sintaksu_Osnovnog_Dokumenta;
        CheckBox Proveri_Sintaksu_Finalnog_Dokumenta;
        GroupBox groupBox4;
        CheckBox Ukloni_Space_Karaktere;
        CheckBox Ukloni_REM_Komentare;
        GroupBox groupBox6;
        RadioButton BASIC_COMPRESSION_METHOD;
        RadioButton ASSEMBLER_COMPRESION_METHOD;
        GroupBox COMPRESSION_METHOD_GROUPBOX;
        CheckBox IMAGE_COMPRESSION;
        RadioButton IMAGE_CONVERSION_METHOD_BYTE_ARRAY;
        RadioButton IMAGE_CONVERSION_METHOD_LINE_ARRAY;
        GroupBox CONVERSION_METHOD_GROUPBOX;
        RadioButton IMAGE_BACKGROUND_BLACK_BUTTON;
        RadioButton IMAGE_BACKGORUND_WHITE_BUTTON;
        GroupBox IMAGE_BACKGROUND_GROUPBOX;
        Label label11;
        NumericUpDown IMAGE_ASSEMBLER_DECIMAL_ADDRESS;
        TextBox IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS;
        Label label12;
        ToolStripMenuItem IMAGE_SAVE_TAP_DOCUMENT;
        ToolStripMenuItem IMAGE_SAVE_EXPORT_DOCUMENT;
        ContextMenuStrip IMAGE_EXPORT_MENU;
        OpenFileDialog IMAGE_LOAD_DIALOG;
        Button LOAD_IMAGE_BUTTON;
        PictureBox IMAGE_PICTUREBOX;
        GroupBox IMAGE_GROUPBOX;
        Button IMAGE_UPDATE_BUTTON;
        RadioButton IMAGE_BASIC_BUTTON;
        RadioButton IMAGE_HEXDUMP_BUTTON;
        GroupBox IMAGE_EXPORT_DOCUMENT_GROUPBOX;
        Label label10;
        NumericUpDown IMAGE_FIRST_LINE_NUMBER;
        NumericUpDown IMAGE_STEP;
        Label label9;
        CheckBox IMAGE_SET_LINE_NUMBERS;
        GroupBox IMAGE_DOCUMENT_OPTIONS_GROUPBOX;
        public TextBox IMAGE_EXPORT_DOCUMENT;
        GroupBox IMAGE_EXPORT_GROUP_BOX;
        TabPage tabPage6;
        CheckBox BASIC_YUSCII_CODE_TABLE_CHECKBOX;
        GroupBox groupBox3;
        NumericUpDown numericUpDown3;
        Label label8;
        NumericUpDown numericUpDown2;
        NumericUpDown numericUpDown1;
        Label label7;
        Label label6;
        SaveFileDialog SAVE_TAP_DIALOG;
        CheckBox ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX;
        GroupBox ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX;
        SaveFileDialog Snimi_Dokument_Dijalog;
        ToolStripMenuItem Snimi_Finalni_Dokument_Opcija;
        ToolStripMenuItem Snimi_Osnovni_Dokument_Opcija;
        ToolStripMenuItem Učitaj_Osnovni_Dokument_Opcija;
        ToolStripSeparator toolStripSeparator4;
        ToolStripMenuItem Izvezi_U_TAP_Dokument_Opcija;
        ContextMenuStrip BASIC_MENI;
        OpenFileDialog Učitaj_Dokument_Dijalog;
        NumericUpDown Maksimalno_Karaktera;
        Label label5;
        GroupBox groupBox2;
        NumericUpDown Korak;
        NumericUpDown Broj_Prve_Linije;
        Label label4;
        Label label3;
        GroupBox groupBox1;
        TabPage tabPage5;
        TextBox Numerisani_Program;
        TabPage tabPage4;
        TextBox Izvorni_Program;
        TabPage tabPage3;
        TabControl BASIC_TAB;
        TabPage tabPage2;
        TabPage tabPage1;
        TabControl GLAVNI_TAB;
        CheckBox ASSEMBLER_SET_LINE_NUMBERS;
        NumericUpDown ASSEMBLER_STEP;
        NumericUpDown ASSEMBLER_FIRST_LINE_NUMBER;
        Label label1;
        Label label2;
        ToolStripMenuItem SAVE_TAP_DOCUMENT;
        CheckBox IGNORE_WARNINGS;
        SaveFileDialog SAVE_DIALOG;
        OpenFileDialog LOAD_DIALOG;
        ToolStripMenuItem LOAD_ASSEMBLER_DOCUMENT;
        ContextMenuStrip ASSEMBLER_MENI;
        ToolStripMenuItem SAVE_ASSEMBLER_DOCUMENT;
        Button ASSEMBLER_UPDATE_BUTTON;
        ToolStripMenuItem SAVE_EXPORT_DOCUMENT;
        RadioButton ASSEMBLER_DISASSEMBLER_BUTTON;
        RadioButton ASSEMBLER_BASIC_BUTTON;
        RadioButton ASSEMBLER_HEXDUMP_BUTTON;
        GroupBox ASSEMBLER_EXPORT_DOCUMENT_GROUPBOX;
        public TextBox ASSEMBLER_IMPORT_DOCUMENT;
        public TextBox ASSEMBLER_EXPORT_DOCUMENT;
        GroupBox ASSEMBLER_EXPORT_GROUP_BOX;
        GroupBox ASSEMBLER_GROUPBOX;

        /// <summary>
        /// Captured once, when the form object is created. A later change of working directory does
        /// not update it.
        /// </summary>
        string    Osnovni_Folder = System.IO.Directory.GetCurrentDirectory();
        /// <summary>
        /// Sprite editing grids of 16 by 16 cells, the same size as the sprite preview bitmap.
        /// </summary>
        int[,]    Sprite_Bits    = new int[16, 16];
        int[,]    Sprite_Bits_S  = new int[16, 16];
        int[,]    Sprite_Bits_E  = new int[16, 16];

        /// <summary>
        /// Letter editing grids of 8 by 8 cells, the same size as the letter preview bitmap.
        /// </summary>
        int[,]    Letter_Bits    = new int[8, 8];
        int[,]    Letter_Bits_S  = new int[8, 8];
        int[,]    Letter_Bits_E  = new int[8, 8];

        /// <summary>
        /// Font grid of 8 by 256 cells, the same shape as the 8 by 256 Font_Preview bitmap.
        /// </summary>
        int[,]    Font_Bits      = new int[8, 256];
        /// <summary>
        /// 65535 is 0xFFFF, the largest value a 16-bit address can hold.
        /// </summary>
        int       RAM            = 65535; // ------------------> MAX RAM MEMORY ADDRESS

        /// <summary>
        /// These text boxes are created along with the form. Nothing shown here adds them to the
        /// form's controls.
        /// </summary>
        TextBox   ASSEMBLER      = new TextBox();
        TextBox   DISASSEMBLER   = new TextBox();
        TextBox   BASIC          = new TextBox();
        TextBox   HEXDUMP        = new TextBox();
        /// <summary>
        /// The parser has no grammar until Program_Initialization loads "ORAO BASIC.egt".
        /// </summary>
        GOLD.Parser Basic_Parser = new GOLD.Parser();
        #endregion

        /// <summary>
        /// InitializeComponent must run first, because Program_Initialization reads and selects
        /// controls that it creates. In the other order those control fields would still be null.
        /// </summary>
        public MainForm() {
            InitializeComponent();
            Program_Initialization();
        }

        // --------------------------------------------------------------------- PROGRAM :: INITIALIZATION
        private void Program_Initialization() {
            // --> Set ASSEMBLER import document to first line.
            ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = 0;

            // --> Set ASSEMBLER import document as active document.
            ASSEMBLER_IMPORT_DOCUMENT.Select();

            // ----- IMAGE CONVERSION PARAMETERS :: Initialization.
            Image_Code = string.Empty;

            // Maps the bit numbering radio buttons to a key: MSB 0 gives "RASTER IMAGE" and LSB 0
            // gives "SPRITE IMAGE". If neither button is checked, Bit_Numbering keeps its default
            // null, because it is not cleared first as the following fields are.
            if (IMAGE_MSB_0.Checked == true)
            { Bit_Numbering = "RASTER IMAGE"; }
            else if (IMAGE_LSB_0.Checked == true)
            { Bit_Numbering = "SPRITE IMAGE"; }

            // Cleared first, so if neither conversion radio button is checked the method stays an
            // empty string rather than null.
            Image_Conversion_Method = string.Empty;
            if (IMAGE_CONVERSION_METHOD_BYTE_ARRAY.Checked == true)
            { Image_Conversion_Method = "BYTE ARRAY"; }
            else if (IMAGE_CONVERSION_METHOD_LINE_ARRAY.Checked == true)
            { Image_Conversion_Method = "LINE ARRAY"; }

            // A checkbox has only two states, so the key is always "YES" or "NO" after this step.
            Use_Image_Compression = string.Empty;
            if (IMAGE_COMPRESSION.Checked == true)
            { Use_Image_Compression = "YES"; }
            else
            { Use_Image_Compression = "NO"; }

            // Any state other than the BASIC button checked, including neither button, gives
            // "ASSEMBLER".
            Compression_Method = string.Empty;
            if (BASIC_COMPRESSION_METHOD.Checked == true)
            { Compression_Method = "BASIC"; }
            else
            { Compression_Method = "ASSEMBLER"; }

            // White only when the white background button is checked. Every other case gives
            // "BLACK".
            Image_Back_Color = string.Empty;
            if (IMAGE_BACKGORUND_WHITE_BUTTON.Checked == true)
            { Image_Back_Color = "WHITE"; }
            else
            { Image_Back_Color = "BLACK"; }

            // The start address is taken as the decimal control's text, not its numeric Value. It
            // must be set before UPDATE_IMAGE_EXPORT_DOCUMENT runs so the first document uses it.
            Image_Start_Address = IMAGE_ASSEMBLER_DECIMAL_ADDRESS.Text;

            // ----- IMAGE CONVERSION PARAMETERS :: EXPORT DOCUMENT :: Update.
            UPDATE_IMAGE_EXPORT_DOCUMENT();

            // --> Load parser tables.
            Basic_Parser.LoadTables("ORAO BASIC.egt");

            // ----- FORM "SPRITE"
            // --> Build preview image.
            Sprite_Preview = new Bitmap(16, 16);

            // --> Build SPRITE OPtIONS to initial state.
            Initialize_Sprite();

            // --> Update SPRITE export document - INITIAL SET OF DEFAULTS.
            UPDATE_SPRITE_EXPORT_DOCUMENT();

            // --> Update SPRITE preview image.
            UPDATE_SPRITE_PREVIEW_IMAGE();

            // ----- FORM "FONT"
            // --> Build preview images.
            Letter_Preview = new Bitmap(8, 8);
            // The bitmap is 8 pixels wide and 256 pixels tall, matching Font_Bits[8, 256].
            Font_Preview   = new Bitmap(8, 256);

            // --> Set letter as default export document.
            FONT_Export_Document = "Letter";

            // --> Set character set.
            FONT_Character_Set = "Upper case";

            // --> Build LETTER OPtIONS to initial state.
            Initialize_Letter();

            // --> Build FONT OPtIONS to initial state.
            Initialize_Font();

            // --> Update FONT export document - INITIAL SET OF DEFAULTS.
            UPDATE_FONT_EXPORT_DOCUMENT();
        }

        // --------------------------------------------------------------------- PROGRAM :: ASSEMBLER SYNTAX CHECKER
        bool GET_DASM() {
            // -----  Set array size to equal 1 row per each source code line.
            int i = Enumerable.Count(ASSEMBLER_IMPORT_DOCUMENT.Lines);
            // One slot per import line. An empty document gives a zero-length array, both loops
            // below are skipped, and the method ends with the no-code-bytes result.
            DASM = new Disassembly[i];

            // -----  Set all items to [array.]empty.
            i = 0;
            // Entry is not used. The running index i writes every slot, giving empty text fields
            // and the " Syntax OK" marker. The leading space matters, because later checks compare
            // against this exact string.
            foreach (Disassembly Entry in DASM) {
                DASM[i].Current_Instruction_Memory_ADDRESS = string.Empty;
                DASM[i].Label                              = string.Empty;
                DASM[i].Mnemonic                           = string.Empty;
                DASM[i].Operand                            = string.Empty;
                DASM[i].Comment                            = string.Empty;

                DASM[i].Operand_ADDRESS                    = string.Empty;
                DASM[i].Operand_ADDRESS_Value              = string.Empty;
                DASM[i].Operand_ADDRESS_Value_Format       = string.Empty;
                DASM[i].Operand_ADDRESS_LL_Byte            = string.Empty;
                DASM[i].Operand_ADDRESS_HH_Byte            = string.Empty;

                DASM[i].Mnemonic_ADDRESSing_Mode           = string.Empty;
                DASM[i].Mnemonic_Opcode                    = string.Empty;

                DASM[i].Number_Of_Bytes                    = string.Empty;
                DASM[i].Next_Instruction_Memory_ADDRESS    = string.Empty;
                // This exact string is the success marker. Any other Syntax_Ok text is treated as
                // an error message.
                DASM[i].Syntax_Ok                          = " Syntax OK";

                i = checked(i + 1);
            }

            // ----- CHECK ASSEMBLER IMPORT DOCUMENT :: SYNTAX ERRORS.
            //       --> SYNTAX CHECK :: Declaration
            i = 0;
            // Starts true but is reused twice: it becomes false on a syntax error and is
            // recomputed later from the byte counts.
            Boolean ASM_Program_Does_Have_Some_Code_Bytes = true;
            // A new disassembler instance is made for each call. The local variable has the same
            // name as its type.
            DISASSEMBLER DISASSEMBLER                     = new DISASSEMBLER();
            foreach (string Instruction in ASSEMBLER_IMPORT_DOCUMENT.Lines) {
                // -----  !!!!! BETA :: REPLACE CHARACTERS FROM YUSCII CODE TABLE.
                string Line = Instruction;
                // When the YUSCII option is on, some letters are remapped to ASCII punctuation
                // before checking. Order matters: "^" becomes "`" first, and only later does "Š"
                // become "^". A source "^" therefore ends as "`", while "Š" ends as "^" and is not
                // replaced again.
                if (ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX.Checked == true) {
                Line = Instruction.Replace("^", "`").Replace("Ć", "\\").Replace("ć", "|").
                                   Replace("Č", "[").Replace("č", "{").Replace("Đ", "]").
                                   Replace("đ", "}").Replace("Š", "^").Replace("š", "~").
                                   Replace("Ž", "_").Replace("ž", "\x7f");
                }
                // ----- !!!!! END.

                // ----- CALL syntax checker to obtain bits for memory load pattern.
                          DASM[i] = DISASSEMBLER.Code_Syntax(Line);

                if (DASM[i].Syntax_Ok != " Syntax OK") {
                    MessageBox.Show(
                        DASM[i].Syntax_Ok, " Syntax Error !",
                        MessageBoxButtons.OK, MessageBoxIcon.Error
                    );

                    // ----- Do text selection at error line and select the ERROR LINE text.
                    ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = checked(
                        ASSEMBLER_IMPORT_DOCUMENT.GetFirstCharIndexFromLine(i) +
                        ASSEMBLER_IMPORT_DOCUMENT.Lines[i].Length);

                    // ----- Set ERROR LINE in import document as active text.
                    ASSEMBLER_IMPORT_DOCUMENT.Select();

                    // ----- Terminate syntax check of lines in import document.
                    ASM_Program_Does_Have_Some_Code_Bytes = false;
                    // Returns false for a syntax error. The same value is returned when there are
                    // no code bytes, so the result alone does not tell the two cases apart.
                    return ASM_Program_Does_Have_Some_Code_Bytes;
                }
                // The checked additions throw OverflowException instead of wrapping if the index
                // ever overflows.
                i = checked(i + 1);
            }

            // ----- CHECK IF ASSEMBLER PROGRAM HAS DEFINED MEMORY LOAD PATTERN.
            ASM_Program_Does_Have_Some_Code_Bytes = false;
            // The program counts as having code when any entry reports a byte count that is
            // neither "0" nor empty. For example, a document of only labels and comments reporting
            // "0" or nothing stays false.
            foreach (Disassembly Entry in DASM) {
                if ((Entry.Number_Of_Bytes != "0") && (Entry.Number_Of_Bytes != string.Empty))
                { ASM_Program_Does_Have_Some_Code_Bytes = true; break; }
            }

            // ----- NO CODE BYTES ARE DEFINED BUT WARNING.
            if ((ASM_Program_Does_Have_Some_Code_Bytes == false) && (IGNORE_WARNINGS.Checked == false)) {
                // The warning only informs. Checking IGNORE_WARNINGS hides it but does not change
                // the false result.
                MessageBox.Show(
                    " THERE IS NO SINGLE BYTE OF ASSEMBLER PROGRAM CODE !   ",
                    " Warning !",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                );
            }
            // True only when every line passed the syntax check and at least one line defines code
            // bytes.
            return ASM_Program_Does_Have_Some_Code_Bytes;
        }
        #endregion
    }
}
