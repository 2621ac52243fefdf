/*
 * Opens the dictionary control settings window with the currently available export methods. After
 * a save, it reloads those settings for the active profile into _ustSterowaniaSlownikiem, so later
 * code uses the new values.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    #region Sterowanie słownikiem

    public partial class DokumentySubiektNexoViewModel : DorvaTor.View.COMMON.BASE.PanelBaseViewModel // Sterowanie słownikiem
    {
        /// <summary>
        /// Komenda sterowanie słownikiem
        /// </summary>
        public ICommand UstawieniaSterowaniaSlownikiem => new RelayCommand(UstawieniaSterowaniaSlownikiemExecute, CanUstawieniaSterowaniaSlownikiemExecute);

        /// <summary>
        /// Metoda stwierdza czy można wykonać sterowanie słownikiem
        /// </summary>
        public bool CanUstawieniaSterowaniaSlownikiemExecute() => true;

        /// <summary>
        /// Metoda wykonuje sterowanie słownikiem
        /// </summary>
        public void UstawieniaSterowaniaSlownikiemExecute()
        {
            // The available export methods are copied into a list before being handed to the
            // window.
            var metodyEksportu = DostepneMetodyEksportu.ToList();
            UstawieniaSterowaniaSlownikiemViewModel vm = new UstawieniaSterowaniaSlownikiemViewModel(_bazaUstawien, _windowService, _messageService, metodyEksportu, _subiekt);
            // CzyZapisany is read as soon as ShowWindow returns, so the window's result must be
            // known by then.
            _windowService.ShowWindow(vm, "Sterowanie słownikiem");
            if (vm.CzyZapisany)
            {
                // Only a saved window reloads the settings from _bazaUstawien for the current
                // profile. A cancel keeps the previous _ustSterowaniaSlownikiem.
                _ustSterowaniaSlownikiem = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<DorvaTor.Model.SubiektNexo.USTAWIENIA.UstawieniaSterowaniaSlownikiem>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SubiektNexoSterowanieSlownikiem);
            }
        }
    }

    #endregion
}
