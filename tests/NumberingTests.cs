/*
 * Checks two ways BASIC numbering can fail: a first line number whose later lines would pass
 * 63999, and a GOTO to a label no line defines. Each test expects exactly one message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ORAO_BASKET.Tests
{
    public class NumberingTests
    {
        [Fact]
        public void LineNumberPast63999LeavesTheProgramUnnumbered()
        {
            using (Form F = new Form())
            {
                // Counting up from 63900, later lines pass 63999. The export document keeps its
                // lines, but with five spaces where the numbers would stand.
                F.Get<NumericUpDown>("SPRITE_FIRST_LINE_NUMBER").Value = 63900;
                Assert.Equal(" Basic Line Number Error !:   Line number is greater than 63999.   \n\n   Check first line number and step value.   \n\n", F.Messages.Single());
                Assert.Equal("     REM *********************", F.Main.SPRITE_EXPORT_DOCUMENT.Lines[0]);
            }
        }

        [Fact]
        public void ReferenceToAMissingLabelKeepsTheSourceTabOpen()
        {
            using (Form F = new Form())
            {
                F.Get<TabControl>("GLAVNI_TAB").SelectedIndex = 1;
                TabControl Tabs = F.Get<TabControl>("BASIC_TAB");
                F.Get<TextBox>("Izvorni_Program").Text = ":L1: PRINT X\r\n     GOTO :L2:";
                // Moving to the second BASIC tab is refused while a label is missing, so the index
                // falls back to 0.
                Tabs.SelectedIndex = 1;
                Assert.Contains("Label reference :L2: is missing.", F.Messages.Single());
                Assert.Equal(0, Tabs.SelectedIndex);
            }
        }
    }
}
