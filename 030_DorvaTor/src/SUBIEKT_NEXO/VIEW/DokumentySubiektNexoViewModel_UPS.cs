using DorvaTor.SUBIEKT_NEXO.DO_UPS;
using DorvaTor.View.COMMON;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : DorvaTor.View.COMMON.BASE.PanelBaseViewModel
    {
        #region przetwarzanie w ups

        /// <summary>
        /// Komenda ustawień przetwarzania dokumentu w UPS
        /// </summary>
        public ICommand PrzetwarzanieDoUps => new RelayCommand(PrzetwarzanieDoUpsExecute, CanPrzetwarzanieDoUpsExecute);

        /// <summary>
        /// Metoda stwierdza czy mozna otworzyc ustawienia UPS
        /// </summary>
        public bool CanPrzetwarzanieDoUpsExecute() => true;

        /// <summary>
        /// Metoda otwiera okno ustawień UPS
        /// </summary>
        public void PrzetwarzanieDoUpsExecute()
        {
            // This settings window needs no selected document, which is why its can-execute always
            // returns true.
            var vm = new SubiektNexoDoUpsUstawieniaViewModel(_windowService, _subiekt, _messageService);
            var okno = new SubiektNexoDoUpsUstawieniaView(vm);
            // Modal: the panel is blocked until the UPS settings window closes.
            okno.ShowDialog();
        }

        #endregion
    }
}
