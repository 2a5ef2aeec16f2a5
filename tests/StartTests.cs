/*
 * Opens the main window and checks that it has five tabs and that the image, sprite and font
 * export documents are filled before any input. It also checks that the window title follows the
 * selected main tab.
 */
using System.Windows.Forms;
using Xunit;

namespace ORAO_BASKET.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithFiveTabsFilledExportDocumentsAndTheTitleFollowsTheTab()
        {
            using (Form F = new Form())
            {
                TabControl Tabs = F.Get<TabControl>("GLAVNI_TAB");
                Assert.Equal(5, Tabs.TabPages.Count);
                Assert.NotEmpty(F.Main.IMAGE_EXPORT_DOCUMENT.Text);
                Assert.Contains("DATA", F.Main.SPRITE_EXPORT_DOCUMENT.Text);
                Assert.Contains("DATA", F.Main.FONT_EXPORT_DOCUMENT.Text);
                // Index 3 is the sprite tab and index 0 the assembler tab.
                Tabs.SelectedIndex = 3;
                Assert.Equal(" ORAO   SPRITE   DESIGNER", F.Main.Text);
                Tabs.SelectedIndex = 0;
                Assert.Equal(" ORAO   MOS   6502   ASSEMBLER", F.Main.Text);
            }
        }
    }
}
