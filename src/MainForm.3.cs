/*
 * Turns the assembler source in ASSEMBLER_IMPORT_DOCUMENT, once GET_DASM, LABEL_CHECK and
 * GET_NEW_DASM have filled NEW_DASM, into one of three export views: a disassembly listing, a hex
 * dump of one address and byte per line, or a BASIC loader of FOR/READ/POKE loops and DATA lines.
 * Each radio button, checkbox and numeric field re-runs the matching *_UPDATE method, which
 * rebuilds its view and copies it into ASSEMBLER_EXPORT_DOCUMENT. The editor's key handlers check
 * a line's syntax as the caret leaves it and limit its length. Loading and saving map Croatian
 * letters to and from 7-bit YUSCII codes in windows-1251. HEXDUMP is shared: the BASIC loader and
 * the TAP export both read it, so it is rebuilt before either uses it.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

using GOLD;
/////////////////////////////////////////////////////////////////////////////////////////////////////////////
namespace ORAO_BASKET
/////////////////////////////////////////////////////////////////////////////////////////////////////////////
{
////////////////////////////////////////////////////////
public partial class MainForm : Form
{
 //////////////////////////
 // CREATE_BASIC_DOCUMENT()
 //////////////////////////
 void CREATE_BASIC_DOCUMENT()
 {
  // The BASIC loader is built from the hex dump, so HEXDUMP is rebuilt first from the current
  // NEW_DASM; each of its lines is "AAAA BB", a four-digit hex address and one hex byte, which the
  // Substring reads below rely on.
  CREATE_HEXDUMP_DOCUMENT();
  
  BASIC.Clear();
  
  int I = 1;
  int lower_address = Convert.ToInt32(HEXDUMP.Lines[0].Substring(0, 4), 16);
  int upper_address; 
  
  for (int i = 0; i < HEXDUMP.Lines.Length; i++)
   {
    upper_address = Convert.ToInt32(HEXDUMP.Lines[i].Substring(0, 4), 16);
    // A difference of 1 continues a run, and so does a repeated address with a difference of 0.
    // The first line is compared with itself, so it never opens a gap.
    if (upper_address - lower_address > 1)
     { 
      I ++;
     }
    lower_address = upper_address;
   }
   
  // Each row holds a run's first and last address as decimal text, ready for a BASIC FOR
  // statement; the example above gives rows {1024, 1026} and {1280, 1280}.
  string[,] ADDRESS = new string[I, 2];
  I = 0;
  lower_address = Convert.ToInt32(HEXDUMP.Lines[0].Substring(0, 4), 16);
  ADDRESS[I, 0] = lower_address.ToString();
  
  for (int i = 0; i < HEXDUMP.Lines.Length; i++)
   {
    upper_address = Convert.ToInt32(HEXDUMP.Lines[i].Substring(0, 4), 16);
    if (upper_address - lower_address > 1)
     { 
      // At a gap the previous run is closed at the last address seen, and a new run is opened at
      // the current address.
      ADDRESS[I, 1] = lower_address.ToString();
      I ++;
      ADDRESS[I, 0] = upper_address.ToString();
     }
    lower_address = upper_address;
   }
  ADDRESS[I, 1] = lower_address.ToString();
  I ++;
  
  // One FOR/READ/POKE/NEXT block is written per run, in address order. That is also the order of
  // the DATA values written later, so each READ takes the byte meant for the address it pokes.
  for (int i = 0; i < I; i ++)
   {
    string COMMENT = string.Empty;
    COMMENT += "REM *********************" + "\n";
    COMMENT += "REM * Assembler program *" + "\n"; 
    COMMENT += "REM *********************";
    
    string I_START = string.Empty;
    I_START = "FOR I = " + ADDRESS[i, 0] + " TO " + ADDRESS[i, 1];
    
    string READ_X = string.Empty;
    READ_X = "READ X"; 
    
    string POKE_I_X = string.Empty;
    POKE_I_X = "POKE I,X";
    
    string I_END = string.Empty;
    I_END = "NEXT I";
    
    string BASIC_LINE = string.Empty;
    BASIC_LINE = COMMENT + "\n" + I_START + " " + "\n" + READ_X + "\n" + POKE_I_X + "\n" + I_END;
    
    BASIC.Text += BASIC_LINE + "\n";
   }
   
  I ++;
  
  // The start block appears only when Start is set. LNK gets Start converted from hex to decimal,
  // so "0400" gives "LNK 1024", and END comes before the DATA section.
  if (Start != null && Start != string.Empty)
   {
    string COMMENT = string.Empty;
    COMMENT += "REM *********************" + "\n";
    COMMENT += "REM *   Start program   *" + "\n"; 
    COMMENT += "REM *********************";
    
    string LNK = string.Empty;
    LNK = "LNK " + Convert.ToInt32(Start, 16);
    
    string END = string.Empty;
    END = "END";
    
    string DATA = string.Empty;
    DATA += "REM *********************" + "\n";
    DATA += "REM *        DATA       *" + "\n"; 
    DATA += "REM *********************";
    
    BASIC.Text = BASIC.Text + COMMENT + "\n" + LNK + "\n" + END + "\n" + DATA + "\n";
   }
  
  // The bytes are grouped five to a DATA line. A '*' is put before every fifth byte, the leading
  // one is trimmed and the text is split on '*'. For bytes A9 01 8D 00 60 EA this gives
  // "A9018D0060" and "EA", written as "DATA 169,1,141,0,96" and "DATA 234".
  string DATA_BYTES = string.Empty;
  
  for (int i = 0; i < HEXDUMP.Lines.Length; i++)
   {
    if (i % 5 == 0)
     {
      DATA_BYTES += "*";
     }
    // Columns 5 and 6 of a dump line hold the byte after the address and the space.
    DATA_BYTES += HEXDUMP.Lines[i].Substring(5, 2);
   }
   
  DATA_BYTES = DATA_BYTES.TrimStart('*');
   
  string[] DATA_BYTES_LIST = DATA_BYTES.Split('*');
  foreach(string DATA4 in DATA_BYTES_LIST)
   {
    string BASIC_LINE = string.Empty;
    BASIC_LINE = "DATA ";  
    // The group is read two hex digits at a time: each pair is converted to decimal and then
    // removed, until the group is empty.
    for (string DATA5 = DATA4; DATA5 != string.Empty; DATA5 = DATA5.Remove(0, 2))
     {
      BASIC_LINE += Convert.ToInt32(DATA5.Substring(0, 2), 16).ToString();
      BASIC_LINE += ",";
     }
    BASIC.Text += BASIC_LINE.TrimEnd(',') + "\n";
   }
   
  // The text was built with "\n" after every line; trimming drops the last one so no empty line is
  // kept.
  BASIC.Lines  = BASIC.Text.Trim().Split('\n');
  
  if (ASSEMBLER_SET_LINE_NUMBERS.Checked == true)
   {
    I = (int)(ASSEMBLER_FIRST_LINE_NUMBER.Value);
    lower_address = (int)(ASSEMBLER_STEP.Value);
    // A temporary TextBox gathers the numbered lines; they then replace BASIC's content and the
    // box is disposed.
    TextBox LINE = new TextBox();
    
    I = I - lower_address;
    
    foreach(string DATA6 in BASIC.Lines)
     {
      I = I + lower_address;
      // A number of 64000 or more is refused. The message is shown once and numbering stops, so
      // only the lines numbered so far are kept.
      if (I < 64000)
       {
        LINE.Text += I.ToString();
        LINE.Text += " ";
        LINE.Text += DATA6;
        LINE.Text += "\n";
       }
      else
       {
        MessageBox.Show("   Line number is greater than 63999.   " + "\n" + "\n" + "   Check first line number and step value.   " + "\n" + "\n", " Basic Line Number Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        break;
       }
     }
    BASIC.Clear();
    BASIC.Lines = LINE.Text.Trim().Split('\n');
    LINE.Dispose();
   }
 }
 
 //////////////////////////
 // CREATE_HEXDUMP_DOCUMENT
 //////////////////////////
 void CREATE_HEXDUMP_DOCUMENT()
 {
  HEXDUMP.Clear();
  
  int lines = 0;
  foreach(Disassembly DASM in NEW_DASM)
   {
    // The array gets one slot per byte, the sum of every entry's Number_Of_Bytes parsed as a
    // decimal integer.
    lines = lines + Int32.Parse(DASM.Number_Of_Bytes);
   }
   
  string[] HEX_DUMP = new string[lines];  
  lines = 0;
  foreach(Disassembly DASM in NEW_DASM)
   {
    // An instruction writes its opcode at its own address, then an LL byte at address + 1 and an
    // HH byte at address + 2 when they are present; HH is looked at only when an LL byte exists.
    // An instruction at 0400 with 8D, 00, 60 gives "0400 8D", "0401 00" and "0402 60".
    if (DASM.Mnemonic != string.Empty)
     {
      HEX_DUMP[lines] = DASM.Current_Instruction_Memory_ADDRESS + " " + DASM.Mnemonic_Opcode;
      lines ++;
      if (DASM.Operand_ADDRESS_LL_Byte != string.Empty)
       {
        int LL_BYTE = Convert.ToInt32(DASM.Current_Instruction_Memory_ADDRESS, 16);
        LL_BYTE = LL_BYTE + 1;
        HEX_DUMP[lines] = LL_BYTE.ToString("X4") + " " + DASM.Operand_ADDRESS_LL_Byte;
        lines ++;
        if (DASM.Operand_ADDRESS_HH_Byte != string.Empty)
         {
          int HH_BYTE = Convert.ToInt32(DASM.Current_Instruction_Memory_ADDRESS, 16);
          HH_BYTE = HH_BYTE + 2;
          HEX_DUMP[lines] = HH_BYTE.ToString("X4") + " " + DASM.Operand_ADDRESS_HH_Byte;
          lines ++;
         } 
       }
     }
    else
     {
      // An entry without a mnemonic is a data byte, stored as its LL byte at its own address.
      if (DASM.Operand_ADDRESS_LL_Byte != string.Empty)
       {
        HEX_DUMP[lines] = DASM.Current_Instruction_Memory_ADDRESS + " " + DASM.Operand_ADDRESS_LL_Byte;
        lines ++;
       }
     }
   }
   
  // When every line starts with a four-digit hex address, sorting the text puts the lines in
  // address order. CREATE_BASIC_DOCUMENT depends on that order to find its runs.
  Array.Sort(HEX_DUMP);
  HEXDUMP.Lines = HEX_DUMP;
 }

 //////////////////////////////////
 // CREATE_DISASSEMBLER_DOCUMENT()
 //////////////////////////////////
 void CREATE_DISASSEMBLER_DOCUMENT()
 {
  // One line per NEW_DASM entry: the address, the bytes in memory order (opcode, LL, HH; a data
  // entry has only its LL byte) padded to one column, then label, mnemonic and operand. For
  // example "0403  D0 FD     BNE :LOOP:". The text box field is named with this. because the
  // class DISASSEMBLER has the same name.
  string[] LINES = new string[NEW_DASM.Length];
  for (int i = 0; i < NEW_DASM.Length; i++)
   {
    Disassembly D = NEW_DASM[i];
    string BYTES = (D.Mnemonic_Opcode + " " + D.Operand_ADDRESS_LL_Byte + " " + D.Operand_ADDRESS_HH_Byte).Trim();
    // A character of a string is shown in quotes, as it is written in the source.
    string OPERAND = D.Operand_ADDRESS_Value_Format == "String Value" ? "\"" + D.Operand + "\"" : D.Operand;
    string TEXT = (D.Label + " " + D.Mnemonic).Trim() + " " + OPERAND;
    // Padding the bytes to ten characters lines up the label column; the longest byte text, three
    // bytes, is eight characters. TrimEnd drops the padding when nothing follows the bytes.
    LINES[i] = (D.Current_Instruction_Memory_ADDRESS + "  " + BYTES.PadRight(10) + TEXT.Trim()).TrimEnd();
   }
  this.DISASSEMBLER.Clear();
  this.DISASSEMBLER.Lines = LINES;
 }
 
 /////////////////////////
 // DISASSEMBLER_UPDATE()
 /////////////////////////
 bool DISASSEMBLER_UPDATE()
 {
  // GET_DASM, LABEL_CHECK and GET_NEW_DASM run in that order, each only when the one before it
  // returned true. The listing is built only when all three succeed.
  bool TRUE = true;
  TRUE = GET_DASM();
  if (TRUE == true)
   {
    TRUE = LABEL_CHECK();
   }
  if (TRUE == true)
   {
    TRUE = GET_NEW_DASM();
   }
  if (TRUE == true)
   {
    CREATE_DISASSEMBLER_DOCUMENT();   
    ASSEMBLER_EXPORT_DOCUMENT.Clear();
    ASSEMBLER_EXPORT_DOCUMENT.Lines = this.DISASSEMBLER.Lines;
   } 
  // On any failure the export box is emptied, so it shows nothing stale.
  if (TRUE == false)
   {
    ASSEMBLER_EXPORT_DOCUMENT.Clear();
   }
  return TRUE;
 }
 
 ///////////////////
 // BASIC_UPDATE()
 ///////////////////
 bool BASIC_UPDATE()
 {
  // This is the same chain as DISASSEMBLER_UPDATE, ending with the BASIC loader;
  // CREATE_BASIC_DOCUMENT also rebuilds HEXDUMP on the way.
  bool TRUE = true;
  TRUE = GET_DASM();
  if (TRUE == true)
   {
    TRUE = LABEL_CHECK();
   }
  if (TRUE == true)
   {
    TRUE = GET_NEW_DASM();
   }
  if (TRUE == true)
   {
    CREATE_BASIC_DOCUMENT();   
    ASSEMBLER_EXPORT_DOCUMENT.Clear();
    ASSEMBLER_EXPORT_DOCUMENT.Lines = BASIC.Lines;
   } 
  if (TRUE == false)
   {
    ASSEMBLER_EXPORT_DOCUMENT.Clear();
   }
  return TRUE;
 }
 
 ////////////////////
 // HEXDUMP_UPDATE()
 ////////////////////
 bool HEXDUMP_UPDATE()
 {
  // This is the same chain, ending with the hex dump. The result is returned so that
  // SAVE_TAP_DOCUMENTClick can stop when parsing fails.
  bool TRUE = true;
  TRUE = GET_DASM();
  if (TRUE == true)
   {
    TRUE = LABEL_CHECK();
   }
  if (TRUE == true)
   {
    TRUE = GET_NEW_DASM();
   }
  if (TRUE == true)
   {
    CREATE_HEXDUMP_DOCUMENT();   
    ASSEMBLER_EXPORT_DOCUMENT.Clear();
    ASSEMBLER_EXPORT_DOCUMENT.Lines = HEXDUMP.Lines;
   } 
  if (TRUE == false)
   {
    ASSEMBLER_EXPORT_DOCUMENT.Clear();
   }
  return TRUE;
 }
 
 //////////////////
 // ASSEMBLERKeyPress
 //////////////////
 void ASSEMBLERKeyPress(Object sender, KeyPressEventArgs e)
 {
  // Keeps each line at most 251 characters long, counting a tab as eight. Enter is let through
  // only at the end of a line, and there the line's syntax is checked first.
  if (ASSEMBLER_IMPORT_DOCUMENT.Text != "")
   {
    int START_OF_LINE = ASSEMBLER_IMPORT_DOCUMENT.GetFirstCharIndexOfCurrentLine();
    // Mono numbers the lines from 1 and .NET from 0, so the first line's number is taken off.
    int LINE_NUMBER = ASSEMBLER_IMPORT_DOCUMENT.GetLineFromCharIndex(START_OF_LINE) - ASSEMBLER_IMPORT_DOCUMENT.GetLineFromCharIndex(0);
    int END_OF_LINE = START_OF_LINE + (ASSEMBLER_IMPORT_DOCUMENT.Lines[LINE_NUMBER].Length);
    // Tabs are counted as eight spaces: "\tLDA #1" counts as 8 + 6 = 14.
    int LINE_LENGTH = ASSEMBLER_IMPORT_DOCUMENT.Lines[LINE_NUMBER].Replace("\t", "        ").Length;
    if (e.KeyChar == '\t')
     {
      // A tab is let through unless it would take the line past 251; at 245 it would reach 253 and
      // is dropped. The return skips the checks below for a tab.
      LINE_LENGTH = LINE_LENGTH + 8;
      if (LINE_LENGTH > 251)
       {
        e.Handled = true;
       }
      return;
     }
    // A full line accepts only Backspace and Enter; any other character is dropped by setting
    // Handled.
    if (LINE_LENGTH == 251)
     {   
      if (e.KeyChar != (char)(Keys.Back) && e.KeyChar != (char)(Keys.Enter) && e.KeyChar != (char)(Keys.Enter))
       {
        e.Handled = true;
        return;
       }
     }
    if (ASSEMBLER_IMPORT_DOCUMENT.SelectionStart == END_OF_LINE)
     {   
      if (e.KeyChar == (char)(Keys.Enter) || e.KeyChar == (char)(Keys.Enter))
       {
        if (ASSEMBLER_IMPORT_DOCUMENT.Lines[LINE_NUMBER].Trim() != string.Empty)
         {
          DISASSEMBLER DASM = new DISASSEMBLER();
          string PROGRAM = ASSEMBLER_IMPORT_DOCUMENT.Lines[LINE_NUMBER];
          // With YUSCII on, Croatian letters are mapped to the 7-bit codes before the check. A
          // caret is first turned into a backquote, so that it is not confused with the Š that
          // later becomes ^; "Š^" becomes "^`".
          if (ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX.Checked == true)
           {
            PROGRAM = PROGRAM.Replace("^", "`").Replace("Ć", "\\").Replace("ć", "|").Replace("Č", "[").Replace("č", "{").Replace("Đ", "]").Replace("đ", "}").Replace("Š", "^").Replace("š", "~").Replace("Ž", "_").Replace("ž", "\x7F");
           }
          string SYNTAX = DASM.Code_Syntax(PROGRAM).Syntax_Ok;
          // Code_Syntax reports success with exactly " Syntax OK". Any other text is shown as the
          // error, the caret goes to the line end and the Enter is dropped, so the faulty line
          // stays current.
          if (SYNTAX != " Syntax OK")
           {
            MessageBox.Show(SYNTAX, " Syntax Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = END_OF_LINE;
            e.Handled = true;
            return;
           }
         }
       } 
      return;
     }
    if (ASSEMBLER_IMPORT_DOCUMENT.SelectionStart != END_OF_LINE)
     {   
      // Enter pressed in the middle of a line is dropped, so the line cannot be split.
      if (e.KeyChar == (char)(Keys.Enter) || e.KeyChar == (char)(Keys.Enter))
       {
        e.Handled = true;
       } 
     }
   }
 }
 
 ////////////////////
 // ASSEMBLERKeyDown
 ////////////////////
 void ASSEMBLERKeyDown(Object sender, KeyEventArgs e)
 {
  if (ASSEMBLER_IMPORT_DOCUMENT.Text != "")
   {
    int START_OF_LINE = ASSEMBLER_IMPORT_DOCUMENT.GetFirstCharIndexOfCurrentLine();
    int LINE_NUMBER = ASSEMBLER_IMPORT_DOCUMENT.GetLineFromCharIndex(START_OF_LINE) - ASSEMBLER_IMPORT_DOCUMENT.GetLineFromCharIndex(0); 
    int END_OF_LINE = START_OF_LINE + (ASSEMBLER_IMPORT_DOCUMENT.Lines[LINE_NUMBER].Length);
    // && binds tighter than ||, so the check runs on Up or Down, on Left with the caret at the
    // line start, or on Right with it at the line end: each time the caret would leave the line.
    if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left && ASSEMBLER_IMPORT_DOCUMENT.SelectionStart == START_OF_LINE || e.KeyCode == Keys.Right && ASSEMBLER_IMPORT_DOCUMENT.SelectionStart == END_OF_LINE)
     {
      if (ASSEMBLER_IMPORT_DOCUMENT.Lines[LINE_NUMBER].Trim() != string.Empty)
       {
        DISASSEMBLER DASM = new DISASSEMBLER();
        string PROGRAM = ASSEMBLER_IMPORT_DOCUMENT.Lines[LINE_NUMBER];
        if (ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX.Checked == true)
         {
          PROGRAM = PROGRAM.Replace("^", "`").Replace("Ć", "\\").Replace("ć", "|").Replace("Č", "[").Replace("č", "{").Replace("Đ", "]").Replace("đ", "}").Replace("Š", "^").Replace("š", "~").Replace("Ž", "_").Replace("ž", "\x7F");
         }
        string SYNTAX = DASM.Code_Syntax(PROGRAM).Syntax_Ok;
        if (SYNTAX != " Syntax OK")
         {
          MessageBox.Show(SYNTAX, " Syntax Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = END_OF_LINE;
          // Handled stops the arrow key, so the caret stays at the end of the line with the error.
          e.Handled = true;
          return;
         }
       }
     }
    else if (e.Control && e.KeyCode == Keys.A)
     {
      // Ctrl+A selects the whole source when no line check was triggered.
      ASSEMBLER_IMPORT_DOCUMENT.SelectAll();
     }
   }
 }
 
 ////////////////////////////////
 // ASSEMBLER_EXPORT_DOCUMENTKeyDown
 ////////////////////////////////
 void ASSEMBLER_EXPORT_DOCUMENTKeyDown(Object sender, KeyEventArgs e)
 {
  if (e.Control && e.KeyCode == Keys.A)
   {
    ASSEMBLER_EXPORT_DOCUMENT.SelectAll();
   }
 }
 
 /////////////////////////////////
 // DISASSEMBLER_BUTTONCheckedChanged
 /////////////////////////////////
 void DISASSEMBLER_BUTTONCheckedChanged(Object sender, EventArgs e)
 {
  // Sets up and rebuilds whichever of the BASIC or hex-dump views is checked, and does nothing
  // when neither is. The line-number fields are enabled only for BASIC, and only while numbering
  // is on.
  if (ASSEMBLER_BASIC_BUTTON.Checked == true)
   {
    ASSEMBLER_EXPORT_GROUP_BOX.Text = "BASIC PROGRAM";
    SAVE_TAP_DOCUMENT.Text = "Export to basic TAP document";
    ASSEMBLER_SET_LINE_NUMBERS.Enabled = true;
    if (ASSEMBLER_SET_LINE_NUMBERS.Checked == true)
     {
      this.label1.Enabled = true;
      this.ASSEMBLER_FIRST_LINE_NUMBER.Enabled = true;
      this.label2.Enabled = true;
      this.ASSEMBLER_STEP.Enabled = true;
     }
    BASIC_UPDATE();
    return;
   }
  if (ASSEMBLER_HEXDUMP_BUTTON.Checked == true)
   {
    ASSEMBLER_EXPORT_GROUP_BOX.Text = "HEX DUMP";
    SAVE_TAP_DOCUMENT.Text = "Export to assembler TAP document";
    ASSEMBLER_SET_LINE_NUMBERS.Enabled = false;
    this.label1.Enabled = false;
    this.ASSEMBLER_FIRST_LINE_NUMBER.Enabled = false;
    this.label2.Enabled = false;
    this.ASSEMBLER_STEP.Enabled = false;
    HEXDUMP_UPDATE();
   }
 }
 
 /////////////////////////////////
 // BASIC_BUTTONCheckedChanged
 /////////////////////////////////
 void BASIC_BUTTONCheckedChanged(Object sender, EventArgs e)
 {
  // Sets up and rebuilds the disassembler or hex-dump view, whichever is checked.
  if (ASSEMBLER_DISASSEMBLER_BUTTON.Checked == true)
   {
    ASSEMBLER_EXPORT_GROUP_BOX.Text = "DISASSEMBLER";
    SAVE_TAP_DOCUMENT.Text = "Export to assembler TAP document";
    ASSEMBLER_SET_LINE_NUMBERS.Enabled = false;
    this.label1.Enabled = false;
    this.ASSEMBLER_FIRST_LINE_NUMBER.Enabled = false;
    this.label2.Enabled = false;
    this.ASSEMBLER_STEP.Enabled = false;
    DISASSEMBLER_UPDATE();
    return;
   }
  if (ASSEMBLER_HEXDUMP_BUTTON.Checked == true)
   {
    ASSEMBLER_EXPORT_GROUP_BOX.Text = "HEX DUMP";
    SAVE_TAP_DOCUMENT.Text = "Export to assembler TAP document";
    ASSEMBLER_SET_LINE_NUMBERS.Enabled = false;
    this.label1.Enabled = false;
    this.ASSEMBLER_FIRST_LINE_NUMBER.Enabled = false;
    this.label2.Enabled = false;
    this.ASSEMBLER_STEP.Enabled = false;
    HEXDUMP_UPDATE();
   }
 }
 
 /////////////////////////////////
 // HEXDUMP_BUTTONCheckedChanged
 /////////////////////////////////
 void HEXDUMP_BUTTONCheckedChanged(Object sender, EventArgs e)
 {
  // Sets up and rebuilds the BASIC or disassembler view, whichever is checked.
  if (ASSEMBLER_BASIC_BUTTON.Checked == true)
   {
    ASSEMBLER_EXPORT_GROUP_BOX.Text = "BASIC PROGRAM";
    SAVE_TAP_DOCUMENT.Text = "Export to basic TAP document";
    ASSEMBLER_SET_LINE_NUMBERS.Enabled = true;
    if (ASSEMBLER_SET_LINE_NUMBERS.Checked == true)
     {
      this.label1.Enabled = true;
      this.ASSEMBLER_FIRST_LINE_NUMBER.Enabled = true;
      this.label2.Enabled = true;
      this.ASSEMBLER_STEP.Enabled = true;
     }
    BASIC_UPDATE();
    return;
   }
  if (ASSEMBLER_DISASSEMBLER_BUTTON.Checked == true)
   {
    ASSEMBLER_EXPORT_GROUP_BOX.Text = "DISASSEMBLER";
    SAVE_TAP_DOCUMENT.Text = "Export to assembler TAP document";
    ASSEMBLER_SET_LINE_NUMBERS.Enabled = false;
    this.label1.Enabled = false;
    this.ASSEMBLER_FIRST_LINE_NUMBER.Enabled = false;
    this.label2.Enabled = false;
    this.ASSEMBLER_STEP.Enabled = false;
    DISASSEMBLER_UPDATE();
   }
 }
 
 ////////////////////
 // UPDATE_BUTTONClick
 ////////////////////
 void UPDATE_BUTTONClick(Object sender, EventArgs e)
 {
  // Rebuilds the view of the checked button, so edits to the source show up in the export box.
  if (ASSEMBLER_DISASSEMBLER_BUTTON.Checked == true)
   {
    DISASSEMBLER_UPDATE();
    return;
   }
  if (ASSEMBLER_BASIC_BUTTON.Checked == true)
   {
    BASIC_UPDATE();
    return;
   }
  if (ASSEMBLER_HEXDUMP_BUTTON.Checked == true)
   {
    HEXDUMP_UPDATE();
   }
 }
 
 //////////////////////////
 // YUSCII_CODE_TABLE_CHECKBOXCheckedChanged
 //////////////////////////
 void YUSCII_CODE_TABLE_CHECKBOXCheckedChanged(Object sender, EventArgs e)
 {
  // With an empty source there is nothing to rebuild; otherwise the current view is rebuilt with
  // the new YUSCII setting.
  if (ASSEMBLER_IMPORT_DOCUMENT.Text != string.Empty)
   {
    if (ASSEMBLER_DISASSEMBLER_BUTTON.Checked == true)
     {
      DISASSEMBLER_UPDATE();
      return;
     }
    if (ASSEMBLER_BASIC_BUTTON.Checked == true)
     {
      BASIC_UPDATE();
      return;
     }
    if (ASSEMBLER_HEXDUMP_BUTTON.Checked == true)
     {
      HEXDUMP_UPDATE();
     }
   }
 }
 
 /////////////////////////////////
 // ASSEMBLER_SET_LINE_NUMBERSCheckedChanged
 /////////////////////////////////
 void ASSEMBLER_SET_LINE_NUMBERSCheckedChanged(Object sender, EventArgs e)
 {
  // The two fields and their labels follow the checkbox. The BASIC text is then rebuilt, so
  // numbering is added or removed at once.
  if (ASSEMBLER_SET_LINE_NUMBERS.Checked == true)
   {
    this.label1.Enabled = true;
    this.ASSEMBLER_FIRST_LINE_NUMBER.Enabled = true;
    this.label2.Enabled = true;
    this.ASSEMBLER_STEP.Enabled = true;
   }
  else
   {
    this.label1.Enabled = false;
    this.ASSEMBLER_FIRST_LINE_NUMBER.Enabled = false;
    this.label2.Enabled = false;
    this.ASSEMBLER_STEP.Enabled = false;
   }
  BASIC_UPDATE();
 }
 
 //////////////////////////
 // FIRST_LINE_NUMBERValueChanged
 //////////////////////////
 void FIRST_LINE_NUMBERValueChanged(Object sender, EventArgs e)
 {
  // Each change of the first line number renumbers the BASIC text at once.
  BASIC_UPDATE();
 }                                     
 
 //////////////////////////
 // STEPValueChanged
 //////////////////////////
 void STEPValueChanged(Object sender, EventArgs e)
 {
  // Each change of the step renumbers the BASIC text at once.
  BASIC_UPDATE();
 }                                     
 
 ///////////////////////////////
 // SAVE_EXPORT_DOCUMENTClick()
 ///////////////////////////////
 void SAVE_EXPORT_DOCUMENTClick(Object sender, EventArgs e)
 {
  // The export is written in windows-1251. BASIC without line numbers is offered under its own
  // .osnovni.txt type.
  Encoding WIN1251 = Encoding.GetEncoding("windows-1251");
 
  if (ASSEMBLER_DISASSEMBLER_BUTTON.Checked == true)
   {
    SAVE_DIALOG.InitialDirectory = "ORAO DISASSEMBLER";
    SAVE_DIALOG.FileName = "Select document";
    SAVE_DIALOG.DefaultExt = "disassembler.txt";
    SAVE_DIALOG.Filter = "Disassembler documents|*.disassembler.txt|Text documents|*.txt|All documents|*.*";
    SAVE_DIALOG.Title = "Select document to save Disassembled program code";
    SAVE_DIALOG.SupportMultiDottedExtensions = true;
    SAVE_DIALOG.RestoreDirectory = true;
   }
  else if (ASSEMBLER_BASIC_BUTTON.Checked == true)
   {
    if (ASSEMBLER_SET_LINE_NUMBERS.Checked == true)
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
  else if (ASSEMBLER_HEXDUMP_BUTTON.Checked == true)
   {
    SAVE_DIALOG.InitialDirectory = "ORAO HEXDUMP";
    SAVE_DIALOG.FileName = "Select document";
    SAVE_DIALOG.DefaultExt = "hexdump.txt";
    SAVE_DIALOG.Filter = "Hexdump documents|*.hexdump.txt|Text documents|*.txt|All documents|*.*";
    SAVE_DIALOG.Title = "Select document to save Hex dump program code";
    SAVE_DIALOG.SupportMultiDottedExtensions = true;
    SAVE_DIALOG.RestoreDirectory = true;
   }
  
  // Cancelling the dialog writes nothing.
  DialogResult DIALOG = SAVE_DIALOG.ShowDialog();
  if (DIALOG == DialogResult.OK)
   {
    File.WriteAllLines(SAVE_DIALOG.FileName, ASSEMBLER_EXPORT_DOCUMENT.Lines, WIN1251);
   }
 }
 
 /////////////////////////////////////
 // SAVE_ASSEMBLER_DOCUMENTClick()
 /////////////////////////////////////
 void SAVE_ASSEMBLER_DOCUMENTClick(Object sender, EventArgs e)
 {
  // With YUSCII on, the editor text is mapped to the 7-bit codes, as in ASSEMBLERKeyPress, and
  // written as one windows-1251 text. Otherwise its lines are written unchanged in UTF-8.
  Encoding WIN1251 = Encoding.GetEncoding("windows-1251");
    
  SAVE_DIALOG.InitialDirectory = "ORAO ASSEMBLER";
  SAVE_DIALOG.FileName = "Select document";
  SAVE_DIALOG.DefaultExt = "assembler.txt";
  SAVE_DIALOG.Filter = "Assembler documents|*.assembler.txt|Text documents|*.txt|All files|*.*";
  SAVE_DIALOG.Title = "Select document to save Assembler program code";
  SAVE_DIALOG.SupportMultiDottedExtensions = true;
  SAVE_DIALOG.RestoreDirectory = true;
 
  DialogResult DIALOG = SAVE_DIALOG.ShowDialog();
  if (DIALOG == DialogResult.OK && ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX.Checked == true)
   {
    string TEXT = ASSEMBLER_IMPORT_DOCUMENT.Text;
    TEXT = TEXT.Replace("^", "`").Replace("Ć", "\\").Replace("ć", "|").Replace("Č", "[").Replace("č", "{").Replace("Đ", "]").Replace("đ", "}").Replace("Š", "^").Replace("š", "~").Replace("Ž", "_").Replace("ž", "\x7F");
    File.WriteAllText(SAVE_DIALOG.FileName, TEXT, WIN1251);     
   }
  else if (DIALOG == DialogResult.OK)
   {
    File.WriteAllLines(SAVE_DIALOG.FileName, ASSEMBLER_IMPORT_DOCUMENT.Lines, Encoding.UTF8);
   }
 }
 
 /////////////////////////// 
 // LOAD_ASSEMBLER_DOCUMENT()
 /////////////////////////// 
 void LOAD_ASSEMBLER_DOCUMENTClick(Object sender, EventArgs e)
 {
  // Loading reverses the save. With YUSCII on, the 7-bit codes in a windows-1251 file become
  // Croatian letters, and a backquote is turned into a caret last so it does not become Š; "^`"
  // reads back as "Š^".
  Encoding WIN1251 = Encoding.GetEncoding("windows-1251");

  LOAD_DIALOG.InitialDirectory = "ORAO ASSEMBLER";
  LOAD_DIALOG.FileName = "Select document";
  LOAD_DIALOG.DefaultExt = "assembler.txt";
  LOAD_DIALOG.Filter = "Assembler documents|*.assembler.txt|Text documents|*.txt|All files|*.*";
  LOAD_DIALOG.Title = "Select text document with Assembler program code";
  LOAD_DIALOG.SupportMultiDottedExtensions = true;
  LOAD_DIALOG.RestoreDirectory = true;
  LOAD_DIALOG.Multiselect = false;
  
  DialogResult DIALOG = LOAD_DIALOG.ShowDialog();
  if (DIALOG == DialogResult.OK && ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX.Checked == true)
   {
    string TEXT = File.ReadAllText(LOAD_DIALOG.FileName, WIN1251);
    TEXT = TEXT.Replace("\\", "Ć").Replace("|", "ć").Replace("[", "Č").Replace("{", "č").Replace("]", "Đ").Replace("}", "đ").Replace("^", "Š").Replace("~", "š").Replace("_", "Ž").Replace("\x7F", "ž").Replace("`", "^");
    ASSEMBLER_IMPORT_DOCUMENT.Text = TEXT;
   }
  else if (DIALOG == DialogResult.OK)
   {
    // Without YUSCII the lines are read as UTF-8 with no mapping.
    ASSEMBLER_IMPORT_DOCUMENT.Lines = File.ReadAllLines(LOAD_DIALOG.FileName, Encoding.UTF8);
   }
 }
 
 //////////////////////
 // SAVE_TAP_DOCUMENTClick()
 //////////////////////
 void SAVE_TAP_DOCUMENTClick(Object sender, EventArgs e)
 {
  // The disassembler update does not build HEXDUMP, so it is built here before its line count, one
  // line per byte, is checked against RAM. When a check fails nothing is written.
  if (ASSEMBLER_DISASSEMBLER_BUTTON.Checked == true)
   {
    bool TRUE = DISASSEMBLER_UPDATE();
    if (TRUE == true)
     {
      CREATE_HEXDUMP_DOCUMENT();
      if (HEXDUMP.Text != string.Empty && HEXDUMP.Lines.Length < RAM)
       {
        CREATE_ASSEMBLER_TAP();
        return;
       }
     }
   }
  else if (ASSEMBLER_HEXDUMP_BUTTON.Checked == true)
   {
    bool TRUE = HEXDUMP_UPDATE();
    // The size is checked on the dump just made, as for the disassembler view above.
    if (TRUE == true && HEXDUMP.Text != string.Empty && HEXDUMP.Lines.Length < RAM)
     {
      CREATE_ASSEMBLER_TAP();
      return;
     }
   }
  else if (ASSEMBLER_BASIC_BUTTON.Checked == true)
   {
    bool TRUE = BASIC_UPDATE();
    // For BASIC, the character count of the text is checked against RAM before CREATE_BASIC_TAP
    // runs.
    if (TRUE == true && BASIC.Text != string.Empty && BASIC.Text.Length < RAM)
     {
      CREATE_BASIC_TAP();
     }
   }
 }
 
 //////////////////
 // CREATE_ASSEMBLER_TAP
 //////////////////
 void CREATE_ASSEMBLER_TAP()
 {
  // The TAP is built only with YUSCII on; otherwise an error is shown and nothing is saved.
  if (ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX.Checked == false)
   {
    MessageBox.Show(" YUSCII code table must be applied   \n before exporting to TAP document.   ", " Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    return;
   }
   
  bool TAP_FILE_ERROR = false;
  SAVE_TAP_DIALOG.InitialDirectory = "ORAO TAP";
  SAVE_TAP_DIALOG.FileName = "Select TAP document";
  SAVE_TAP_DIALOG.DefaultExt = "assembler.tap";
  SAVE_TAP_DIALOG.Filter = "Assembler TAP documents|*.assembler.tap|Text documents|*.txt|All documents|*.*";
  SAVE_TAP_DIALOG.Title = "Select TAP document to save ASSEMBLER program";
  SAVE_TAP_DIALOG.SupportMultiDottedExtensions = true;
  SAVE_TAP_DIALOG.RestoreDirectory = true;

  // The dialog is shown again after a name that is too long. The loop ends, with TAP_FILE_ERROR
  // set true, once a file is written or the dialog is cancelled.
  while (TAP_FILE_ERROR == false)
   {
    DialogResult DIALOG = SAVE_TAP_DIALOG.ShowDialog();
    if (DIALOG == DialogResult.OK)
     {
      string TAP_PATH = SAVE_TAP_DIALOG.FileName;
      // The directory part is rebuilt from every path element but the last, then removed to leave
      // the file name. The TAP name is the text before its first dot, so "PROG.assembler.tap"
      // gives "PROG".
      string[] NAME = TAP_PATH.Split(System.IO.Path.DirectorySeparatorChar);
      string PATH = string.Empty;
      for (int i = 0; i < NAME.Length - 1; i ++)
       {
        PATH = PATH + NAME[i] + System.IO.Path.DirectorySeparatorChar;
       }
      string TAP_FILE = TAP_PATH.Replace(PATH, "");
      NAME = TAP_FILE.Split('.');
      TAP_FILE = NAME[0];
      
      string FILE = TAP_FILE;
      // The name stored in the TAP uses the 7-bit codes for Croatian letters and must be at most
      // ten characters. It is padded with spaces to exactly ten, so "PROG" gets six spaces added.
      FILE = FILE.Replace("Ć", "\\").Replace("ć", "|").Replace("Č", "[").Replace("č", "{").Replace("Đ", "]").Replace("đ", "}").Replace("Š", "^").Replace("š", "~").Replace("Ž", "_").Replace("ž", "\x7F");
      if (FILE.Length < 11)                         
       {   
        while (FILE.Length < 10)
         {
          FILE = FILE + " ";
         }                    
        // The file on disk gets plain letters instead: "Čip" is saved as "Cip.assembler.tap" in
        // the chosen directory, while the TAP holds "[ip" padded to ten.
        TAP_FILE = TAP_FILE.Replace("Ć", "C").Replace("ć", "c").Replace("Č", "C").Replace("č", "c").Replace("Đ", "D").Replace("đ", "d").Replace("Š", "S").Replace("š", "s").Replace("Ž", "Z").Replace("ž", "z");
        ASSEMBLER_TAP ASSEMBLER = new ASSEMBLER_TAP();
        // The TAP is made from the current HEXDUMP lines, which the caller has just rebuilt.
        string TAP = ASSEMBLER.TAP(HEXDUMP.Lines, FILE);
        Encoding WIN1251 = Encoding.GetEncoding("windows-1251");
        TAP_PATH = PATH + TAP_FILE + ".assembler.tap";
        File.WriteAllText(TAP_PATH, TAP, WIN1251);
        TAP_FILE_ERROR = true;
        // The dialog's file name is reset for its next use.
        SAVE_TAP_DIALOG.FileName = "Select TAP document";
       }
      else
       {
        MessageBox.Show(" Max length of TAP file name is ten characters.", " Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        TAP_FILE_ERROR = false;
       }
     }
    else
     {
      TAP_FILE_ERROR = true;
      SAVE_TAP_DIALOG.FileName = "Select TAP document";
     }
   }
 }
}
}
