namespace ORAO_BASKET
{
    partial class MainForm
    {
        private System.Windows.Forms.ToolStripMenuItem FONT_I_O_ERASE_ALL_LETTERS;

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer support method. Creates the controls, lays them out and wires their events.
        /// Control values are set before any event is wired, so no handler runs while the form is
        /// still being built.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GLAVNI_TAB = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ASSEMBLER_GROUPBOX = new System.Windows.Forms.GroupBox();
            this.ASSEMBLER_IMPORT_DOCUMENT = new System.Windows.Forms.TextBox();
            this.ASSEMBLER_MENI = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.LOAD_ASSEMBLER_DOCUMENT = new System.Windows.Forms.ToolStripMenuItem();
            this.SAVE_ASSEMBLER_DOCUMENT = new System.Windows.Forms.ToolStripMenuItem();
            this.ASSEMBLER_EXPORT_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.ASSEMBLER_EXPORT_DOCUMENT = new System.Windows.Forms.TextBox();
            this.EXPORT_MENI = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SAVE_EXPORT_DOCUMENT = new System.Windows.Forms.ToolStripMenuItem();
            this.SAVE_TAP_DOCUMENT = new System.Windows.Forms.ToolStripMenuItem();
            this.ASSEMBLER_EXPORT_DOCUMENT_GROUPBOX = new System.Windows.Forms.GroupBox();
            this.ASSEMBLER_DISASSEMBLER_BUTTON = new System.Windows.Forms.RadioButton();
            this.ASSEMBLER_BASIC_BUTTON = new System.Windows.Forms.RadioButton();
            this.ASSEMBLER_HEXDUMP_BUTTON = new System.Windows.Forms.RadioButton();
            this.ASSEMBLER_UPDATE_BUTTON = new System.Windows.Forms.Button();
            this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX = new System.Windows.Forms.GroupBox();
            this.ASSEMBLER_SET_LINE_NUMBERS = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ASSEMBLER_FIRST_LINE_NUMBER = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.ASSEMBLER_STEP = new System.Windows.Forms.NumericUpDown();
            this.ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX = new System.Windows.Forms.CheckBox();
            this.IGNORE_WARNINGS = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.BASIC_TAB = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.Izvorni_Program = new System.Windows.Forms.TextBox();
            this.BASIC_MENI = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Učitaj_Osnovni_Dokument_Opcija = new System.Windows.Forms.ToolStripMenuItem();
            this.Snimi_Osnovni_Dokument_Opcija = new System.Windows.Forms.ToolStripMenuItem();
            this.Snimi_Finalni_Dokument_Opcija = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.Izvezi_U_TAP_Dokument_Opcija = new System.Windows.Forms.ToolStripMenuItem();
            this.Labela_Provera_Sintakse = new System.Windows.Forms.Label();
            this.Provera_Sintakse_Brojač = new System.Windows.Forms.ProgressBar();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.Numerisani_Program = new System.Windows.Forms.TextBox();
            this.Labela_Provera_Sintakse_1 = new System.Windows.Forms.Label();
            this.Provera_Sintakse_Brojač_1 = new System.Windows.Forms.ProgressBar();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Numeriši_Linije = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Broj_Prve_Linije = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.Korak = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Maksimalno_Karaktera = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Proveri_Sintaksu_Osnovnog_Dokumenta = new System.Windows.Forms.CheckBox();
            this.Proveri_Sintaksu_Finalnog_Dokumenta = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.Ukloni_Space_Karaktere = new System.Windows.Forms.CheckBox();
            this.Ukloni_REM_Komentare = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.BASIC_YUSCII_CODE_TABLE_CHECKBOX = new System.Windows.Forms.CheckBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.IMAGE_GROUPBOX = new System.Windows.Forms.GroupBox();
            this.IMAGE_PICTUREBOX = new System.Windows.Forms.PictureBox();
            this.LOAD_IMAGE_BUTTON = new System.Windows.Forms.Button();
            this.CONVERSION_METHOD_GROUPBOX = new System.Windows.Forms.GroupBox();
            this.IMAGE_CONVERSION_METHOD_BYTE_ARRAY = new System.Windows.Forms.RadioButton();
            this.IMAGE_CONVERSION_METHOD_LINE_ARRAY = new System.Windows.Forms.RadioButton();
            this.IMAGE_BIT_NUMBERING_GROUPBOX = new System.Windows.Forms.GroupBox();
            this.IMAGE_MSB_0 = new System.Windows.Forms.RadioButton();
            this.IMAGE_LSB_0 = new System.Windows.Forms.RadioButton();
            this.IMAGE_BACKGROUND_GROUPBOX = new System.Windows.Forms.GroupBox();
            this.IMAGE_BACKGORUND_WHITE_BUTTON = new System.Windows.Forms.RadioButton();
            this.IMAGE_BACKGROUND_BLACK_BUTTON = new System.Windows.Forms.RadioButton();
            this.COMPRESSION_METHOD_GROUPBOX = new System.Windows.Forms.GroupBox();
            this.IMAGE_COMPRESSION = new System.Windows.Forms.CheckBox();
            this.BASIC_COMPRESSION_METHOD = new System.Windows.Forms.RadioButton();
            this.ASSEMBLER_COMPRESION_METHOD = new System.Windows.Forms.RadioButton();
            this.IMAGE_EXPORT_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.IMAGE_EXPORT_DOCUMENT = new System.Windows.Forms.TextBox();
            this.IMAGE_EXPORT_MENU = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.IMAGE_SAVE_EXPORT_DOCUMENT = new System.Windows.Forms.ToolStripMenuItem();
            this.IMAGE_SAVE_TAP_DOCUMENT = new System.Windows.Forms.ToolStripMenuItem();
            this.IMAGE_EXPORT_DOCUMENT_GROUPBOX = new System.Windows.Forms.GroupBox();
            this.IMAGE_BASIC_BUTTON = new System.Windows.Forms.RadioButton();
            this.IMAGE_ASSEMBLER_BUTTON = new System.Windows.Forms.RadioButton();
            this.IMAGE_HEXDUMP_BUTTON = new System.Windows.Forms.RadioButton();
            this.IMAGE_UPDATE_BUTTON = new System.Windows.Forms.Button();
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX = new System.Windows.Forms.GroupBox();
            this.IMAGE_SET_LINE_NUMBERS = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.IMAGE_FIRST_LINE_NUMBER = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.IMAGE_STEP = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.IMAGE_ASSEMBLER_DECIMAL_ADDRESS = new System.Windows.Forms.NumericUpDown();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.SPRITE_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.SPRITE = new System.Windows.Forms.Panel();
            this.SPRITE_DRAWING_OPTIONS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SPRITE_Point = new System.Windows.Forms.ToolStripMenuItem();
            this.SPRITE_Line = new System.Windows.Forms.ToolStripMenuItem();
            this.SPRITE_Rectangle = new System.Windows.Forms.ToolStripMenuItem();
            this.SPRITE_Filled_Rectangle = new System.Windows.Forms.ToolStripMenuItem();
            this.SPRITE_Fill_Area = new System.Windows.Forms.ToolStripMenuItem();
            this.SPRITE_Rubber = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.SPRITE_Inverse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SPRITE_SAVE = new System.Windows.Forms.ToolStripMenuItem();
            this.SPRITE_LOAD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.SPRITE_SAVE_IMAGE = new System.Windows.Forms.ToolStripMenuItem();
            this.SPRITE_LOAD_IMAGE = new System.Windows.Forms.ToolStripMenuItem();
            this.SPRITE_PREVIEW_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.SPRITE_PREVIEW_IMAGE = new System.Windows.Forms.PictureBox();
            this.SPRITE_EXPORT_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.SPRITE_EXPORT_DOCUMENT = new System.Windows.Forms.TextBox();
            this.SPRITE_EXPORT_MENU = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SPRITE_SAVE_EXPORT_DOCUMENT = new System.Windows.Forms.ToolStripMenuItem();
            this.SPRITE_SAVE_TAP_DOCUMENT = new System.Windows.Forms.ToolStripMenuItem();
            this.SPRITE_EXPORT_DOCUMENT_GROUPBOX = new System.Windows.Forms.GroupBox();
            this.SPRITE_BASIC_BUTTON = new System.Windows.Forms.RadioButton();
            this.SPRITE_ASSEMBLER_BUTTON = new System.Windows.Forms.RadioButton();
            this.SPRITE_HEXDUMP_BUTTON = new System.Windows.Forms.RadioButton();
            this.SPRITE_UPDATE_BUTTON = new System.Windows.Forms.Button();
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX = new System.Windows.Forms.GroupBox();
            this.SPRITE_SET_LINE_NUMBERS = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.SPRITE_FIRST_LINE_NUMBER = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.SPRITE_STEP = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.SPRITE_ASSEMBLER_DECIMAL_ADDRESS = new System.Windows.Forms.NumericUpDown();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.LETTER_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.LETTER = new System.Windows.Forms.Panel();
            this.LETTER_DRAWING_OPTIONS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.LETTER_Point = new System.Windows.Forms.ToolStripMenuItem();
            this.LETTER_Line = new System.Windows.Forms.ToolStripMenuItem();
            this.LETTER_Rectangle = new System.Windows.Forms.ToolStripMenuItem();
            this.LETTER_Filled_Rectangle = new System.Windows.Forms.ToolStripMenuItem();
            this.LETTER_Fill_Area = new System.Windows.Forms.ToolStripMenuItem();
            this.LETTER_Ruber = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.LETTER_Inverse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.LETTER_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.LETTER_Load = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.LETTER_SAVE_IMAGE = new System.Windows.Forms.ToolStripMenuItem();
            this.LETTER_LOAD_IMAGE = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.LETTER_PREVIEW_IMAGE = new System.Windows.Forms.PictureBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.Letter_Button = new System.Windows.Forms.RadioButton();
            this.Font_Button = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.FONT_UPPER_CASE = new System.Windows.Forms.RadioButton();
            this.FONT_LOWER_CASE = new System.Windows.Forms.RadioButton();
            this.FONT_SPECIAL_CHAR = new System.Windows.Forms.RadioButton();
            this.FONT_EXPORT_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.FONT_EXPORT_DOCUMENT = new System.Windows.Forms.TextBox();
            this.FONT_EXPORT_MENU = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.FONT_SAVE_EXPORT_DOCUMENT = new System.Windows.Forms.ToolStripMenuItem();
            this.FONT_SAVE_TAP_DOCUMENT = new System.Windows.Forms.ToolStripMenuItem();
            this.FONT_EXPORT_DOCUMENT_GROUPBOX = new System.Windows.Forms.GroupBox();
            this.FONT_BASIC_BUTTON = new System.Windows.Forms.RadioButton();
            this.FONT_ASSEMBLER_BUTTON = new System.Windows.Forms.RadioButton();
            this.FONT_HEXDUMP_BUTTON = new System.Windows.Forms.RadioButton();
            this.FONT_UPDATE_BUTTON = new System.Windows.Forms.Button();
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX = new System.Windows.Forms.GroupBox();
            this.FONT_SET_LINE_NUMBERS = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.FONT_FIRST_LINE_NUMBER = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.FONT_STEP = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.FONT_ASSEMBLER_HEXADECIMAL_ADDRESS = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.FONT_ASSEMBLER_DECIMAL_ADDRESS = new System.Windows.Forms.NumericUpDown();
            this.FONT_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.FONT_LETTERS = new System.Windows.Forms.PictureBox();
            this.FONT_I_O = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.FONT_I_O_LOAD_LETTER = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.FONT_I_O_ERASE_LETTER = new System.Windows.Forms.ToolStripMenuItem();
            this.FONT_I_O_ERASE_ALL_LETTERS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.FONT_I_O_SAVE = new System.Windows.Forms.ToolStripMenuItem();
            this.FONT_I_O_LOAD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.FONT_I_O_SAVE_IMAGE = new System.Windows.Forms.ToolStripMenuItem();
            this.FONT_I_O_LOAD_IMAGE = new System.Windows.Forms.ToolStripMenuItem();
            this.LOAD_DIALOG = new System.Windows.Forms.OpenFileDialog();
            this.SAVE_DIALOG = new System.Windows.Forms.SaveFileDialog();
            this.SAVE_TAP_DIALOG = new System.Windows.Forms.SaveFileDialog();
            this.IMAGE_LOAD_DIALOG = new System.Windows.Forms.OpenFileDialog();
            this.Učitaj_Dokument_Dijalog = new System.Windows.Forms.OpenFileDialog();
            this.Snimi_Dokument_Dijalog = new System.Windows.Forms.SaveFileDialog();
            this.GLAVNI_TAB.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.ASSEMBLER_GROUPBOX.SuspendLayout();
            this.ASSEMBLER_MENI.SuspendLayout();
            this.ASSEMBLER_EXPORT_GROUP_BOX.SuspendLayout();
            this.EXPORT_MENI.SuspendLayout();
            this.ASSEMBLER_EXPORT_DOCUMENT_GROUPBOX.SuspendLayout();
            this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ASSEMBLER_FIRST_LINE_NUMBER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ASSEMBLER_STEP)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.BASIC_TAB.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.BASIC_MENI.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Broj_Prve_Linije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Korak)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Maksimalno_Karaktera)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.IMAGE_GROUPBOX.SuspendLayout();
            this.CONVERSION_METHOD_GROUPBOX.SuspendLayout();
            this.IMAGE_BIT_NUMBERING_GROUPBOX.SuspendLayout();
            this.IMAGE_BACKGROUND_GROUPBOX.SuspendLayout();
            this.COMPRESSION_METHOD_GROUPBOX.SuspendLayout();
            this.IMAGE_EXPORT_GROUP_BOX.SuspendLayout();
            this.IMAGE_EXPORT_MENU.SuspendLayout();
            this.IMAGE_EXPORT_DOCUMENT_GROUPBOX.SuspendLayout();
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IMAGE_FIRST_LINE_NUMBER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IMAGE_STEP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IMAGE_ASSEMBLER_DECIMAL_ADDRESS)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.SPRITE_GROUP_BOX.SuspendLayout();
            this.SPRITE_DRAWING_OPTIONS.SuspendLayout();
            this.SPRITE_PREVIEW_GROUP_BOX.SuspendLayout();
            this.SPRITE_EXPORT_GROUP_BOX.SuspendLayout();
            this.SPRITE_EXPORT_MENU.SuspendLayout();
            this.SPRITE_EXPORT_DOCUMENT_GROUPBOX.SuspendLayout();
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPRITE_FIRST_LINE_NUMBER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SPRITE_STEP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SPRITE_ASSEMBLER_DECIMAL_ADDRESS)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.LETTER_GROUP_BOX.SuspendLayout();
            this.LETTER_DRAWING_OPTIONS.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.FONT_EXPORT_GROUP_BOX.SuspendLayout();
            this.FONT_EXPORT_MENU.SuspendLayout();
            this.FONT_EXPORT_DOCUMENT_GROUPBOX.SuspendLayout();
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FONT_FIRST_LINE_NUMBER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FONT_STEP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FONT_ASSEMBLER_DECIMAL_ADDRESS)).BeginInit();
            this.FONT_GROUP_BOX.SuspendLayout();
            this.FONT_I_O.SuspendLayout();
            this.SuspendLayout();
            //
            // GLAVNI_TAB
            //
            this.GLAVNI_TAB.Controls.Add(this.tabPage1);
            this.GLAVNI_TAB.Controls.Add(this.tabPage2);
            this.GLAVNI_TAB.Controls.Add(this.tabPage6);
            this.GLAVNI_TAB.Controls.Add(this.tabPage7);
            this.GLAVNI_TAB.Controls.Add(this.tabPage8);
            this.GLAVNI_TAB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GLAVNI_TAB.Name = "GLAVNI_TAB";
            //
            // tabPage1 - ASSEMBLER
            //
            this.tabPage1.Controls.Add(this.ASSEMBLER_GROUPBOX);
            this.tabPage1.Controls.Add(this.ASSEMBLER_EXPORT_GROUP_BOX);
            this.tabPage1.Controls.Add(this.ASSEMBLER_EXPORT_DOCUMENT_GROUPBOX);
            this.tabPage1.Controls.Add(this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "ASSEMBLER";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // ASSEMBLER_GROUPBOX
            //
            this.ASSEMBLER_GROUPBOX.Controls.Add(this.ASSEMBLER_IMPORT_DOCUMENT);
            this.ASSEMBLER_GROUPBOX.Location = new System.Drawing.Point(6, 6);
            this.ASSEMBLER_GROUPBOX.Name = "ASSEMBLER_GROUPBOX";
            this.ASSEMBLER_GROUPBOX.Size = new System.Drawing.Size(480, 666);
            this.ASSEMBLER_GROUPBOX.Text = "ASSEMBLER PROGRAM";
            //
            // ASSEMBLER_IMPORT_DOCUMENT - the documents are sized and anchored, not docked (Mono
            // shrinks a docked multiline TextBox to one line), Multiline is set before Size, and
            // ContextMenu is cleared so Mono shows the ContextMenuStrip instead of its built-in menu
            //
            this.ASSEMBLER_IMPORT_DOCUMENT.Multiline = true;
            this.ASSEMBLER_IMPORT_DOCUMENT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ASSEMBLER_IMPORT_DOCUMENT.AcceptsReturn = true;
            this.ASSEMBLER_IMPORT_DOCUMENT.AcceptsTab = true;
            this.ASSEMBLER_IMPORT_DOCUMENT.ContextMenu = null;
            this.ASSEMBLER_IMPORT_DOCUMENT.ContextMenuStrip = this.ASSEMBLER_MENI;
            this.ASSEMBLER_IMPORT_DOCUMENT.Font = new System.Drawing.Font("Courier New", 10F);
            this.ASSEMBLER_IMPORT_DOCUMENT.MaxLength = 0;
            this.ASSEMBLER_IMPORT_DOCUMENT.Location = new System.Drawing.Point(6, 19);
            this.ASSEMBLER_IMPORT_DOCUMENT.Name = "ASSEMBLER_IMPORT_DOCUMENT";
            this.ASSEMBLER_IMPORT_DOCUMENT.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ASSEMBLER_IMPORT_DOCUMENT.Size = new System.Drawing.Size(468, 641);
            this.ASSEMBLER_IMPORT_DOCUMENT.WordWrap = false;
            //
            // ASSEMBLER_MENI
            //
            this.ASSEMBLER_MENI.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LOAD_ASSEMBLER_DOCUMENT,
            this.SAVE_ASSEMBLER_DOCUMENT});
            this.ASSEMBLER_MENI.Name = "ASSEMBLER_MENI";
            this.LOAD_ASSEMBLER_DOCUMENT.Name = "LOAD_ASSEMBLER_DOCUMENT";
            this.LOAD_ASSEMBLER_DOCUMENT.Text = "Load assembler document";
            this.SAVE_ASSEMBLER_DOCUMENT.Name = "SAVE_ASSEMBLER_DOCUMENT";
            this.SAVE_ASSEMBLER_DOCUMENT.Text = "Save assembler document";
            //
            // ASSEMBLER_EXPORT_GROUP_BOX
            //
            this.ASSEMBLER_EXPORT_GROUP_BOX.Controls.Add(this.ASSEMBLER_EXPORT_DOCUMENT);
            this.ASSEMBLER_EXPORT_GROUP_BOX.Location = new System.Drawing.Point(492, 6);
            this.ASSEMBLER_EXPORT_GROUP_BOX.Name = "ASSEMBLER_EXPORT_GROUP_BOX";
            this.ASSEMBLER_EXPORT_GROUP_BOX.Size = new System.Drawing.Size(488, 494);
            this.ASSEMBLER_EXPORT_GROUP_BOX.Text = "DISASSEMBLER";
            //
            // ASSEMBLER_EXPORT_DOCUMENT
            //
            this.ASSEMBLER_EXPORT_DOCUMENT.Multiline = true;
            this.ASSEMBLER_EXPORT_DOCUMENT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ASSEMBLER_EXPORT_DOCUMENT.ContextMenu = null;
            this.ASSEMBLER_EXPORT_DOCUMENT.ContextMenuStrip = this.EXPORT_MENI;
            this.ASSEMBLER_EXPORT_DOCUMENT.Font = new System.Drawing.Font("Courier New", 10F);
            this.ASSEMBLER_EXPORT_DOCUMENT.MaxLength = 0;
            this.ASSEMBLER_EXPORT_DOCUMENT.Location = new System.Drawing.Point(6, 19);
            this.ASSEMBLER_EXPORT_DOCUMENT.Name = "ASSEMBLER_EXPORT_DOCUMENT";
            this.ASSEMBLER_EXPORT_DOCUMENT.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ASSEMBLER_EXPORT_DOCUMENT.Size = new System.Drawing.Size(476, 469);
            this.ASSEMBLER_EXPORT_DOCUMENT.WordWrap = false;
            //
            // EXPORT_MENI
            //
            this.EXPORT_MENI.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SAVE_EXPORT_DOCUMENT,
            this.SAVE_TAP_DOCUMENT});
            this.EXPORT_MENI.Name = "EXPORT_MENI";
            this.SAVE_EXPORT_DOCUMENT.Name = "SAVE_EXPORT_DOCUMENT";
            this.SAVE_EXPORT_DOCUMENT.Text = "Save export document";
            this.SAVE_TAP_DOCUMENT.Name = "SAVE_TAP_DOCUMENT";
            this.SAVE_TAP_DOCUMENT.Text = "Export to assembler TAP document";
            //
            // ASSEMBLER_EXPORT_DOCUMENT_GROUPBOX
            //
            this.ASSEMBLER_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.ASSEMBLER_DISASSEMBLER_BUTTON);
            this.ASSEMBLER_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.ASSEMBLER_BASIC_BUTTON);
            this.ASSEMBLER_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.ASSEMBLER_HEXDUMP_BUTTON);
            this.ASSEMBLER_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.ASSEMBLER_UPDATE_BUTTON);
            this.ASSEMBLER_EXPORT_DOCUMENT_GROUPBOX.Location = new System.Drawing.Point(492, 506);
            this.ASSEMBLER_EXPORT_DOCUMENT_GROUPBOX.Name = "ASSEMBLER_EXPORT_DOCUMENT_GROUPBOX";
            this.ASSEMBLER_EXPORT_DOCUMENT_GROUPBOX.Size = new System.Drawing.Size(200, 166);
            this.ASSEMBLER_EXPORT_DOCUMENT_GROUPBOX.Text = "EXPORT DOCUMENT";
            //
            // ASSEMBLER_DISASSEMBLER_BUTTON
            //
            this.ASSEMBLER_DISASSEMBLER_BUTTON.Checked = true;
            this.ASSEMBLER_DISASSEMBLER_BUTTON.Location = new System.Drawing.Point(14, 22);
            this.ASSEMBLER_DISASSEMBLER_BUTTON.Name = "ASSEMBLER_DISASSEMBLER_BUTTON";
            this.ASSEMBLER_DISASSEMBLER_BUTTON.Size = new System.Drawing.Size(170, 22);
            this.ASSEMBLER_DISASSEMBLER_BUTTON.Text = "Disassembler";
            //
            // ASSEMBLER_BASIC_BUTTON
            //
            this.ASSEMBLER_BASIC_BUTTON.Location = new System.Drawing.Point(14, 48);
            this.ASSEMBLER_BASIC_BUTTON.Name = "ASSEMBLER_BASIC_BUTTON";
            this.ASSEMBLER_BASIC_BUTTON.Size = new System.Drawing.Size(170, 22);
            this.ASSEMBLER_BASIC_BUTTON.Text = "BASIC program";
            //
            // ASSEMBLER_HEXDUMP_BUTTON
            //
            this.ASSEMBLER_HEXDUMP_BUTTON.Location = new System.Drawing.Point(14, 74);
            this.ASSEMBLER_HEXDUMP_BUTTON.Name = "ASSEMBLER_HEXDUMP_BUTTON";
            this.ASSEMBLER_HEXDUMP_BUTTON.Size = new System.Drawing.Size(170, 22);
            this.ASSEMBLER_HEXDUMP_BUTTON.Text = "Hex dump";
            //
            // ASSEMBLER_UPDATE_BUTTON
            //
            this.ASSEMBLER_UPDATE_BUTTON.Location = new System.Drawing.Point(14, 116);
            this.ASSEMBLER_UPDATE_BUTTON.Name = "ASSEMBLER_UPDATE_BUTTON";
            this.ASSEMBLER_UPDATE_BUTTON.Size = new System.Drawing.Size(170, 30);
            this.ASSEMBLER_UPDATE_BUTTON.Text = "Update";
            //
            // ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX
            //
            this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.ASSEMBLER_SET_LINE_NUMBERS);
            this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.label1);
            this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.ASSEMBLER_FIRST_LINE_NUMBER);
            this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.label2);
            this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.ASSEMBLER_STEP);
            this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX);
            this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.IGNORE_WARNINGS);
            this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX.Location = new System.Drawing.Point(698, 506);
            this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX.Name = "ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX";
            this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX.Size = new System.Drawing.Size(282, 166);
            this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX.Text = "DOCUMENT OPTIONS";
            //
            // ASSEMBLER_SET_LINE_NUMBERS
            //
            this.ASSEMBLER_SET_LINE_NUMBERS.Checked = true;
            this.ASSEMBLER_SET_LINE_NUMBERS.Enabled = false;
            this.ASSEMBLER_SET_LINE_NUMBERS.Location = new System.Drawing.Point(14, 20);
            this.ASSEMBLER_SET_LINE_NUMBERS.Name = "ASSEMBLER_SET_LINE_NUMBERS";
            this.ASSEMBLER_SET_LINE_NUMBERS.Size = new System.Drawing.Size(250, 22);
            this.ASSEMBLER_SET_LINE_NUMBERS.Text = "Set BASIC line numbers";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(14, 50);
            this.label1.Name = "label1";
            this.label1.Text = "First line number";
            //
            // ASSEMBLER_FIRST_LINE_NUMBER
            //
            this.ASSEMBLER_FIRST_LINE_NUMBER.Enabled = false;
            this.ASSEMBLER_FIRST_LINE_NUMBER.Location = new System.Drawing.Point(160, 47);
            this.ASSEMBLER_FIRST_LINE_NUMBER.Maximum = new decimal(new int[] { 63999, 0, 0, 0 });
            this.ASSEMBLER_FIRST_LINE_NUMBER.Name = "ASSEMBLER_FIRST_LINE_NUMBER";
            this.ASSEMBLER_FIRST_LINE_NUMBER.Size = new System.Drawing.Size(100, 20);
            this.ASSEMBLER_FIRST_LINE_NUMBER.Value = new decimal(new int[] { 10, 0, 0, 0 });
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(14, 76);
            this.label2.Name = "label2";
            this.label2.Text = "Step";
            //
            // ASSEMBLER_STEP
            //
            this.ASSEMBLER_STEP.Enabled = false;
            this.ASSEMBLER_STEP.Location = new System.Drawing.Point(160, 73);
            this.ASSEMBLER_STEP.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.ASSEMBLER_STEP.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ASSEMBLER_STEP.Name = "ASSEMBLER_STEP";
            this.ASSEMBLER_STEP.Size = new System.Drawing.Size(100, 20);
            this.ASSEMBLER_STEP.Value = new decimal(new int[] { 10, 0, 0, 0 });
            //
            // ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX
            //
            this.ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX.Checked = true;
            this.ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX.Location = new System.Drawing.Point(14, 106);
            this.ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX.Name = "ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX";
            this.ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX.Size = new System.Drawing.Size(250, 22);
            this.ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX.Text = "YUSCII code table";
            //
            // IGNORE_WARNINGS
            //
            this.IGNORE_WARNINGS.Location = new System.Drawing.Point(14, 132);
            this.IGNORE_WARNINGS.Name = "IGNORE_WARNINGS";
            this.IGNORE_WARNINGS.Size = new System.Drawing.Size(250, 22);
            this.IGNORE_WARNINGS.Text = "Ignore warnings";
            //
            // tabPage2 - BASIC
            //
            this.tabPage2.Controls.Add(this.BASIC_TAB);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "BASIC";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // BASIC_TAB
            //
            this.BASIC_TAB.Controls.Add(this.tabPage3);
            this.BASIC_TAB.Controls.Add(this.tabPage4);
            this.BASIC_TAB.Controls.Add(this.tabPage5);
            this.BASIC_TAB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BASIC_TAB.Name = "BASIC_TAB";
            //
            // tabPage3 - source document
            //
            this.tabPage3.Controls.Add(this.Labela_Provera_Sintakse);
            this.tabPage3.Controls.Add(this.Provera_Sintakse_Brojač);
            this.tabPage3.Controls.Add(this.Izvorni_Program);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(985, 669);
            this.tabPage3.Text = "SOURCE DOCUMENT";
            this.tabPage3.UseVisualStyleBackColor = true;
            //
            // Izvorni_Program
            //
            this.Izvorni_Program.Multiline = true;
            this.Izvorni_Program.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Izvorni_Program.AcceptsReturn = true;
            this.Izvorni_Program.AcceptsTab = true;
            this.Izvorni_Program.ContextMenu = null;
            this.Izvorni_Program.ContextMenuStrip = this.BASIC_MENI;
            this.Izvorni_Program.Font = new System.Drawing.Font("Courier New", 10F);
            this.Izvorni_Program.MaxLength = 0;
            this.Izvorni_Program.Location = new System.Drawing.Point(0, 0);
            this.Izvorni_Program.Name = "Izvorni_Program";
            this.Izvorni_Program.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Izvorni_Program.Size = new System.Drawing.Size(985, 669);
            this.Izvorni_Program.WordWrap = false;
            //
            // BASIC_MENI - the numbered document items start hidden, as on tab index 0
            //
            this.BASIC_MENI.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Učitaj_Osnovni_Dokument_Opcija,
            this.Snimi_Osnovni_Dokument_Opcija,
            this.Snimi_Finalni_Dokument_Opcija,
            this.toolStripSeparator4,
            this.Izvezi_U_TAP_Dokument_Opcija});
            this.BASIC_MENI.Name = "BASIC_MENI";
            this.Učitaj_Osnovni_Dokument_Opcija.Name = "Učitaj_Osnovni_Dokument_Opcija";
            this.Učitaj_Osnovni_Dokument_Opcija.Text = "Load source document";
            this.Snimi_Osnovni_Dokument_Opcija.Name = "Snimi_Osnovni_Dokument_Opcija";
            this.Snimi_Osnovni_Dokument_Opcija.Text = "Save source document";
            this.Snimi_Finalni_Dokument_Opcija.Name = "Snimi_Finalni_Dokument_Opcija";
            this.Snimi_Finalni_Dokument_Opcija.Text = "Save numbered document";
            this.Snimi_Finalni_Dokument_Opcija.Visible = false;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Visible = false;
            this.Izvezi_U_TAP_Dokument_Opcija.Name = "Izvezi_U_TAP_Dokument_Opcija";
            this.Izvezi_U_TAP_Dokument_Opcija.Text = "Export to basic TAP document";
            this.Izvezi_U_TAP_Dokument_Opcija.Visible = false;
            //
            // Labela_Provera_Sintakse
            //
            this.Labela_Provera_Sintakse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Labela_Provera_Sintakse.AutoSize = true;
            this.Labela_Provera_Sintakse.Location = new System.Drawing.Point(8, 622);
            this.Labela_Provera_Sintakse.Name = "Labela_Provera_Sintakse";
            this.Labela_Provera_Sintakse.Text = "Syntax check of the numbered document ...";
            this.Labela_Provera_Sintakse.Visible = false;
            //
            // Provera_Sintakse_Brojač
            //
            this.Provera_Sintakse_Brojač.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Provera_Sintakse_Brojač.Location = new System.Drawing.Point(8, 640);
            this.Provera_Sintakse_Brojač.Name = "Provera_Sintakse_Brojač";
            this.Provera_Sintakse_Brojač.Size = new System.Drawing.Size(969, 20);
            this.Provera_Sintakse_Brojač.Visible = false;
            //
            // tabPage4 - numbered document
            //
            this.tabPage4.Controls.Add(this.Labela_Provera_Sintakse_1);
            this.tabPage4.Controls.Add(this.Provera_Sintakse_Brojač_1);
            this.tabPage4.Controls.Add(this.Numerisani_Program);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(985, 669);
            this.tabPage4.Text = "NUMBERED DOCUMENT";
            this.tabPage4.UseVisualStyleBackColor = true;
            //
            // Numerisani_Program
            //
            this.Numerisani_Program.Multiline = true;
            this.Numerisani_Program.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Numerisani_Program.AcceptsReturn = true;
            this.Numerisani_Program.AcceptsTab = true;
            this.Numerisani_Program.ContextMenu = null;
            this.Numerisani_Program.ContextMenuStrip = this.BASIC_MENI;
            this.Numerisani_Program.Font = new System.Drawing.Font("Courier New", 10F);
            this.Numerisani_Program.MaxLength = 0;
            this.Numerisani_Program.Location = new System.Drawing.Point(0, 0);
            this.Numerisani_Program.Name = "Numerisani_Program";
            this.Numerisani_Program.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Numerisani_Program.Size = new System.Drawing.Size(985, 669);
            this.Numerisani_Program.WordWrap = false;
            //
            // Labela_Provera_Sintakse_1
            //
            this.Labela_Provera_Sintakse_1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Labela_Provera_Sintakse_1.AutoSize = true;
            this.Labela_Provera_Sintakse_1.Location = new System.Drawing.Point(8, 622);
            this.Labela_Provera_Sintakse_1.Name = "Labela_Provera_Sintakse_1";
            this.Labela_Provera_Sintakse_1.Text = "Syntax check of the numbered document ...";
            this.Labela_Provera_Sintakse_1.Visible = false;
            //
            // Provera_Sintakse_Brojač_1
            //
            this.Provera_Sintakse_Brojač_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Provera_Sintakse_Brojač_1.Location = new System.Drawing.Point(8, 640);
            this.Provera_Sintakse_Brojač_1.Name = "Provera_Sintakse_Brojač_1";
            this.Provera_Sintakse_Brojač_1.Size = new System.Drawing.Size(969, 20);
            this.Provera_Sintakse_Brojač_1.Visible = false;
            //
            // tabPage5 - options
            //
            this.tabPage5.Controls.Add(this.groupBox1);
            this.tabPage5.Controls.Add(this.groupBox2);
            this.tabPage5.Controls.Add(this.groupBox4);
            this.tabPage5.Controls.Add(this.groupBox6);
            this.tabPage5.Controls.Add(this.groupBox3);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(985, 669);
            this.tabPage5.Text = "OPTIONS";
            this.tabPage5.UseVisualStyleBackColor = true;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.Numeriši_Linije);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.Broj_Prve_Linije);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.Korak);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 110);
            this.groupBox1.Text = "LINE NUMBERS";
            //
            // Numeriši_Linije
            //
            this.Numeriši_Linije.Checked = true;
            this.Numeriši_Linije.Location = new System.Drawing.Point(14, 20);
            this.Numeriši_Linije.Name = "Numeriši_Linije";
            this.Numeriši_Linije.Size = new System.Drawing.Size(290, 22);
            this.Numeriši_Linije.Text = "Number the program lines";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 52);
            this.label3.Name = "label3";
            this.label3.Text = "First line number";
            //
            // Broj_Prve_Linije
            //
            this.Broj_Prve_Linije.Location = new System.Drawing.Point(200, 49);
            this.Broj_Prve_Linije.Maximum = new decimal(new int[] { 63999, 0, 0, 0 });
            this.Broj_Prve_Linije.Name = "Broj_Prve_Linije";
            this.Broj_Prve_Linije.Size = new System.Drawing.Size(100, 20);
            this.Broj_Prve_Linije.Value = new decimal(new int[] { 10, 0, 0, 0 });
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 80);
            this.label4.Name = "label4";
            this.label4.Text = "Step";
            //
            // Korak
            //
            this.Korak.Location = new System.Drawing.Point(200, 77);
            this.Korak.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.Korak.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.Korak.Name = "Korak";
            this.Korak.Size = new System.Drawing.Size(100, 20);
            this.Korak.Value = new decimal(new int[] { 10, 0, 0, 0 });
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.Maksimalno_Karaktera);
            this.groupBox2.Location = new System.Drawing.Point(12, 130);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(320, 60);
            this.groupBox2.Text = "LINE LENGTH";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 28);
            this.label5.Name = "label5";
            this.label5.Text = "Maximum characters per line";
            //
            // Maksimalno_Karaktera
            //
            this.Maksimalno_Karaktera.Location = new System.Drawing.Point(200, 25);
            this.Maksimalno_Karaktera.Maximum = new decimal(new int[] { 251, 0, 0, 0 });
            this.Maksimalno_Karaktera.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
            this.Maksimalno_Karaktera.Name = "Maksimalno_Karaktera";
            this.Maksimalno_Karaktera.Size = new System.Drawing.Size(100, 20);
            this.Maksimalno_Karaktera.Value = new decimal(new int[] { 72, 0, 0, 0 });
            //
            // groupBox4
            //
            this.groupBox4.Controls.Add(this.Proveri_Sintaksu_Osnovnog_Dokumenta);
            this.groupBox4.Controls.Add(this.Proveri_Sintaksu_Finalnog_Dokumenta);
            this.groupBox4.Location = new System.Drawing.Point(12, 198);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(320, 80);
            this.groupBox4.Text = "SYNTAX CHECK";
            //
            // Proveri_Sintaksu_Osnovnog_Dokumenta
            //
            this.Proveri_Sintaksu_Osnovnog_Dokumenta.Location = new System.Drawing.Point(14, 20);
            this.Proveri_Sintaksu_Osnovnog_Dokumenta.Name = "Proveri_Sintaksu_Osnovnog_Dokumenta";
            this.Proveri_Sintaksu_Osnovnog_Dokumenta.Size = new System.Drawing.Size(290, 22);
            this.Proveri_Sintaksu_Osnovnog_Dokumenta.Text = "Check syntax of the source document";
            //
            // Proveri_Sintaksu_Finalnog_Dokumenta
            //
            this.Proveri_Sintaksu_Finalnog_Dokumenta.Checked = true;
            this.Proveri_Sintaksu_Finalnog_Dokumenta.Location = new System.Drawing.Point(14, 46);
            this.Proveri_Sintaksu_Finalnog_Dokumenta.Name = "Proveri_Sintaksu_Finalnog_Dokumenta";
            this.Proveri_Sintaksu_Finalnog_Dokumenta.Size = new System.Drawing.Size(290, 22);
            this.Proveri_Sintaksu_Finalnog_Dokumenta.Text = "Check syntax of the numbered document";
            //
            // groupBox6
            //
            this.groupBox6.Controls.Add(this.Ukloni_Space_Karaktere);
            this.groupBox6.Controls.Add(this.Ukloni_REM_Komentare);
            this.groupBox6.Location = new System.Drawing.Point(12, 286);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(320, 80);
            this.groupBox6.Text = "CODE COMPRESSION";
            //
            // Ukloni_Space_Karaktere
            //
            this.Ukloni_Space_Karaktere.Location = new System.Drawing.Point(14, 20);
            this.Ukloni_Space_Karaktere.Name = "Ukloni_Space_Karaktere";
            this.Ukloni_Space_Karaktere.Size = new System.Drawing.Size(290, 22);
            this.Ukloni_Space_Karaktere.Text = "Remove space characters";
            //
            // Ukloni_REM_Komentare
            //
            this.Ukloni_REM_Komentare.Location = new System.Drawing.Point(14, 46);
            this.Ukloni_REM_Komentare.Name = "Ukloni_REM_Komentare";
            this.Ukloni_REM_Komentare.Size = new System.Drawing.Size(290, 22);
            this.Ukloni_REM_Komentare.Text = "Remove REM comments";
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.BASIC_YUSCII_CODE_TABLE_CHECKBOX);
            this.groupBox3.Location = new System.Drawing.Point(12, 374);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(320, 56);
            this.groupBox3.Text = "CODE TABLE";
            //
            // BASIC_YUSCII_CODE_TABLE_CHECKBOX
            //
            this.BASIC_YUSCII_CODE_TABLE_CHECKBOX.Checked = true;
            this.BASIC_YUSCII_CODE_TABLE_CHECKBOX.Location = new System.Drawing.Point(14, 22);
            this.BASIC_YUSCII_CODE_TABLE_CHECKBOX.Name = "BASIC_YUSCII_CODE_TABLE_CHECKBOX";
            this.BASIC_YUSCII_CODE_TABLE_CHECKBOX.Size = new System.Drawing.Size(290, 22);
            this.BASIC_YUSCII_CODE_TABLE_CHECKBOX.Text = "YUSCII code table";
            //
            // tabPage6 - IMAGE
            //
            this.tabPage6.Controls.Add(this.IMAGE_GROUPBOX);
            this.tabPage6.Controls.Add(this.CONVERSION_METHOD_GROUPBOX);
            this.tabPage6.Controls.Add(this.IMAGE_BIT_NUMBERING_GROUPBOX);
            this.tabPage6.Controls.Add(this.IMAGE_BACKGROUND_GROUPBOX);
            this.tabPage6.Controls.Add(this.COMPRESSION_METHOD_GROUPBOX);
            this.tabPage6.Controls.Add(this.IMAGE_EXPORT_GROUP_BOX);
            this.tabPage6.Controls.Add(this.IMAGE_EXPORT_DOCUMENT_GROUPBOX);
            this.tabPage6.Controls.Add(this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "IMAGE";
            this.tabPage6.UseVisualStyleBackColor = true;
            //
            // IMAGE_GROUPBOX
            //
            this.IMAGE_GROUPBOX.Controls.Add(this.IMAGE_PICTUREBOX);
            this.IMAGE_GROUPBOX.Controls.Add(this.LOAD_IMAGE_BUTTON);
            this.IMAGE_GROUPBOX.Location = new System.Drawing.Point(6, 6);
            this.IMAGE_GROUPBOX.Name = "IMAGE_GROUPBOX";
            this.IMAGE_GROUPBOX.Size = new System.Drawing.Size(276, 330);
            this.IMAGE_GROUPBOX.Text = "IMAGE";
            //
            // IMAGE_PICTUREBOX - a blank 1 bpp image, so the export document can be built at start
            //
            this.IMAGE_PICTUREBOX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IMAGE_PICTUREBOX.Image = new System.Drawing.Bitmap(16, 16, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
            this.IMAGE_PICTUREBOX.Location = new System.Drawing.Point(8, 20);
            this.IMAGE_PICTUREBOX.Name = "IMAGE_PICTUREBOX";
            this.IMAGE_PICTUREBOX.Size = new System.Drawing.Size(260, 260);
            this.IMAGE_PICTUREBOX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            //
            // LOAD_IMAGE_BUTTON
            //
            this.LOAD_IMAGE_BUTTON.Location = new System.Drawing.Point(8, 288);
            this.LOAD_IMAGE_BUTTON.Name = "LOAD_IMAGE_BUTTON";
            this.LOAD_IMAGE_BUTTON.Size = new System.Drawing.Size(260, 30);
            this.LOAD_IMAGE_BUTTON.Text = "Load image";
            //
            // CONVERSION_METHOD_GROUPBOX
            //
            this.CONVERSION_METHOD_GROUPBOX.Controls.Add(this.IMAGE_CONVERSION_METHOD_BYTE_ARRAY);
            this.CONVERSION_METHOD_GROUPBOX.Controls.Add(this.IMAGE_CONVERSION_METHOD_LINE_ARRAY);
            this.CONVERSION_METHOD_GROUPBOX.Location = new System.Drawing.Point(6, 342);
            this.CONVERSION_METHOD_GROUPBOX.Name = "CONVERSION_METHOD_GROUPBOX";
            this.CONVERSION_METHOD_GROUPBOX.Size = new System.Drawing.Size(276, 70);
            this.CONVERSION_METHOD_GROUPBOX.Text = "CONVERSION METHOD";
            //
            // IMAGE_CONVERSION_METHOD_BYTE_ARRAY
            //
            this.IMAGE_CONVERSION_METHOD_BYTE_ARRAY.Checked = true;
            this.IMAGE_CONVERSION_METHOD_BYTE_ARRAY.Location = new System.Drawing.Point(14, 18);
            this.IMAGE_CONVERSION_METHOD_BYTE_ARRAY.Name = "IMAGE_CONVERSION_METHOD_BYTE_ARRAY";
            this.IMAGE_CONVERSION_METHOD_BYTE_ARRAY.Size = new System.Drawing.Size(250, 22);
            this.IMAGE_CONVERSION_METHOD_BYTE_ARRAY.Text = "Byte array";
            //
            // IMAGE_CONVERSION_METHOD_LINE_ARRAY
            //
            this.IMAGE_CONVERSION_METHOD_LINE_ARRAY.Location = new System.Drawing.Point(14, 42);
            this.IMAGE_CONVERSION_METHOD_LINE_ARRAY.Name = "IMAGE_CONVERSION_METHOD_LINE_ARRAY";
            this.IMAGE_CONVERSION_METHOD_LINE_ARRAY.Size = new System.Drawing.Size(250, 22);
            this.IMAGE_CONVERSION_METHOD_LINE_ARRAY.Text = "Line array";
            //
            // IMAGE_BIT_NUMBERING_GROUPBOX
            //
            this.IMAGE_BIT_NUMBERING_GROUPBOX.Controls.Add(this.IMAGE_MSB_0);
            this.IMAGE_BIT_NUMBERING_GROUPBOX.Controls.Add(this.IMAGE_LSB_0);
            this.IMAGE_BIT_NUMBERING_GROUPBOX.Location = new System.Drawing.Point(6, 418);
            this.IMAGE_BIT_NUMBERING_GROUPBOX.Name = "IMAGE_BIT_NUMBERING_GROUPBOX";
            this.IMAGE_BIT_NUMBERING_GROUPBOX.Size = new System.Drawing.Size(276, 70);
            this.IMAGE_BIT_NUMBERING_GROUPBOX.Text = "BIT NUMBERING";
            //
            // IMAGE_MSB_0
            //
            this.IMAGE_MSB_0.Checked = true;
            this.IMAGE_MSB_0.Location = new System.Drawing.Point(14, 18);
            this.IMAGE_MSB_0.Name = "IMAGE_MSB_0";
            this.IMAGE_MSB_0.Size = new System.Drawing.Size(250, 22);
            this.IMAGE_MSB_0.Text = "MSB 0 (raster image)";
            //
            // IMAGE_LSB_0
            //
            this.IMAGE_LSB_0.Location = new System.Drawing.Point(14, 42);
            this.IMAGE_LSB_0.Name = "IMAGE_LSB_0";
            this.IMAGE_LSB_0.Size = new System.Drawing.Size(250, 22);
            this.IMAGE_LSB_0.Text = "LSB 0 (sprite image)";
            //
            // IMAGE_BACKGROUND_GROUPBOX - used by the line array method only
            //
            this.IMAGE_BACKGROUND_GROUPBOX.Controls.Add(this.IMAGE_BACKGORUND_WHITE_BUTTON);
            this.IMAGE_BACKGROUND_GROUPBOX.Controls.Add(this.IMAGE_BACKGROUND_BLACK_BUTTON);
            this.IMAGE_BACKGROUND_GROUPBOX.Enabled = false;
            this.IMAGE_BACKGROUND_GROUPBOX.Location = new System.Drawing.Point(6, 494);
            this.IMAGE_BACKGROUND_GROUPBOX.Name = "IMAGE_BACKGROUND_GROUPBOX";
            this.IMAGE_BACKGROUND_GROUPBOX.Size = new System.Drawing.Size(276, 70);
            this.IMAGE_BACKGROUND_GROUPBOX.Text = "BACKGROUND";
            //
            // IMAGE_BACKGORUND_WHITE_BUTTON
            //
            this.IMAGE_BACKGORUND_WHITE_BUTTON.Checked = true;
            this.IMAGE_BACKGORUND_WHITE_BUTTON.Location = new System.Drawing.Point(14, 18);
            this.IMAGE_BACKGORUND_WHITE_BUTTON.Name = "IMAGE_BACKGORUND_WHITE_BUTTON";
            this.IMAGE_BACKGORUND_WHITE_BUTTON.Size = new System.Drawing.Size(250, 22);
            this.IMAGE_BACKGORUND_WHITE_BUTTON.Text = "White";
            //
            // IMAGE_BACKGROUND_BLACK_BUTTON
            //
            this.IMAGE_BACKGROUND_BLACK_BUTTON.Location = new System.Drawing.Point(14, 42);
            this.IMAGE_BACKGROUND_BLACK_BUTTON.Name = "IMAGE_BACKGROUND_BLACK_BUTTON";
            this.IMAGE_BACKGROUND_BLACK_BUTTON.Size = new System.Drawing.Size(250, 22);
            this.IMAGE_BACKGROUND_BLACK_BUTTON.Text = "Black";
            //
            // COMPRESSION_METHOD_GROUPBOX
            //
            this.COMPRESSION_METHOD_GROUPBOX.Controls.Add(this.IMAGE_COMPRESSION);
            this.COMPRESSION_METHOD_GROUPBOX.Controls.Add(this.BASIC_COMPRESSION_METHOD);
            this.COMPRESSION_METHOD_GROUPBOX.Controls.Add(this.ASSEMBLER_COMPRESION_METHOD);
            this.COMPRESSION_METHOD_GROUPBOX.Location = new System.Drawing.Point(6, 570);
            this.COMPRESSION_METHOD_GROUPBOX.Name = "COMPRESSION_METHOD_GROUPBOX";
            this.COMPRESSION_METHOD_GROUPBOX.Size = new System.Drawing.Size(276, 102);
            this.COMPRESSION_METHOD_GROUPBOX.Text = "COMPRESSION";
            //
            // IMAGE_COMPRESSION
            //
            this.IMAGE_COMPRESSION.Location = new System.Drawing.Point(14, 18);
            this.IMAGE_COMPRESSION.Name = "IMAGE_COMPRESSION";
            this.IMAGE_COMPRESSION.Size = new System.Drawing.Size(250, 22);
            this.IMAGE_COMPRESSION.Text = "Use image compression";
            //
            // BASIC_COMPRESSION_METHOD
            //
            this.BASIC_COMPRESSION_METHOD.Location = new System.Drawing.Point(14, 44);
            this.BASIC_COMPRESSION_METHOD.Name = "BASIC_COMPRESSION_METHOD";
            this.BASIC_COMPRESSION_METHOD.Size = new System.Drawing.Size(250, 22);
            this.BASIC_COMPRESSION_METHOD.Text = "BASIC compression method";
            //
            // ASSEMBLER_COMPRESION_METHOD
            //
            this.ASSEMBLER_COMPRESION_METHOD.Checked = true;
            this.ASSEMBLER_COMPRESION_METHOD.Location = new System.Drawing.Point(14, 70);
            this.ASSEMBLER_COMPRESION_METHOD.Name = "ASSEMBLER_COMPRESION_METHOD";
            this.ASSEMBLER_COMPRESION_METHOD.Size = new System.Drawing.Size(250, 22);
            this.ASSEMBLER_COMPRESION_METHOD.Text = "Assembler compression method";
            //
            // IMAGE_EXPORT_GROUP_BOX
            //
            this.IMAGE_EXPORT_GROUP_BOX.Controls.Add(this.IMAGE_EXPORT_DOCUMENT);
            this.IMAGE_EXPORT_GROUP_BOX.Location = new System.Drawing.Point(288, 6);
            this.IMAGE_EXPORT_GROUP_BOX.Name = "IMAGE_EXPORT_GROUP_BOX";
            this.IMAGE_EXPORT_GROUP_BOX.Size = new System.Drawing.Size(692, 494);
            this.IMAGE_EXPORT_GROUP_BOX.Text = "BASIC PROGRAM";
            //
            // IMAGE_EXPORT_DOCUMENT
            //
            this.IMAGE_EXPORT_DOCUMENT.Multiline = true;
            this.IMAGE_EXPORT_DOCUMENT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.IMAGE_EXPORT_DOCUMENT.ContextMenu = null;
            this.IMAGE_EXPORT_DOCUMENT.ContextMenuStrip = this.IMAGE_EXPORT_MENU;
            this.IMAGE_EXPORT_DOCUMENT.Font = new System.Drawing.Font("Courier New", 10F);
            this.IMAGE_EXPORT_DOCUMENT.MaxLength = 0;
            this.IMAGE_EXPORT_DOCUMENT.Location = new System.Drawing.Point(6, 19);
            this.IMAGE_EXPORT_DOCUMENT.Name = "IMAGE_EXPORT_DOCUMENT";
            this.IMAGE_EXPORT_DOCUMENT.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.IMAGE_EXPORT_DOCUMENT.Size = new System.Drawing.Size(680, 469);
            this.IMAGE_EXPORT_DOCUMENT.WordWrap = false;
            //
            // IMAGE_EXPORT_MENU
            //
            this.IMAGE_EXPORT_MENU.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.IMAGE_SAVE_EXPORT_DOCUMENT,
            this.IMAGE_SAVE_TAP_DOCUMENT});
            this.IMAGE_EXPORT_MENU.Name = "IMAGE_EXPORT_MENU";
            this.IMAGE_SAVE_EXPORT_DOCUMENT.Name = "IMAGE_SAVE_EXPORT_DOCUMENT";
            this.IMAGE_SAVE_EXPORT_DOCUMENT.Text = "Save export document";
            this.IMAGE_SAVE_TAP_DOCUMENT.Name = "IMAGE_SAVE_TAP_DOCUMENT";
            this.IMAGE_SAVE_TAP_DOCUMENT.Text = "Export to basic TAP document";
            //
            // IMAGE_EXPORT_DOCUMENT_GROUPBOX
            //
            this.IMAGE_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.IMAGE_BASIC_BUTTON);
            this.IMAGE_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.IMAGE_ASSEMBLER_BUTTON);
            this.IMAGE_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.IMAGE_HEXDUMP_BUTTON);
            this.IMAGE_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.IMAGE_UPDATE_BUTTON);
            this.IMAGE_EXPORT_DOCUMENT_GROUPBOX.Location = new System.Drawing.Point(288, 506);
            this.IMAGE_EXPORT_DOCUMENT_GROUPBOX.Name = "IMAGE_EXPORT_DOCUMENT_GROUPBOX";
            this.IMAGE_EXPORT_DOCUMENT_GROUPBOX.Size = new System.Drawing.Size(200, 166);
            this.IMAGE_EXPORT_DOCUMENT_GROUPBOX.Text = "EXPORT DOCUMENT";
            //
            // IMAGE_BASIC_BUTTON
            //
            this.IMAGE_BASIC_BUTTON.Checked = true;
            this.IMAGE_BASIC_BUTTON.Location = new System.Drawing.Point(14, 22);
            this.IMAGE_BASIC_BUTTON.Name = "IMAGE_BASIC_BUTTON";
            this.IMAGE_BASIC_BUTTON.Size = new System.Drawing.Size(170, 22);
            this.IMAGE_BASIC_BUTTON.Text = "BASIC program";
            //
            // IMAGE_ASSEMBLER_BUTTON
            //
            this.IMAGE_ASSEMBLER_BUTTON.Location = new System.Drawing.Point(14, 48);
            this.IMAGE_ASSEMBLER_BUTTON.Name = "IMAGE_ASSEMBLER_BUTTON";
            this.IMAGE_ASSEMBLER_BUTTON.Size = new System.Drawing.Size(170, 22);
            this.IMAGE_ASSEMBLER_BUTTON.Text = "Assembler program";
            //
            // IMAGE_HEXDUMP_BUTTON
            //
            this.IMAGE_HEXDUMP_BUTTON.Location = new System.Drawing.Point(14, 74);
            this.IMAGE_HEXDUMP_BUTTON.Name = "IMAGE_HEXDUMP_BUTTON";
            this.IMAGE_HEXDUMP_BUTTON.Size = new System.Drawing.Size(170, 22);
            this.IMAGE_HEXDUMP_BUTTON.Text = "Hex dump";
            //
            // IMAGE_UPDATE_BUTTON
            //
            this.IMAGE_UPDATE_BUTTON.Location = new System.Drawing.Point(14, 116);
            this.IMAGE_UPDATE_BUTTON.Name = "IMAGE_UPDATE_BUTTON";
            this.IMAGE_UPDATE_BUTTON.Size = new System.Drawing.Size(170, 30);
            this.IMAGE_UPDATE_BUTTON.Text = "Update";
            //
            // IMAGE_DOCUMENT_OPTIONS_GROUPBOX - BASIC mode: line numbers on, address off
            //
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.IMAGE_SET_LINE_NUMBERS);
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.label10);
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.IMAGE_FIRST_LINE_NUMBER);
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.label9);
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.IMAGE_STEP);
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.label11);
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS);
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.label12);
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.IMAGE_ASSEMBLER_DECIMAL_ADDRESS);
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.Location = new System.Drawing.Point(494, 506);
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.Name = "IMAGE_DOCUMENT_OPTIONS_GROUPBOX";
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.Size = new System.Drawing.Size(282, 166);
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.Text = "DOCUMENT OPTIONS";
            //
            // IMAGE_SET_LINE_NUMBERS
            //
            this.IMAGE_SET_LINE_NUMBERS.Checked = true;
            this.IMAGE_SET_LINE_NUMBERS.Location = new System.Drawing.Point(14, 20);
            this.IMAGE_SET_LINE_NUMBERS.Name = "IMAGE_SET_LINE_NUMBERS";
            this.IMAGE_SET_LINE_NUMBERS.Size = new System.Drawing.Size(250, 22);
            this.IMAGE_SET_LINE_NUMBERS.Text = "Set BASIC line numbers";
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 50);
            this.label10.Name = "label10";
            this.label10.Text = "First line number";
            //
            // IMAGE_FIRST_LINE_NUMBER
            //
            this.IMAGE_FIRST_LINE_NUMBER.Location = new System.Drawing.Point(160, 47);
            this.IMAGE_FIRST_LINE_NUMBER.Maximum = new decimal(new int[] { 63999, 0, 0, 0 });
            this.IMAGE_FIRST_LINE_NUMBER.Name = "IMAGE_FIRST_LINE_NUMBER";
            this.IMAGE_FIRST_LINE_NUMBER.Size = new System.Drawing.Size(100, 20);
            this.IMAGE_FIRST_LINE_NUMBER.Value = new decimal(new int[] { 10, 0, 0, 0 });
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 76);
            this.label9.Name = "label9";
            this.label9.Text = "Step";
            //
            // IMAGE_STEP
            //
            this.IMAGE_STEP.Location = new System.Drawing.Point(160, 73);
            this.IMAGE_STEP.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.IMAGE_STEP.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.IMAGE_STEP.Name = "IMAGE_STEP";
            this.IMAGE_STEP.Size = new System.Drawing.Size(100, 20);
            this.IMAGE_STEP.Value = new decimal(new int[] { 10, 0, 0, 0 });
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Enabled = false;
            this.label11.Location = new System.Drawing.Point(14, 108);
            this.label11.Name = "label11";
            this.label11.Text = "Start address (hex)  $";
            //
            // IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS
            //
            this.IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS.Enabled = false;
            this.IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS.Location = new System.Drawing.Point(160, 105);
            this.IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS.MaxLength = 4;
            this.IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS.Name = "IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS";
            this.IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS.Size = new System.Drawing.Size(100, 20);
            this.IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS.Text = "1000";
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Enabled = false;
            this.label12.Location = new System.Drawing.Point(14, 134);
            this.label12.Name = "label12";
            this.label12.Text = "Start address (decimal)";
            //
            // IMAGE_ASSEMBLER_DECIMAL_ADDRESS
            //
            this.IMAGE_ASSEMBLER_DECIMAL_ADDRESS.Enabled = false;
            this.IMAGE_ASSEMBLER_DECIMAL_ADDRESS.Location = new System.Drawing.Point(160, 131);
            this.IMAGE_ASSEMBLER_DECIMAL_ADDRESS.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.IMAGE_ASSEMBLER_DECIMAL_ADDRESS.Name = "IMAGE_ASSEMBLER_DECIMAL_ADDRESS";
            this.IMAGE_ASSEMBLER_DECIMAL_ADDRESS.Size = new System.Drawing.Size(100, 20);
            this.IMAGE_ASSEMBLER_DECIMAL_ADDRESS.Value = new decimal(new int[] { 4096, 0, 0, 0 });
            //
            // tabPage7 - SPRITE
            //
            this.tabPage7.Controls.Add(this.SPRITE_GROUP_BOX);
            this.tabPage7.Controls.Add(this.SPRITE_PREVIEW_GROUP_BOX);
            this.tabPage7.Controls.Add(this.SPRITE_EXPORT_GROUP_BOX);
            this.tabPage7.Controls.Add(this.SPRITE_EXPORT_DOCUMENT_GROUPBOX);
            this.tabPage7.Controls.Add(this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "SPRITE";
            this.tabPage7.UseVisualStyleBackColor = true;
            //
            // SPRITE_GROUP_BOX
            //
            this.SPRITE_GROUP_BOX.Controls.Add(this.SPRITE);
            this.SPRITE_GROUP_BOX.Location = new System.Drawing.Point(6, 6);
            this.SPRITE_GROUP_BOX.Name = "SPRITE_GROUP_BOX";
            this.SPRITE_GROUP_BOX.Size = new System.Drawing.Size(497, 507);
            this.SPRITE_GROUP_BOX.Text = "SPRITE 16 x 16  (right click for drawing options)";
            //
            // SPRITE - 16 cells of 30 pixels and the closing grid line
            //
            this.SPRITE.BackColor = System.Drawing.Color.Black;
            this.SPRITE.ContextMenuStrip = this.SPRITE_DRAWING_OPTIONS;
            this.SPRITE.Cursor = System.Windows.Forms.Cursors.Cross;
            this.SPRITE.Location = new System.Drawing.Point(8, 18);
            this.SPRITE.Name = "SPRITE";
            this.SPRITE.Size = new System.Drawing.Size(481, 481);
            //
            // SPRITE_DRAWING_OPTIONS
            //
            this.SPRITE_DRAWING_OPTIONS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SPRITE_Point,
            this.SPRITE_Line,
            this.SPRITE_Rectangle,
            this.SPRITE_Filled_Rectangle,
            this.SPRITE_Fill_Area,
            this.SPRITE_Rubber,
            this.toolStripSeparator3,
            this.SPRITE_Inverse,
            this.toolStripSeparator1,
            this.SPRITE_SAVE,
            this.SPRITE_LOAD,
            this.toolStripSeparator5,
            this.SPRITE_SAVE_IMAGE,
            this.SPRITE_LOAD_IMAGE});
            this.SPRITE_DRAWING_OPTIONS.Name = "SPRITE_DRAWING_OPTIONS";
            this.SPRITE_Point.Checked = true;
            this.SPRITE_Point.Name = "SPRITE_Point";
            this.SPRITE_Point.Text = "Point";
            this.SPRITE_Line.Name = "SPRITE_Line";
            this.SPRITE_Line.Text = "Line";
            this.SPRITE_Rectangle.Name = "SPRITE_Rectangle";
            this.SPRITE_Rectangle.Text = "Rectangle";
            this.SPRITE_Filled_Rectangle.Name = "SPRITE_Filled_Rectangle";
            this.SPRITE_Filled_Rectangle.Text = "Filled Rectangle";
            this.SPRITE_Fill_Area.Name = "SPRITE_Fill_Area";
            this.SPRITE_Fill_Area.Text = "Fill Area";
            this.SPRITE_Rubber.Name = "SPRITE_Rubber";
            this.SPRITE_Rubber.Text = "Rubber";
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.SPRITE_Inverse.CheckOnClick = true;
            this.SPRITE_Inverse.Name = "SPRITE_Inverse";
            this.SPRITE_Inverse.Text = "Inverse";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.SPRITE_SAVE.Name = "SPRITE_SAVE";
            this.SPRITE_SAVE.Text = "Save sprite";
            this.SPRITE_LOAD.Name = "SPRITE_LOAD";
            this.SPRITE_LOAD.Text = "Load sprite";
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.SPRITE_SAVE_IMAGE.Name = "SPRITE_SAVE_IMAGE";
            this.SPRITE_SAVE_IMAGE.Text = "Save sprite image";
            this.SPRITE_LOAD_IMAGE.Name = "SPRITE_LOAD_IMAGE";
            this.SPRITE_LOAD_IMAGE.Text = "Load sprite image";
            //
            // SPRITE_PREVIEW_GROUP_BOX
            //
            this.SPRITE_PREVIEW_GROUP_BOX.Controls.Add(this.SPRITE_PREVIEW_IMAGE);
            this.SPRITE_PREVIEW_GROUP_BOX.Location = new System.Drawing.Point(6, 519);
            this.SPRITE_PREVIEW_GROUP_BOX.Name = "SPRITE_PREVIEW_GROUP_BOX";
            this.SPRITE_PREVIEW_GROUP_BOX.Size = new System.Drawing.Size(130, 130);
            this.SPRITE_PREVIEW_GROUP_BOX.Text = "PREVIEW";
            //
            // SPRITE_PREVIEW_IMAGE - the 16 x 16 preview bitmap shown 6 times larger
            //
            this.SPRITE_PREVIEW_IMAGE.BackColor = System.Drawing.Color.Black;
            this.SPRITE_PREVIEW_IMAGE.Location = new System.Drawing.Point(17, 22);
            this.SPRITE_PREVIEW_IMAGE.Name = "SPRITE_PREVIEW_IMAGE";
            this.SPRITE_PREVIEW_IMAGE.Size = new System.Drawing.Size(96, 96);
            this.SPRITE_PREVIEW_IMAGE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            //
            // SPRITE_EXPORT_GROUP_BOX
            //
            this.SPRITE_EXPORT_GROUP_BOX.Controls.Add(this.SPRITE_EXPORT_DOCUMENT);
            this.SPRITE_EXPORT_GROUP_BOX.Location = new System.Drawing.Point(509, 6);
            this.SPRITE_EXPORT_GROUP_BOX.Name = "SPRITE_EXPORT_GROUP_BOX";
            this.SPRITE_EXPORT_GROUP_BOX.Size = new System.Drawing.Size(471, 494);
            this.SPRITE_EXPORT_GROUP_BOX.Text = "BASIC PROGRAM";
            //
            // SPRITE_EXPORT_DOCUMENT
            //
            this.SPRITE_EXPORT_DOCUMENT.Multiline = true;
            this.SPRITE_EXPORT_DOCUMENT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.SPRITE_EXPORT_DOCUMENT.ContextMenu = null;
            this.SPRITE_EXPORT_DOCUMENT.ContextMenuStrip = this.SPRITE_EXPORT_MENU;
            this.SPRITE_EXPORT_DOCUMENT.Font = new System.Drawing.Font("Courier New", 10F);
            this.SPRITE_EXPORT_DOCUMENT.MaxLength = 0;
            this.SPRITE_EXPORT_DOCUMENT.Location = new System.Drawing.Point(6, 19);
            this.SPRITE_EXPORT_DOCUMENT.Name = "SPRITE_EXPORT_DOCUMENT";
            this.SPRITE_EXPORT_DOCUMENT.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.SPRITE_EXPORT_DOCUMENT.Size = new System.Drawing.Size(459, 469);
            this.SPRITE_EXPORT_DOCUMENT.WordWrap = false;
            //
            // SPRITE_EXPORT_MENU
            //
            this.SPRITE_EXPORT_MENU.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SPRITE_SAVE_EXPORT_DOCUMENT,
            this.SPRITE_SAVE_TAP_DOCUMENT});
            this.SPRITE_EXPORT_MENU.Name = "SPRITE_EXPORT_MENU";
            this.SPRITE_SAVE_EXPORT_DOCUMENT.Name = "SPRITE_SAVE_EXPORT_DOCUMENT";
            this.SPRITE_SAVE_EXPORT_DOCUMENT.Text = "Save export document";
            this.SPRITE_SAVE_TAP_DOCUMENT.Name = "SPRITE_SAVE_TAP_DOCUMENT";
            this.SPRITE_SAVE_TAP_DOCUMENT.Text = "Export to basic TAP document";
            //
            // SPRITE_EXPORT_DOCUMENT_GROUPBOX
            //
            this.SPRITE_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.SPRITE_BASIC_BUTTON);
            this.SPRITE_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.SPRITE_ASSEMBLER_BUTTON);
            this.SPRITE_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.SPRITE_HEXDUMP_BUTTON);
            this.SPRITE_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.SPRITE_UPDATE_BUTTON);
            this.SPRITE_EXPORT_DOCUMENT_GROUPBOX.Location = new System.Drawing.Point(509, 506);
            this.SPRITE_EXPORT_DOCUMENT_GROUPBOX.Name = "SPRITE_EXPORT_DOCUMENT_GROUPBOX";
            this.SPRITE_EXPORT_DOCUMENT_GROUPBOX.Size = new System.Drawing.Size(183, 166);
            this.SPRITE_EXPORT_DOCUMENT_GROUPBOX.Text = "EXPORT DOCUMENT";
            //
            // SPRITE_BASIC_BUTTON
            //
            this.SPRITE_BASIC_BUTTON.Checked = true;
            this.SPRITE_BASIC_BUTTON.Location = new System.Drawing.Point(14, 22);
            this.SPRITE_BASIC_BUTTON.Name = "SPRITE_BASIC_BUTTON";
            this.SPRITE_BASIC_BUTTON.Size = new System.Drawing.Size(160, 22);
            this.SPRITE_BASIC_BUTTON.Text = "BASIC program";
            //
            // SPRITE_ASSEMBLER_BUTTON
            //
            this.SPRITE_ASSEMBLER_BUTTON.Location = new System.Drawing.Point(14, 48);
            this.SPRITE_ASSEMBLER_BUTTON.Name = "SPRITE_ASSEMBLER_BUTTON";
            this.SPRITE_ASSEMBLER_BUTTON.Size = new System.Drawing.Size(160, 22);
            this.SPRITE_ASSEMBLER_BUTTON.Text = "Assembler program";
            //
            // SPRITE_HEXDUMP_BUTTON
            //
            this.SPRITE_HEXDUMP_BUTTON.Location = new System.Drawing.Point(14, 74);
            this.SPRITE_HEXDUMP_BUTTON.Name = "SPRITE_HEXDUMP_BUTTON";
            this.SPRITE_HEXDUMP_BUTTON.Size = new System.Drawing.Size(160, 22);
            this.SPRITE_HEXDUMP_BUTTON.Text = "Hex dump";
            //
            // SPRITE_UPDATE_BUTTON
            //
            this.SPRITE_UPDATE_BUTTON.Location = new System.Drawing.Point(14, 116);
            this.SPRITE_UPDATE_BUTTON.Name = "SPRITE_UPDATE_BUTTON";
            this.SPRITE_UPDATE_BUTTON.Size = new System.Drawing.Size(155, 30);
            this.SPRITE_UPDATE_BUTTON.Text = "Update";
            //
            // SPRITE_DOCUMENT_OPTIONS_GROUPBOX - BASIC mode: line numbers on, address off
            //
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.SPRITE_SET_LINE_NUMBERS);
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.label15);
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.SPRITE_FIRST_LINE_NUMBER);
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.label16);
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.SPRITE_STEP);
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.label13);
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS);
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.label14);
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.SPRITE_ASSEMBLER_DECIMAL_ADDRESS);
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.Location = new System.Drawing.Point(698, 506);
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.Name = "SPRITE_DOCUMENT_OPTIONS_GROUPBOX";
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.Size = new System.Drawing.Size(282, 166);
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.Text = "DOCUMENT OPTIONS";
            //
            // SPRITE_SET_LINE_NUMBERS
            //
            this.SPRITE_SET_LINE_NUMBERS.Checked = true;
            this.SPRITE_SET_LINE_NUMBERS.Location = new System.Drawing.Point(14, 20);
            this.SPRITE_SET_LINE_NUMBERS.Name = "SPRITE_SET_LINE_NUMBERS";
            this.SPRITE_SET_LINE_NUMBERS.Size = new System.Drawing.Size(250, 22);
            this.SPRITE_SET_LINE_NUMBERS.Text = "Set BASIC line numbers";
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(14, 50);
            this.label15.Name = "label15";
            this.label15.Text = "First line number";
            //
            // SPRITE_FIRST_LINE_NUMBER
            //
            this.SPRITE_FIRST_LINE_NUMBER.Location = new System.Drawing.Point(160, 47);
            this.SPRITE_FIRST_LINE_NUMBER.Maximum = new decimal(new int[] { 63999, 0, 0, 0 });
            this.SPRITE_FIRST_LINE_NUMBER.Name = "SPRITE_FIRST_LINE_NUMBER";
            this.SPRITE_FIRST_LINE_NUMBER.Size = new System.Drawing.Size(100, 20);
            this.SPRITE_FIRST_LINE_NUMBER.Value = new decimal(new int[] { 10, 0, 0, 0 });
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(14, 76);
            this.label16.Name = "label16";
            this.label16.Text = "Step";
            //
            // SPRITE_STEP
            //
            this.SPRITE_STEP.Location = new System.Drawing.Point(160, 73);
            this.SPRITE_STEP.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.SPRITE_STEP.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.SPRITE_STEP.Name = "SPRITE_STEP";
            this.SPRITE_STEP.Size = new System.Drawing.Size(100, 20);
            this.SPRITE_STEP.Value = new decimal(new int[] { 10, 0, 0, 0 });
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Enabled = false;
            this.label13.Location = new System.Drawing.Point(14, 108);
            this.label13.Name = "label13";
            this.label13.Text = "Start address (hex)  $";
            //
            // SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS
            //
            this.SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS.Enabled = false;
            this.SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS.Location = new System.Drawing.Point(160, 105);
            this.SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS.MaxLength = 4;
            this.SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS.Name = "SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS";
            this.SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS.Size = new System.Drawing.Size(100, 20);
            this.SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS.Text = "1000";
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Enabled = false;
            this.label14.Location = new System.Drawing.Point(14, 134);
            this.label14.Name = "label14";
            this.label14.Text = "Start address (decimal)";
            //
            // SPRITE_ASSEMBLER_DECIMAL_ADDRESS
            //
            this.SPRITE_ASSEMBLER_DECIMAL_ADDRESS.Enabled = false;
            this.SPRITE_ASSEMBLER_DECIMAL_ADDRESS.Location = new System.Drawing.Point(160, 131);
            this.SPRITE_ASSEMBLER_DECIMAL_ADDRESS.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.SPRITE_ASSEMBLER_DECIMAL_ADDRESS.Name = "SPRITE_ASSEMBLER_DECIMAL_ADDRESS";
            this.SPRITE_ASSEMBLER_DECIMAL_ADDRESS.Size = new System.Drawing.Size(100, 20);
            this.SPRITE_ASSEMBLER_DECIMAL_ADDRESS.Value = new decimal(new int[] { 4096, 0, 0, 0 });
            //
            // tabPage8 - FONT
            //
            this.tabPage8.Controls.Add(this.LETTER_GROUP_BOX);
            this.tabPage8.Controls.Add(this.groupBox8);
            this.tabPage8.Controls.Add(this.groupBox5);
            this.tabPage8.Controls.Add(this.groupBox7);
            this.tabPage8.Controls.Add(this.FONT_EXPORT_GROUP_BOX);
            this.tabPage8.Controls.Add(this.FONT_EXPORT_DOCUMENT_GROUPBOX);
            this.tabPage8.Controls.Add(this.FONT_DOCUMENT_OPTIONS_GROUPBOX);
            this.tabPage8.Controls.Add(this.FONT_GROUP_BOX);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Text = "FONT";
            this.tabPage8.UseVisualStyleBackColor = true;
            //
            // LETTER_GROUP_BOX
            //
            this.LETTER_GROUP_BOX.Controls.Add(this.LETTER);
            this.LETTER_GROUP_BOX.Location = new System.Drawing.Point(6, 6);
            this.LETTER_GROUP_BOX.Name = "LETTER_GROUP_BOX";
            this.LETTER_GROUP_BOX.Size = new System.Drawing.Size(257, 267);
            this.LETTER_GROUP_BOX.Text = "LETTER 8 x 8";
            //
            // LETTER - 8 cells of 30 pixels and the closing grid line
            //
            this.LETTER.BackColor = System.Drawing.Color.Black;
            this.LETTER.ContextMenuStrip = this.LETTER_DRAWING_OPTIONS;
            this.LETTER.Cursor = System.Windows.Forms.Cursors.Cross;
            this.LETTER.Location = new System.Drawing.Point(8, 18);
            this.LETTER.Name = "LETTER";
            this.LETTER.Size = new System.Drawing.Size(241, 241);
            //
            // LETTER_DRAWING_OPTIONS
            //
            this.LETTER_DRAWING_OPTIONS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LETTER_Point,
            this.LETTER_Line,
            this.LETTER_Rectangle,
            this.LETTER_Filled_Rectangle,
            this.LETTER_Fill_Area,
            this.LETTER_Ruber,
            this.toolStripSeparator2,
            this.LETTER_Inverse,
            this.toolStripSeparator6,
            this.LETTER_Save,
            this.LETTER_Load,
            this.toolStripSeparator7,
            this.LETTER_SAVE_IMAGE,
            this.LETTER_LOAD_IMAGE});
            this.LETTER_DRAWING_OPTIONS.Name = "LETTER_DRAWING_OPTIONS";
            this.LETTER_Point.Checked = true;
            this.LETTER_Point.Name = "LETTER_Point";
            this.LETTER_Point.Text = "Point";
            this.LETTER_Line.Name = "LETTER_Line";
            this.LETTER_Line.Text = "Line";
            this.LETTER_Rectangle.Name = "LETTER_Rectangle";
            this.LETTER_Rectangle.Text = "Rectangle";
            this.LETTER_Filled_Rectangle.Name = "LETTER_Filled_Rectangle";
            this.LETTER_Filled_Rectangle.Text = "Filled Rectangle";
            this.LETTER_Fill_Area.Name = "LETTER_Fill_Area";
            this.LETTER_Fill_Area.Text = "Fill Area";
            this.LETTER_Ruber.Name = "LETTER_Ruber";
            this.LETTER_Ruber.Text = "Rubber";
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.LETTER_Inverse.CheckOnClick = true;
            this.LETTER_Inverse.Name = "LETTER_Inverse";
            this.LETTER_Inverse.Text = "Inverse";
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.LETTER_Save.Name = "LETTER_Save";
            this.LETTER_Save.Text = "Save letter";
            this.LETTER_Load.Name = "LETTER_Load";
            this.LETTER_Load.Text = "Load letter";
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.LETTER_SAVE_IMAGE.Name = "LETTER_SAVE_IMAGE";
            this.LETTER_SAVE_IMAGE.Text = "Save letter image";
            this.LETTER_LOAD_IMAGE.Name = "LETTER_LOAD_IMAGE";
            this.LETTER_LOAD_IMAGE.Text = "Load letter image";
            //
            // groupBox8
            //
            this.groupBox8.Controls.Add(this.LETTER_PREVIEW_IMAGE);
            this.groupBox8.Location = new System.Drawing.Point(6, 279);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(120, 104);
            this.groupBox8.Text = "PREVIEW";
            //
            // LETTER_PREVIEW_IMAGE - the 8 x 8 preview bitmap shown 8 times larger
            //
            this.LETTER_PREVIEW_IMAGE.BackColor = System.Drawing.Color.Black;
            this.LETTER_PREVIEW_IMAGE.Location = new System.Drawing.Point(28, 26);
            this.LETTER_PREVIEW_IMAGE.Name = "LETTER_PREVIEW_IMAGE";
            this.LETTER_PREVIEW_IMAGE.Size = new System.Drawing.Size(64, 64);
            this.LETTER_PREVIEW_IMAGE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            //
            // groupBox5
            //
            this.groupBox5.Controls.Add(this.Letter_Button);
            this.groupBox5.Controls.Add(this.Font_Button);
            this.groupBox5.Location = new System.Drawing.Point(132, 279);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(131, 104);
            this.groupBox5.Text = "EXPORT";
            //
            // Letter_Button
            //
            this.Letter_Button.Checked = true;
            this.Letter_Button.Location = new System.Drawing.Point(14, 26);
            this.Letter_Button.Name = "Letter_Button";
            this.Letter_Button.Size = new System.Drawing.Size(110, 22);
            this.Letter_Button.Text = "Letter";
            //
            // Font_Button
            //
            this.Font_Button.Location = new System.Drawing.Point(14, 54);
            this.Font_Button.Name = "Font_Button";
            this.Font_Button.Size = new System.Drawing.Size(110, 22);
            this.Font_Button.Text = "Font";
            //
            // groupBox7
            //
            this.groupBox7.Controls.Add(this.FONT_UPPER_CASE);
            this.groupBox7.Controls.Add(this.FONT_LOWER_CASE);
            this.groupBox7.Controls.Add(this.FONT_SPECIAL_CHAR);
            this.groupBox7.Location = new System.Drawing.Point(6, 389);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(257, 100);
            this.groupBox7.Text = "CHARACTER SET";
            //
            // FONT_UPPER_CASE
            //
            this.FONT_UPPER_CASE.Checked = true;
            this.FONT_UPPER_CASE.Location = new System.Drawing.Point(14, 20);
            this.FONT_UPPER_CASE.Name = "FONT_UPPER_CASE";
            this.FONT_UPPER_CASE.Size = new System.Drawing.Size(230, 22);
            this.FONT_UPPER_CASE.Text = "Upper case letters";
            //
            // FONT_LOWER_CASE
            //
            this.FONT_LOWER_CASE.Location = new System.Drawing.Point(14, 44);
            this.FONT_LOWER_CASE.Name = "FONT_LOWER_CASE";
            this.FONT_LOWER_CASE.Size = new System.Drawing.Size(230, 22);
            this.FONT_LOWER_CASE.Text = "Lower case letters";
            //
            // FONT_SPECIAL_CHAR
            //
            this.FONT_SPECIAL_CHAR.Location = new System.Drawing.Point(14, 68);
            this.FONT_SPECIAL_CHAR.Name = "FONT_SPECIAL_CHAR";
            this.FONT_SPECIAL_CHAR.Size = new System.Drawing.Size(230, 22);
            this.FONT_SPECIAL_CHAR.Text = "Special characters";
            //
            // FONT_EXPORT_GROUP_BOX
            //
            this.FONT_EXPORT_GROUP_BOX.Controls.Add(this.FONT_EXPORT_DOCUMENT);
            this.FONT_EXPORT_GROUP_BOX.Location = new System.Drawing.Point(269, 6);
            this.FONT_EXPORT_GROUP_BOX.Name = "FONT_EXPORT_GROUP_BOX";
            this.FONT_EXPORT_GROUP_BOX.Size = new System.Drawing.Size(711, 411);
            this.FONT_EXPORT_GROUP_BOX.Text = "BASIC PROGRAM";
            //
            // FONT_EXPORT_DOCUMENT
            //
            this.FONT_EXPORT_DOCUMENT.Multiline = true;
            this.FONT_EXPORT_DOCUMENT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FONT_EXPORT_DOCUMENT.ContextMenu = null;
            this.FONT_EXPORT_DOCUMENT.ContextMenuStrip = this.FONT_EXPORT_MENU;
            this.FONT_EXPORT_DOCUMENT.Font = new System.Drawing.Font("Courier New", 10F);
            this.FONT_EXPORT_DOCUMENT.MaxLength = 0;
            this.FONT_EXPORT_DOCUMENT.Location = new System.Drawing.Point(6, 19);
            this.FONT_EXPORT_DOCUMENT.Name = "FONT_EXPORT_DOCUMENT";
            this.FONT_EXPORT_DOCUMENT.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.FONT_EXPORT_DOCUMENT.Size = new System.Drawing.Size(699, 386);
            this.FONT_EXPORT_DOCUMENT.WordWrap = false;
            //
            // FONT_EXPORT_MENU
            //
            this.FONT_EXPORT_MENU.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FONT_SAVE_EXPORT_DOCUMENT,
            this.FONT_SAVE_TAP_DOCUMENT});
            this.FONT_EXPORT_MENU.Name = "FONT_EXPORT_MENU";
            this.FONT_SAVE_EXPORT_DOCUMENT.Name = "FONT_SAVE_EXPORT_DOCUMENT";
            this.FONT_SAVE_EXPORT_DOCUMENT.Text = "Save export document";
            this.FONT_SAVE_TAP_DOCUMENT.Name = "FONT_SAVE_TAP_DOCUMENT";
            this.FONT_SAVE_TAP_DOCUMENT.Text = "Export to basic TAP document";
            //
            // FONT_EXPORT_DOCUMENT_GROUPBOX
            //
            this.FONT_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.FONT_BASIC_BUTTON);
            this.FONT_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.FONT_ASSEMBLER_BUTTON);
            this.FONT_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.FONT_HEXDUMP_BUTTON);
            this.FONT_EXPORT_DOCUMENT_GROUPBOX.Controls.Add(this.FONT_UPDATE_BUTTON);
            this.FONT_EXPORT_DOCUMENT_GROUPBOX.Location = new System.Drawing.Point(269, 423);
            this.FONT_EXPORT_DOCUMENT_GROUPBOX.Name = "FONT_EXPORT_DOCUMENT_GROUPBOX";
            this.FONT_EXPORT_DOCUMENT_GROUPBOX.Size = new System.Drawing.Size(200, 166);
            this.FONT_EXPORT_DOCUMENT_GROUPBOX.Text = "EXPORT DOCUMENT";
            //
            // FONT_BASIC_BUTTON
            //
            this.FONT_BASIC_BUTTON.Checked = true;
            this.FONT_BASIC_BUTTON.Location = new System.Drawing.Point(14, 22);
            this.FONT_BASIC_BUTTON.Name = "FONT_BASIC_BUTTON";
            this.FONT_BASIC_BUTTON.Size = new System.Drawing.Size(170, 22);
            this.FONT_BASIC_BUTTON.Text = "BASIC program";
            //
            // FONT_ASSEMBLER_BUTTON
            //
            this.FONT_ASSEMBLER_BUTTON.Location = new System.Drawing.Point(14, 48);
            this.FONT_ASSEMBLER_BUTTON.Name = "FONT_ASSEMBLER_BUTTON";
            this.FONT_ASSEMBLER_BUTTON.Size = new System.Drawing.Size(170, 22);
            this.FONT_ASSEMBLER_BUTTON.Text = "Assembler program";
            //
            // FONT_HEXDUMP_BUTTON
            //
            this.FONT_HEXDUMP_BUTTON.Location = new System.Drawing.Point(14, 74);
            this.FONT_HEXDUMP_BUTTON.Name = "FONT_HEXDUMP_BUTTON";
            this.FONT_HEXDUMP_BUTTON.Size = new System.Drawing.Size(170, 22);
            this.FONT_HEXDUMP_BUTTON.Text = "Hex dump";
            //
            // FONT_UPDATE_BUTTON
            //
            this.FONT_UPDATE_BUTTON.Location = new System.Drawing.Point(14, 116);
            this.FONT_UPDATE_BUTTON.Name = "FONT_UPDATE_BUTTON";
            this.FONT_UPDATE_BUTTON.Size = new System.Drawing.Size(170, 30);
            this.FONT_UPDATE_BUTTON.Text = "Update";
            //
            // FONT_DOCUMENT_OPTIONS_GROUPBOX - BASIC mode: line numbers on, address off
            //
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.FONT_SET_LINE_NUMBERS);
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.label19);
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.FONT_FIRST_LINE_NUMBER);
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.label20);
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.FONT_STEP);
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.label17);
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.FONT_ASSEMBLER_HEXADECIMAL_ADDRESS);
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.label18);
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.Controls.Add(this.FONT_ASSEMBLER_DECIMAL_ADDRESS);
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.Location = new System.Drawing.Point(475, 423);
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.Name = "FONT_DOCUMENT_OPTIONS_GROUPBOX";
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.Size = new System.Drawing.Size(282, 166);
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.Text = "DOCUMENT OPTIONS";
            //
            // FONT_SET_LINE_NUMBERS
            //
            this.FONT_SET_LINE_NUMBERS.Checked = true;
            this.FONT_SET_LINE_NUMBERS.Location = new System.Drawing.Point(14, 20);
            this.FONT_SET_LINE_NUMBERS.Name = "FONT_SET_LINE_NUMBERS";
            this.FONT_SET_LINE_NUMBERS.Size = new System.Drawing.Size(250, 22);
            this.FONT_SET_LINE_NUMBERS.Text = "Set BASIC line numbers";
            //
            // label19
            //
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(14, 50);
            this.label19.Name = "label19";
            this.label19.Text = "First line number";
            //
            // FONT_FIRST_LINE_NUMBER
            //
            this.FONT_FIRST_LINE_NUMBER.Location = new System.Drawing.Point(160, 47);
            this.FONT_FIRST_LINE_NUMBER.Maximum = new decimal(new int[] { 63999, 0, 0, 0 });
            this.FONT_FIRST_LINE_NUMBER.Name = "FONT_FIRST_LINE_NUMBER";
            this.FONT_FIRST_LINE_NUMBER.Size = new System.Drawing.Size(100, 20);
            this.FONT_FIRST_LINE_NUMBER.Value = new decimal(new int[] { 10, 0, 0, 0 });
            //
            // label20
            //
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(14, 76);
            this.label20.Name = "label20";
            this.label20.Text = "Step";
            //
            // FONT_STEP
            //
            this.FONT_STEP.Location = new System.Drawing.Point(160, 73);
            this.FONT_STEP.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.FONT_STEP.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.FONT_STEP.Name = "FONT_STEP";
            this.FONT_STEP.Size = new System.Drawing.Size(100, 20);
            this.FONT_STEP.Value = new decimal(new int[] { 10, 0, 0, 0 });
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Enabled = false;
            this.label17.Location = new System.Drawing.Point(14, 108);
            this.label17.Name = "label17";
            this.label17.Text = "Start address (hex)  $";
            //
            // FONT_ASSEMBLER_HEXADECIMAL_ADDRESS
            //
            this.FONT_ASSEMBLER_HEXADECIMAL_ADDRESS.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.FONT_ASSEMBLER_HEXADECIMAL_ADDRESS.Enabled = false;
            this.FONT_ASSEMBLER_HEXADECIMAL_ADDRESS.Location = new System.Drawing.Point(160, 105);
            this.FONT_ASSEMBLER_HEXADECIMAL_ADDRESS.MaxLength = 4;
            this.FONT_ASSEMBLER_HEXADECIMAL_ADDRESS.Name = "FONT_ASSEMBLER_HEXADECIMAL_ADDRESS";
            this.FONT_ASSEMBLER_HEXADECIMAL_ADDRESS.Size = new System.Drawing.Size(100, 20);
            this.FONT_ASSEMBLER_HEXADECIMAL_ADDRESS.Text = "1000";
            //
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Enabled = false;
            this.label18.Location = new System.Drawing.Point(14, 134);
            this.label18.Name = "label18";
            this.label18.Text = "Start address (decimal)";
            //
            // FONT_ASSEMBLER_DECIMAL_ADDRESS
            //
            this.FONT_ASSEMBLER_DECIMAL_ADDRESS.Enabled = false;
            this.FONT_ASSEMBLER_DECIMAL_ADDRESS.Location = new System.Drawing.Point(160, 131);
            this.FONT_ASSEMBLER_DECIMAL_ADDRESS.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.FONT_ASSEMBLER_DECIMAL_ADDRESS.Name = "FONT_ASSEMBLER_DECIMAL_ADDRESS";
            this.FONT_ASSEMBLER_DECIMAL_ADDRESS.Size = new System.Drawing.Size(100, 20);
            this.FONT_ASSEMBLER_DECIMAL_ADDRESS.Value = new decimal(new int[] { 4096, 0, 0, 0 });
            //
            // FONT_GROUP_BOX
            //
            this.FONT_GROUP_BOX.Controls.Add(this.FONT_LETTERS);
            this.FONT_GROUP_BOX.Location = new System.Drawing.Point(6, 603);
            this.FONT_GROUP_BOX.Name = "FONT_GROUP_BOX";
            this.FONT_GROUP_BOX.Size = new System.Drawing.Size(786, 62);
            this.FONT_GROUP_BOX.Text = "FONT - 32 characters  (right click for font options)";
            //
            // FONT_LETTERS - the 256 x 8 font strip shown 3 times larger
            //
            this.FONT_LETTERS.BackColor = System.Drawing.Color.Black;
            this.FONT_LETTERS.ContextMenuStrip = this.FONT_I_O;
            this.FONT_LETTERS.Location = new System.Drawing.Point(9, 26);
            this.FONT_LETTERS.Name = "FONT_LETTERS";
            this.FONT_LETTERS.Size = new System.Drawing.Size(768, 24);
            this.FONT_LETTERS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            //
            // FONT_I_O
            //
            this.FONT_I_O.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FONT_I_O_LOAD_LETTER,
            this.toolStripSeparator8,
            this.FONT_I_O_ERASE_LETTER,
            this.FONT_I_O_ERASE_ALL_LETTERS,
            this.toolStripSeparator9,
            this.FONT_I_O_SAVE,
            this.FONT_I_O_LOAD,
            this.toolStripSeparator10,
            this.FONT_I_O_SAVE_IMAGE,
            this.FONT_I_O_LOAD_IMAGE});
            this.FONT_I_O.Name = "FONT_I_O";
            this.FONT_I_O_LOAD_LETTER.Name = "FONT_I_O_LOAD_LETTER";
            this.FONT_I_O_LOAD_LETTER.Text = "Add letter from document";
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.FONT_I_O_ERASE_LETTER.Name = "FONT_I_O_ERASE_LETTER";
            this.FONT_I_O_ERASE_LETTER.Text = "Erase last letter";
            this.FONT_I_O_ERASE_ALL_LETTERS.Name = "FONT_I_O_ERASE_ALL_LETTERS";
            this.FONT_I_O_ERASE_ALL_LETTERS.Text = "Erase all letters";
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.FONT_I_O_SAVE.Name = "FONT_I_O_SAVE";
            this.FONT_I_O_SAVE.Text = "Save font";
            this.FONT_I_O_LOAD.Name = "FONT_I_O_LOAD";
            this.FONT_I_O_LOAD.Text = "Load font";
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.FONT_I_O_SAVE_IMAGE.Name = "FONT_I_O_SAVE_IMAGE";
            this.FONT_I_O_SAVE_IMAGE.Text = "Save font image";
            this.FONT_I_O_LOAD_IMAGE.Name = "FONT_I_O_LOAD_IMAGE";
            this.FONT_I_O_LOAD_IMAGE.Text = "Load font image";
            //
            // MainForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.GLAVNI_TAB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ORAO   MOS   6502   ASSEMBLER";
            this.GLAVNI_TAB.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ASSEMBLER_GROUPBOX.ResumeLayout(false);
            this.ASSEMBLER_GROUPBOX.PerformLayout();
            this.ASSEMBLER_MENI.ResumeLayout(false);
            this.ASSEMBLER_EXPORT_GROUP_BOX.ResumeLayout(false);
            this.ASSEMBLER_EXPORT_GROUP_BOX.PerformLayout();
            this.EXPORT_MENI.ResumeLayout(false);
            this.ASSEMBLER_EXPORT_DOCUMENT_GROUPBOX.ResumeLayout(false);
            this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX.ResumeLayout(false);
            this.ASSEMBLER_DOCUMENT_OPTIONS_GROUPBOX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ASSEMBLER_FIRST_LINE_NUMBER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ASSEMBLER_STEP)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.BASIC_TAB.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.BASIC_MENI.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Broj_Prve_Linije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Korak)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Maksimalno_Karaktera)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.IMAGE_GROUPBOX.ResumeLayout(false);
            this.CONVERSION_METHOD_GROUPBOX.ResumeLayout(false);
            this.IMAGE_BIT_NUMBERING_GROUPBOX.ResumeLayout(false);
            this.IMAGE_BACKGROUND_GROUPBOX.ResumeLayout(false);
            this.COMPRESSION_METHOD_GROUPBOX.ResumeLayout(false);
            this.IMAGE_EXPORT_GROUP_BOX.ResumeLayout(false);
            this.IMAGE_EXPORT_GROUP_BOX.PerformLayout();
            this.IMAGE_EXPORT_MENU.ResumeLayout(false);
            this.IMAGE_EXPORT_DOCUMENT_GROUPBOX.ResumeLayout(false);
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.ResumeLayout(false);
            this.IMAGE_DOCUMENT_OPTIONS_GROUPBOX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IMAGE_FIRST_LINE_NUMBER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IMAGE_STEP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IMAGE_ASSEMBLER_DECIMAL_ADDRESS)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.SPRITE_GROUP_BOX.ResumeLayout(false);
            this.SPRITE_DRAWING_OPTIONS.ResumeLayout(false);
            this.SPRITE_PREVIEW_GROUP_BOX.ResumeLayout(false);
            this.SPRITE_EXPORT_GROUP_BOX.ResumeLayout(false);
            this.SPRITE_EXPORT_GROUP_BOX.PerformLayout();
            this.SPRITE_EXPORT_MENU.ResumeLayout(false);
            this.SPRITE_EXPORT_DOCUMENT_GROUPBOX.ResumeLayout(false);
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.ResumeLayout(false);
            this.SPRITE_DOCUMENT_OPTIONS_GROUPBOX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPRITE_FIRST_LINE_NUMBER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SPRITE_STEP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SPRITE_ASSEMBLER_DECIMAL_ADDRESS)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.LETTER_GROUP_BOX.ResumeLayout(false);
            this.LETTER_DRAWING_OPTIONS.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.FONT_EXPORT_GROUP_BOX.ResumeLayout(false);
            this.FONT_EXPORT_GROUP_BOX.PerformLayout();
            this.FONT_EXPORT_MENU.ResumeLayout(false);
            this.FONT_EXPORT_DOCUMENT_GROUPBOX.ResumeLayout(false);
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.ResumeLayout(false);
            this.FONT_DOCUMENT_OPTIONS_GROUPBOX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FONT_FIRST_LINE_NUMBER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FONT_STEP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FONT_ASSEMBLER_DECIMAL_ADDRESS)).EndInit();
            this.FONT_GROUP_BOX.ResumeLayout(false);
            this.FONT_I_O.ResumeLayout(false);
            this.ResumeLayout(false);
            //
            // Events - wired last, after every control holds its starting value and has left
            // its initialization, so no handler runs while the form is being built
            //
            this.ASSEMBLER_IMPORT_DOCUMENT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ASSEMBLERKeyDown);
            this.ASSEMBLER_IMPORT_DOCUMENT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ASSEMBLERKeyPress);
            this.ASSEMBLER_EXPORT_DOCUMENT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ASSEMBLER_EXPORT_DOCUMENTKeyDown);
            this.LOAD_ASSEMBLER_DOCUMENT.Click += new System.EventHandler(this.LOAD_ASSEMBLER_DOCUMENTClick);
            this.SAVE_ASSEMBLER_DOCUMENT.Click += new System.EventHandler(this.SAVE_ASSEMBLER_DOCUMENTClick);
            this.SAVE_EXPORT_DOCUMENT.Click += new System.EventHandler(this.SAVE_EXPORT_DOCUMENTClick);
            this.SAVE_TAP_DOCUMENT.Click += new System.EventHandler(this.SAVE_TAP_DOCUMENTClick);
            this.ASSEMBLER_DISASSEMBLER_BUTTON.CheckedChanged += new System.EventHandler(this.DISASSEMBLER_BUTTONCheckedChanged);
            this.ASSEMBLER_BASIC_BUTTON.CheckedChanged += new System.EventHandler(this.BASIC_BUTTONCheckedChanged);
            this.ASSEMBLER_HEXDUMP_BUTTON.CheckedChanged += new System.EventHandler(this.HEXDUMP_BUTTONCheckedChanged);
            this.ASSEMBLER_UPDATE_BUTTON.Click += new System.EventHandler(this.UPDATE_BUTTONClick);
            this.ASSEMBLER_SET_LINE_NUMBERS.CheckedChanged += new System.EventHandler(this.ASSEMBLER_SET_LINE_NUMBERSCheckedChanged);
            this.ASSEMBLER_FIRST_LINE_NUMBER.ValueChanged += new System.EventHandler(this.FIRST_LINE_NUMBERValueChanged);
            this.ASSEMBLER_STEP.ValueChanged += new System.EventHandler(this.STEPValueChanged);
            this.ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX.CheckedChanged += new System.EventHandler(this.YUSCII_CODE_TABLE_CHECKBOXCheckedChanged);
            this.BASIC_TAB.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.BASIC_TABSelecting);
            this.BASIC_TAB.SelectedIndexChanged += new System.EventHandler(this.BASIC_TABSelectedIndexChanged);
            this.Izvorni_Program.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Osnovni_DokumentKeyDown);
            this.Izvorni_Program.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Osnovni_DokumentKeyPress);
            this.Numerisani_Program.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Numerisani_ProgramKeyDown);
            this.Numerisani_Program.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Numerisani_ProgramKeyPress);
            this.Učitaj_Osnovni_Dokument_Opcija.Click += new System.EventHandler(this.Učitaj_Osnovni_Dokument_OpcijaClick);
            this.Snimi_Osnovni_Dokument_Opcija.Click += new System.EventHandler(this.Snimi_Osnovni_Dokument_OpcijaClick);
            this.Snimi_Finalni_Dokument_Opcija.Click += new System.EventHandler(this.Snimi_Numerisani_Dokument_OpcijaClick);
            this.Izvezi_U_TAP_Dokument_Opcija.Click += new System.EventHandler(this.Izvezi_U_TAP_Dokument_OpcijaClick);
            this.LOAD_IMAGE_BUTTON.Click += new System.EventHandler(this.LOAD_IMAGE_BUTTONClick);
            this.IMAGE_CONVERSION_METHOD_BYTE_ARRAY.CheckedChanged += new System.EventHandler(this.IMAGE_CONVERSION_METHOD_BYTE_ARRAYCheckedChanged);
            this.IMAGE_MSB_0.CheckedChanged += new System.EventHandler(this.IMAGE_MSB_0CheckedChanged);
            this.IMAGE_BACKGROUND_BLACK_BUTTON.CheckedChanged += new System.EventHandler(this.IMAGE_BACKGROUND_BLACK_BUTTONCheckedChanged);
            this.IMAGE_COMPRESSION.CheckedChanged += new System.EventHandler(this.IMAGE_COMPRESSIONCheckedChanged);
            this.BASIC_COMPRESSION_METHOD.CheckedChanged += new System.EventHandler(this.BASIC_COMPRESSION_METHODCheckedChanged);
            this.IMAGE_EXPORT_DOCUMENT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IMAGE_EXPORT_DOCUMENTKeyDown);
            this.IMAGE_SAVE_EXPORT_DOCUMENT.Click += new System.EventHandler(this.IMAGE_SAVE_EXPORT_DOCUMENTClick);
            this.IMAGE_SAVE_TAP_DOCUMENT.Click += new System.EventHandler(this.IMAGE_SAVE_TAP_DOCUMENTClick);
            this.IMAGE_BASIC_BUTTON.CheckedChanged += new System.EventHandler(this.IMAGE_BASIC_BUTTONCheckedChanged);
            this.IMAGE_ASSEMBLER_BUTTON.CheckedChanged += new System.EventHandler(this.IMAGE_ASSEMBLER_BUTTONCheckedChanged);
            this.IMAGE_HEXDUMP_BUTTON.CheckedChanged += new System.EventHandler(this.IMAGE_HEXDUMP_BUTTONCheckedChanged);
            this.IMAGE_UPDATE_BUTTON.Click += new System.EventHandler(this.IMAGE_UPDATE_BUTTONClick);
            this.IMAGE_SET_LINE_NUMBERS.CheckedChanged += new System.EventHandler(this.IMAGE_SET_LINE_NUMBERSCheckedChanged);
            this.IMAGE_FIRST_LINE_NUMBER.ValueChanged += new System.EventHandler(this.IMAGE_FIRST_LINE_NUMBERValueChanged);
            this.IMAGE_STEP.ValueChanged += new System.EventHandler(this.IMAGE_STEPValueChanged);
            this.IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IMAGE_HEXDUMP_HEXADECIMAL_ADDRESSKeyPress);
            this.IMAGE_ASSEMBLER_DECIMAL_ADDRESS.ValueChanged += new System.EventHandler(this.IMAGE_HEXDUMP_DECIMAL_ADDRESSValueChanged);
            this.SPRITE.Paint += new System.Windows.Forms.PaintEventHandler(this.SPRITEPaint);
            this.SPRITE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SPRITEMouseDown);
            this.SPRITE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SPRITEMouseMove);
            this.SPRITE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SPRITEMouseUp);
            this.SPRITE_DRAWING_OPTIONS.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.SPRITE_DRAWING_OPTIONSItemClicked);
            this.SPRITE_SAVE.Click += new System.EventHandler(this.SPRITE_SAVEClick);
            this.SPRITE_LOAD.Click += new System.EventHandler(this.SPRITE_LOADClick);
            this.SPRITE_SAVE_IMAGE.Click += new System.EventHandler(this.SPRITE_SAVE_IMAGEClick);
            this.SPRITE_LOAD_IMAGE.Click += new System.EventHandler(this.SPRITE_LOAD_IMAGEClick);
            this.SPRITE_EXPORT_DOCUMENT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SPRITE_EXPORT_DOCUMENTKeyDown);
            this.SPRITE_SAVE_EXPORT_DOCUMENT.Click += new System.EventHandler(this.SPRITE_SAVE_EXPORT_DOCUMENTClick);
            this.SPRITE_SAVE_TAP_DOCUMENT.Click += new System.EventHandler(this.SPRITE_SAVE_TAP_DOCUMENTClick);
            this.SPRITE_BASIC_BUTTON.CheckedChanged += new System.EventHandler(this.SPRITE_BASIC_BUTTONCheckedChanged);
            this.SPRITE_ASSEMBLER_BUTTON.CheckedChanged += new System.EventHandler(this.SPRITE_ASSEMBLER_BUTTONCheckedChanged);
            this.SPRITE_HEXDUMP_BUTTON.CheckedChanged += new System.EventHandler(this.SPRITE_HEXDUMP_BUTTONCheckedChanged);
            this.SPRITE_UPDATE_BUTTON.Click += new System.EventHandler(this.SPRITE_UPDATE_BUTTONClick);
            this.SPRITE_SET_LINE_NUMBERS.CheckedChanged += new System.EventHandler(this.SPRITE_SET_LINE_NUMBERSCheckedChanged);
            this.SPRITE_FIRST_LINE_NUMBER.ValueChanged += new System.EventHandler(this.SPRITE_FIRST_LINE_NUMBERValueChanged);
            this.SPRITE_STEP.ValueChanged += new System.EventHandler(this.SPRITE_STEPValueChanged);
            this.SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESSKeyPress);
            this.SPRITE_ASSEMBLER_DECIMAL_ADDRESS.ValueChanged += new System.EventHandler(this.SPRITE_ASSEMBLER_DECIMAL_ADDRESSValueChanged);
            this.LETTER.Paint += new System.Windows.Forms.PaintEventHandler(this.LETTERPaint);
            this.LETTER.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LETTERMouseDown);
            this.LETTER.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LETTERMouseMove);
            this.LETTER.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LETTERMouseUp);
            this.LETTER_DRAWING_OPTIONS.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.LETTER_DRAWING_OPTIONSItemClicked);
            this.LETTER_Save.Click += new System.EventHandler(this.LETTER_SAVEClick);
            this.LETTER_Load.Click += new System.EventHandler(this.LETTER_LOADClick);
            this.LETTER_SAVE_IMAGE.Click += new System.EventHandler(this.LETTER_SAVE_IMAGEClick);
            this.LETTER_LOAD_IMAGE.Click += new System.EventHandler(this.LETTER_LOAD_IMAGEClick);
            this.Letter_Button.CheckedChanged += new System.EventHandler(this.Letter_ButtonCheckedChanged);
            this.FONT_UPPER_CASE.CheckedChanged += new System.EventHandler(this.FONT_UPPER_CASECheckedChanged);
            this.FONT_LOWER_CASE.CheckedChanged += new System.EventHandler(this.FONT_LOWER_CASECheckedChanged);
            this.FONT_SPECIAL_CHAR.CheckedChanged += new System.EventHandler(this.FONT_SPECIAL_CHARCheckedChanged);
            this.FONT_EXPORT_DOCUMENT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FONT_EXPORT_DOCUMENTKeyDown);
            this.FONT_SAVE_EXPORT_DOCUMENT.Click += new System.EventHandler(this.FONT_SAVE_EXPORT_DOCUMENTClick);
            this.FONT_SAVE_TAP_DOCUMENT.Click += new System.EventHandler(this.FONT_SAVE_TAP_DOCUMENTClick);
            this.FONT_BASIC_BUTTON.CheckedChanged += new System.EventHandler(this.FONT_BASIC_BUTTONCheckedChanged);
            this.FONT_ASSEMBLER_BUTTON.CheckedChanged += new System.EventHandler(this.FONT_ASSEMBLER_BUTTONCheckedChanged);
            this.FONT_HEXDUMP_BUTTON.CheckedChanged += new System.EventHandler(this.FONT_HEXDUMP_BUTTONCheckedChanged);
            this.FONT_UPDATE_BUTTON.Click += new System.EventHandler(this.FONT_UPDATE_BUTTONClick);
            this.FONT_SET_LINE_NUMBERS.CheckedChanged += new System.EventHandler(this.FONT_SET_LINE_NUMBERSCheckedChanged);
            this.FONT_FIRST_LINE_NUMBER.ValueChanged += new System.EventHandler(this.FONT_FIRST_LINE_NUMBERValueChanged);
            this.FONT_STEP.ValueChanged += new System.EventHandler(this.FONT_STEPValueChanged);
            this.FONT_ASSEMBLER_HEXADECIMAL_ADDRESS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FONT_ASSEMBLER_HEXADECIMAL_ADDRESSKeyPress);
            this.FONT_ASSEMBLER_DECIMAL_ADDRESS.ValueChanged += new System.EventHandler(this.FONT_ASSEMBLER_DECIMAL_ADDRESSValueChanged);
            this.FONT_I_O_LOAD_LETTER.Click += new System.EventHandler(this.FONT_I_O_LOAD_LETTERClick);
            this.FONT_I_O_ERASE_LETTER.Click += new System.EventHandler(this.FONT_I_O_ERASE_LETTERClick);
            this.FONT_I_O_ERASE_ALL_LETTERS.Click += new System.EventHandler(this.FONT_I_O_ERASE_ALL_LETTERSClick);
            this.FONT_I_O_SAVE.Click += new System.EventHandler(this.FONT_I_O_SAVEClick);
            this.FONT_I_O_LOAD.Click += new System.EventHandler(this.FONT_I_O_LOADClick);
            this.FONT_I_O_SAVE_IMAGE.Click += new System.EventHandler(this.FONT_I_O_SAVE_IMAGEClick);
            this.FONT_I_O_LOAD_IMAGE.Click += new System.EventHandler(this.FONT_I_O_LOAD_IMAGEClick);
            this.GLAVNI_TAB.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.GLAVNI_TABSelecting);
            this.GLAVNI_TAB.SelectedIndexChanged += new System.EventHandler(this.GLAVNI_TABSelectedIndexChanged);
        }

        #endregion
    }
}
