/*
 * Lets the current profile's Sello completion settings (UstawieniaKompletacjiSello) be edited. The
 * constructor loads them from IBazaUstawien and lists every PoleKoduSello and
 * AkcjaPoZakonczeniuKompletacji value. It takes the external item field definitions from the
 * caller. If a location field was already stored, it is replaced with the matching instance from
 * that list. Two commands open sub-windows through IWindowService: one edits the excluding
 * expressions for notes, the other the popup window layout. PrzedZapisem shows an error through
 * IMessageBoxService and refuses to save when a location field is required but not chosen.
 * Otherwise it serializes the settings under SelloKompletacja.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.KONFIGURACJA;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SELLO.VIEW
{

  public class UstawieniaKompletacjiSelloViewModel : UstawieniaZBazyViewModelBase
    {
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;

        private UstawieniaKompletacjiSello _Ustawienia;
        public UstawieniaKompletacjiSello Ustawienia
        {
            get => _Ustawienia;
            set
            {
                if (Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                // Both commands read Ustawienia in their can-execute checks, so their change
                // notifications are raised when it is replaced.
                OnPropertyChanged(nameof(ZarzadzajWyrazeniamiWykluczajacymiNotatki));
                OnPropertyChanged(nameof(KonfiguracjaOknaZNotatkami));
                OnPropertyChanged();
            }
        }

        private ObservableCollection<PoleKoduSello> _DostepnePola;
        public ObservableCollection<PoleKoduSello> DostepnePola
        {
            get => _DostepnePola;
            set
            {
                if (Equals(_DostepnePola, value)) return;
                _DostepnePola = value;
                OnPropertyChanged();
            }
        }

        private ObservableCollection<AkcjaPoZakonczeniuKompletacji> _DostepneAkcje;
        public ObservableCollection<AkcjaPoZakonczeniuKompletacji> DostepneAkcje
        {
            get => _DostepneAkcje;
            set
            {
                if (Equals(_DostepneAkcje, value)) return;
                _DostepneAkcje = value;
                OnPropertyChanged();
            }
        }

        private ObservableCollection<DefinicjapPolaZewnetrznegoTowaruSello> _DostepnePolaZewnetrzne;
        public ObservableCollection<DefinicjapPolaZewnetrznegoTowaruSello> DostepnePolaZewnetrzne
        {
            get => _DostepnePolaZewnetrzne;
            set
            {
                if (Equals(_DostepnePolaZewnetrzne, value)) return;
                _DostepnePolaZewnetrzne = value;
                OnPropertyChanged();
            }
        }

        public ICommand ZarzadzajWyrazeniamiWykluczajacymiNotatki
        {
            get { return new RelayCommand(ZarzadzajWyrazeniamiWykluczajacymiNotatkiExecute, CanZarzadzajWyrazeniamiWykluczajacymiNotatkiExecute); }
        }
        public bool CanZarzadzajWyrazeniamiWykluczajacymiNotatkiExecute()
        {
            // Enabled only when note display settings exist and WykluczajWyrazeniami is on.
            // Ustawienia itself must be non-null here.
            return Ustawienia.UstawieniaWyswietlaniaNotatek != null && Ustawienia.UstawieniaWyswietlaniaNotatek.WykluczajWyrazeniami;
        }
        public void ZarzadzajWyrazeniamiWykluczajacymiNotatkiExecute()
        {
            // The editor starts from the current expression list. vm.CzyZapisany is read right
            // after ShowWindow returns, and the edited values are copied back as a new list only
            // when it is true.
            var vm = new ZarzadzanieListaWartosciViewModel(Ustawienia.UstawieniaWyswietlaniaNotatek.WyrazeniaWykluczajace);
            _windowService.ShowWindow(vm, "Wyrażenia wykluczające");
            if (vm.CzyZapisany)
                Ustawienia.UstawieniaWyswietlaniaNotatek.WyrazeniaWykluczajace = vm.WyswietloneWartosci.ToList();
        }

        public ICommand KonfiguracjaOknaZNotatkami
        {
            // The current window settings and a title are passed to KonfiguracjaOknoGeneryczne.
            // Its result is cast to UstawieniaOknaOstrzezenia and replaces the old value. The
            // command is enabled only while WyswietlajNotatkiJakoPopup is set.
            get { return new RelayCommand(() => { Ustawienia.NotatkiJakoPopupUstawieniaOkna = (UstawieniaOknaOstrzezenia)KonfiguracjaOknoGeneryczne(Ustawienia.NotatkiJakoPopupUstawieniaOkna, "Konfiguracja okna ostrzeżenia", _windowService); }, () => { return Ustawienia.WyswietlajNotatkiJakoPopup; }); }
        }

        public UstawieniaKompletacjiSelloViewModel(IBazaUstawien bazaUstawien,
                                                    IWindowService windowService,
                                                    List<DefinicjapPolaZewnetrznegoTowaruSello> polaZewnetrzne,
                                                    IMessageBoxService messageService)
        {
            // All three services are required, and a null one throws ArgumentNullException before
            // anything is loaded. Only polaZewnetrzne may be null.
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            Baza = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaKompletacjiSello>(RodzajUstawienia.SelloKompletacja);
            List<PoleKoduSello> dostepnePola = Enum.GetValues(typeof(PoleKoduSello)).Cast<PoleKoduSello>().ToList();
            DostepnePola = dostepnePola.ToObservableCollection();
            DostepneAkcje = Enum.GetValues(typeof(AkcjaPoZakonczeniuKompletacji)).Cast<AkcjaPoZakonczeniuKompletacji>().ToList().ToObservableCollection();
            // A null polaZewnetrzne becomes an empty collection, so the lookup below always has a
            // collection to search.
            DostepnePolaZewnetrzne = polaZewnetrzne?.ToObservableCollection() ?? new ObservableCollection<DefinicjapPolaZewnetrznegoTowaruSello>();

            if (Ustawienia.PoleZewnetrzneZLokalizacja != null)
            {
                // Replaces the stored field with the list entry that has the same Id, so the
                // setting and the list share one object. For example, a stored Id 5 with list Ids
                // 3 and 5 picks the list's entry 5. If no Id matches, the field becomes null, and
                // PrzedZapisem then blocks saving while PokazujLokalizacjeZPolaZewnetrznego is on.
                Ustawienia.PoleZewnetrzneZLokalizacja = DostepnePolaZewnetrzne.FirstOrDefault(x => x.Id == Ustawienia.PoleZewnetrzneZLokalizacja.Id);
            }
        }

        public override bool PrzedZapisem()
        {
            // A field is needed only when locations are taken from an external field. In that case
            // this returns false without writing to the store.
            if (Ustawienia.PokazujLokalizacjeZPolaZewnetrznego && Ustawienia.PoleZewnetrzneZLokalizacja == null)
            {
                _messageService.ShowError("Wybierz pole zewnętrzne towaru z którego ma być pobierana lokaizacja");
                return false;
            }
            // Returns the store's update result directly to the caller.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SelloKompletacja, Serializacja.SerializeObjectToString(Ustawienia));
        }
    }
}
