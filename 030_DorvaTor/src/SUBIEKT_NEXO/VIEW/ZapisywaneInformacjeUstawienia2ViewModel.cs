/*
 * WPF view model for editing the ordered list of information items that a settings object saves
 * into nexo. The constructor copies Ustawienia.InformacjeDoZapisu into the displayed collection
 * and loads the kinds the target object supports. Add and remove change the settings list and then
 * rebuild the displayed collection from it. The move commands work the other way round: they
 * reorder the displayed collection and copy it back into the settings. Command properties return a
 * fresh RelayCommand on every read, so setters raise change notifications for those properties to
 * make bindings re-read them and re-check whether each command can run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model;
using DorvaTor.View;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model.SubiektNexo;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.ZAPISYWANIE;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class ZapisywaneInformacjeUstawienia2ViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// _obiekt supplies the available kinds and the types for field configuration,
        /// _definicjePol and _windowService are passed on to the field configuration window, and
        /// _messageService asks for confirmation before a removal.
        /// </summary>
        private IObiektZapisywanyDoNexo2 _obiekt;
        private ISubiektNexoDefinicjePolWlasnych _definicjePol;
        private IMessageBoxService _messageService;
        private IWindowService _windowService;

        public ZapisywaneInformacjeUstawienia2ViewModel(ZapisywaneInformacjeUstawienia2 ustawienia, IObiektZapisywanyDoNexo2 obiekt, ISubiektNexoDefinicjePolWlasnych definicjePol, IMessageBoxService messageService, IWindowService windowService)
        {
            _obiekt = obiekt;
            _definicjePol = definicjePol;
            _messageService = messageService;
            _windowService = windowService;


            Ustawienia = ustawienia;

            // The displayed collection is a separate collection instance. The settings list stays
            // the source for add and remove, which rebuild the display from it.
            WyswietloneInformacje = Ustawienia.InformacjeDoZapisu.ToObservableCollection();
            DostepneInformacje = _obiekt.GetObslugiwane().ToObservableCollection();

            // Preselects the first available kind so the add command is usable immediately. With
            // no supported kinds, WybranaInformacjaDoDodania keeps its default value.
            if (DostepneInformacje.Any())
            {
                WybranaInformacjaDoDodania = DostepneInformacje.First();
            }
        }


        private ZapisywaneInformacjeUstawienia2 _ustawienia;
        public ZapisywaneInformacjeUstawienia2 Ustawienia
        {
            get
            {
                return _ustawienia;
            }

            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                OnPropertyChanged(() => Ustawienia);
                // Replacing the settings changes what every command acts on, so all command
                // properties are re-announced and fetched again by the view.
                OnPropertyChanged(() => DodajInformacje);
                OnPropertyChanged(() => UsunInformacje);
                OnPropertyChanged(() => PrzeniesWyzej);
                OnPropertyChanged(() => PrzeniesNizej);
            }
        }

        private ObservableCollection<ZapisywanaInformacja2> _wyswietloneInformacje;
        public ObservableCollection<ZapisywanaInformacja2> WyswietloneInformacje
        {
            get
            {
                return _wyswietloneInformacje;
            }

            set
            {
                if (Equals(_wyswietloneInformacje, value))
                {
                    return;
                }

                _wyswietloneInformacje = value;
                // The move commands depend on positions in this collection, so assigning a rebuilt
                // collection refreshes them.
                OnPropertyChanged(() => PrzeniesWyzej);
                OnPropertyChanged(() => PrzeniesNizej);
                OnPropertyChanged(() => WyswietloneInformacje);
            }
        }


        private ZapisywanaInformacja2 _wybranaInformacja;
        public ZapisywanaInformacja2 WybranaInformacja
        {
            get
            {
                return _wybranaInformacja;
            }

            set
            {
                if (Equals(_wybranaInformacja, value))
                {
                    return;
                }

                // Remove, both moves and field configuration all require a selection, so each is
                // re-announced when the selection changes.
                _wybranaInformacja = value;
                OnPropertyChanged(() => UsunInformacje);
                OnPropertyChanged(() => PrzeniesWyzej);
                OnPropertyChanged(() => PrzeniesNizej);
                OnPropertyChanged(() => KonfigurujPola);
                OnPropertyChanged(() => WybranaInformacja);
            }
        }


        private ObservableCollection<ZapisywanaInformacjaEnum> _dostepneInformacje;
        public ObservableCollection<ZapisywanaInformacjaEnum> DostepneInformacje
        {
            get
            {
                return _dostepneInformacje;
            }

            set
            {
                if (Equals(_dostepneInformacje, value))
                {
                    return;
                }

                _dostepneInformacje = value;
                OnPropertyChanged(() => DostepneInformacje);
            }
        }


        private ZapisywanaInformacjaEnum _wybranaInformacjaDoDodania;
        public ZapisywanaInformacjaEnum WybranaInformacjaDoDodania
        {
            get
            {
                return _wybranaInformacjaDoDodania;
            }

            set
            {
                if (_wybranaInformacjaDoDodania == value)
                {
                    return;
                }

                _wybranaInformacjaDoDodania = value;
                OnPropertyChanged(() => DodajInformacje);
                OnPropertyChanged(() => WybranaInformacjaDoDodania);
            }
        }


        public ICommand DodajInformacje
        {
            get
            {
                return new RelayCommand(DodajInformacjeExecute, CanDodajInformacjeExecute);
            }
        }

        /// <summary>
        /// Only Brak blocks adding. There is no duplicate check, so the same kind can be added more
        /// than once.
        /// </summary>
        public bool CanDodajInformacjeExecute()
        {
            return WybranaInformacjaDoDodania != ZapisywanaInformacjaEnum.Brak;
        }

        public void DodajInformacjeExecute()
        {
            // A new item carries only its kind; its document fields are set later through
            // KonfigurujPola.
            ZapisywanaInformacja2 info = new ZapisywanaInformacja2()
            {
                Rodzaj = WybranaInformacjaDoDodania
            };

            Ustawienia.InformacjeDoZapisu.Add(info);

            // Assigning a rebuilt collection goes through the setter, which notifies the view and
            // the move commands.
            WyswietloneInformacje = Ustawienia.InformacjeDoZapisu.ToObservableCollection();
        }

        public ICommand UsunInformacje
        {
            get
            {
                return new RelayCommand(UsunInformacjeExecute, CanUsunInformacjeExecute);
            }
        }

        public bool CanUsunInformacjeExecute()
        {
            return WybranaInformacja != null;
        }

        public void UsunInformacjeExecute()
        {
            // Nothing changes unless the user answers Yes. The selected item is removed from the
            // settings list, and the display is then rebuilt from that list.
            var result = _messageService.Show("Czy na pewno chcesz usunąć zapisywanie informacji?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                Ustawienia.InformacjeDoZapisu.Remove(WybranaInformacja);
                WyswietloneInformacje = Ustawienia.InformacjeDoZapisu.ToObservableCollection();
            }
        }

        public ICommand PrzeniesWyzej
        {
            get
            {
                return new RelayCommand(PrzeniesWyzejExecute, CanPrzeniesWyzejExecute);
            }
        }

        public bool CanPrzeniesWyzejExecute()
        {
            // The first item (index 0) cannot move up, and an item not found in the collection
            // (index -1) is rejected as well.
            return WybranaInformacja != null && WyswietloneInformacje.IndexOf(WybranaInformacja) > 0;
        }

        public void PrzeniesWyzejExecute()
        {
            int index = WyswietloneInformacje.IndexOf(WybranaInformacja);

            // After moving within the displayed collection, its whole order replaces the settings
            // list, so both hold the same sequence.
            WyswietloneInformacje.Move(index, index - 1);

            Ustawienia.InformacjeDoZapisu = WyswietloneInformacje.ToList();
        }

        public ICommand PrzeniesNizej
        {
            get
            {
                return new RelayCommand(PrzeniesNizejExecute, CanPrzeniesNizejExecute);
            }
        }

        public bool CanPrzeniesNizejExecute()
        {
            // With 3 items, index 1 gives 2 < 3, so it can move down; index 2 gives 3 < 3, so it
            // cannot.
            return WybranaInformacja != null && WyswietloneInformacje.IndexOf(WybranaInformacja) + 1 < WyswietloneInformacje.Count;
        }

        public void PrzeniesNizejExecute()
        {
            int index = WyswietloneInformacje.IndexOf(WybranaInformacja);

            WyswietloneInformacje.Move(index, index + 1);

            Ustawienia.InformacjeDoZapisu = WyswietloneInformacje.ToList();
        }

        public ICommand KonfigurujPola
        {
            get
            {
                return new RelayCommand(KonfigurujPolaExecute, () => WybranaInformacja != null);
            }
        }

        public void KonfigurujPolaExecute()
        {
            // Field configuration is limited to the types the object supports for the selected
            // kind. The value the configuration window returns replaces the item's PolaDokumentow.
            var typy = _obiekt.GetObslugiwaneTypy2(WybranaInformacja.Rodzaj);
            WybranaInformacja.PolaDokumentow = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(WybranaInformacja.PolaDokumentow, _definicjePol, _windowService, typy);
        }

        public override bool PrzedZapisem()
        {
            // Copies the displayed order into the settings before saving, and always returns true,
            // so saving is never blocked here.
            Ustawienia.InformacjeDoZapisu = WyswietloneInformacje.ToList();

            return true;
        }
    }
}
