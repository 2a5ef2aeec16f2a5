using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ORAO_BASKET.Tests
{
    /// <summary>The ASSEMBLER tab as a user works it: the line check, its files and its TAP export.</summary>
    public class AssemblerTabTests
    {
        /// <summary>
        /// This assembles from $0400 to the six bytes of CODE. BNE at $0403 goes back to :LOOP: at
        /// $0402, so its offset is $0402 - $0405 = -3, written FD.
        /// </summary>
        const string PROGRAM = ":START ADDRESS: $0400\r\n:START: LDX #$05\r\n:LOOP: DEX\r\n\tBNE :LOOP:\r\n\tRTS\r\n:END:";
        static readonly byte[] CODE = { 0xA2, 0x05, 0xCA, 0xD0, 0xFD, 0x60 };

        /// <summary>
        /// This fills the source and presses UPDATE in the chosen view. Warnings are ignored first
        /// so that no warning box opens and only errors reach F.Messages.
        /// </summary>
        static void Show(Form F, string Button)
        {
            F.Get<CheckBox>("IGNORE_WARNINGS").Checked = true;
            F.Main.ASSEMBLER_IMPORT_DOCUMENT.Text = PROGRAM;
            F.Get<RadioButton>(Button).Checked = true;
            F.Call("UPDATE_BUTTONClick", null, EventArgs.Empty);
        }

        static byte[] Bytes(string Text) => Form.WIN1251.GetBytes(Text);

        [Fact]
        public void WrongLineIsRefusedOnEnterAndArrowsAndKeepsTheCaret()
        {
            using (Form F = new Form())
            {
                TextBox Source = F.Main.ASSEMBLER_IMPORT_DOCUMENT;
                Source.Text = ":START ADDRESS: $0400\r\n\tLDA ($1234),Y\r\n\tRTS";
                // LDA ($nnnn),Y is refused because this mode takes a one-byte operand.
                // End_Of_Wrong is the end of that line, just before its CRLF.
                int End_Of_Wrong = Source.Text.IndexOf("\r\n\tRTS");

                Source.SelectionStart = End_Of_Wrong;
                KeyPressEventArgs Enter = new KeyPressEventArgs('\r');
                // Enter at the end of a wrong line is swallowed, the caret stays put, and one
                // syntax error is shown.
                Form.Raise(Source, "OnKeyPress", Enter);
                Assert.True(Enter.Handled);
                Assert.Equal(End_Of_Wrong, Source.SelectionStart);
                Assert.StartsWith(" Syntax Error !:", Assert.Single(F.Messages));

                KeyEventArgs Down = new KeyEventArgs(Keys.Down);
                // Down would leave the wrong line, so it is refused as well.
                Form.Raise(Source, "OnKeyDown", Down);
                Assert.True(Down.Handled);
                // "\tLDA ($1234),Y" is 14 characters, so End_Of_Wrong - 9 is just before '('. Left
                // stays inside the line here, yet the line is still checked and a second message
                // is shown.
                Source.SelectionStart = End_Of_Wrong - 9;
                Form.Raise(Source, "OnKeyDown", new KeyEventArgs(Keys.Left));
                Assert.Equal(2, F.Messages.Count);
                // End_Of_Wrong - 14 is the start of the line, where Left would move onto the line
                // above, so the key is refused.
                Source.SelectionStart = End_Of_Wrong - 14;
                KeyEventArgs Left = new KeyEventArgs(Keys.Left);
                Form.Raise(Source, "OnKeyDown", Left);
                Assert.True(Left.Handled);
                Assert.Equal(3, F.Messages.Count);

                // A right line takes Enter at its end; Enter inside a line is swallowed.
                Source.SelectionStart = Source.Text.Length;
                Enter = new KeyPressEventArgs('\r');
                Form.Raise(Source, "OnKeyPress", Enter);
                Assert.False(Enter.Handled);
                Source.SelectionStart = Source.Text.Length - 1;
                Enter = new KeyPressEventArgs('\r');
                Form.Raise(Source, "OnKeyPress", Enter);
                Assert.True(Enter.Handled);
                // The swallowed Enter inside a right line adds no message.
                Assert.Equal(3, F.Messages.Count);
            }
        }

        [Fact]
        public void DocumentIsSavedWithYusciiCodesAndLoadedBack()
        {
            string Dir = Form.New_Folder(), Yuscii = Path.Combine(Dir, "PROG.assembler.txt"), Plain = Path.Combine(Dir, "PLAIN.assembler.txt");
            // The national letters and the plain '^' each become one byte in YUSCII. '^' itself is
            // written as '`', so the table changes more than letters.
            string Text = ":START ADDRESS: $0400\r\n:START: RTS ; ČĆŽšđ^\r\n:END:";
            using (Form F = new Form())
            {
                F.Get<CheckBox>("IGNORE_WARNINGS").Checked = true;
                TextBox Source = F.Main.ASSEMBLER_IMPORT_DOCUMENT;
                Source.Text = Text;
                F.Answer(Yuscii);
                F.Call("SAVE_ASSEMBLER_DOCUMENTClick", null, EventArgs.Empty);
                Assert.Equal(Bytes(":START ADDRESS: $0400\r\n:START: RTS ; [\\_~}`\r\n:END:"), File.ReadAllBytes(Yuscii));
                Source.Clear();
                F.Answer(Yuscii);
                F.Call("LOAD_ASSEMBLER_DOCUMENTClick", null, EventArgs.Empty);
                // Loading maps the bytes back, so the text returns exactly as typed.
                Assert.Equal(Text, Source.Text);

                // Without YUSCII the letters are kept as they are, in UTF-8.
                F.Get<CheckBox>("ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX").Checked = false;
                F.Answer(Plain);
                F.Call("SAVE_ASSEMBLER_DOCUMENTClick", null, EventArgs.Empty);
                // Comparing by lines makes the line ends written to the file irrelevant.
                Assert.Equal(Text.Split(new[] { "\r\n" }, StringSplitOptions.None), File.ReadAllLines(Plain, Encoding.UTF8));
                // None of the saves or the load shows a message.
                Assert.Empty(F.Messages);
            }
        }

        [Fact]
        public void ExportDocumentIsSavedAsShownWithTheTypeOfItsView()
        {
            string Dir = Form.New_Folder();
            using (Form F = new Form())
            {
                Show(F, "ASSEMBLER_HEXDUMP_BUTTON");
                F.Answer(Path.Combine(Dir, "PROG.hexdump.txt"));
                F.Call("SAVE_EXPORT_DOCUMENTClick", null, EventArgs.Empty);
                Assert.Equal(F.Main.ASSEMBLER_EXPORT_DOCUMENT.Lines, File.ReadAllLines(Path.Combine(Dir, "PROG.hexdump.txt")));
                // The dialog's default extension follows the view that was exported.
                Assert.Equal("hexdump.txt", F.Get<SaveFileDialog>("SAVE_DIALOG").DefaultExt);

                // The BASIC loader is a .basic.txt when numbered, a .osnovni.txt when not.
                Show(F, "ASSEMBLER_BASIC_BUTTON");
                F.Answer(Path.Combine(Dir, "LOADER.basic.txt"));
                F.Call("SAVE_EXPORT_DOCUMENTClick", null, EventArgs.Empty);
                Assert.Equal("basic.txt", F.Get<SaveFileDialog>("SAVE_DIALOG").DefaultExt);
                Assert.Equal("10 REM *********************", File.ReadLines(Path.Combine(Dir, "LOADER.basic.txt")).First());
                F.Get<CheckBox>("ASSEMBLER_SET_LINE_NUMBERS").Checked = false;
                F.Answer(Path.Combine(Dir, "LOADER.osnovni.txt"));
                F.Call("SAVE_EXPORT_DOCUMENTClick", null, EventArgs.Empty);
                Assert.Equal("osnovni.txt", F.Get<SaveFileDialog>("SAVE_DIALOG").DefaultExt);
                Assert.Equal("REM *********************", File.ReadLines(Path.Combine(Dir, "LOADER.osnovni.txt")).First());
                Assert.Empty(F.Messages);
            }
        }

        [Fact]
        public void HexDumpTapHoldsNameAddressesAndEveryByte()
        {
            string Dir = Form.New_Folder();
            using (Form F = new Form())
            {
                Show(F, "ASSEMBLER_HEXDUMP_BUTTON");
                F.Answer(Path.Combine(Dir, "PROG.assembler.tap"));
                F.Call("SAVE_TAP_DOCUMENTClick", null, EventArgs.Empty);
                // A hex dump TAP holds the name padded with spaces to ten bytes, then the start
                // $0400 and the last address $0405, each low byte first, then the six code bytes.
                // $0405 = $0400 + 6 - 1 is the address of the last byte, not one past it.
                Assert.Equal(Bytes("PROG      ").Concat(new byte[] { 0x00, 0x04, 0x05, 0x04 }).Concat(CODE),
                    File.ReadAllBytes(Path.Combine(Dir, "PROG.assembler.tap")));
                Assert.Empty(F.Messages);
            }
        }

        [Fact]
        public void BasicTapHoldsTheNumberedLoaderLinesEndedByCarriageReturn()
        {
            string Dir = Form.New_Folder();
            using (Form F = new Form())
            {
                Show(F, "ASSEMBLER_BASIC_BUTTON");
                F.Answer(Path.Combine(Dir, "LOADER.basic.tap"));
                F.Call("SAVE_TAP_DOCUMENTClick", null, EventArgs.Empty);
                string[] Lines = F.Main.ASSEMBLER_EXPORT_DOCUMENT.Lines;
                // 1024 is $0400, the start address.
                Assert.Equal("110 LNK 1024", Lines[10]);
                // In a BASIC TAP each line ends with a bare CR and no LF, after the same ten-byte
                // padded name.
                Assert.Equal(Bytes("LOADER    " + string.Concat(Lines.Select(L => L + "\r"))),
                    File.ReadAllBytes(Path.Combine(Dir, "LOADER.basic.tap")));
                Assert.Empty(F.Messages);
            }
        }

        [Fact]
        public void TapNameLongerThanTenCharactersIsAskedAgainAndNationalLettersAreMapped()
        {
            string Dir = Form.New_Folder();
            using (Form F = new Form())
            {
                Show(F, "ASSEMBLER_DISASSEMBLER_BUTTON");
                // The first name has eleven characters and is refused, so the second answer is
                // taken.
                F.Answer(Path.Combine(Dir, "ELEVENCHARS.assembler.tap"), Path.Combine(Dir, "ŠKOLAČ.assembler.tap"));
                F.Call("SAVE_TAP_DOCUMENTClick", null, EventArgs.Empty);
                Assert.Equal(new[] { " Error !: Max length of TAP file name is ten characters." }, F.Messages);
                // Only one file is written, and its name drops the diacritics: Š and Č become S
                // and C.
                Assert.Equal(new[] { "SKOLAC.assembler.tap" }, Directory.GetFiles(Dir).Select(Path.GetFileName));
                // Inside the TAP the name keeps the national letters in YUSCII, one byte each.
                Assert.Equal(Bytes("^KOLA[    "), File.ReadAllBytes(Path.Combine(Dir, "SKOLAC.assembler.tap")).Take(10));
            }
        }

        [Fact]
        public void TapIsRefusedWithoutYusciiOrBasicLineNumbers()
        {
            using (Form F = new Form())
            {
                // The messages must match exactly, trailing spaces and the inner \n included.
                const string Yuscii = " Error !: YUSCII code table must be applied   \n before exporting to TAP document.   ";
                Show(F, "ASSEMBLER_BASIC_BUTTON");
                F.Get<CheckBox>("ASSEMBLER_SET_LINE_NUMBERS").Checked = false;
                F.Call("SAVE_TAP_DOCUMENTClick", null, EventArgs.Empty);
                Assert.Equal(new[] { " Error !: Basic line numbers must be set   \n before exporting to TAP document.   " }, F.Messages);

                F.Messages.Clear();
                F.Get<CheckBox>("ASSEMBLER_SET_LINE_NUMBERS").Checked = true;
                F.Get<CheckBox>("ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX").Checked = false;
                F.Call("SAVE_TAP_DOCUMENTClick", null, EventArgs.Empty);
                // Both the BASIC view and the hex dump view refuse a TAP without YUSCII.
                F.Get<RadioButton>("ASSEMBLER_HEXDUMP_BUTTON").Checked = true;
                F.Call("SAVE_TAP_DOCUMENTClick", null, EventArgs.Empty);
                Assert.Equal(new[] { Yuscii, Yuscii }, F.Messages);
            }
        }
    }
}
