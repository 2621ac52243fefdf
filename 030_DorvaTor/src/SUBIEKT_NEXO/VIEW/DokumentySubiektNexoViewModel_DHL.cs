using DevExpress.Xpf.Grid;
using DorvaTor.SUBIEKT_NEXO.DO_DHL;
using DorvaTor.View.COMMON;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : DorvaTor.View.COMMON.BASE.PanelBaseViewModel
    {
        #region przetwarzanie w dhl

        #region Operacje wyciągnięcia wybranego w dhl kuriera
        /// <summary>
        /// Komenda przetwarzania dokumentu w dhl
        /// </summary>
        public ICommand PrzetwarzanieDoDhl => new RelayCommand(PrzetwarzanieDoDhlExecute, CanPrzetwarzanieDoDhlExecute);

        /// <summary>
        /// Metoda stwierdza czy mozna wykonac przetwarzania dokumentu w dhl
        /// </summary>
        public bool CanPrzetwarzanieDoDhlExecute() => true;

        /// <summary>
        /// Metoda przetwarzania dokumentu w dhl
        /// </summary>
        public void PrzetwarzanieDoDhlExecute()
        {
            // The DHL settings view model takes message service before the session, an order that
            // differs from the UPS one; keep argument order when editing.
            SubiektNexoDoDhlUstawieniaViewModel vm = new SubiektNexoDoDhlUstawieniaViewModel(
                _windowService,
                _messageService,
                _subiekt);

            SubiektNexoDoDhlUstawieniaView v = new SubiektNexoDoDhlUstawieniaView(vm);
            // Modal dialog; closing it does not refresh any settings held by this panel.
            v.ShowDialog();
        }
        #endregion

        #endregion
    }
}
