/*
 * Edits the current profile's dictionary of Czech Logistic delivery methods. The constructor loads
 * the stored settings and exposes their list as an observable collection. The add and remove
 * commands change only that collection and the selection. PrzedZapisem validates every entry
 * before writing the whole list back as XML. Wybrany decides whether removal is possible, so the
 * setters re-raise change notifications for the command properties that depend on it.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    public class SposobyDostawyCzechLogisticViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawien _bazaUstawien;
        private readonly SposobyDostawyCzechLogistic _ustawienia;
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;

        public SposobyDostawyCzechLogisticViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService, IWindowService windowService)
        {
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));

            // Loaded once here; this same object is filled and serialized in PrzedZapisem, so any
            // other data it holds is saved along with the edited list.
            _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<SposobyDostawyCzechLogistic>(RodzajUstawienia.CzechLogisticSposobyDostawy);
            Wyswietlone = _ustawienia.SposobyDostawy.ToObservableCollection();
            // An empty dictionary leaves Wybrany null, which disables Usun.
            Wybrany = Wyswietlone.FirstOrDefault();
        }

        private ObservableCollection<SposobDostawyCzechLogistic> _wyswietlone;

        public ObservableCollection<SposobDostawyCzechLogistic> Wyswietlone
        {
            get => _wyswietlone;
            set
            {
                if (Equals(_wyswietlone, value))
                    return;

                _wyswietlone = value;
                // The commands are new RelayCommand instances on each read, so raising their names
                // makes bindings fetch fresh commands whose CanExecute matches the current state.
                RaisePropertyChanged(nameof(DodajPredefiniowany));
                RaisePropertyChanged(nameof(DodajNowe));
                RaisePropertyChanged(nameof(Usun));
                RaisePropertyChanged(nameof(Wyswietlone));
            }
        }

        private SposobDostawyCzechLogistic _wybrany;

        public SposobDostawyCzechLogistic Wybrany
        {
            get => _wybrany;
            set
            {
                if (Equals(_wybrany, value))
                    return;

                _wybrany = value;
                RaisePropertyChanged(nameof(CzyWybraneMapowanie));
                RaisePropertyChanged(nameof(Usun));
                RaisePropertyChanged(nameof(Wybrany));
            }
        }

        public bool CzyWybraneMapowanie => Wybrany != null;

        public ICommand DodajPredefiniowany => new RelayCommand(DodajPredefiniowanyExecute, () => true);

        private void DodajPredefiniowanyExecute()
        {
            var wszystkieDostepne = PredefiniowaneSposobyDostawyCzechLogistic.Get()
                .JakoObiektyDoWyboruZPelnymiDanymi()
                .Cast<IObiektDoWyboru>() //uwaga potrzebna konwersja na Interfejs
                .ToList();

            var oknoWybory = new WybierzObiektViewModel("Wybierz predefiniowany sposób dostawy, który ma być dodany do słownika", wszystkieDostepne);
            _windowService.ShowWindow(oknoWybory, "Sposoby dostawy");

            // Nothing is added unless the selection window reports a saved choice.
            if (!oknoWybory.CzyZapisany)
                return;

            // The cast needs the chosen item to be an ObiektDoWyboru wrapping a
            // SposobDostawyCzechLogistic; anything else throws InvalidCastException.
            var obiekt = (SposobDostawyCzechLogistic)((ObiektDoWyboru)oknoWybory.WybranyObiekt).Obiekt;
            // Duplicates are judged by the Kod and Typ pair; answering Yes still adds a second
            // entry with the same pair.
            var czyJuzIstnieje = Wyswietlone.Where(x => x.Kod == obiekt.Kod && x.Typ == obiekt.Typ).ToList().Any();
            if (czyJuzIstnieje)
            {
                var wybor = _messageService.ShowQuestion($"Wpis o wybranym kodzie {obiekt.Kod} i typie {obiekt.Typ} już istnieje. Czy chcesz dodać kolejny?");
                if (wybor != MessageBoxResult.Yes)
                    return;
            }

            Wyswietlone.Add(obiekt);
            Wybrany = obiekt;
        }

        public ICommand DodajNowe => new RelayCommand(DodajNoweExecute, () => true);

        private void DodajNoweExecute()
        {
            // The user is meant to overwrite these placeholder texts; whether they pass is decided
            // by CzyBledy at save time.
            var obiekt = new SposobDostawyCzechLogistic()
            {
                Kod = $"wpisz kod uzyskany od PAXY",
                Nazwa = $"wpisz nazwę...",
                Typ = $"wpisz typ uzyskany od PAXY"
            };
            Wyswietlone.Add(obiekt);
            Wybrany = obiekt;
        }

        public ICommand Usun => new RelayCommand(UsunExecute, () => CzyWybraneMapowanie);

        private void UsunExecute()
        {
            var komunikat =
                $"Usuniecie sposobu dostawy ze słownika zablokuje możliwość jego użycia w programie, ale nie usunie referencji do słownika wskazanych w ustawieniach (np.: mapowaniach) - należy je ręcznie zmienić na inne lub usunąć. Czy na pewno chcesz usunąć rekord słownika dla kodu {Wybrany.Kod}?";

            var wybor = _messageService.ShowQuestion(komunikat);
            if (wybor != MessageBoxResult.Yes)
                return;

            // Removal only changes the in-memory collection, and nothing is stored until
            // PrzedZapisem runs; settings that refer to the code are left as they are, as the
            // question warns.
            Wyswietlone.Remove(Wybrany);
        }

        /// <summary>
        /// Stops at the first entry that reports errors, shows that entry's messages joined by line
        /// breaks and returns false, so nothing is written; otherwise the list replaces
        /// SposobyDostawy and the result of the profile update is returned.
        /// </summary>
        public override bool PrzedZapisem()
        {
            //Walidacja
            foreach (var mapowanie in  Wyswietlone)
                if (mapowanie.CzyBledy(out var bledy))
                {
                    _messageService.ShowError(Laczenie.ZlaczStringiEnter(bledy));
                    return false;
                }

            _ustawienia.SposobyDostawy = Wyswietlone.ToList();
            return _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.CzechLogisticSposobyDostawy, SerializacjaXml.SerializeObjectToString(_ustawienia));
        }
    }
}
