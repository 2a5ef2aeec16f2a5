/*
 * Drives the image tab of MainForm. Bmp writes a small 1-bpp BMP, Load answers the file dialog
 * with its path and calls the load handler, and results are read from IMAGE_EXPORT_DOCUMENT.
 * Changing an option control is enough to rebuild that document, so tests check a radio button or
 * check box and read it again. Data gathers the values of every DATA line, which is how bit order,
 * background, compression and numbering are compared. The saving tests answer the save dialogs and
 * check the text and tape files written.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace ORAO_BASKET.Tests
{
    public class ImageTests
    {
        // 16 x 4: three white rows, then 0001 1001 0000 0000 (1 = white).
        static readonly byte[] ROWS = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x19, 0x00 };
        /// <summary>
        /// The rows as data bytes: 0x19 becomes 152 (0x98), its bits reversed, because by default
        /// the leftmost pixel goes into bit 0.
        /// </summary>
        const string RASTER = "255,255,255,255,255,255,152,0";

        // Saves a 1-bpp BMP; Rows holds (W + 7) / 8 bytes per row, leftmost pixel in the top bit,
        // and a 0 bit has the colour Dark (black when not given).
        static string Bmp(string Folder, string Name, int W, int H, byte[] Rows, PixelFormat Format = PixelFormat.Format1bppIndexed, Color? Dark = null)
        {
            string P = Path.Combine(Folder, Name);
            using (Bitmap B = new Bitmap(W, H, Format))
            {
                // Palette entry 0 is the colour of 0 bits, so replacing it recolours every dark
                // pixel.
                if (Dark != null)
                {
                    ColorPalette Palette = B.Palette;
                    Palette.Entries[0] = Dark.Value;
                    B.Palette = Palette;
                }
                // Without Rows every bit stays 0, so the whole image has the dark colour.
                if (Rows != null)
                {
                    BitmapData D = B.LockBits(new Rectangle(0, 0, W, H), ImageLockMode.WriteOnly, Format);
                    for (int y = 0; y < H; y++)
                        Marshal.Copy(Rows, y * ((W + 7) / 8), D.Scan0 + y * D.Stride, (W + 7) / 8);
                    B.UnlockBits(D);
                }
                B.Save(P, ImageFormat.Bmp);
            }
            return P;
        }

        static void Load(Form F, string Path)
        {
            // The path is queued before the handler runs, so the open dialog it shows is answered
            // with it.
            F.Answer(Path);
            F.Call("LOAD_IMAGE_BUTTONClick", null, EventArgs.Empty);
        }

        static Form Loaded(string Dir)
        {
            Form F = new Form();
            Load(F, Bmp(Dir, "pic.bmp", 16, 4, ROWS));
            return F;
        }

        static string[] Doc(Form F) { return F.Main.IMAGE_EXPORT_DOCUMENT.Lines; }

        static string Data(Form F)
        {
            // Takes the field after "DATA" on each DATA line and joins them with commas, so
            // several DATA lines read as one list; a value list with a space would be cut short
            // here.
            return string.Join(",", Doc(F).Where(L => L.Contains(" DATA ")).Select(L => L.Split(' ')[2]));
        }

        static void Check(Form F, string Name)
        {
            ButtonBase B = F.Get<ButtonBase>(Name);
            // Radio buttons and check boxes are both turned on; any other control type fails the
            // cast.
            if (B is RadioButton R) R.Checked = true; else ((CheckBox)B).Checked = true;
        }

        [Fact]
        public void J12_LoadedBmpIsShownAndConverted()
        {
            using (Form F = Loaded(Form.New_Folder()))
            {
                Assert.Equal(new Size(16, 4), F.Get<PictureBox>("IMAGE_PICTUREBOX").Image.Size);
                Assert.Equal(RASTER, Data(F));
                Assert.Empty(F.Messages);
            }
        }

        [Fact]
        public void LoadRefusesOtherFormatsAndSizesWithAMessage()
        {
            string Dir = Form.New_Folder();
            using (Form F = Loaded(Dir))
            {
                Image Shown = F.Get<PictureBox>("IMAGE_PICTUREBOX").Image;
                // A 24-bpp image, a 256-pixel-wide and a 256-pixel-tall 1-bpp image, and a text
                // file named .bmp.
                string[] Wrong =
                {
                    Bmp(Dir, "colour.bmp", 8, 8, null, PixelFormat.Format24bppRgb),
                    Bmp(Dir, "wide.bmp", 256, 8, null), Bmp(Dir, "tall.bmp", 8, 256, null), Path.Combine(Dir, "text.bmp"),
                };
                File.WriteAllText(Wrong[3], "not an image");
                foreach (string P in Wrong)
                {
                    F.Messages.Clear();
                    // Each load must not throw, must give exactly one message starting "Image
                    // format error:", and must leave the shown image and its data as they were.
                    Exception E = Record.Exception(() => Load(F, P));
                    Assert.True(E == null, P + ": " + E);
                    Assert.True(F.Messages.Count == 1 && F.Messages[0].StartsWith("Image format error:"), P);
                    Assert.Same(Shown, F.Get<PictureBox>("IMAGE_PICTUREBOX").Image);
                    Assert.Equal(RASTER, Data(F));
                }
            }
        }

        [Fact]
        public void J13_BasicProgramIsNumberedByteArrayByDefault()
        {
            using (Form F = Loaded(Form.New_Folder()))
            {
                string[] L = Doc(F);
                // 21 lines numbered 10 to 210 by 10, the last holding all eight values in one DATA
                // line.
                Assert.Equal(21, L.Length);
                Assert.Equal(new[] { "10 REM *********************", "40 CLS", "50 W=2", "110 FOR I=0 TO 7", "130 POKE M+I,J" },
                    new[] { L[0], L[3], L[4], L[10], L[12] });
                Assert.Equal("210 DATA " + RASTER, L[20]);
            }
        }

        [Fact]
        public void BitNumberingAndBackgroundChooseTheData()
        {
            using (Form F = Loaded(Form.New_Folder()))
            {
                Check(F, "IMAGE_LSB_0");
                // With this option the last row's byte is 25 (0x19), the pixels in the BMP's own
                // order, the leftmost in the top bit.
                Assert.Equal("255,255,255,255,255,255,25,0", Data(F));
                Check(F, "IMAGE_CONVERSION_METHOD_LINE_ARRAY");
                // Rows become runs alternating white and black, starting with white: rows 1-3 give
                // 16 each, and 0001 1001 0000 0000 gives white 0, black 3, white 2, black 2, white
                // 1, black 8.
                Assert.Equal("16,16,16,0,3,2,2,1,8", Data(F));
                Assert.Contains("110 M=1", Doc(F));
                Check(F, "IMAGE_BACKGROUND_BLACK_BUTTON");
                // With a black background runs start with black, so each white row becomes 0,16
                // and row 4 loses its leading 0.
                Assert.Equal("0,16,0,16,0,16,3,2,2,1,8", Data(F));
                Assert.Contains("110 M=-1", Doc(F));
                // A grey pixel is not white, so it counts with the black ones.
                Load(F, Bmp(Form.New_Folder(), "grey.bmp", 8, 1, new byte[] { 0x0F }, Dark: Color.Gray));
                // Four grey 0-bit pixels then four white ones give two runs of 4 with the black
                // background still chosen.
                Assert.Equal("4,4", Data(F));
            }
        }

        [Fact]
        public void CompressionPacksRunsByTheChosenMethod()
        {
            string Dir = Form.New_Folder();
            using (Form F = Loaded(Dir))
            {
                Check(F, "IMAGE_COMPRESSION");
                // Six 255 bytes become the pair 255,6; 152 stays as it is and the single 0 becomes
                // 0,1.
                Assert.Equal("255,6,152,0,1", Data(F));
                Check(F, "BASIC_COMPRESSION_METHOD");
                // Here a negative count comes first: -6,255 stands for six 255s, while 152 and 0
                // are written alone.
                Assert.Equal("-6,255,152,0", Data(F));
                Check(F, "IMAGE_CONVERSION_METHOD_LINE_ARRAY");
                // The three equal rows of 16 become -3,16, and row 4 follows as its runs.
                Assert.Equal("-3,16,0,3,2,2,1,8", Data(F));
            }
        }

        // Lines are numbered First, First + Step, ...; every GOTO/GOSUB goes to one of them.
        static void AssertNumbered(Form F, int First, int Step)
        {
            string[] L = Doc(F);
            // For First 1000 and Step 5 the expected first fields are 1000, 1005, 1010 and so on.
            string[] N = L.Select((_, i) => (First + i * Step).ToString()).ToArray();
            Assert.Equal(N, L.Select(Line => Line.Split(' ')[0]));
            Assert.DoesNotContain(":L", string.Join("\n", L));
            // Every jump target must be one of the line numbers, so a label resolved to a wrong
            // number fails here.
            foreach (Match M in Regex.Matches(string.Join("\n", L), @"(GOTO|GOSUB) (\d+)"))
                Assert.Contains(M.Groups[2].Value, N);
        }

        [Fact]
        public void LineNumbersReplaceLabelsForEveryProgramAndFollowFirstNumberAndStep()
        {
            using (Form F = Loaded(Form.New_Folder()))
            {
                Check(F, "IMAGE_CONVERSION_METHOD_LINE_ARRAY");
                Assert.Contains("140 IF J=0 THEN M=-M:GOTO 200", Doc(F));
                AssertNumbered(F, 10, 10);
                Check(F, "IMAGE_COMPRESSION");
                Assert.Contains("150 IF J<0 THEN GOSUB 260:GOTO 210", Doc(F));
                AssertNumbered(F, 10, 10);
                Check(F, "IMAGE_CONVERSION_METHOD_BYTE_ARRAY");
                AssertNumbered(F, 10, 10);
                Check(F, "ASSEMBLER_COMPRESION_METHOD");
                Assert.Contains("IF J=255 OR J=0 THEN GOSUB", string.Join("\n", Doc(F)));
                AssertNumbered(F, 10, 10);
                F.Get<NumericUpDown>("IMAGE_FIRST_LINE_NUMBER").Value = 1000;
                F.Get<NumericUpDown>("IMAGE_STEP").Value = 5;
                AssertNumbered(F, 1000, 5);
                F.Get<CheckBox>("IMAGE_SET_LINE_NUMBERS").Checked = false;
                // Without numbers each line keeps the five-space label column, and labels such as
                // :L0: stay in the text.
                Assert.Equal("     REM *********************", Doc(F)[0]);
                Assert.Contains(":L0: NEXT I", Doc(F));
                Assert.Empty(F.Messages);
            }
        }

        [Fact]
        public void J14_HexDumpAndAssemblerStartAtTheDecimalAddress()
        {
            using (Form F = Loaded(Form.New_Folder()))
            {
                Check(F, "IMAGE_HEXDUMP_BUTTON");
                F.Get<NumericUpDown>("IMAGE_ASSEMBLER_DECIMAL_ADDRESS").Value = 8192;
                // The hex box follows the decimal address: 8192 is 2000 in hex.
                Assert.Equal("2000", F.Get<TextBox>("IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS").Text);
                string[] Bytes = { "FF", "FF", "FF", "FF", "FF", "FF", "98", "00" };
                // One line per byte: the four-digit address counting up from 0x2000, then the byte
                // in hex.
                Assert.Equal(Bytes.Select((B, i) => (0x2000 + i).ToString("X4") + " " + B), Doc(F));
                Check(F, "IMAGE_ASSEMBLER_BUTTON");
                // A start address line, an empty line, :DATA:, each byte on a tab-indented $ line,
                // then :END DATA:.
                Assert.Equal(new[] { ":START ADDRESS: $2000", "", ":DATA:" }.Concat(Bytes.Select(B => "\t$" + B)).Concat(new[] { ":END DATA:" }), Doc(F));
            }
        }

        [Fact]
        public void HexAddressIsTakenOnEnter()
        {
            using (Form F = Loaded(Form.New_Folder()))
            {
                Check(F, "IMAGE_HEXDUMP_BUTTON");
                TextBox Hex = F.Get<TextBox>("IMAGE_ASSEMBLER_HEXADECIMAL_ADDRESS");
                Hex.Text = "6000";
                Form.Raise(Hex, "OnKeyPress", new KeyPressEventArgs('\r'));
                // Enter takes the typed hex: 6000 is 24576, and the dump starts there.
                Assert.Equal(24576m, F.Get<NumericUpDown>("IMAGE_ASSEMBLER_DECIMAL_ADDRESS").Value);
                Assert.Equal("6000 FF", Doc(F)[0]);
                Hex.Text = "60G0";
                Form.Raise(Hex, "OnKeyPress", new KeyPressEventArgs('\r'));
                // A text that is not hex is refused on Enter: the box shows 6000 again and the
                // document is unchanged.
                Assert.Equal("6000", Hex.Text);
                Assert.Equal("6000 FF", Doc(F)[0]);
            }
        }

        [Fact]
        public void J15_ExportDocumentAndTapFilesAreSaved()
        {
            string Dir = Form.New_Folder();
            using (Form F = Loaded(Dir))
            {
                string Txt = Path.Combine(Dir, "pic.basic.txt");
                F.Answer(Txt);
                F.Call("IMAGE_SAVE_EXPORT_DOCUMENTClick", null, EventArgs.Empty);
                // The export document is saved as windows-1251 text, line for line.
                Assert.Equal(Doc(F), File.ReadAllLines(Txt, Form.WIN1251));

                // Only the base name is given; the tape is saved as pic.basic.tap.
                F.Answer(Path.Combine(Dir, "pic"));
                F.Call("IMAGE_SAVE_TAP_DOCUMENTClick", null, EventArgs.Empty);
                // The name padded to 10 characters, then each document line ending in CR.
                Assert.Equal("pic       " + string.Concat(Doc(F).Select(L => L + "\r")),
                    File.ReadAllText(Path.Combine(Dir, "pic.basic.tap"), Form.WIN1251));

                Check(F, "IMAGE_ASSEMBLER_BUTTON");
                F.Answer(Path.Combine(Dir, "pic"));
                F.Call("IMAGE_SAVE_TAP_DOCUMENTClick", null, EventArgs.Empty);
                // The padded name, then start address 0x1000 and end address 0x1007 (start + 8 -
                // 1), each low byte first, then the eight data bytes.
                Assert.Equal(Encoding.ASCII.GetBytes("pic       ").Concat(new byte[] { 0x00, 0x10, 0x07, 0x10, 255, 255, 255, 255, 255, 255, 0x98, 0 }),
                    File.ReadAllBytes(Path.Combine(Dir, "pic.assembler.tap")));
                Assert.Empty(F.Messages);
            }
        }

        [Fact]
        public void BasicTapIsRefusedWithoutLineNumbers()
        {
            string Dir = Form.New_Folder();
            using (Form F = Loaded(Dir))
            {
                F.Get<CheckBox>("IMAGE_SET_LINE_NUMBERS").Checked = false;
                F.Call("IMAGE_SAVE_TAP_DOCUMENTClick", null, EventArgs.Empty);
                // Without line numbers the BASIC tape is refused with exactly one message.
                Assert.StartsWith(" Error !: Basic line numbers must be set", Assert.Single(F.Messages));
            }
        }

        [Fact]
        public void TapNameLongerThanTenCharactersIsAskedAgain()
        {
            string Dir = Form.New_Folder();
            using (Form F = Loaded(Dir))
            {
                Check(F, "IMAGE_HEXDUMP_BUTTON");
                // ABCDEFGHIJK has 11 characters, so it is refused and asked for again; ŠAH is then
                // accepted.
                F.Answer(Path.Combine(Dir, "ABCDEFGHIJK"), Path.Combine(Dir, "ŠAH"));
                F.Call("IMAGE_SAVE_TAP_DOCUMENTClick", null, EventArgs.Empty);
                Assert.Equal(new[] { " Error !: Max length of TAP file name is ten characters." }, F.Messages);
                // Only one tape is written, named SAH, with Š written as S in the file name.
                Assert.Equal(new[] { Path.Combine(Dir, "SAH.assembler.tap") }, Directory.GetFiles(Dir, "*.tap"));
                // In the tape header Š is written as '^' and the name is padded to 10 characters.
                Assert.Equal("^AH       ", Encoding.ASCII.GetString(File.ReadAllBytes(Directory.GetFiles(Dir, "*.tap")[0]), 0, 10));
            }
        }
    }
}
