/*
 * View model for library settings that wraps a UstawieniaBiblioteki and a list of storage-mode
 * labels for a choice list. The parameterised constructor fills the labels with the same texts
 * that SposobPrzechowaniaPlikowDoStringKonwerter converts, so a chosen label can convert back to
 * the enum. The parameterless constructor creates empty settings and an empty label list.
 * PrzedZapisem marks the settings as saved and always lets saving proceed.
 */
using DorvaTor.Model.BIBLIOTEKA;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.View.BIBLIOTEKA.VIEW
{
    public class UstawieniaBibliotekiViewModel : UstawieniaViewModelBase
    {

        #region Inicjalizacja
        public UstawieniaBibliotekiViewModel()
        {
            Ustawienia = new UstawieniaBiblioteki();
            SposobyPrzechowania = new ObservableCollection<string>(); 
        }

        public UstawieniaBibliotekiViewModel(UstawieniaBiblioteki ust)
        {
            Ustawienia = ust;
            // Each text must match a converter constant exactly, because ConvertBack compares with
            // ==. A changed label would convert to DoNothing.
            SposobyPrzechowania = new ObservableCollection<string>()
            {
                "W bazie i w archiwum",
                "Tylko w bazie",
                "Tylko w archiwum na dysku",
                "Nie przechowuj"
            };
        }
        #endregion
        
     
        #region Właściwości

        private ObservableCollection<string> _sposobyPrzechowania;

        public ObservableCollection<string> SposobyPrzechowania
        {
            get { return _sposobyPrzechowania; }
            set
            {
                if (Equals(_sposobyPrzechowania, value)) return;
                _sposobyPrzechowania = value;
                OnPropertyChanged(nameof(SposobyPrzechowania));
            }
        }

        private UstawieniaBiblioteki _ustawienia;

        public UstawieniaBiblioteki Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        private bool _czyZapisano;

        public bool CzyZapisano
        {
            get { return _czyZapisano; }
            set
            {
                if (_czyZapisano == value) return;
                _czyZapisano = value;
                OnPropertyChanged(nameof(CzyZapisano));
            }
        }

        /// <summary>
        /// The first call sets CzyZapisano and notifies. Later calls change nothing, since the
        /// setter returns early on an equal value.
        /// </summary>
        public override bool PrzedZapisem()
        {
            CzyZapisano = true;
            return true;
        }
        #endregion

    }
}
