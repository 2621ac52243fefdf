/*
 * Edits the Olza Logistic delivery-method dictionary held in the current profile's settings. The
 * constructor loads the settings through the factory, copies the methods into an observable
 * collection and selects the first one. DodajNowe and Usun change only that collection.
 * PrzedZapisem copies it back into the loaded settings object, serializes the whole object to XML
 * and stores it under OlzaSposobyDostawy, returning whether the update succeeded.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.OLZA
{
    /// <summary>
    /// Edits the Olza Logistic delivery-method dictionary of the current profile; the edited list
    /// is written back only in PrzedZapisem.
    /// </summary>
    public class SposobyDostawyOlzaLogisticViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawien _bazaUstawien;
        /// <summary>
        /// Loaded once at construction; PrzedZapisem replaces only its SposobyDostawy, so any other
        /// values the object carries are written back as they were loaded.
        /// </summary>
        private readonly SposobyDostawyOlzaLogistic _ustawienia;
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;

        public SposobyDostawyOlzaLogisticViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService, IWindowService windowService)
        {
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));

            _ustawienia = SposobyDostawyOlzaLogisticFactory.Get(_bazaUstawien);
            Wyswietlone = _ustawienia.SposobyDostawy.ToObservableCollection();
            // Null when the dictionary is empty, which leaves Usun disabled.
            Wybrany = Wyswietlone.FirstOrDefault();
        }

        private ObservableCollection<SposobDostawyOlzaLogistic> _wyswietlone;

        public ObservableCollection<SposobDostawyOlzaLogistic> Wyswietlone
        {
            get => _wyswietlone;
            set
            {
                if (Equals(_wyswietlone, value))
                    return;

                _wyswietlone = value;
                // The commands are new objects on every read, so raising their names makes the
                // bindings fetch fresh ones.
                RaisePropertyChanged(nameof(DodajNowe));
                RaisePropertyChanged(nameof(Usun));
                RaisePropertyChanged(nameof(Wyswietlone));
            }
        }

        private SposobDostawyOlzaLogistic _wybrany;

        public SposobDostawyOlzaLogistic Wybrany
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

        /// <summary>
        /// Always executable; a new RelayCommand is built on each get.
        /// </summary>
        public ICommand DodajNowe => new RelayCommand(DodajNoweExecute, () => true);

        private void DodajNoweExecute()
        {
            // The code and name are placeholders for the user to overwrite; the new entry is
            // selected at once so it can be edited.
            var obiekt = new SposobDostawyOlzaLogistic()
            {
                Kod = $"wpisz kod uzyskany od Olza Logistic",
                Nazwa = $"wpisz nazwę..."
            };
            Wyswietlone.Add(obiekt);
            Wybrany = obiekt;
        }

        /// <summary>
        /// Enabled only while an entry is selected.
        /// </summary>
        public ICommand Usun => new RelayCommand(UsunExecute, () => CzyWybraneMapowanie);

        private void UsunExecute()
        {
            var komunikat =
                $"Usunięcie sposobu dostawy ze słownika zablokuje możliwość jego użycia w programie, ale nie usunie referencji do słownika wskazanych w ustawieniach (np.: mapowaniach) - należy je ręcznie zmienić na inne lub usunąć. Czy na pewno chcesz usunąć rekord słownika dla kodu {Wybrany.Kod}?";

            // Only an explicit Yes removes the entry; any other answer leaves the list unchanged.
            var wybor = _messageService.ShowQuestion(komunikat);
            if (wybor != MessageBoxResult.Yes)
                return;

            Wyswietlone.Remove(Wybrany);
        }

        public override bool PrzedZapisem()
        {
            // The settings take a copy of the collection's current contents, including entries
            // added or removed in this window.
            _ustawienia.SposobyDostawy = Wyswietlone.ToList();
            // Returns the result of the profile update, so a failed write returns false to the
            // base class.
            return _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.OlzaSposobyDostawy, SerializacjaXml.SerializeObjectToString(_ustawienia));
        }
    }
}
