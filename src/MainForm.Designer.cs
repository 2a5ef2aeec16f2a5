// PLACEHOLDER - replaced by the designer helper
namespace ORAO_BASKET
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
        }
    }
}
