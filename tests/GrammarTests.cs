/*
 * Runs the "ORAO BASIC.egt" tables through GOLD's Parser to see which BASIC they accept. Generated
 * collects programs from the SPRITE, FONT and IMAGE converters plus a fixed loader. Each must
 * parse as written with labels, and again after Numbered turns labels into line numbers and every
 * space is removed. Hand-written programs check that keywords may run into names and that common
 * statements parse. Broken input must stop with a syntax or lexical error at a given zero-based
 * line and column.
 */
using System.Collections.Generic;
using System.Linq;
using GOLD;
using Xunit;

namespace ORAO_BASKET.Tests
{
    /// <summary>
    /// The GOLD stand-in (stubs/GOLD) with the "ORAO BASIC.egt" grammar: what BASIC it accepts and
    /// refuses, and how the engine reports errors.
    /// </summary>
    public class GrammarTests
    {
        /// <summary>
        /// One comma-separated list fed to every converter below, so each generated program gets
        /// DATA with negative, zero and byte-range values.
        /// </summary>
        const string Code = "12,0,255,-3,7,0,1,128";

        // The loader CREATE_BASIC_DOCUMENT writes for object code at 1024..1042 started at 1024.
        const string Loader = "REM *********************\nREM * Assembler program *\nREM *********************\n"
            + "FOR I = 1024 TO 1042 \nREAD X\nPOKE I,X\nNEXT I\nREM *   Start program   *\nLNK 1024\nEND\n"
            + "REM *        DATA       *\nDATA 162,5,202,169,0\nDATA 141,0,96";

        /// <summary>
        /// Each row is a label shown in the test name and the program text; one IMAGE_TO_BASIC
        /// serves all image rows.
        /// </summary>
        public static IEnumerable<object []> Generated()
        {
            IMAGE_TO_BASIC Image = new IMAGE_TO_BASIC();
            yield return new object [] { "sprite", new SPRITE_TO_BASIC().Convert_To_Basic(Code) };
            yield return new object [] { "font", new FONT_TO_BASIC().Convert_To_Basic(Code, "Font", "Upper case") };
            yield return new object [] { "letter", new FONT_TO_BASIC().Convert_To_Basic(Code, "Letter", "Lower case") };
            yield return new object [] { "image line", Image.Convert_To_Basic(Code, 16, 8, "NO", "", "LINE ARRAY", "WHITE") };
            yield return new object [] { "image byte", Image.Convert_To_Basic(Code, 16, 8, "NO", "", "BYTE ARRAY", "BLACK") };
            yield return new object [] { "image line basic", Image.Convert_To_Basic(Code, 16, 8, "YES", "BASIC", "LINE ARRAY", "BLACK") };
            yield return new object [] { "image byte basic", Image.Convert_To_Basic(Code, 16, 8, "YES", "BASIC", "BYTE ARRAY", "") };
            yield return new object [] { "image byte assembler", Image.Convert_To_Basic(Code, 16, 8, "YES", "ASSEMBLER", "BYTE ARRAY", "") };
            yield return new object [] { "assembler loader", Loader };
        }

        /// <summary>
        /// Opens Text in the engine and calls Parse until it accepts or returns any message whose
        /// name contains Error; all other messages just continue the loop. TokenRead only lets the
        /// loop start, and Where is the position where the engine stopped.
        /// </summary>
        static ParseMessage Check(string Text, out Position Where, Parser Engine = null)
        {
            if (Engine == null)
            {
                Engine = new Parser();
                Assert.True(Engine.LoadTables("ORAO BASIC.egt"));
            }
            Engine.Open(ref Text);
            ParseMessage Message = ParseMessage.TokenRead;
            while (Message != ParseMessage.Accept && !Message.ToString().Contains("Error"))
                Message = Engine.Parse();
            Where = Engine.CurrentPosition();
            return Message;
        }

        static void Accepted(string Program)
        {
            Position Where;
            // A CRLF is added so the last line ends like the others; on failure the assertion
            // shows the result, position and program.
            ParseMessage Message = Check(Program + "\r\n", out Where);
            Assert.True(Message == ParseMessage.Accept, Message + " at line " + Where.Line + ", column " + Where.Column + ":\n" + Program);
        }

        // Numbers the program as the IMAGE, SPRITE and FONT tabs do, from 10 by 10.
        static string Numbered(string Program)
        {
            using (Form F = new Form())
            {
                // The lines, first number 10, step 10 and a slot for the output; reflection writes
                // the out parameter back into Arguments[3] after Invoke.
                object [] Arguments = { Program.Split('\n'), 10, 10, null };
                // An empty returned string means numbering found no error.
                Assert.Equal(string.Empty, F.Call("Numeriši_Programske_Linije", Arguments));
                return string.Join("\r\n", (string [])Arguments[3]);
            }
        }

