/*
 * Opens the Paczkomaty settings window for Subiekt nexo as a modal dialog. The command is always
 * enabled.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.SUBIEKT_NEXO.DO_PACZKOMATY;
using DorvaTor.View.COMMON;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : DorvaTor.View.COMMON.BASE.PanelBaseViewModel
    {
        #region przetwarzanie paczkomaty

        #region Operacje wyciągnięcia wybranego z Paczkomata

        /// <summary>
        /// Komenda dokumentu
        /// </summary>
        public ICommand UstawieniaPaczkomaty => new RelayCommand(UstawieniaPaczkomatyExecute, CanUstawieniaPaczkomatyExecute);

        /// <summary>
        /// Metoda stwierdza czy mozna wykonac dokumentu
        /// </summary>
        public bool CanUstawieniaPaczkomatyExecute() => true;

        /// <summary>
        /// Metoda dokumentu
        /// </summary>
        public void UstawieniaPaczkomatyExecute()
        {
            // The view model receives only the window service and the Subiekt connection.
            SubiektNexoDoPaczkomatyUstawieniaViewModel vm =
                   new SubiektNexoDoPaczkomatyUstawieniaViewModel(
                            _windowService,
                            _subiekt);

            SubiektNexoDoPaczkomatyUstawieniaView v = new SubiektNexoDoPaczkomatyUstawieniaView(vm);
            // ShowDialog blocks until the settings window closes. Nothing is read back from it
            // afterwards.
            v.ShowDialog();
        }
        #endregion

        #endregion
    }
}
