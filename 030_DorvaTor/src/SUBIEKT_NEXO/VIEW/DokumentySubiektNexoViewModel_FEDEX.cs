using DevExpress.Xpf.Grid;
using DorvaTor.SUBIEKT_NEXO.DO_FEDEX;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    /// <summary>
    /// Klasa odpowiedzialna za obsługę dzialań na danych operujących na bazie FedEx
    /// </summary>
    public partial class DokumentySubiektNexoViewModel : DorvaTor.View.COMMON.BASE.PanelBaseViewModel
    {

        /// <summary>
        /// Metoda wywoływana w celu edycji ustawień
        /// </summary>
        public void OtworzUstawieniaFedExExecute()
        {
            // The settings dialog gets the same window, message and session services as this
            // panel, so changes made there act on the current ERP session.
            UstawieniaDokumentSnDoFedExViewModel vm = new UstawieniaDokumentSnDoFedExViewModel(_windowService, _messageService, _subiekt);
            UstawieniaDokumentSnDoFedExView l = new UstawieniaDokumentSnDoFedExView(vm); 
            // ShowDialog blocks until the settings window closes; nothing is reloaded here
            // afterwards, so the panel keeps its cached settings.
            l.ShowDialog();
        }

        #region Eksport wybranego

        /// <summary>
        /// Komenda Eksport wybranego
        /// </summary>
        public ICommand EksportWybranegoDoFedEx => new RelayCommand(EksportWybranegoDoFedExExecute, CanEksportWybranegoDoFedExExecute);

        /// <summary>
        /// Metoda stwierdza czy można wykonać Eksport wybranego
        /// </summary>
        public bool CanEksportWybranegoDoFedExExecute() => WybranyDokument != null;

        /// <summary>
        /// Metoda wykonuje Eksport wybranego
        /// </summary>
        public void EksportWybranegoDoFedExExecute()
        {
            // The method is fixed to FedEx, so unlike the generic export no selection dialog is
            // shown and no parameter is parsed.
            var metoda = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.FedEx;
            // The second argument false means export without the editing step; the
            // list-preparation routine is chosen for the same method that is passed in, and the
            // two must stay matched.
            Eksportuj(
                WybranyDokument,
                false,
                _historia,
                metoda,
                _subiekt,
                _ustawieniaPoEksporcie,
                _messageService,
                _przedEksportem,
                _setKompletacja.UruchamiajPrzedEksportem,
                _przedEksportem.WstepnePrzygotowanieListu,
                GetPrzygotowanielistu(metoda));           
        }

        #endregion

        #region Eksport wybranego z edycją

        /// <summary>
        /// Komenda Eksport wybranego z edycją
        /// </summary>
        public ICommand EksportWybranegoDoFedExEdycja => new RelayCommand(EksportWybranegoDoFedExEdycjaExecute, CanEksportWybranegoDoFedExEdycjaExecute);

        /// <summary>
        /// Metoda stwierdza czy można wykonać Eksport wybranego z edycją
        /// </summary>
        public bool CanEksportWybranegoDoFedExEdycjaExecute() => WybranyDokument != null;

        /// <summary>
        /// Metoda wykonuje Eksport wybranego z edycją
        /// </summary>
        public void EksportWybranegoDoFedExEdycjaExecute()
        {
            var metoda = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.FedEx;
            // Same call as the plain FedEx export except for true, which turns on editing before
            // sending.
            Eksportuj(
                WybranyDokument,
                true,
                _historia,
                metoda,
                _subiekt,
                _ustawieniaPoEksporcie,
                _messageService,
                _przedEksportem,
                _setKompletacja.UruchamiajPrzedEksportem,
                _przedEksportem.WstepnePrzygotowanieListu,
                GetPrzygotowanielistu(metoda));
        }

        #endregion
    }
}
