/*
 * Edits the per-profile setting that links document completion states to action codes. The
 * constructor reads the current profile's setting from the settings store, copies its mappings
 * into an editable collection and preselects the first state open to manual change. The user types
 * a code and adds it for the selected state, or removes the selected mapping; these edits touch
 * only the collection. PrzedZapisem writes the collection back into the settings object,
 * serializes it to a string and stores it, returning the store's result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.STANY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.MAGAZYN;
using DorvaTor.Model.COMON;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.MAGAZYN
{
    [Serializable]
    public class UstawieniaAkcjiPoSkanowaniuListyViewModel : UstawieniaZBazyViewModelBase
    {
        public UstawieniaAkcjiPoSkanowaniuListyViewModel(IBazaUstawien bazaUstawien)
        {
            // Must be set before the next line, which reads the setting through Baza.
            Baza = bazaUstawien;

            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaAkcjiPoSkanowaniuListy>(RodzajUstawienia.SubiektGtMagazynAkcjePoSkanowaniuListy);
            #region Map

            // Edits go to this collection only; Ustawienia.KodyAkcjiDlaStanow keeps the loaded
            // list until PrzedZapisem copies the collection back.
            MapowaniaKodowAkcji = Ustawienia.KodyAkcjiDlaStanow.ToObservableCollection();

            #endregion

            #region Init vars

                DostepneStanyDokumentow = StanyDokumentuKompletacjiZMagazynu.DoZmianyRecznej().ToObservableCollection();
                // With an empty list of states FirstOrDefault yields the type's default value, and
                // that value is what a new mapping would get.
                WybranyStanKompletacjiDokumentu = DostepneStanyDokumentow.FirstOrDefault();
                
            #endregion
        }
        

        #region UstawieniaAkcjiPoSkanowaniu

        private UstawieniaAkcjiPoSkanowaniuListy _ustawienia;
        public UstawieniaAkcjiPoSkanowaniuListy Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }
        #endregion

        #region WybraneStanyDokumentow

        private ObservableCollection<StanKompletacjiDokumentu> _dostepneStanyDokumentow;

        public ObservableCollection<StanKompletacjiDokumentu> DostepneStanyDokumentow
        {
            get => _dostepneStanyDokumentow;
            set
            {
                if (Equals(_dostepneStanyDokumentow, value)) return;
                _dostepneStanyDokumentow = value;
                OnPropertyChanged(nameof(DostepneStanyDokumentow));
            }
        }

        private StanKompletacjiDokumentu _wybranyStanKompletacjiDokumentu;

        public StanKompletacjiDokumentu WybranyStanKompletacjiDokumentu
        {
            get => _wybranyStanKompletacjiDokumentu;
            set
            {
                if (_wybranyStanKompletacjiDokumentu == value) return;
                _wybranyStanKompletacjiDokumentu = value;
                // The command getter builds a new command on each read, so this notification hands
                // the view a command tied to current values.
                OnPropertyChanged(nameof(DodajMapowanieKoduAkcjiDlaStanu));
                OnPropertyChanged(nameof(WybranyStanKompletacjiDokumentu));
            }
        }

        #endregion

        #region WprowadzonyKod

        private string _wprowadzonyKod;

        public string WprowadzonyKod
        {
            get => _wprowadzonyKod;
            set
            {
                // Ordinal comparison: changing only letter case, such as "ab" to "AB", counts as a
                // change and raises notifications.
                if (string.Equals(_wprowadzonyKod, value, StringComparison.Ordinal)) return;
                _wprowadzonyKod = value;
                // Notifying the add command lets its can-execute check, which depends on this
                // text, be evaluated again.
                OnPropertyChanged(nameof(DodajMapowanieKoduAkcjiDlaStanu));
                OnPropertyChanged(nameof(WprowadzonyKod));
            }
        }

        #endregion

        #region MapowaniaKodowAkcji

        private ObservableCollection<MapowanieStanuKompletacjiDokumentuNaKodAkcji> _mapowanieKodowAkcji;

        public ObservableCollection<MapowanieStanuKompletacjiDokumentuNaKodAkcji> MapowaniaKodowAkcji
        {
            get => _mapowanieKodowAkcji;
            set
            {
                if (Equals(_mapowanieKodowAkcji, value)) return;
                _mapowanieKodowAkcji = value;
                OnPropertyChanged(nameof(DodajMapowanieKoduAkcjiDlaStanu));
                OnPropertyChanged(nameof(UsunMapowanieKoduAkcji));
                OnPropertyChanged(nameof(MapowaniaKodowAkcji));
            }
        }

        private MapowanieStanuKompletacjiDokumentuNaKodAkcji _wybraneMapowanieKodowAkcji;

        public MapowanieStanuKompletacjiDokumentuNaKodAkcji WybraneMapowanieKodowAkcji
        {
            get => _wybraneMapowanieKodowAkcji;
            set
            {
                if (Equals(_wybraneMapowanieKodowAkcji, value)) return;
                _wybraneMapowanieKodowAkcji = value;
                OnPropertyChanged(nameof(UsunMapowanieKoduAkcji));
                OnPropertyChanged(nameof(WybraneMapowanieKodowAkcji));
            }
        }

        public ICommand DodajMapowanieKoduAkcjiDlaStanu
        {
            get
            {
                return new RelayCommand(DodajMapowanieKoduAkcjiDlaStanuExecute, CanDodajMapowanieKoduAkcjiDlaStanuExecute);
            }
        }

        /// <summary>
        /// A null, empty or whitespace-only code such as "  " disables adding; there is no check
        /// for a code or state already mapped, so duplicates can be added.
        /// </summary>
        public bool CanDodajMapowanieKoduAkcjiDlaStanuExecute()
        {
            return !string.IsNullOrWhiteSpace(WprowadzonyKod);
        }

        public void DodajMapowanieKoduAkcjiDlaStanuExecute()
        {
            // The code is stored as typed, without trimming, so "  A1 " keeps its spaces.
            MapowaniaKodowAkcji.Add(new MapowanieStanuKompletacjiDokumentuNaKodAkcji() {Stan = WybranyStanKompletacjiDokumentu, KodAkcji = WprowadzonyKod});
            // Clearing the text disables the add command again until a new code is typed.
            WprowadzonyKod = string.Empty;
        }

        public ICommand UsunMapowanieKoduAkcji
        {
            get
            {
                return new RelayCommand(UsunMapowanieKoduAkcjiExecute, CanUsunMapowanieKoduAkcjiExecute);
            }
        }

        public bool CanUsunMapowanieKoduAkcjiExecute()
        {
            return WybraneMapowanieKodowAkcji != null;
        }

        public void UsunMapowanieKoduAkcjiExecute()
        {
            // Remove finds the item by the collection's equality; if it is not in the list nothing
            // changes.
            MapowaniaKodowAkcji.Remove(WybraneMapowanieKodowAkcji);
        }

        #endregion

        #region Przed zapisem

        public override bool PrzedZapisem()
        {
            // Copies the edited mappings into the settings object first, so the serialized string
            // below contains them.
            Ustawienia.KodyAkcjiDlaStanow = MapowaniaKodowAkcji.ToList();
            // The store's own bool result becomes the result of the save step.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektGtMagazynAkcjePoSkanowaniuListy,Serializacja.SerializeObjectToString(Ustawienia));
        }
        #endregion
    }
}