        [Theory]
        [MemberData(nameof(Generated))]
        public void EveryGeneratedProgramIsAcceptedAsWrittenWithLabels(string Kind, string Program)
        {
            Assert.NotEmpty(Kind);
            Accepted(Program);
        }

        [Theory]
        [MemberData(nameof(Generated))]
        public void EveryGeneratedProgramIsAcceptedNumberedAndWithoutSpaces(string Kind, string Program)
        {
            Assert.NotEmpty(Kind);
            // With every space removed, even inside strings, the program must still parse with no
            // space between tokens.
            Accepted(Numbered(Program).Replace(" ", ""));
        }

        [Fact]
        public void SpaceFreeLabelsAndKeywordsEndingNamesAreAccepted()
        {
            // Names run straight into keywords, as in IFJ<0THEN and FORD=LTO-1, and a label
            // opening a line may be followed at once by ':' as a separator.
            Accepted(":L1:IFJ<0THENGOSUB:L2::GOTO:L1:\n:L2:IFX=XS+WTHENY=Y-1:X=XS:M=1:DRAWX-1,Y\nFORD=LTO-1:POKEVA,ZP:NEXTD");
        }

        [Fact]
        public void UsualStatementsBlankLinesAndEmptyStatementsAreAccepted()
        {
            // Mixes LF and CRLF endings, empty statements after ::, a blank line, and a REM whose
            // ": PRINT" belongs to the comment.
            Accepted("10 LET A=1:B$=\"HI\"::\n\n20 PRINT \"A=\";A,B$;TAB(3);SPC(2);\r\n30 INPUT \"X\";X,Y$:INPUT Z(1)\n"
                + "40 DIM A(10),B$(2,3):ON X GOTO 10,20:ON X GOSUB 30\n50 IF NOT A>=1 AND B<>2 OR C THEN 10\n"
                + "60 IF A$=\"X\" GOTO 20:STOP:RUN:RUN 10:LIST 10-20:NEW:CONT:CLEAR:RESTORE:RETURN\n"
                + "70 DEF FN F(X)=-X^2*3+(X-1)/2:Y=FN F(2)\n80 PRINT PEEK(1)+INT(2.5)+ABS(-1)+RND(1)+SQR(4)+SIN(0)+LEN(A$)\n"
                + "90 A$=CHR$(65)+LEFT$(B$,1)+MID$(B$,1,1)+STR$(1E3)+RIGHT$(B$,1):X=VAL(A$):WAIT 1,2\n"
                + "100 REM ANYTHING : PRINT");
        }

        /// <summary>
        /// Line and column are zero-based and point at the failing token: past the end of an
        /// incomplete line, e.g. 13 for "10 FOR I=1 TO"; at X (8) in "10 PRNT X"; at the comma (11)
        /// in "20 GOSUB 10,20".
        /// </summary>
        [Theory]
        [InlineData("10 FOR I=1 TO", 0, 13)]
        [InlineData("PRINT (A", 0, 8)]
        [InlineData("GOTO", 0, 4)]
        [InlineData("POKE 1", 0, 6)]
        [InlineData("10 PRNT X", 0, 8)]
        [InlineData("10 X=1\r\n20 Y=(2+)*3", 1, 8)]
        [InlineData("10 X=1\n20 GOSUB 10,20", 1, 11)]
        public void BrokenLinesAreSyntaxErrorsAtTheFailingToken(string Program, int Line, int Column)
        {
            Position Where;
            Assert.Equal(ParseMessage.SyntaxError, Check(Program + "\r\n", out Where));
            Assert.Equal(Line, Where.Line);
            Assert.Equal(Column, Where.Column);
        }

        [Fact]
        public void AnUnknownCharacterIsALexicalErrorAtItsPlace()
        {
            Position Where;
            Assert.Equal(ParseMessage.LexicalError, Check("10 X=1\n20 Y=2 # 3\r\n", out Where));
            Assert.Equal(1, Where.Line);
            Assert.Equal(7, Where.Column);
        }

        [Fact]
        public void WithoutLoadedTablesParseReportsNotLoaded()
        {
            // A Parser with no tables gives NotLoadedError; a failed LoadTables returns false and
            // leaves it so.
            Parser Engine = new Parser();
            Position Where;
            Assert.Equal(ParseMessage.NotLoadedError, Check("10 END\r\n", out Where, Engine));
            Assert.False(Engine.LoadTables("missing.egt"));
            Assert.Equal(ParseMessage.NotLoadedError, Check("10 END\r\n", out Where, Engine));
        }
    }
}
