using DevExpress.Xpf.Grid;
using DorvaTor.SUBIEKT_NEXO.DO_INPOST;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;



using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : DorvaTor.View.COMMON.BASE.PanelBaseViewModel
    {
        #region przetwarzanie W Inpost

        #region Operacje wyciągnięcia wybranego w Inpost kuriera
        /// <summary>
        /// Komenda przetwarzania dokumentu w Inpost
        /// </summary>
        public ICommand UstawieniaInpostKurier => new RelayCommand(UstawieniaInpostKurierExecute, CanUstawieniaInpostKurierExecute);

        /// <summary>
        /// Metoda stwierdza czy mozna wykonac przetwarzania dokumentu w Inpost
        /// </summary>
        public bool CanUstawieniaInpostKurierExecute() => true;

        /// <summary>
        /// Metoda przetwarzania dokumentu w Inpost
        /// </summary>
        public void UstawieniaInpostKurierExecute()
        {
            // Created without passing this panel's services or session, unlike the DHL and UPS
            // settings windows.
            SubiektNexoDoInpostKurierUstawieniaView v = new SubiektNexoDoInpostKurierUstawieniaView();
            // Modal; always enabled since no document is required.
            v.ShowDialog();
        }
        #endregion

        #endregion

    }
}
