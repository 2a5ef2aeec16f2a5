/*
 * Drives the sprite and letter editors through raised mouse events, context menu picks and handler
 * calls, then reads their export documents back. The HEX DUMP view is the common probe: Bytes
 * turns it into a space-separated string, so drawing, loading and erasing can be compared by
 * value. The paths given to Answer are taken, in order, by the save and load calls that follow.
 * Refused checks the pair of messages left when a bad document and a bad image are loaded. BASIC,
 * assembler and tape outputs are checked for line numbers, start addresses and header bytes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ORAO_BASKET.Tests
{
    public class SpriteFontTests
    {
        /// <summary>Presses the left button on one cell, drags to another and lets go.</summary>
        static void Drag(Control Table, int Cell, int X1, int Y1, int X2, int Y2)
        {
            Form.Raise(Table, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, X1 * Cell + 5, Y1 * Cell + 5, 0));
            Form.Raise(Table, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, X2 * Cell + 5, Y2 * Cell + 5, 0));
            Form.Raise(Table, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, X2 * Cell + 5, Y2 * Cell + 5, 0));
        }

        /// <summary>Picks a drawing tool from the table's right click menu.</summary>
        static void Tool(Form F, string Menu, string Item)
        {
            // ItemClicked is raised on the menu itself with the item as its argument, so the
            // menu's own handler picks the tool.
            Form.Raise(F.Get<ContextMenuStrip>(Menu), "OnItemClicked", new ToolStripItemClickedEventArgs(F.Get<ToolStripMenuItem>(Item)));
        }

        /// <summary>The bytes of the export document in HEX DUMP view ("AAAA HH" lines).</summary>
        static string Bytes(TextBox Document)
        {
            // Substring(5) drops the four-digit address and its space, so "0000 80" yields "80".
            // Blank lines are skipped so that a trailing empty line adds no entry.
            return string.Join(" ", Document.Lines.Where(L => L != "").Select(L => L.Substring(5)));
        }

        /// <summary>A document and then an image were refused, each with its message.</summary>
        static void Refused(Form F)
        {
            // The document load's message must come first and the image load's second. Clearing
            // afterwards lets later asserts see only new messages.
            Assert.Collection(F.Messages, M => Assert.StartsWith(" Error !: Selected document is not in correct format.", M),
                M => Assert.StartsWith("Image format error:Selected image is not in correct format.", M));
            F.Messages.Clear();
        }

        [Fact]
        public void EveryDrawingToolSetsTheSpriteCellsAndThePreviewFollows()
        {
            using (Form F = new Form())
            {
                // The table is 16 cells of 30 pixels each way. In HEX DUMP each row comes out as
                // two bytes, with the leftmost cell in bit 7 of the first.
                Panel Table = F.Get<Panel>("SPRITE");
                F.Get<RadioButton>("SPRITE_HEXDUMP_BUTTON").Checked = true;
                // The default tool sets the single cell (0,0), giving 80 00 for row 0.
                Drag(Table, 30, 0, 0, 0, 0);
                Tool(F, "SPRITE_DRAWING_OPTIONS", "SPRITE_Line");
                Drag(Table, 30, 15, 1, 0, 1);
                Tool(F, "SPRITE_DRAWING_OPTIONS", "SPRITE_Rectangle");
                // The outline from (0,3) to (3,6) gives F0 for rows 3 and 6 and only the edges,
                // 90, for rows 4 and 5. The fill at (1,4) then sets the inside, making all four
                // rows F0.
                Drag(Table, 30, 0, 3, 3, 6);
                Tool(F, "SPRITE_DRAWING_OPTIONS", "SPRITE_Fill_Area");
                Drag(Table, 30, 1, 4, 1, 4);
                Tool(F, "SPRITE_DRAWING_OPTIONS", "SPRITE_Filled_Rectangle");
                // Cells 8 and 9 of rows 8 and 9 fall in the second byte as C0. The rubber then
                // clears (9,9), leaving 80 in row 9.
                Drag(Table, 30, 8, 8, 9, 9);
                Tool(F, "SPRITE_DRAWING_OPTIONS", "SPRITE_Rubber");
                Drag(Table, 30, 9, 9, 9, 9);
                // With Inverse on, the line flips row 12 to FF FF. The one-row rectangle flips
                // each of cells 0 to 7 once, giving FF 00 for row 13.
                F.Get<ToolStripMenuItem>("SPRITE_Inverse").PerformClick();
                Tool(F, "SPRITE_DRAWING_OPTIONS", "SPRITE_Line");
                Drag(Table, 30, 0, 12, 15, 12);
                Tool(F, "SPRITE_DRAWING_OPTIONS", "SPRITE_Rectangle");
                Drag(Table, 30, 0, 13, 7, 13);
                // A press on the table's last pixel takes the last cell.
                Form.Raise(Table, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 480, 480, 0));
                Form.Raise(Table, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 480, 480, 0));
                string[] Rows = Bytes(F.Main.SPRITE_EXPORT_DOCUMENT).Split(' ');
                // Take(14) covers rows 0 to 6 and Skip(16) covers rows 8 to 15. Row 15's final 01
                // is the corner cell flipped by the press at 480.
                Assert.Equal(new[] { "80", "00", "FF", "FF", "00", "00", "F0", "00", "F0", "00", "F0", "00", "F0", "00" }, Rows.Take(14));
                Assert.Equal(new[] { "00", "C0", "00", "80", "00", "00", "00", "00", "FF", "FF", "FF", "00", "00", "00", "00", "01" }, Rows.Skip(16));
                // Picking a tool unchecks the one picked before it.
                Assert.True(F.Get<ToolStripMenuItem>("SPRITE_Rectangle").Checked);
                Assert.False(F.Get<ToolStripMenuItem>("SPRITE_Line").Checked);
                Bitmap Preview = (Bitmap)F.Get<PictureBox>("SPRITE_PREVIEW_IMAGE").Image;
                // Cell (0,0) is set and cell (1,0) is not, so the first two preview pixels differ
                // in red.
                Assert.Equal(255, Preview.GetPixel(0, 0).R);
                Assert.Equal(0, Preview.GetPixel(1, 0).R);
            }
        }

        [Fact]
        public void SpriteOutputsFollowTheOptionsAndExportToTape()
        {
            string Folder = Form.New_Folder();
            using (Form F = new Form())
            {
                Drag(F.Get<Panel>("SPRITE"), 30, 0, 0, 0, 0);
                // From 100 the numbering steps by 10: REM is at 100 and the first DATA line at
                // 130, which begins with 128 for the set cell (0,0).
                F.Get<NumericUpDown>("SPRITE_FIRST_LINE_NUMBER").Value = 100;
                Assert.StartsWith("100 REM", F.Main.SPRITE_EXPORT_DOCUMENT.Lines[0]);
                Assert.Contains("130 DATA 128,0,0", F.Main.SPRITE_EXPORT_DOCUMENT.Text);
                // The Š in the chosen name is saved as S in the file name. The tape's
                // ten-character name field begins with ^AH and comes before the BASIC text.
                F.Answer(Path.Combine(Folder, "ŠAH.basic.tap"));
                F.Call("SPRITE_SAVE_TAP_DOCUMENTClick", null, EventArgs.Empty);
                Assert.StartsWith("^AH       100 REM", File.ReadAllText(Path.Combine(Folder, "SAH.basic.tap"), Form.WIN1251));

                F.Get<RadioButton>("SPRITE_ASSEMBLER_BUTTON").Checked = true;
                // 8192 is $2000, and the hex box follows the decimal one.
                F.Get<NumericUpDown>("SPRITE_ASSEMBLER_DECIMAL_ADDRESS").Value = 8192;
                Assert.Equal("2000", F.Get<TextBox>("SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS").Text);
                Assert.Equal(new[] { ":START ADDRESS: $2000", "", ":DATA:", "\t$80" }, F.Main.SPRITE_EXPORT_DOCUMENT.Lines.Take(4));
                TextBox Hex = F.Get<TextBox>("SPRITE_ASSEMBLER_HEXADECIMAL_ADDRESS");
                // An entry that is not hex is put back to the last good value when Enter is
                // pressed.
                Hex.Text = "X";
                Form.Raise(Hex, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal("2000", Hex.Text);
                // The first path is taken by the text save and the second by the tape save.
                F.Answer(Path.Combine(Folder, "sprite.assembler.txt"), Path.Combine(Folder, "SPRITE.assembler.tap"));
                F.Call("SPRITE_SAVE_EXPORT_DOCUMENTClick", null, EventArgs.Empty);
                Assert.Equal(F.Main.SPRITE_EXPORT_DOCUMENT.Lines, File.ReadAllLines(Path.Combine(Folder, "sprite.assembler.txt"), Form.WIN1251));
                F.Call("SPRITE_SAVE_TAP_DOCUMENTClick", null, EventArgs.Empty);
                byte[] Tape = File.ReadAllBytes(Path.Combine(Folder, "SPRITE.assembler.tap"));
                Assert.Equal("SPRITE    ", Form.WIN1251.GetString(Tape, 0, 10));
                // The header holds start $2000 and end $201F, low byte first, so the 32 bytes of a
                // 16 by 16 sprite span $2000 to $201F. The data then begins 80 00 00.
                Assert.Equal(new byte[] { 0x00, 0x20, 0x1F, 0x20, 0x80, 0x00, 0x00 }, Tape.Skip(10).Take(7));
                // Ten name bytes, four address bytes and 32 data bytes make 46.
                Assert.Equal(10 + 4 + 32, Tape.Length);
                Assert.Empty(F.Messages);
            }
        }

        [Fact]
        public void SpriteAndItsImageAreSavedAndLoadedBack()
        {
            string Folder = Form.New_Folder();
            using (Form F = new Form())
            {
                F.Get<RadioButton>("SPRITE_HEXDUMP_BUTTON").Checked = true;
                Tool(F, "SPRITE_DRAWING_OPTIONS", "SPRITE_Line");
                // Row 5, cells 2 to 5, is the drawing that both reloads must bring back.
                Drag(F.Get<Panel>("SPRITE"), 30, 2, 5, 5, 5);
                string Drawn = Bytes(F.Main.SPRITE_EXPORT_DOCUMENT);
                // The text path serves SPRITE_SAVEClick and the bitmap path
                // SPRITE_SAVE_IMAGEClick, in that order.
                F.Answer(Path.Combine(Folder, "a.sprite.txt"), Path.Combine(Folder, "a.sprite.bmp"));
                F.Call("SPRITE_SAVEClick", null, EventArgs.Empty);
                F.Call("SPRITE_SAVE_IMAGEClick", null, EventArgs.Empty);
                // With the line tool still on, a diagonal changes the sprite, so the load that
                // follows has something to undo.
                Drag(F.Get<Panel>("SPRITE"), 30, 0, 0, 15, 15);
                Assert.NotEqual(Drawn, Bytes(F.Main.SPRITE_EXPORT_DOCUMENT));
                F.Answer(Path.Combine(Folder, "a.sprite.txt"));
                F.Call("SPRITE_LOADClick", null, EventArgs.Empty);
                Assert.Equal(Drawn, Bytes(F.Main.SPRITE_EXPORT_DOCUMENT));
                Drag(F.Get<Panel>("SPRITE"), 30, 0, 0, 15, 15);
                F.Answer(Path.Combine(Folder, "a.sprite.bmp"));
                F.Call("SPRITE_LOAD_IMAGEClick", null, EventArgs.Empty);
                Assert.Equal(Drawn, Bytes(F.Main.SPRITE_EXPORT_DOCUMENT));
                // A short document, or one that is not an image, is refused and the sprite stays.
                File.WriteAllText(Path.Combine(Folder, "short.txt"), "1,-1,x");
                // Both loads get the same short file: three values, one of them not a number,
                // which fit neither format.
                F.Answer(Path.Combine(Folder, "short.txt"), Path.Combine(Folder, "short.txt"));
                F.Call("SPRITE_LOADClick", null, EventArgs.Empty);
                F.Call("SPRITE_LOAD_IMAGEClick", null, EventArgs.Empty);
                Assert.Equal(Drawn, Bytes(F.Main.SPRITE_EXPORT_DOCUMENT));
                Refused(F);
            }
        }

        [Fact]
        public void LetterIsDrawnSavedAndLoadedBack()
        {
            string Folder = Form.New_Folder();
            using (Form F = new Form())
            {
                // The table is 8 by 8 cells of 30 pixels, with one byte per row and column x in
                // bit x: column 0 is 01 and column 7 is 80.
                Panel Table = F.Get<Panel>("LETTER");
                F.Get<RadioButton>("FONT_HEXDUMP_BUTTON").Checked = true;
                Tool(F, "LETTER_DRAWING_OPTIONS", "LETTER_Rectangle");
                // The outline gives FF for the top and bottom rows and 81 for each row between
                // them.
                Drag(Table, 30, 0, 0, 7, 7);
                Assert.Equal("FF 81 81 81 81 81 81 FF", Bytes(F.Main.FONT_EXPORT_DOCUMENT));
                F.Answer(Path.Combine(Folder, "a.letter.txt"), Path.Combine(Folder, "a.letter.bmp"));
                F.Call("LETTER_SAVEClick", null, EventArgs.Empty);
                F.Call("LETTER_SAVE_IMAGEClick", null, EventArgs.Empty);
                Tool(F, "LETTER_DRAWING_OPTIONS", "LETTER_Point");
                // Column 3 adds 08 to row 3, so 81 becomes 89.
                Drag(Table, 30, 3, 3, 3, 3);
                Assert.Equal("FF 81 81 89 81 81 81 FF", Bytes(F.Main.FONT_EXPORT_DOCUMENT));
                F.Answer(Path.Combine(Folder, "a.letter.txt"));
                // Loading the saved document undoes the point.
                F.Call("LETTER_LOADClick", null, EventArgs.Empty);
                Assert.Equal("FF 81 81 81 81 81 81 FF", Bytes(F.Main.FONT_EXPORT_DOCUMENT));
                // The point is drawn again so that the image load can be seen to undo it.
                Drag(Table, 30, 3, 3, 3, 3);
                F.Answer(Path.Combine(Folder, "a.letter.bmp"));
                F.Call("LETTER_LOAD_IMAGEClick", null, EventArgs.Empty);
                Assert.Equal("FF 81 81 81 81 81 81 FF", Bytes(F.Main.FONT_EXPORT_DOCUMENT));
                // Inverse: a one-row rectangle flips each cell once, and a press on the table's
                // last pixel takes the last cell.
                F.Get<ToolStripMenuItem>("LETTER_Inverse").PerformClick();
                Tool(F, "LETTER_DRAWING_OPTIONS", "LETTER_Rectangle");
                // Row 2 flips from 81 to 7E. The press at 240 then clears column 7 of row 7,
                // turning FF into 7F.
                Drag(Table, 30, 0, 2, 7, 2);
                Form.Raise(Table, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 240, 240, 0));
                Form.Raise(Table, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 240, 240, 0));
                Assert.Equal("FF 81 7E 81 81 81 81 7F", Bytes(F.Main.FONT_EXPORT_DOCUMENT));
                // Two numbers instead of 64, so both loads refuse the file and the letter stays as
                // it was.
                File.WriteAllText(Path.Combine(Folder, "short.txt"), "1,-1");
                F.Answer(Path.Combine(Folder, "short.txt"), Path.Combine(Folder, "short.txt"));
                F.Call("LETTER_LOADClick", null, EventArgs.Empty);
                F.Call("LETTER_LOAD_IMAGEClick", null, EventArgs.Empty);
                Assert.Equal("FF 81 7E 81 81 81 81 7F", Bytes(F.Main.FONT_EXPORT_DOCUMENT));
                Refused(F);
            }
        }

        [Fact]
        public void FontTakesLettersInOrderErasesThemAndIsSavedAndLoadedBack()
        {
            string Folder = Form.New_Folder();
            // Ones at every ninth of the 64 places (indexes 0, 9, 18 … 63) set cell r of row r, so
            // the letter reads 01 02 04 … 80.
            File.WriteAllText(Path.Combine(Folder, "a.letter.txt"), string.Join(",", Enumerable.Range(0, 64).Select(i => i % 9 == 0 ? "1" : "-1")));
            using (Form F = new Form())
            {
                F.Get<RadioButton>("FONT_HEXDUMP_BUTTON").Checked = true;
                F.Get<RadioButton>("Font_Button").Checked = true;
                // These are the empty font's bytes, against which erasing every letter is checked.
                string Empty = Bytes(F.Main.FONT_EXPORT_DOCUMENT);
                F.Answer(Path.Combine(Folder, "a.letter.txt"), Path.Combine(Folder, "a.letter.txt"));
                // Each loaded letter takes the next free place, so two loads give the diagonal
                // twice and then zeros.
                F.Call("FONT_I_O_LOAD_LETTERClick", null, EventArgs.Empty);
                F.Call("FONT_I_O_LOAD_LETTERClick", null, EventArgs.Empty);
                string Two = Bytes(F.Main.FONT_EXPORT_DOCUMENT);
                Assert.StartsWith("01 02 04 08 10 20 40 80 01 02 04 08 10 20 40 80 00", Two);
                // The text path goes to the font save and the bitmap path to the image save.
                F.Answer(Path.Combine(Folder, "a.font.txt"), Path.Combine(Folder, "a.font.bmp"));
                F.Call("FONT_I_O_SAVEClick", null, EventArgs.Empty);
                F.Call("FONT_I_O_SAVE_IMAGEClick", null, EventArgs.Empty);
                // Erasing one letter removes the last one added, leaving the first.
                F.Call("FONT_I_O_ERASE_LETTERClick", null, EventArgs.Empty);
                Assert.StartsWith("01 02 04 08 10 20 40 80 00", Bytes(F.Main.FONT_EXPORT_DOCUMENT));
                F.Call("FONT_I_O_ERASE_ALL_LETTERSClick", null, EventArgs.Empty);
                Assert.Equal(Empty, Bytes(F.Main.FONT_EXPORT_DOCUMENT));
                Assert.Empty(F.Messages);
                // With no letters left, an erase only leaves a message.
                F.Call("FONT_I_O_ERASE_LETTERClick", null, EventArgs.Empty);
                Assert.Contains("There is no any letter to erase.", F.Messages.Single());

                F.Answer(Path.Combine(Folder, "a.font.txt"));
                F.Call("FONT_I_O_LOADClick", null, EventArgs.Empty);
                Assert.Equal(Two, Bytes(F.Main.FONT_EXPORT_DOCUMENT));
                F.Call("FONT_I_O_ERASE_ALL_LETTERSClick", null, EventArgs.Empty);
                F.Answer(Path.Combine(Folder, "a.font.bmp"));
                F.Call("FONT_I_O_LOAD_IMAGEClick", null, EventArgs.Empty);
                Assert.Equal(Two, Bytes(F.Main.FONT_EXPORT_DOCUMENT));
                F.Answer(Path.Combine(Folder, "a.letter.txt"));
                // After the font's two letters are loaded back, a third letter goes after them.
                F.Call("FONT_I_O_LOAD_LETTERClick", null, EventArgs.Empty);
                string Three = Bytes(F.Main.FONT_EXPORT_DOCUMENT);
                Assert.StartsWith("01 02 04 08 10 20 40 80 01 02 04 08 10 20 40 80 01 02", Three);
                // A letter's document and image are too short for a font.
                F.Messages.Clear();
                using (Bitmap Small = new Bitmap(8, 8))
                    Small.Save(Path.Combine(Folder, "small.bmp"));
                // The 64-number letter document and the 8 by 8 bitmap are each too small to load
                // as a whole font.
                F.Answer(Path.Combine(Folder, "a.letter.txt"), Path.Combine(Folder, "small.bmp"));
                F.Call("FONT_I_O_LOADClick", null, EventArgs.Empty);
                F.Call("FONT_I_O_LOAD_IMAGEClick", null, EventArgs.Empty);
                Refused(F);
                // Loading a bitmap as a letter document fails with a message about 64 numbers, and
                // the three letters stay.
                F.Answer(Path.Combine(Folder, "small.bmp"));
                F.Call("FONT_I_O_LOAD_LETTERClick", null, EventArgs.Empty);
                Assert.Contains("It must hold 64 numbers", F.Messages.Single());
                Assert.Equal(Three, Bytes(F.Main.FONT_EXPORT_DOCUMENT));
            }
        }

        [Fact]
        public void LetterAndFontOutputsFollowTheCharacterSetAndExportToTape()
        {
            string Folder = Form.New_Folder();
            using (Form F = new Form())
            {
                // Sets column 7 of row 0, which shows as 80 or 128 in each output checked below.
                Drag(F.Get<Panel>("LETTER"), 30, 7, 0, 7, 0);
                F.Get<RadioButton>("Font_Button").Checked = true;
                // The VA value in the font's output changes with the chosen character set: 514,
                // 515 and 513.
                Assert.Contains("VA=514", F.Main.FONT_EXPORT_DOCUMENT.Text);
                F.Get<RadioButton>("FONT_LOWER_CASE").Checked = true;
                Assert.Contains("VA=515", F.Main.FONT_EXPORT_DOCUMENT.Text);
                F.Get<RadioButton>("FONT_SPECIAL_CHAR").Checked = true;
                Assert.Contains("VA=513", F.Main.FONT_EXPORT_DOCUMENT.Text);
                F.Get<RadioButton>("Letter_Button").Checked = true;
                // As a single letter, the BASIC output starts at 10, and its DATA line, 40, begins
                // with 128.
                Assert.Equal("10 REM *********************", F.Main.FONT_EXPORT_DOCUMENT.Lines[0]);
                Assert.Contains("40 DATA 128,0,0,0,0,0,0,0", F.Main.FONT_EXPORT_DOCUMENT.Text);
                F.Answer(Path.Combine(Folder, "LETTER.basic.tap"));
                F.Call("FONT_SAVE_TAP_DOCUMENTClick", null, EventArgs.Empty);
                // The ten-character name field, LETTER padded with four spaces, comes before the
                // first BASIC line.
                Assert.Equal("LETTER    10 REM", File.ReadAllText(Path.Combine(Folder, "LETTER.basic.tap"), Form.WIN1251).Substring(0, 16));

                F.Get<RadioButton>("FONT_ASSEMBLER_BUTTON").Checked = true;
                TextBox Hex = F.Get<TextBox>("FONT_ASSEMBLER_HEXADECIMAL_ADDRESS");
                // An empty address turns into 1000 on Enter. The second Enter leaves the document
                // starting at $1000.
                Hex.Text = "";
                Form.Raise(Hex, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal("1000", Hex.Text);
                Form.Raise(Hex, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal(":START ADDRESS: $1000", F.Main.FONT_EXPORT_DOCUMENT.Lines[0]);
                // The text save takes the first path. The tape save refuses the eleven-character
                // name with a message and then takes the third path.
                F.Answer(Path.Combine(Folder, "a.assembler.txt"), Path.Combine(Folder, "ELEVENCHARS.assembler.tap"), Path.Combine(Folder, "LETTER.assembler.tap"));
                F.Call("FONT_SAVE_EXPORT_DOCUMENTClick", null, EventArgs.Empty);
                Assert.Equal(F.Main.FONT_EXPORT_DOCUMENT.Lines, File.ReadAllLines(Path.Combine(Folder, "a.assembler.txt"), Form.WIN1251));
                F.Call("FONT_SAVE_TAP_DOCUMENTClick", null, EventArgs.Empty);
                Assert.Contains("Max length of TAP file name is ten characters.", F.Messages.Single());
                // Start $1000 and end $1007 cover the letter's eight bytes, low byte first, and
                // are followed by 80 for row 0.
                Assert.Equal(new byte[] { 0x00, 0x10, 0x07, 0x10, 0x80, 0x00 }, File.ReadAllBytes(Path.Combine(Folder, "LETTER.assembler.tap")).Skip(10).Take(6));
            }
        }
    }
}
