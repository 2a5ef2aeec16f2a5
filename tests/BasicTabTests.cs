/*
 * Exercises the BASIC tab of MainForm through the Form wrapper. Source text goes into one text
 * box, and selecting the second page of BASIC_TAB numbers it into another. The save, load and TAP
 * export handlers are called by name, and queued paths answer their file dialogs. Every test
 * checks the text or files produced and the exact list of message-box texts in F.Messages, which
 * stays empty on success. Options are set before the numbered page is opened, because the
 * numbering runs on that page change.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ORAO_BASKET.Tests
{
    /// <summary>The BASIC tab as a user works it.</summary>
    public class BasicTabTests
    {
        // The source is written with a five-character column for labels, as the numbering expects.
        const string SOURCE = ":L1: PRINT \"ČAS\"\r\n     REM WAIT\r\n\r\n     GOTO :L1:";
        /// <summary>
        /// StringSplitOptions.None keeps the blank third line, so these are the four lines a saved
        /// and reloaded source must give back, the blank one included.
        /// </summary>
        static readonly string[] SOURCE_LINES = SOURCE.Split(new[] { "\r\n" }, StringSplitOptions.None);
        /// <summary>
        /// Label :L1: is on the first kept line, so it becomes 10 and GOTO :L1: becomes GOTO 10;
        /// the blank line is dropped, giving 10, 20, 30.
        /// </summary>
        static readonly string[] NUMBERED = { "10 PRINT \"ČAS\"", "20 REM WAIT", "30 GOTO 10" };
        /// <summary>
        /// The numbered lines as expected in saved files, where Č is written as '['; every other
        /// character is unchanged.
        /// </summary>
        static readonly string[] YUSCII = { "10 PRINT \"[AS\"", "20 REM WAIT", "30 GOTO 10" };

        // Writes the source and opens the numbered page, as a user does. The tab control gets its
        // window first, as on screen: without one Mono changes the page without raising Selecting.
        static TextBox Numbered(Form F, string Source)
        {
            F.Get<TextBox>("Izvorni_Program").Text = Source;
            Assert.NotEqual(IntPtr.Zero, F.Get<TabControl>("BASIC_TAB").Handle);
            // Moving to page 1 is what runs the numbering; when numbering fails the page stays at
            // 0.
            F.Get<TabControl>("BASIC_TAB").SelectedIndex = 1;
            return F.Get<TextBox>("Numerisani_Program");
        }

        /// <summary>
        /// File names only, in ordinal order, so a folder's contents compare to an expected array
        /// whatever order the file system lists them in.
        /// </summary>
        static string[] Files(string D) => Directory.GetFiles(D).Select(Path.GetFileName).OrderBy(N => N, StringComparer.Ordinal).ToArray();

        static void Export(Form F) => F.Call("Izvezi_U_TAP_Dokument_OpcijaClick", null, EventArgs.Empty);

        /// <summary>
        /// Saved documents and tapes are compared as windows-1251 bytes, the code page the program
        /// writes in.
        /// </summary>
        static byte[] Bytes(string Text) => Form.WIN1251.GetBytes(Text);

        [Fact]
        public void SourceLineWithWrongSyntaxIsMarkedWhenLeftOrEntered()
        {
            using (Form F = new Form())
            {
                CheckBox Check = F.Get<CheckBox>("Proveri_Sintaksu_Osnovnog_Dokumenta");
                // The check runs only while this option is on; the end of the test turns it off
                // and sees no new message.
                Check.Checked = true;
                TextBox Source = F.Get<TextBox>("Izvorni_Program");
                Source.Text = "     PRINT 1\r\n     Y=(2+)*3\r\n     END";
                int Start_Of_Wrong = Source.Text.IndexOf("     Y");
                const string Wrong = " Sintaksna greška !: Sintaksna greška u programskoj liniji 2. ";

                Source.SelectionStart = Start_Of_Wrong + 3;
                var Up = new KeyEventArgs(Keys.Up);
                Form.Raise(Source, "OnKeyDown", Up);
                Assert.True(Up.Handled);
                Assert.Equal(new[] { Wrong }, F.Messages);
                // Column 10 of "     Y=(2+)*3" is the ')' that breaks it, and the check selects it
                // in the source box.
                Assert.Equal(")", Source.SelectedText);

                // Offset 13 is the end of the 13-character line, just before its CRLF; Enter there
                // checks the line too and adds the same message again.
                Source.SelectionStart = Start_Of_Wrong + 13;
                var Enter = new KeyPressEventArgs('\r');
                Form.Raise(Source, "OnKeyPress", Enter);
                Assert.True(Enter.Handled);
                Assert.Equal(new[] { Wrong, Wrong }, F.Messages);

                // A right line passes; with the option off nothing is checked.
                Source.SelectionStart = 0;
                Form.Raise(Source, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Check.Checked = false;
                Source.SelectionStart = Start_Of_Wrong;
                Form.Raise(Source, "OnKeyDown", new KeyEventArgs(Keys.Down));
                // Still two messages: neither the correct line nor the wrong line with checking
                // off added one.
                Assert.Equal(2, F.Messages.Count);
            }
        }

        [Fact]
        public void NumberedPageNumbersTheLinesAndTheirLabels()
        {
            using (Form F = new Form())
            {
                // With default options labels become numbers, no message is shown and the page
                // change is kept.
                Assert.Equal(NUMBERED, Numbered(F, SOURCE).Lines);
                Assert.Empty(F.Messages);
                Assert.Equal(1, F.Get<TabControl>("BASIC_TAB").SelectedIndex);

                // Unnumbered, the lines are only trimmed and blank lines left out.
                F.Get<CheckBox>("Numeriši_Linije").Checked = false;
                // Back to page 0 first, so the next selection of page 1 is a real change and
                // numbers again with the new option.
                F.Get<TabControl>("BASIC_TAB").SelectedIndex = 0;
                // Each kept line loses its five-column indent; the label and the GOTO target stay
                // as written.
                Assert.Equal(new[] { ":L1: PRINT \"ČAS\"", "REM WAIT", "GOTO :L1:" }, Numbered(F, SOURCE).Lines);
            }
        }

        [Fact]
        public void MissingLabelOrWrongSyntaxIsToldWithItsBasicLineNumber()
        {
            using (Form F = new Form())
            {
                Numbered(F, "     GOTO :L9:");
                Assert.Equal(new[] { " Basic Line Number Error !:   Label reference :L9: is missing.   \n\n" }, F.Messages);
                // On a numbering error the page change is undone, leaving the source page shown.
                Assert.Equal(0, F.Get<TabControl>("BASIC_TAB").SelectedIndex);

                // The blank line gets no number: the wrong line is the third, 100 + 2 * 5.
                F.Messages.Clear();
                F.Get<NumericUpDown>("Broj_Prve_Linije").Value = 100;
                F.Get<NumericUpDown>("Korak").Value = 5;
                TextBox Text = Numbered(F, "     PRINT 1\r\n\r\n     X=1\r\n     Y=(2+)*3\r\n     END");
                Assert.Equal(new[] { " Sintaksna greška !: Sintaksna greška u programskoj liniji 110. " }, F.Messages);
                // The failing ')' of the wrong line is selected in the box Numbered returns.
                Assert.Equal(")", Text.SelectedText);
            }
        }

        [Fact]
        public void SpacesAndRemovedRemCommentsAreToldAsBytesSaved()
        {
            using (Form F = new Form())
            {
                F.Get<CheckBox>("Ukloni_Space_Karaktere").Checked = true;
                F.Get<CheckBox>("Ukloni_REM_Komentare").Checked = true;
                // Spaces: 2 + 2 + 2 outside the quotes; REM: "REMWAIT" (7) becomes ":" (1).
                Assert.Equal(new[] { "10PRINT\"ČAS 1\"", "20:", "30GOTO10" }, Numbered(F, SOURCE.Replace("ČAS", "ČAS 1")).Lines);
                // Both savings add up in one message: 6 + (7 - 1) = 12 bytes.
                Assert.Equal(new[] { " Obaveštenje o stepenu kompresije programskog koda :Programski kod je kraći za 12 bajtova.   \n" }, F.Messages);
            }
        }

        [Fact]
        public void TooLongLineIsMarkedAndTold()
        {
            using (Form F = new Form())
            {
                F.Get<NumericUpDown>("Maksimalno_Karaktera").Value = 16;
                // "10 END" has 6 characters and passes; "20 PRINT 1234567890" has 19, over 16, so
                // it gets the marker in front and is still kept.
                Assert.Equal(new[] { "10 END", "...DUŽINA...20 PRINT 1234567890" }, Numbered(F, "     END\r\n     PRINT 1234567890").Lines);
                Assert.Equal(new[] { " Greška - Prevelika dužina reda: Neki redovi imaju više od 16 karaktera." }, F.Messages);
            }
        }

        [Fact]
        public void SourceIsSavedAndLoadedAndTheNumberedDocumentSavedInYuscii()
        {
            string D = Form.New_Folder();
            using (Form F = new Form())
            {
                TextBox Text = F.Get<TextBox>("Izvorni_Program");
                Text.Text = SOURCE;
                // The save dialog takes the first path and the load dialog the second, so the
                // source goes round through one file.
                F.Answer(D + "/P.osnovni.txt", D + "/P.osnovni.txt");
                F.Call("Snimi_Osnovni_Dokument_OpcijaClick", null, EventArgs.Empty);
                Text.Clear();
                F.Call("Učitaj_Osnovni_Dokument_OpcijaClick", null, EventArgs.Empty);
                Assert.Equal(SOURCE_LINES, Text.Lines);

                Numbered(F, Text.Text);
                F.Answer(D + "/P.basic.txt");
                F.Call("Snimi_Numerisani_Dokument_OpcijaClick", null, EventArgs.Empty);
                // CR bytes are dropped before comparing, so the test holds for CRLF or LF endings;
                // the expected text has LF after every line, the last one too.
                Assert.Equal(Bytes(string.Join("\n", YUSCII) + "\n"), File.ReadAllBytes(D + "/P.basic.txt").Where(B => B != 13));
                Assert.Empty(F.Messages);
            }
        }

        [Fact]
        public void TapExportWritesSourceNumberedAndTapDocuments()
        {
            // A dot in a folder's name stays in the path.
            string D = Directory.CreateDirectory(Form.New_Folder() + "/v1.2").FullName;
            using (Form F = new Form())
            {
                Numbered(F, SOURCE);
                // The first dialog names the program with IGRA.txt; the second gives the tape
                // file.
                F.Answer(D + "/IGRA.txt", D + "/IGRA.basic.tap");
                Export(F);
                // Next to the tape the export writes the source and the numbered document, named
                // from IGRA with .osnovni.txt and .basic.txt, the dot in v1.2 left alone.
                Assert.Equal(SOURCE_LINES, File.ReadAllLines(D + "/IGRA.osnovni.txt"));
                Assert.Equal(YUSCII, File.ReadAllLines(D + "/IGRA.basic.txt", Form.WIN1251));
                // The tape is the program name padded with spaces to 10 characters, then each
                // numbered line ending in CR only.
                Assert.Equal(Bytes("IGRA      " + string.Concat(YUSCII.Select(L => L + "\r"))), File.ReadAllBytes(D + "/IGRA.basic.tap"));
                Assert.Empty(F.Messages);
            }
        }

        [Fact]
        public void TapExportNeedsYusciiAndAsksAgainForALongName()
        {
            string D = Form.New_Folder();
            using (Form F = new Form())
            {
                Numbered(F, SOURCE);
                F.Get<CheckBox>("BASIC_YUSCII_CODE_TABLE_CHECKBOX").Checked = false;
                Export(F);
                // With this option off the export gives exactly one message.
                Assert.StartsWith(" Greška !: YUSCII kodna strana mora biti selektovana", Assert.Single(F.Messages));

                F.Messages.Clear();
                F.Get<CheckBox>("BASIC_YUSCII_CODE_TABLE_CHECKBOX").Checked = true;
                // Three answers: the source name, a 13-character tape name that is refused and
                // asked for again, then ŽABA.
                F.Answer(D + "/IGRA.txt", D + "/PREDUGACKOIME.basic.tap", D + "/ŽABA.basic.tap");
                Export(F);
                Assert.Equal(new[] { " Greška !: Maksimalna dužina naziva programa je deset slova." }, F.Messages);
                // The refused name leaves no file; the accepted one is saved as ZABA, Ž becoming Z
                // in the file name.
                Assert.Equal(new[] { "IGRA.basic.txt", "IGRA.osnovni.txt", "ZABA.basic.tap" }, Files(D));
                // Inside the tape the Ž of the name is written as '_', and the name is padded to
                // 10 characters.
                Assert.Equal(Bytes("_ABA      "), File.ReadAllBytes(D + "/ZABA.basic.tap").Take(10));
            }
        }
    }
}
