/*
 * Builds tapes directly: a machine code tape from address and byte lines, and a BASIC tape from
 * program text.
 */
using System.Linq;
using Xunit;

namespace ORAO_BASKET.Tests
{
    public class TapTests
    {
        [Fact]
        public void MachineCodeTapeHoldsNameAddressesAndEveryByteFromStartToEnd()
        {
            string Tape = new ASSEMBLER_TAP().TAP(new[] { "1000 A9", "1001 FF", "1004 80" }, "^AH       ");
            // Ten name bytes come first, then start $1000 and end $1004, low byte first, then one
            // byte per address. $1002 and $1003, absent from the input, come out as 00.
            Assert.Equal(new byte[] { 0x5E, 0x41, 0x48, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x00, 0x10, 0x04, 0x10, 0xA9, 0xFF, 0x00, 0x00, 0x80 }, Form.WIN1251.GetBytes(Tape));
        }

        [Fact]
        public void BasicTapeHoldsNameAndLinesEndedByCarriageReturn()
        {
            string Tape = new BASIC_TAP().TAP("10 PRINT \"A\"\r\n20 END\n", "PROGRAM   ");
            // Both \r\n and a lone \n end a line with a single \r.
            Assert.Equal("PROGRAM   10 PRINT \"A\"\r20 END\r", Tape);
            Assert.True(Form.WIN1251.GetBytes(Tape).All(B => B < 128));
        }
    }
}
