/*
 * Edits the ordered list of information kinds to be saved, held in Ustawienia.InformacjeDoZapisu,
 * and shows it as the separate collection WyswietloneInformacje. Adding and removing change the
 * settings list first and then rebuild the shown collection from it. Moving up or down works the
 * other way: it reorders the shown collection and copies it back into the settings, and
 * PrzedZapisem copies it back once more. The kinds offered for adding and the field types allowed
 * for each entry both come from the injected _obiekt. Field configuration is handed to
 * KonfiguracjaPolSubiektNexo.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.ZAPISYWANIE;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class ZapisywaneInformacjeUstawieniaViewModel : UstawieniaViewModelBase
    {
        private IObiektZapisywanyDoNexo _obiekt;
        private ISubiektNexoDefinicjePolWlasnych _definicjePol;
        private IMessageBoxService _messageService;
        private IWindowService _windowService;
        public ZapisywaneInformacjeUstawieniaViewModel(ZapisywaneInformacjeUstawienia ustawienia, IObiektZapisywanyDoNexo obiekt, ISubiektNexoDefinicjePolWlasnych definicjePol, IMessageBoxService messageService, IWindowService windowService)
        {
            _obiekt = obiekt;
            _definicjePol = definicjePol;
            _messageService = messageService;
            _windowService = windowService;
            // Ustawienia must be set before the next line, which reads its list to build the shown
            // collection.
            Ustawienia = ustawienia;
            WyswietloneInformacje = Ustawienia.InformacjeDoZapisu.ToObservableCollection();
            // The offered kinds come from _obiekt, not from the settings, so a kind already in the
            // list is still offered.
            DostepneInformacje = _obiekt.GetObslugiwane().ToObservableCollection();
        }

        private ZapisywaneInformacjeUstawienia _ustawienia;
        public ZapisywaneInformacjeUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                Notify(nameof(DodajInformacje));
                Notify(nameof(UsunInformacje));
                Notify(nameof(PrzeniesWyzej));
                Notify(nameof(PrzeniesNizej));
                Notify(nameof(Ustawienia));
            }
        }

        private ObservableCollection<ZapisywanaInformacja> _wyswietloneInformacje;
        public ObservableCollection<ZapisywanaInformacja> WyswietloneInformacje
        {
            get => _wyswietloneInformacje;
            set
            {
                if (Equals(_wyswietloneInformacje, value))
                {
                    return;
                }

                _wyswietloneInformacje = value;
                Notify(nameof(PrzeniesWyzej));
                Notify(nameof(PrzeniesNizej));
                Notify(nameof(WyswietloneInformacje));
            }
        }

        private ZapisywanaInformacja _wybranaInformacja;
        public ZapisywanaInformacja WybranaInformacja
        {
            get => _wybranaInformacja;
            set
            {
                if (Equals(_wybranaInformacja, value))
                {
                    return;
                }

                _wybranaInformacja = value;
                // Every command whose predicate reads the selection is announced, so bindings read
                // their getters again and get new RelayCommands to re-check.
                Notify(nameof(UsunInformacje));
                Notify(nameof(PrzeniesWyzej));
                Notify(nameof(PrzeniesNizej));
                Notify(nameof(KonfigurujPola));
                Notify(nameof(WybranaInformacja));
            }
        }

        private ObservableCollection<ZapisywanaInformacjaEnum> _dostepneInformacje;
        public ObservableCollection<ZapisywanaInformacjaEnum> DostepneInformacje
        {
            get => _dostepneInformacje;
            set
            {
                if (Equals(_dostepneInformacje, value))
                {
                    return;
                }

                _dostepneInformacje = value;
                Notify(nameof(DostepneInformacje));
            }
        }

        private ZapisywanaInformacjaEnum _wybranaInformacjaDoDodania;
        public ZapisywanaInformacjaEnum WybranaInformacjaDoDodania
        {
            get => _wybranaInformacjaDoDodania;
            set
            {
                // The enum is compared by value. Before any pick, this holds the enum's default
                // value, which DodajInformacje would then add.
                if (_wybranaInformacjaDoDodania == value)
                {
                    return;
                }

                _wybranaInformacjaDoDodania = value;
                Notify(nameof(DodajInformacje));
                Notify(nameof(WybranaInformacjaDoDodania));
            }
        }

        public ICommand DodajInformacje => new RelayCommand(DodajInformacjeExecute, CanDodajInformacjeExecute);
        public bool CanDodajInformacjeExecute()
        {
            // Always true: nothing checks for an existing entry of the same Rodzaj, so duplicates
            // can be added.
            return true;
        }
        public void DodajInformacjeExecute()
        {
            var nowaInformacja = new ZapisywanaInformacja()
            {
                Rodzaj = WybranaInformacjaDoDodania
            };
            // The settings list changes first and the shown collection is then rebuilt from it, so
            // the new entry appears last.
            Ustawienia.InformacjeDoZapisu.Add(nowaInformacja);
            WyswietloneInformacje = Ustawienia.InformacjeDoZapisu.ToObservableCollection();
        }

        public ICommand UsunInformacje => new RelayCommand(UsunInformacjeExecute, CanUsunInformacjeExecute);
        public bool CanUsunInformacjeExecute()
        {
            return WybranaInformacja != null;
        }
        public void UsunInformacjeExecute()
        {
            // Only a Yes answer removes the entry; any other answer leaves both lists unchanged.
            var wybor = _messageService.Show("Czy na pewno chcesz usunąć zapisywanie informacji?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (wybor == MessageBoxResult.Yes)
            {
                Ustawienia.InformacjeDoZapisu.Remove(WybranaInformacja);
                WyswietloneInformacje = Ustawienia.InformacjeDoZapisu.ToObservableCollection();
            }
        }

        public ICommand PrzeniesWyzej => new RelayCommand(PrzeniesWyzejExecute, CanPrzeniesWyzejExecute);
        public bool CanPrzeniesWyzejExecute()
        {
            // Disabled for the first item (index 0), when nothing is selected, and for an item not
            // in the list (IndexOf gives -1).
            return WybranaInformacja != null && WyswietloneInformacje.IndexOf(WybranaInformacja) > 0;
        }
        public void PrzeniesWyzejExecute()
        {
            int index = WyswietloneInformacje.IndexOf(WybranaInformacja);
            // Example: the item at index 2 moves to index 1 and the one above it takes index 2.
            // Move keeps the same object, so WybranaInformacja still points at it.
            WyswietloneInformacje.Move(index, index - 1);

            // The new order is copied back, because the shown ObservableCollection is a different
            // object from the settings list.
            Ustawienia.InformacjeDoZapisu = WyswietloneInformacje.ToList();
        }

        public ICommand PrzeniesNizej => new RelayCommand(PrzeniesNizejExecute, CanPrzeniesNizejExecute);
        public bool CanPrzeniesNizejExecute()
        {
            // Example with three items: indexes 0 and 1 pass, index 2 fails because 2 + 1 is not
            // below 3, and -1 fails the first test.
            return WybranaInformacja != null && WyswietloneInformacje.IndexOf(WybranaInformacja) >= 0 && WyswietloneInformacje.IndexOf(WybranaInformacja) + 1 < WyswietloneInformacje.Count();
        }
        public void PrzeniesNizejExecute()
        {
            int index = WyswietloneInformacje.IndexOf(WybranaInformacja);
            WyswietloneInformacje.Move(index, index + 1);

            Ustawienia.InformacjeDoZapisu = WyswietloneInformacje.ToList();
        }

        public ICommand KonfigurujPola => new RelayCommand(KonfigurujPolaExecute, CanKonfigurujPolaExecute);
        public bool CanKonfigurujPolaExecute()
        {
            return WybranaInformacja != null;
        }
        public void KonfigurujPolaExecute()
        {
            // The field types allowed for the chosen kind come from _obiekt and are passed on to
            // the configuration.
            List<TypPolaNexo> obslugiwaneTypyPol = _obiekt.GetObslugiwaneTypy(WybranaInformacja.Rodzaj);

            // The current fields are passed in, and the entry's fields are replaced by whatever
            // the configuration returns.
            WybranaInformacja.PolaDokumentow = KonfiguracjaPolSubiektNexo.UruchomKonfiguracje(WybranaInformacja.PolaDokumentow, _definicjePol, _windowService, obslugiwaneTypyPol);
        }

        /// <summary>
        /// Raises PropertyChanged for the named property (the base's OnPropertyChanged).
        /// </summary>
        private void Notify(string nazwaWlasciwosci)
        {
            OnPropertyChanged(nazwaWlasciwosci);
        }

        public override bool PrzedZapisem()
        {
            // Copies the shown order into the settings once more and always returns true.
            Ustawienia.InformacjeDoZapisu = WyswietloneInformacje.ToList();
            return true;
        }
    }
}
