using System.Windows.Forms;
using Xunit;

namespace ORAO_BASKET.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithFiveTabsAndFilledExportDocuments()
        {
            using (Form F = new Form())
            {
                TabControl Tabs = F.Get<TabControl>("GLAVNI_TAB");
                Assert.Equal(5, Tabs.TabPages.Count);
                Assert.NotEmpty(F.Main.IMAGE_EXPORT_DOCUMENT.Text);
                Assert.Contains("DATA", F.Main.SPRITE_EXPORT_DOCUMENT.Text);
                Assert.Contains("DATA", F.Main.FONT_EXPORT_DOCUMENT.Text);
            }
        }
    }
}
