/*
 * View model for the WF-MAG to Raben conversion settings. The constructor fills the selectable
 * lists from dictionary values, the active packaging entries and two enums. It then loads the
 * saved settings from file and re-points stored selections to the matching list instances, so
 * bindings see items that belong to those lists. Each command passes one attribute mapping of
 * Ustawienia to a base-class configuration method and stores what comes back. PrzedZapisem writes
 * the settings back to file.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.WFMAG.VIEW;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.WFMAG.DO_RABEN
{
    public class WfMagDoRabenUstawieniaViewModel : UstawieniaWfMagViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly SlownikOpakowanRaben _slownikOpakowan;
        private WfMagDoRabenUstawienia _ustawienia;
        private ObservableCollection<RodzajPrzesylkiRaben> _dostepneRodzajePrzesylki;
        private ObservableCollection<TypProduktuRaben> _dostepneTypyProduktu;
        private ObservableCollection<WartoscSlownikaNazwaOpis> _dostepneTypyTowaru;
        private ObservableCollection<WartoscSlownikaNazwaOpis> _dostepneKodyIncoterm;
        private ObservableCollection<PozycjaSlownikaOpakowaniaRaben> _dostepneKodyOpakowan;

        /// <summary>
        /// Only the settings store and the packaging dictionary are null-checked; wwartosciSlownika
        /// is passed straight to SlownikiHelpers.GetNazwaOpis.
        /// </summary>
        public WfMagDoRabenUstawieniaViewModel(IWindowService windowService, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych, List<WartoscSlownika> wwartosciSlownika, SlownikOpakowanRaben slownikOpakowan) : base(windowService, messageService)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            _slownikOpakowan = slownikOpakowan ?? throw new ArgumentNullException(nameof(slownikOpakowan));
            DostepneKodyIncoterm = SlownikiHelpers.GetNazwaOpis(wwartosciSlownika, SlownikDefionowany.IncotermsRaben).ToObservableCollection<WartoscSlownikaNazwaOpis>();
            DostepneTypyTowaru = SlownikiHelpers.GetNazwaOpis(wwartosciSlownika, SlownikDefionowany.TypTowaruRaben).ToObservableCollection<WartoscSlownikaNazwaOpis>();
            DostepneKodyOpakowan = slownikOpakowan.GetAktywne().ToObservableCollection<PozycjaSlownikaOpakowaniaRaben>();
            DostepneRodzajePrzesylki = EnumExtension.GetObservableCollection<RodzajPrzesylkiRaben>();
            DostepneTypyProduktu = EnumExtension.GetObservableCollection<TypProduktuRaben>();

            // Loading must follow the filling of the lists, because the lookups below search those
            // lists for the stored IDs and codes.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<WfMagDoRabenUstawienia>(WfMagDoRabenUstawienia.NAZWA_PLIKU);
            if (Ustawienia.TypTowaru != null)
            {
                // The deserialized object is replaced by the list item with the same ID. If that
                // ID is no longer in the dictionary, FirstOrDefault returns null and the selection
                // is cleared.
                Ustawienia.TypTowaru = DostepneTypyTowaru.FirstOrDefault(x => x.ID == Ustawienia.TypTowaru.ID);
            }
            if (Ustawienia.KodIncoterm != null)
            {
                Ustawienia.KodIncoterm = DostepneKodyIncoterm.FirstOrDefault(x => x.ID == Ustawienia.KodIncoterm.ID);
            }
            if (Ustawienia.TypOpakowania != null)
            {
                // TypOpakowania holds a plain code string. It survives only if an active packaging
                // entry has the same code; otherwise it becomes an empty string. For example, a
                // saved code whose entry was deactivated loads as "".
                Ustawienia.TypOpakowania = DostepneKodyOpakowan.FirstOrDefault(x => x.Kod == Ustawienia.TypOpakowania)?.Kod ?? string.Empty;
            }
        }

        public WfMagDoRabenUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Assigning the same settings object raises no notifications.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;

                // notify
                OnPropertyChanged(nameof(UstawieniaWaga));
                // Every command property builds a new RelayCommand on each get. Raising change for
                // them makes bindings fetch commands again after the settings object is swapped.
                OnPropertyChanged(nameof(UstawieniaWymiary));
                OnPropertyChanged(nameof(UstawieniaOpisTowaru));
                OnPropertyChanged(nameof(UstawieniaReferencji));
                OnPropertyChanged(nameof(UstawieniaNumerFaktury));
                OnPropertyChanged(nameof(UstawieniaNumerWz));
                OnPropertyChanged(nameof(UstawieniaNumerZamowieniaOdbiorcy));
                OnPropertyChanged(nameof(UstawieniaInstrukcjaTransportu));
                OnPropertyChanged(nameof(UstawieniaInstrukcjaPodjecia));
                OnPropertyChanged(nameof(UstawieniaRodzajZabezpieczen));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// The list setters follow the same pattern: skip an equal value, otherwise store it and
        /// notify under the property's own name.
        /// </summary>
        public ObservableCollection<RodzajPrzesylkiRaben> DostepneRodzajePrzesylki
        {
            get => _dostepneRodzajePrzesylki;
            set
            {
                if (Equals(_dostepneRodzajePrzesylki, value)) return;
                _dostepneRodzajePrzesylki = value;

                // notify
                OnPropertyChanged(nameof(DostepneRodzajePrzesylki));
            }
        }

        public ObservableCollection<TypProduktuRaben> DostepneTypyProduktu
        {
            get => _dostepneTypyProduktu;
            set
            {
                if (Equals(_dostepneTypyProduktu, value)) return;
                _dostepneTypyProduktu = value;

                // notify
                OnPropertyChanged(nameof(DostepneTypyProduktu));
            }
        }

        public ObservableCollection<WartoscSlownikaNazwaOpis> DostepneTypyTowaru
        {
            get => _dostepneTypyTowaru;
            set
            {
                if (Equals(_dostepneTypyTowaru, value)) return;
                _dostepneTypyTowaru = value;

                // notify
                OnPropertyChanged(nameof(DostepneTypyTowaru));
            }
        }

        public ObservableCollection<WartoscSlownikaNazwaOpis> DostepneKodyIncoterm
        {
            get => _dostepneKodyIncoterm;
            set
            {
                if (Equals(_dostepneKodyIncoterm, value)) return;
                _dostepneKodyIncoterm = value;

                // notify
                OnPropertyChanged(nameof(DostepneKodyIncoterm));
            }
        }

        public ObservableCollection<PozycjaSlownikaOpakowaniaRaben> DostepneKodyOpakowan
        {
            get => _dostepneKodyOpakowan;
            set
            {
                if (Equals(_dostepneKodyOpakowan, value)) return;
                _dostepneKodyOpakowan = value;

                // notify
                OnPropertyChanged(nameof(DostepneKodyOpakowan));
            }
        }

        /// <summary>
        /// The current weight mapping goes to KonfiguracjaAtrybutowDokumentow restricted to
        /// real-number attributes, and its return value replaces the mapping. The can-execute
        /// delegate always returns true, so the command is never disabled.
        /// </summary>
        public ICommand UstawieniaWaga => new RelayCommand(() =>
        {
            Ustawienia.Waga = KonfiguracjaAtrybutowDokumentow(Ustawienia.Waga, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.LiczbaRzeczywista);
        }, () => true);

        public ICommand UstawieniaWymiary => new RelayCommand(() =>
        {
            // The generic window returns an object that is cast back to Wymiary. A null result
            // passes the cast and clears the dimensions, while any other type would throw
            // InvalidCastException.
            Ustawienia.Wymiary = (ModelSTD.COMMON.Wymiary)KonfiguracjaOknoGeneryczne(Ustawienia.Wymiary, "Wymiary", WindowService);
        }, () => true);

        public ICommand UstawieniaOpisTowaru => new RelayCommand(() =>
        {
            // This command and the ones below it configure text-type attributes, each writing the
            // result back to its own Ustawienia property.
            Ustawienia.OpisTowaru = KonfiguracjaAtrybutowDokumentow(Ustawienia.OpisTowaru, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.Tekst);
        }, () => true);

        public ICommand UstawieniaReferencji => new RelayCommand(() =>
        {
            Ustawienia.ReferencjaPrzesylki = KonfiguracjaAtrybutowDokumentow(Ustawienia.ReferencjaPrzesylki, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.Tekst);
        }, () => true);

        public ICommand UstawieniaNumerFaktury => new RelayCommand(() =>
        {
            Ustawienia.NumerFaktury = KonfiguracjaAtrybutowDokumentow(Ustawienia.NumerFaktury, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.Tekst);
        }, () => true);

        public ICommand UstawieniaNumerWz => new RelayCommand(() =>
        {
            Ustawienia.NumerWz = KonfiguracjaAtrybutowDokumentow(Ustawienia.NumerWz, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.Tekst);
        }, () => true);

        public ICommand UstawieniaNumerZamowieniaOdbiorcy => new RelayCommand(() =>
        {
            Ustawienia.NumerZamowieniaOdbiorcy = KonfiguracjaAtrybutowDokumentow(Ustawienia.NumerZamowieniaOdbiorcy, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.Tekst);
        }, () => true);

        public ICommand UstawieniaInstrukcjaTransportu => new RelayCommand(() =>
        {
            Ustawienia.InstrukcjaTransportu = KonfiguracjaAtrybutowDokumentow(Ustawienia.InstrukcjaTransportu, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.Tekst);
        }, () => true);

        public ICommand UstawieniaInstrukcjaPodjecia => new RelayCommand(() =>
        {
            Ustawienia.InstrukcjaPodjecia = KonfiguracjaAtrybutowDokumentow(Ustawienia.InstrukcjaPodjecia, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.Tekst);
        }, () => true);

        public ICommand UstawieniaRodzajZabezpieczen => new RelayCommand(() =>
        {
            Ustawienia.RodzajZabezpieczenia = KonfiguracjaAtrybutowDokumentow(Ustawienia.RodzajZabezpieczenia, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.Tekst);
        }, () => true);

        /// <summary>
        /// The whole settings object is written through the settings store, and the method always
        /// returns true, so saving is never blocked here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
