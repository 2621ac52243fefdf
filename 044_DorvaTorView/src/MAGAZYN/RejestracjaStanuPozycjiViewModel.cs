/*
 * Lets the user set the completion state of a list of items and save the result. The constructor
 * receives an updater and the items, and fills the list of states offered for manual change. Two
 * commands act on the selected item: one marks it completed with nothing missing, the other marks
 * it out of stock with its whole quantity missing. PrzedZapisem passes every displayed item, with
 * the logged-in user's id, to the updater and reports success when the updater returns a non-empty
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.MAGAZYN.STANY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.COMON;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;

namespace DorvaTor.View.MAGAZYN
{
    public class RejestracjaStanuPozycjiViewModel : UstawieniaViewModelBase
    {
        private IMagazynAktualizacjaPozycji _aktualizacjaPozycji;

        public RejestracjaStanuPozycjiViewModel(IMagazynAktualizacjaPozycji aktualizacjaPozycji,List<PozycjaKompletacji> pozycje)
        {
            _aktualizacjaPozycji = aktualizacjaPozycji;
            // The commands change the item objects held in this collection in place, and these
            // same objects are what PrzedZapisem hands to the updater.
            WyswietlonePozycje = pozycje.ToObservableCollection();
            DostepneStanyPozycji = StanyPozycjiKompletacjiZMagazynu.DoZmianyRecznej().ToObservableCollection();
        }

        #region Pozycje

        private ObservableCollection<PozycjaKompletacji> _wyswietlonePozycje;

        public ObservableCollection<PozycjaKompletacji> WyswietlonePozycje
        {
            get => _wyswietlonePozycje;
            set
            {
                if (Equals(_wyswietlonePozycje, value)) return;
                _wyswietlonePozycje = value;
                OnPropertyChanged(nameof(WyswietlonePozycje));
            }
        }

        private PozycjaKompletacji _wybranaPozycja;

        public PozycjaKompletacji WybranaPozycja
        {
            get => _wybranaPozycja;
            set
            {
                if (Equals(_wybranaPozycja, value)) return;
                _wybranaPozycja = value;
                // Both command getters build a new command on each read, so raising their names
                // makes bound controls fetch a command whose can-execute check sees the new
                // selection.
                OnPropertyChanged(nameof(OznaczJakoSkompletowane));
                OnPropertyChanged(nameof(OznaczJakoBrakTowaru));
                OnPropertyChanged(nameof(WybranaPozycja));
            }
        }

        #endregion

        #region Stany

        private ObservableCollection<StanKompletacjiPozycji> _dostepneStanyPozycji;

        public ObservableCollection<StanKompletacjiPozycji> DostepneStanyPozycji
        {
            get => _dostepneStanyPozycji;
            set
            {
                if (Equals(_dostepneStanyPozycji, value)) return;
                _dostepneStanyPozycji = value;
                OnPropertyChanged(nameof(DostepneStanyPozycji));
            }
        }

        public ICommand OznaczJakoSkompletowane {
            get {
                return new RelayCommand(OznaczJakoSkompletowaneExecute, CanOznaczJakoSkompletowaneExecute);
            }
        }

        public bool CanOznaczJakoSkompletowaneExecute() {
            return WybranaPozycja != null;
        }

        /// <summary>
        /// Meant to run only while an item is selected, which CanOznaczJakoSkompletowaneExecute
        /// checks; the missing quantity is reset to 0 whatever it was before.
        /// </summary>
        public void OznaczJakoSkompletowaneExecute() {
            WybranaPozycja.Stan = StanKompletacjiPozycji.Skompletowano;
            WybranaPozycja.IloscBrakujaca = 0;
        }

        public ICommand OznaczJakoBrakTowaru
        {
            get {
                return new RelayCommand(OznaczJakoBrakTowaruExecute, CanOznaczJakoBrakTowaruExecute);
            }
        }

        public bool CanOznaczJakoBrakTowaruExecute()
        {
            return WybranaPozycja != null;
        }

        public void OznaczJakoBrakTowaruExecute()
        {
            // For an item with Ilosc 5 this sets IloscBrakujaca to 5, the reverse of the completed
            // case, which sets it to 0.
            WybranaPozycja.IloscBrakujaca = WybranaPozycja.Ilosc;
            WybranaPozycja.Stan = StanKompletacjiPozycji.BrakTowaru;
        }

        #endregion

        #region Przed zapisem

        public override bool PrzedZapisem() {
            // The count of the list the updater returns decides the result: one or more entries
            // gives true, an empty list gives false.
            if (_aktualizacjaPozycji.ZapiszLubAktualizuj(WyswietlonePozycje.ToList(), AdminPrefs.Instance.GetIdZalogowanego()).Count > 0)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
