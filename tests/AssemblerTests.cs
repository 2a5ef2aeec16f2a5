using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ORAO_BASKET.Tests
{
    public class AssemblerTests
    {
        /// <summary>
        /// The addresses are LDX $0400, DEX $0402, BNE $0403, JSR $0405, RTS $0408, :SUB: $0409,
        /// STA $040C and RTS $040F. :DATA: at $0410 holds 48 49 0A up to $0412, 19 bytes in all.
        /// </summary>
        const string PROGRAM =
            ":START ADDRESS: $0400\n:START: LDX #$05\n:LOOP: DEX\n\tBNE :LOOP:\n\tJSR :SUB:\n\tRTS\n" +
            ":SUB: LDA :DATA:\n\tSTA $6000\n\tRTS\n:DATA:\n\t\"HI\"\n\t$0A\n:END DATA:\n:END:";

        // Runs the ASSEMBLER tab as its UPDATE button does, with warnings ignored so that no
        // message box opens; Source must be right.
        static string[] Assemble(Form F, string Source, string Button)
        {
            F.Get<CheckBox>("IGNORE_WARNINGS").Checked = true;
            // The sources here use \n, and the text box takes CRLF lines as typed.
            F.Main.ASSEMBLER_IMPORT_DOCUMENT.Text = Source.Replace("\n", "\r\n");
            F.Get<RadioButton>(Button).Checked = true;
            F.Call("UPDATE_BUTTONClick", null, EventArgs.Empty);
            return F.Main.ASSEMBLER_EXPORT_DOCUMENT.Lines;
        }

        [Fact]
        public void CodeSyntaxGivesOpcodeAndBytesOfEveryAddressingMode()
        {
            // line, opcode, number of bytes, LL, HH, operand value
            string[,] Cases =
            {
                { "NOP ; comment", "EA", "1", "", "", "" },
                { "ASL A", "0A", "1", "", "", "" },
                { "LDA #$05", "A9", "2", "05", "", "05" },
                { "LDA $0a", "A5", "2", "0A", "", "0A" },
                { "LDA $0A,X", "B5", "2", "0A", "", "0A" },
                { "LDX $0A,Y", "B6", "2", "0A", "", "0A" },
                { "LDA $1234", "AD", "3", "34", "12", "1234" },
                { "LDA $1234,X", "BD", "3", "34", "12", "1234" },
                { "LDA $1234,Y", "B9", "3", "34", "12", "1234" },
                { "JMP ($1234)", "6C", "3", "34", "12", "1234" },
                { "LDA ($0A,X)", "A1", "2", "0A", "", "0A" },
                { "LDA ($0A),Y", "B1", "2", "0A", "", "0A" },
                { "BNE $0400", "D0", "2", "", "", "0400" },
                { ":GO: LDA :TAB:,Y", "B9", "3", "", "", ":TAB:" },
                { ":START ADDRESS: $0400", "", "0", "", "", "0400" },
                { "\t\"A;B\" ; text", "", "3", "", "", "413B42" },
                { "\t; comment only", "", "0", "", "", "" },
            };
            DISASSEMBLER Checker = new DISASSEMBLER();
            for (int i = 0; i < Cases.GetLength(0); i++)
            {
                // Operand width follows the number of hex digits: two give zero page, four give
                // absolute. A label operand takes three bytes, with its LL and HH left empty here.
                // Inside quotes ';' is data, so "A;B" gives the three bytes 41 3B 42.
                Disassembly D = Checker.Code_Syntax(Cases[i, 0]);
                Assert.Equal(" Syntax OK", D.Syntax_Ok);
                Assert.Equal(new[] { Cases[i, 1], Cases[i, 2], Cases[i, 3], Cases[i, 4], Cases[i, 5] },
                    new[] { D.Mnemonic_Opcode, D.Number_Of_Bytes, D.Operand_ADDRESS_LL_Byte, D.Operand_ADDRESS_HH_Byte, D.Operand_ADDRESS_Value });
            }
            // A branch to a label is Relative, not the absolute mode a label gives other
            // instructions.
            Assert.Equal("Relative", Checker.Code_Syntax("BNE :LOOP:").Mnemonic_ADDRESSing_Mode);
        }

        [Fact]
        public void CodeSyntaxRefusesWrongLines()
        {
            // The lines cover an unknown mnemonic, bad hex, a missing operand or address, and a
            // mode or operand width the instruction lacks. They also cover three digits, a label
            // with no instruction, a :DATA: label before code, lower-case mnemonics and two
            // strings on one line.
            string[] Wrong =
            {
                "LDA ($1234),Y", "XYZ", "LDA #$1G", "JMP", "STX $1234,X", "JMP $12", "LDA $123",
                ":LOOP:", ":LOOP: ; named nothing", ":START ADDRESS:", ":DATA: LDA #$01", "lda #$01", "\"AB\" \"CD\"",
            };
            DISASSEMBLER Checker = new DISASSEMBLER();
            foreach (string Line in Wrong)
            {
                Disassembly D = Checker.Code_Syntax(Line);
                // A blank Syntax_Ok must not pass as a refusal either, so both are excluded.
                Assert.False(D.Syntax_Ok == " Syntax OK" || D.Syntax_Ok.Trim() == string.Empty, Line);
            }
        }

        [Fact]
        public void HexDumpPlacesEveryByteOfTheProgram()
        {
            using (Form F = new Form())
            {
                // JSR :SUB: is 20 09 04, the address $0409 low byte first, and the string "HI" is
                // 48 49.
                Assert.Equal(new[]
                {
                    "0400 A2", "0401 05", "0402 CA", "0403 D0", "0404 FD", "0405 20", "0406 09", "0407 04", "0408 60", "0409 AD",
                    "040A 10", "040B 04", "040C 8D", "040D 00", "040E 60", "040F 60", "0410 48", "0411 49", "0412 0A",
                }, Assemble(F, PROGRAM, "ASSEMBLER_HEXDUMP_BUTTON"));
            }
        }

        [Fact]
        public void DisassemblerListsAddressBytesAndSource()
        {
            using (Form F = new Form())
            {
                // Each string character gets its own line, and :END DATA: is shown on the last
                // data byte even though it is written after it.
                Assert.Equal(new[]
                {
                    "0400  A2 05     :START: LDX #$05",
                    "0402  CA        :LOOP: DEX",
                    "0403  D0 FD     BNE :LOOP:",
                    "0405  20 09 04  JSR :SUB:",
                    "0408  60        RTS",
                    "0409  AD 10 04  :SUB: LDA :DATA:",
                    "040C  8D 00 60  STA $6000",
                    "040F  60        RTS",
                    "0410  48        :DATA: \"H\"",
                    "0411  49        \"I\"",
                    "0412  0A        :END DATA: $0A",
                }, Assemble(F, PROGRAM, "ASSEMBLER_DISASSEMBLER_BUTTON"));
            }
        }

        [Fact]
        public void BasicLoaderPokesTheBytesAndLinksToStart()
        {
            using (Form F = new Form())
            {
                F.Get<CheckBox>("IGNORE_WARNINGS").Checked = true;
                F.Get<CheckBox>("ASSEMBLER_SET_LINE_NUMBERS").Checked = true;
                F.Get<NumericUpDown>("ASSEMBLER_FIRST_LINE_NUMBER").Value = 10;
                F.Get<NumericUpDown>("ASSEMBLER_STEP").Value = 10;
                string[] Lines = Assemble(F, PROGRAM, "ASSEMBLER_BASIC_BUTTON");
                Assert.Equal(19, Lines.Length);
                Assert.Equal("40 FOR I = 1024 TO 1042", Lines[3].TrimEnd());
                Assert.Equal(new[] { "50 READ X", "60 POKE I,X", "70 NEXT I" }, new[] { Lines[4], Lines[5], Lines[6] });
                Assert.Equal(new[] { "110 LNK 1024", "120 END" }, new[] { Lines[10], Lines[11] });
                Assert.Equal(new[] { "160 DATA 162,5,202,208,253", "170 DATA 32,9,4,96,173", "180 DATA 16,4,141,0,96", "190 DATA 96,72,73,10" },
                    new[] { Lines[15], Lines[16], Lines[17], Lines[18] });
            }
        }

        [Fact]
        public void ForwardBranchAndIndexedLabelGetTheirBytes()
        {
            // :DATA: is at $040B, so LDA :DATA:,X is BD 0B 04. BEQ at $0405 reaches :DONE: at
            // $040A, 3 past $0407. BPL at $0408 goes back from $040A to $0402, -8 = F8.
            string Source = ":START ADDRESS: $0400\n:START: LDX #$01\n:LOOP: LDA :DATA:,X\n\tBEQ :DONE:\n\tDEX\n\tBPL :LOOP:\n" +
                            ":DONE: RTS\n:DATA:\n\t$00\n\t$07\n:END DATA:\n:END:";
            using (Form F = new Form())
            {
                Assert.Equal(new[]
                {
                    "0400 A2", "0401 01", "0402 BD", "0403 0B", "0404 04", "0405 F0", "0406 03", "0407 CA",
                    "0408 10", "0409 F8", "040A 60", "040B 00", "040C 07",
                }, Assemble(F, Source, "ASSEMBLER_HEXDUMP_BUTTON"));
            }
        }

        [Fact]
        public void SpriteAssemblerTextGivesTheSpriteHexDump()
        {
            string Code = "0,24,60,126,255,129,66,36";
            using (Form F = new Form())
            {
                string[] Lines = Assemble(F, new SPRITE_TO_ASSEMBLER().Convert_TO_ASSEMBLER(Code, "4096"), "ASSEMBLER_HEXDUMP_BUTTON");
                // Assembling the sprite's assembler text must give the same lines as the direct
                // sprite hex dump.
                Assert.Equal(new SPRITE_TO_HEXDUMP().Convert_TO_HEXDUMP(Code, "4096").Split('\n'), Lines);
            }
        }
        [Fact]
        public void OneByteDataBlockKeepsItsLabelAndAProgramWithoutStartIsNotLinked()
        {
            // There is no :START: and no :END:, and the one data byte sits at $0404, so LDA :DATA:
            // is AD 04 04.
            const string Source = ":START ADDRESS: $0400\n\tLDA :DATA:\n\tRTS\n:DATA:\n\t$0A\n:END DATA:";
            using (Form F = new Form())
            {
                Assert.Equal(new[] { "0400 AD", "0401 04", "0402 04", "0403 60", "0404 0A" }, Assemble(F, Source, "ASSEMBLER_HEXDUMP_BUTTON"));
                string[] Loader = Assemble(F, Source, "ASSEMBLER_BASIC_BUTTON");
                Assert.Contains("DATA 173,4,4,96,10", Loader.Last());
                // Without a :START: label the loader gets no LNK line.
                Assert.DoesNotContain(Loader, L => L.Contains("LNK"));
            }
        }

        [Fact]
        public void MissingLabelReferenceIsRefusedAndNothingIsExported()
        {
            string Source = ":START ADDRESS: $0400\n:START: LDA #$01\n\tJMP :NOWHERE:\n:END:";
            using (Form F = new Form())
            {
                // A label that is never defined stops the whole export, not just its own line.
                Assert.Empty(Assemble(F, Source, "ASSEMBLER_HEXDUMP_BUTTON"));
                Assert.NotEmpty(F.Messages);
                Assert.All(F.Messages, M => Assert.Equal(" Syntax Error !:   Missing LABEL error.   \n\n   Label reference :NOWHERE: is missing.   ", M));
                // The caret is put at the end of the line that names the label.
                Assert.Equal(Source.Replace("\n", "\r\n").IndexOf("\r\n:END:"), F.Main.ASSEMBLER_IMPORT_DOCUMENT.SelectionStart);
            }
        }

        [Fact]
        public void BackwardBranchReachesAtMost126Bytes()
        {
            // :LOOP: at $0401, the branch Distance bytes after it.
            Func<int, string> Back = Distance => ":START ADDRESS: $0400\n:START: NOP\n:LOOP: NOP\n" +
                string.Concat(Enumerable.Repeat("\tNOP\n", Distance - 1)) + "\tBNE :LOOP:\n\tRTS\n:END:";
            using (Form F = new Form())
            {
                // :LOOP: is at $0401 and the branch at $0401 + 126 = $047F, so the next address is
                // $0481. The offset $0401 - $0481 = -128 is written 80, at index 128.
                Assert.Equal("0480 80", Assemble(F, Back(126), "ASSEMBLER_HEXDUMP_BUTTON")[128]);
                Assert.Empty(F.Messages);
                // At 127 the offset would be -129, outside a signed byte, so nothing is exported.
                Assert.Empty(Assemble(F, Back(127), "ASSEMBLER_HEXDUMP_BUTTON"));
                Assert.NotEmpty(F.Messages);
                Assert.All(F.Messages, M => Assert.StartsWith(" Operand ADDRESS Value Error !:   Branching instruction relative ADDRESS is larger than 127.", M));
            }
        }
    }
}
