/*
 * View model for the shipment status check. It runs an AktualizacjaStatusow over shipments taken
 * from the history or from a given list. It subscribes to the checker's progress event and copies
 * its counters and shipment list into bindable properties each time that event fires, and once
 * more after the check starts. Each constructor leads to Uruchom, which owns the only checker
 * instance used by the stop command.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.View.COMMON;
using BazaDanychPP = DorvaTor.Model.Baza.BazaDanychPP;

namespace DorvaTor.View.PRZEWOZNIK.STATUSY.VIEWMODEL
{
    /// <summary>
    /// The checker is created in Uruchom and is read both by the progress refresh and by the stop
    /// command.
    /// </summary>
    public class AktualizacjaStatusowViewModel : UstawieniaViewModelBase
    {
        private AktualizacjaStatusow _aktualizacja;

        #region Propertisy

        /// <summary>
        /// The setters below raise PropertyChanged only when the value actually changes.
        /// </summary>
        private int _iloscListowDoSprawdzenia;

        public int IloscListowDoSprawdzenia
        {
            get => _iloscListowDoSprawdzenia;
            set
            {
                if (_iloscListowDoSprawdzenia == value) return;
                _iloscListowDoSprawdzenia = value;
                OnPropertyChanged(nameof(IloscListowDoSprawdzenia));
            }
        }

        private int _wszystkichPrzesylek;

        public int WszystkichPrzesylek
        {
            get => _wszystkichPrzesylek;
            set
            {
                if (_wszystkichPrzesylek == value) return;
                _wszystkichPrzesylek = value;
                OnPropertyChanged(nameof(WszystkichPrzesylek));
            }
        }

        private int _sprawdzonePrzesylki;

        public int SprawdzonePrzesylki
        {
            get => _sprawdzonePrzesylki;
            set
            {
                if (_sprawdzonePrzesylki == value) return;
                _sprawdzonePrzesylki = value;
                OnPropertyChanged(nameof(SprawdzonePrzesylki));
            }
        }

        private ObservableCollection<DaneListuDoWyswietlenia> _listaPrzesylekDoAktualizacji;

        /// <summary>
        /// Replaced with a new collection on every refresh, so a change is reported each time.
        /// </summary>
        public ObservableCollection<DaneListuDoWyswietlenia> ListaPrzesylekDoAktualizacji
        {
            get => _listaPrzesylekDoAktualizacji;
            set
            {
                if (Equals(_listaPrzesylekDoAktualizacji, value)) return;
                _listaPrzesylekDoAktualizacji = value;
                OnPropertyChanged(nameof(ListaPrzesylekDoAktualizacji));
            }
        }

        #endregion

        #region Komendy

        /// <summary>
        /// Holds the selected history record and notifies when it changes.
        /// </summary>
        private RekordHistorii _wybranaPozycja;

        public RekordHistorii WybranaPozycja
        {
            get => _wybranaPozycja;
            set
            {
                if (Equals(_wybranaPozycja, value)) return;
                _wybranaPozycja = value;
                OnPropertyChanged(nameof(WybranaPozycja));
            }
        }

        /// <summary>
        /// The getter builds a new RelayCommand on each read. The command is always enabled and
        /// asks the running checker to stop.
        /// </summary>
        public ICommand PrzerwijAktualizacje => new RelayCommand(
            PrzerwijAktualizacjeExecute, CanPrzerwijAktualizacjeExecute);

        private bool CanPrzerwijAktualizacjeExecute()
        {
            return true;
        }

        private void PrzerwijAktualizacjeExecute()
        {
            _aktualizacja.ZatrzymajSprawdzanie();
        }

        #endregion

        /// <summary>
        /// Takes the shipments to check from the history, using GetPrzesylkiDoAktualizacjiStatusu.
        /// </summary>
        public AktualizacjaStatusowViewModel(Historia historiaNadan, BazaDanychPP bazaDanychPp)
        {
            List<DaneListuDoWyswietlenia> przesylkiDoAktualizacji = historiaNadan.GetPrzesylkiDoAktualizacjiStatusu();
            Uruchom(historiaNadan, bazaDanychPp, przesylkiDoAktualizacji);
        }

        /// <summary>
        /// Checks only the shipments the caller supplies.
        /// </summary>
        public AktualizacjaStatusowViewModel(Historia historiaNadan, BazaDanychPP bazaDanychPp, List<DaneListuDoWyswietlenia> przesylkiDoAktualizacji)
        {
            Uruchom(historiaNadan, bazaDanychPp, przesylkiDoAktualizacji);
        }

        /// <summary>
        /// Subscribes to progress before SprawdzStatusy so that progress raised during the check
        /// reaches the view. It refreshes once more afterwards to show the state at that point. The
        /// history object is passed to the checker twice, for two of its parameters.
        /// </summary>
        private void Uruchom(Historia historiaNadan, BazaDanychPP bazaDanychPp, List<DaneListuDoWyswietlenia> przesylkiDoAktualizacji)
        {
            _aktualizacja = new AktualizacjaStatusow(historiaNadan, historiaNadan, bazaDanychPp);
            _aktualizacja.ZmianaPostepu += AktualizacjaOnZmianaPostepu;

            _aktualizacja.SprawdzStatusy(przesylkiDoAktualizacji);
            GetStanAktualizacji();
        }

        private void AktualizacjaOnZmianaPostepu(object sender, EventArgs eventArgs)
        {
            GetStanAktualizacji();
        }

        /// <summary>
        /// Copies all counters and a snapshot of the shipment list from the checker. A property
        /// notifies only if its value changed, apart from the list, which always does.
        /// </summary>
        private void GetStanAktualizacji()
        {
            IloscListowDoSprawdzenia = _aktualizacja.IloscListowDoSprawdzenia;
            WszystkichPrzesylek = _aktualizacja.WszystkichPrzesylek;
            SprawdzonePrzesylki = _aktualizacja.SprawdzonePrzesylki;
            ListaPrzesylekDoAktualizacji = new ObservableCollection<DaneListuDoWyswietlenia>(_aktualizacja.ListaPrzesylekDoAktualizacji);
        }

        /// <summary>
        /// Nothing needs validating, so saving always goes ahead.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
