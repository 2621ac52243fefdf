/*
 * View model for the settings page that edits the current profile's Raben packaging dictionary.
 * The constructor loads the dictionary through IBazaUstawien and copies its Pozycje into
 * WyswietloneWartosci, which the add, edit and reset commands then modify. Slownik.Pozycje itself
 * is replaced only in PrzedZapisem, which writes the serialized dictionary back to the same
 * setting. Preview mode disables all three commands.
 */
using DevExpress.Mvvm;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.View.SLOWNIKI.VIEWMODEL
{
    public class SlownikOpakowanRabenViewModel : UstawieniaViewModelBase
    {
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;
        private readonly IBazaUstawien _bazaUstawien;
        private bool czyPodglad;
        private SlownikOpakowanRaben slownik;
        private ObservableCollection<PozycjaSlownikaOpakowaniaRaben> wyswietloneWartosci;
        private PozycjaSlownikaOpakowaniaRaben wybranaWartosc;


        public SlownikOpakowanRabenViewModel(bool czyPodglad, IMessageBoxService messageService, IWindowService windowService, IBazaUstawien bazaUstawien)
        {
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));


            CzyTrybPodgladu = czyPodglad;
            Slownik = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<SlownikOpakowanRaben>(RodzajUstawienia.RabenSlownikOpakowan);
            WyswietloneWartosci = Slownik.Pozycje.ToObservableCollection();
        }


        public bool CzyTrybPodgladu
        {
            get => czyPodglad;
            set
            {
                if (czyPodglad == value)
                {
                    return;
                }

                // Changing the preview flag also signals the three command properties, because
                // each command's can-execute check reads this flag.
                czyPodglad = value;
                SetProperty(() => DodajWartosc);
                SetProperty(() => EdytujWartosc);
                SetProperty(() => UstawDomyslne);
                SetProperty(() => CzyTrybPodgladu);
            }
        }
        public SlownikOpakowanRaben Slownik
        {
            get => slownik;
            set
            {
                // Equals short-circuits, so assigning the same instance raises no notification;
                // the other setters follow the same pattern.
                if (Equals(slownik, value))
                {
                    return;
                }
                slownik = value;
                SetProperty(() => Slownik);
            }
        }
        public ObservableCollection<PozycjaSlownikaOpakowaniaRaben> WyswietloneWartosci
        {
            get => wyswietloneWartosci;
            set
            {
                if (Equals(wyswietloneWartosci, value))
                {
                    return;
                }

                // Replacing the collection, as UstawDomyslne does, signals the add and edit
                // commands so bindings re-read them against the new list.
                wyswietloneWartosci = value;
                SetProperty(() => DodajWartosc);
                SetProperty(() => EdytujWartosc);
                SetProperty(() => WyswietloneWartosci);
            }
        }
        public PozycjaSlownikaOpakowaniaRaben WybranaWartosc
        {
            get => wybranaWartosc;
            set
            {
                if (Equals(wybranaWartosc, value))
                {
                    return;
                }

                // The selection drives CanEdytujWartoscExecute, so EdytujWartosc is signalled
                // whenever the selection changes.
                wybranaWartosc = value;
                SetProperty(() => EdytujWartosc);
                SetProperty(() => WybranaWartosc);
            }
        }


        /// <summary>
        /// Each read of the property creates a new RelayCommand, so signalling the property hands
        /// bindings a command built with the current can-execute check.
        /// </summary>
        public ICommand DodajWartosc
        {
            get
            {
                return new RelayCommand(DodajWartoscExecute, CanDodajWartoscExecute);
            }
        }
        public bool CanDodajWartoscExecute()
        {
            return CzyTrybPodgladu == false;
        }
        public void DodajWartoscExecute()
        {
            var nowaPozycja = new PozycjaSlownikaOpakowaniaRaben();

            // The new entry is appended only when the generic configuration window reports a save.
            // The out value is what gets added, not nowaPozycja.
            if (KonfiguracjaOknoGeneryczne(nowaPozycja, "Nowa pozycja", _windowService, out object zapisanyObiekt) == true)
            {
                WyswietloneWartosci.Add((PozycjaSlownikaOpakowaniaRaben)zapisanyObiekt);
            }
        }

        public ICommand EdytujWartosc
        {
            get
            {
                return new RelayCommand(EdytujWartoscExecute, CanEdytujWartoscExecute);
            }
        }
        public bool CanEdytujWartoscExecute()
        {
            return true
                && CzyTrybPodgladu == false
                && WybranaWartosc != null;
        }
        public void EdytujWartoscExecute()
        {
            // The entry is edited as a serialization clone, so cancelling the window leaves the
            // original in the list unchanged.
            var pozycjaDoEdycji = WybranaWartosc.KlonujSerializujac();

            if (KonfiguracjaOknoGeneryczne(pozycjaDoEdycji, "Edycja pozycji", _windowService, out object zapisanyObiekt) == true)
            {
                // On save, the original is swapped for the edited copy at the same index, which
                // keeps list order. IndexOf locates it through the still-selected WybranaWartosc.
                int index = WyswietloneWartosci.IndexOf(WybranaWartosc);

                WyswietloneWartosci.RemoveAt(index);
                WyswietloneWartosci.Insert(index, (PozycjaSlownikaOpakowaniaRaben)zapisanyObiekt);
            }
        }

        public ICommand UstawDomyslne
        {
            get
            {
                return new RelayCommand(UstawDomyslneExecute, () => CzyTrybPodgladu == false);
            }
        }
        private void UstawDomyslneExecute()
        {
            // Any answer other than Yes leaves the current entries as they are.
            if (_messageService.ShowQuestion("Czy na pewno ustawić domyślne wartości?") != MessageBoxResult.Yes)
            {
                return;
            }

            // The defaults replace only the displayed list; nothing is stored until PrzedZapisem
            // runs.
            WyswietloneWartosci = SlownikOpakowanRabenFactory.GetDomyslneWartosci().ToObservableCollection();
        }


        public override bool PrzedZapisem()
        {
            // The displayed entries are copied into Slownik, and the whole dictionary is
            // serialized and written to the current profile's RabenSlownikOpakowan setting. The
            // method returns true after the write.
            Slownik.Pozycje = WyswietloneWartosci.ToList();

            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.RabenSlownikOpakowan, Slownik.SerializeObjectToString<SlownikOpakowanRaben>());

            return true;
        }
    }
}
