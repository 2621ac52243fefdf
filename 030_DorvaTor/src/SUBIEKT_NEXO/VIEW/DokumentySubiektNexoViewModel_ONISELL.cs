using DevExpress.Xpf.Grid;
using DorvaTor.SUBIEKT_NEXO.DO_ONISELL;

using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;


using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : DorvaTor.View.COMMON.BASE.PanelBaseViewModel
    {
        #region przetwarzanie W Omnisell

        #region Operacje wyciągnięcia wybranego w Omnisell kuriera
        /// <summary>
        /// Komenda przetwarzania dokumentu w Omnisell
        /// </summary>
        public ICommand UstawieniaOmnisell => new RelayCommand(UstawieniaOmnisellExecute, CanUstawieniaOmnisellExecute);

        /// <summary>
        /// Metoda stwierdza czy mozna wykonac przetwarzania dokumentu w Omnisell
        /// </summary>
        public bool CanUstawieniaOmnisellExecute() => true;

        /// <summary>
        /// Metoda przetwarzania dokumentu w Omnisell
        /// </summary>
        public void UstawieniaOmnisellExecute()
        {
            // This view is built without a view model from the panel, so it receives none of the
            // panel's services or session.
            SubiektNexoDoOmnisellUstawieniaView v = new SubiektNexoDoOmnisellUstawieniaView();
            // Modal; always enabled because it does not depend on a selected document.
            v.ShowDialog();
        }
        #endregion

        #endregion
    }
}
