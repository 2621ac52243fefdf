/*
 * Opens the foreign registered-letter settings window, and after InitializeComponent sets a new
 * PaczkaDoZagranicznaPoleconaUstawieniaViewModel as its DataContext.
 */
namespace DorvaTor.SELLO.DO_POCZTY
{
    /// <summary>
    /// The settings window of PaczkaDoZagranicznaPoleconaUstawieniaViewModel.
    /// </summary>
    public partial class PaczkaDoZagranicznaPoleconaUstawieniaView : DevExpress.Xpf.Core.DXWindow
    {
        public PaczkaDoZagranicznaPoleconaUstawieniaView()
        {
            InitializeComponent();
            DataContext = new PaczkaDoZagranicznaPoleconaUstawieniaViewModel();
        }
    }
}
