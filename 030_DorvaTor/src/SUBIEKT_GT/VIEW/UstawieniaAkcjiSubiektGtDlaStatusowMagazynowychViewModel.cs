/*
 * Edits, per warehouse document status, an ordered list of actions kept in one settings object for
 * the current profile. The constructor loads that object from the settings store and fills the
 * lists of selectable statuses and action types. The user picks a status and shows its actions,
 * then adds, reorders or removes them; each change goes through the settings object, and the shown
 * list is then rebuilt or written back. WyswietlUstawieniaAkcjiExecute builds the editor control
 * for the selected action, and PrzedZapisem serializes the whole object back under the same
 * settings kind.
 */
using DevExpress.Xpf.CodeView;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.STANY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN;
using DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public class UstawieniaAkcjiSubiektGtDlaStatusowMagazynowychViewModel : UstawieniaZBazyViewModelBase
    {   
        /// <summary>
        /// These services are used only when an action editor is built: categories for a
        /// category-change action and flags for a flag-change action. The message service also asks
        /// for confirmation before a deletion.
        /// </summary>
        private ISubiektGtPobieranieKategorii _pobieranieKategorii;
        private SubiektGTService _pobieranieFlag;
        private IMessageBoxService _messageService;

        public UstawieniaAkcjiSubiektGtDlaStatusowMagazynowychViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService, ISubiektGtPobieranieKategorii pobieranieKategorii, SubiektGTService pobieranieFlag)
        {
            this.Baza = bazaUstawien;
            this._messageService = messageService;
            _pobieranieKategorii = pobieranieKategorii;
            _pobieranieFlag = pobieranieFlag;

            // The setting kind read here is the same one PrzedZapisem writes back to, so loading
            // and saving stay paired.
            this.Ustawienia = this.Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaAkcjiSubiektGtDlaStatusowMagazynowych>(
                DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SubiektGtAkcjePoStatusieMagazynowym
            );

            // Only the statuses returned by DoZmianyRecznej can be chosen here, while the
            // action-type list holds every value of the enum.
            DostepneStatusyDokumentow = StanyDokumentuKompletacjiZMagazynu.DoZmianyRecznej().ToObservableCollection();
            DostepneTypyAkcji = EnumExtension.GetObservableCollection<TypAkcjiSubiektGtPoStatusieMagazynowym>();
        }

        private UstawieniaAkcjiSubiektGtDlaStatusowMagazynowych _ustawienia;
        public UstawieniaAkcjiSubiektGtDlaStatusowMagazynowych Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // Each command property creates a new RelayCommand on every read, so raising a
                // change for it makes bindings fetch a fresh command and re-run its can-execute
                // test against the new state.
                OnPropertyChanged(() => PokazAkcjeDlaStatusu);
                OnPropertyChanged(() => DodajAkcjeDoStatusu);
                OnPropertyChanged(() => PrzesunAkceWGore);
                OnPropertyChanged(() => PrzesunAkcjeWDol);
                OnPropertyChanged(() => UsunAkcjeDoStatusu);
                OnPropertyChanged(() => Ustawienia);
            }
        }









        private ObservableCollection<StanKompletacjiDokumentu> _dostepneStatusyDokumentow;
        public ObservableCollection<StanKompletacjiDokumentu> DostepneStatusyDokumentow
        {
            get
            {
                return _dostepneStatusyDokumentow;
            }
            set
            {
                if (Equals(_dostepneStatusyDokumentow, value)) return;
                _dostepneStatusyDokumentow = value;
                OnPropertyChanged(() => DostepneStatusyDokumentow);
            }
        }



        private StanKompletacjiDokumentu _wybranyStatusMagazynowy;
        /// <summary>
        /// This is the status whose actions are currently displayed. It can differ from
        /// WybranyStatusMagazynowy once the user picks another status without showing it.
        /// Reordering writes back under this one, so the shown list is stored under the status it
        /// was loaded from.
        /// </summary>
        private StanKompletacjiDokumentu _statusWyswietlonychAkcji;
        public StanKompletacjiDokumentu WybranyStatusMagazynowy
        {
            get
            {
                return _wybranyStatusMagazynowy;
            }
            set
            {
                if (_wybranyStatusMagazynowy == value) return;
                _wybranyStatusMagazynowy = value;
                OnPropertyChanged(() => PokazAkcjeDlaStatusu);
                OnPropertyChanged(() => DodajAkcjeDoStatusu);
                OnPropertyChanged(() => PrzesunAkceWGore);
                OnPropertyChanged(() => PrzesunAkcjeWDol);
                OnPropertyChanged(() => UsunAkcjeDoStatusu);
                OnPropertyChanged(() => WybranyStatusMagazynowy);
            }
        }







        private ObservableCollection<UstawienieAkcjiPoStatusieMagazynowymBase> _wyswietloneUstawieniaDlaStatusu;
        public ObservableCollection<UstawienieAkcjiPoStatusieMagazynowymBase> WyswietloneUstawieniaDlaStatusu
        {
            get
            {
                return _wyswietloneUstawieniaDlaStatusu;
            }
            set
            {
                if (Equals(_wyswietloneUstawieniaDlaStatusu, value)) return;
                _wyswietloneUstawieniaDlaStatusu = value;
                OnPropertyChanged(() => PokazAkcjeDlaStatusu);
                OnPropertyChanged(() => DodajAkcjeDoStatusu);
                OnPropertyChanged(() => PrzesunAkceWGore);
                OnPropertyChanged(() => PrzesunAkcjeWDol);
                OnPropertyChanged(() => UsunAkcjeDoStatusu);
                OnPropertyChanged(() => WyswietloneUstawieniaDlaStatusu);
            }
        }


        private UstawienieAkcjiPoStatusieMagazynowymBase _wybranaAkcja;
        public UstawienieAkcjiPoStatusieMagazynowymBase WybranaAkcja
        {
            get
            {
                return _wybranaAkcja;
            }
            set
            {
                if (Equals(_wybranaAkcja, value)) return;
                _wybranaAkcja = value;
                OnPropertyChanged(() => PrzesunAkceWGore);
                OnPropertyChanged(() => PrzesunAkcjeWDol);
                OnPropertyChanged(() => UsunAkcjeDoStatusu);
                OnPropertyChanged(() => WybranaAkcja);
            }
        }




        private ObservableCollection<TypAkcjiSubiektGtPoStatusieMagazynowym> _dostepneTypyAkcji;
        public ObservableCollection<TypAkcjiSubiektGtPoStatusieMagazynowym> DostepneTypyAkcji
        {
            get
            {
                return _dostepneTypyAkcji;
            }
            set
            {
                if (Equals(_dostepneTypyAkcji, value)) return;
                _dostepneTypyAkcji = value;
                OnPropertyChanged(() => DostepneTypyAkcji);
            }
        }



        private TypAkcjiSubiektGtPoStatusieMagazynowym _wybranyTypAkcji;
        public TypAkcjiSubiektGtPoStatusieMagazynowym WybranyTypAkcji
        {
            get
            {
                return _wybranyTypAkcji;
            }
            set
            {
                if (_wybranyTypAkcji == value) return;
                _wybranyTypAkcji = value;
                OnPropertyChanged(() => DodajAkcjeDoStatusu);
                OnPropertyChanged(() => WybranyTypAkcji);
            }
        }





        public ICommand PokazAkcjeDlaStatusu
        {
            get
            {
                return new RelayCommand(PokazAkcjeDlaStatusuExecute, CanPokazAkcjeDlaStatusuExecute);
            }
        }
        public Boolean CanPokazAkcjeDlaStatusuExecute()
        {
            // Brak is the one status for which showing is disabled.
            return WybranyStatusMagazynowy != StanKompletacjiDokumentu.Brak;
        }
        public void PokazAkcjeDlaStatusuExecute()
        {
            // Every settings entry matching the status adds its actions, in entry order, to a
            // freshly assigned collection. Assigning a new collection makes the setter raise its
            // notifications. With no matching entry, the list is empty.
            var akcje = Ustawienia.UstawieniaDlaStatusow.Where(x => x.StatusMagazynowy == WybranyStatusMagazynowy).ToList();
            _statusWyswietlonychAkcji = WybranyStatusMagazynowy;
            WyswietloneUstawieniaDlaStatusu = new ObservableCollection<UstawienieAkcjiPoStatusieMagazynowymBase>();

            foreach (var ak in akcje)
            {
                WyswietloneUstawieniaDlaStatusu.AddRange(ak.UstawieniaAkcji.ToObservableCollection());
            }
        }


        public ICommand DodajAkcjeDoStatusu
        {
            get
            { 
                return new RelayCommand(DodajAkcjeDoStatusuExecute, CanDodajAkcjeDoStatusuExecute);
            }
        }
        public Boolean CanDodajAkcjeDoStatusuExecute()
        {
            return true;
        }
        public void DodajAkcjeDoStatusuExecute()
        {
            // The action is added under the selected status, not the displayed one. That status is
            // then redisplayed, so the new action appears and _statusWyswietlonychAkcji follows
            // the selection.
            Ustawienia.Dodaj(WybranyStatusMagazynowy, WybranyTypAkcji);
            PokazAkcjeDlaStatusuExecute();
        }


        public ICommand PrzesunAkceWGore
        {
            get
            {
                return new RelayCommand(PrzesunAkceWGoreExecute, CanPrzesunAkceWGoreExecute);
            }
        }
        public Boolean CanPrzesunAkceWGoreExecute()
        {
            // IndexOf gives 0 for the first action and -1 for one not in the list, so both disable
            // moving up. For example, with 3 actions only indices 1 and 2 qualify.
            return WybranaAkcja != null && WyswietloneUstawieniaDlaStatusu.IndexOf(WybranaAkcja) > 0;
        }
        public void PrzesunAkceWGoreExecute()
        {
            // The bounds are checked again because the command can run without a fresh can-execute
            // test.
            int index = WyswietloneUstawieniaDlaStatusu.IndexOf(WybranaAkcja);

            if (index > 0)
            {
                // For example, the action at index 2 moves to 1 and the former index-1 action
                // moves to 2. The whole reordered list is then passed to Nadpisz for the displayed
                // status, so the stored order follows the screen.
                WyswietloneUstawieniaDlaStatusu.Move(index, index - 1);

                Ustawienia.Nadpisz(_statusWyswietlonychAkcji, WyswietloneUstawieniaDlaStatusu.ToList());
            }
        }

        public ICommand PrzesunAkcjeWDol
        {
            get
            {
                return new RelayCommand(PrzesunAkcjeWDolExecute, CanPrzesunAkcjeWDolExecute);
            }
        }
        public Boolean CanPrzesunAkcjeWDolExecute()
        {
            // For an action absent from the list IndexOf gives -1, which fails this test, so down
            // is disabled; with 3 actions, indices 0 and 1 can move down.
            if (WybranaAkcja == null) return false;
            int index = WyswietloneUstawieniaDlaStatusu.IndexOf(WybranaAkcja);
            return index >= 0 && index < WyswietloneUstawieniaDlaStatusu.Count - 1;
        }
        public void PrzesunAkcjeWDolExecute()
        {
            // This repeats the check used when moving up; the action at the last index, Count - 1,
            // stays in place.
            int index = WyswietloneUstawieniaDlaStatusu.IndexOf(WybranaAkcja);

            if (index >= 0 && index < WyswietloneUstawieniaDlaStatusu.Count - 1)
            {
                WyswietloneUstawieniaDlaStatusu.Move(index, index + 1);

                Ustawienia.Nadpisz(_statusWyswietlonychAkcji, WyswietloneUstawieniaDlaStatusu.ToList());
            }
        }


        public ICommand UsunAkcjeDoStatusu
        {
            get
            {
                return new RelayCommand(UsunAkcjeDoStatusuExecute, CanUsunAkcjeDoStatusuExecute);
            }
        }
        public Boolean CanUsunAkcjeDoStatusuExecute()
        {
            return WybranaAkcja != null;
        }
        public void UsunAkcjeDoStatusuExecute()
        {
            if (WybranaAkcja != null)
            {
                // The action is deleted only after the user answers Yes. It is removed by its
                // Guid, then the list is rebuilt for the currently selected status.
                if (_messageService.Show("Czy na pewno usunąć akcję " + WybranaAkcja.NazwaWlasna + "?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    Ustawienia.Usun(WybranaAkcja.Guid);
                    PokazAkcjeDlaStatusuExecute();
                }
            }
        }

        /// <summary>
        /// Returns the editor control for the selected action, or null when nothing is selected or
        /// its type has no editor. The type test is exact, so a subclass of a listed type falls
        /// through to the error message.
        /// </summary>
        public UserControl WyswietlUstawieniaAkcjiExecute()
        {
            if (WybranaAkcja == null)
                return null;

            if (WybranaAkcja.GetType() == typeof(UstawieniaAkcjiZmianyKategoriiSubiektGt))
            {
                // Categories are fetched again each time this editor is built.
                List<KategoriaSubiektGt> kateogrie = _pobieranieKategorii.PobierzKategorie();
                return new UstawieniaAkcjiZmianyKategoriiSubiektGtView(new UstawieniaAkcjiZmianyKategoriiSubiektGtViewModel((UstawieniaAkcjiZmianyKategoriiSubiektGt)WybranaAkcja, kateogrie));
            }

            if (WybranaAkcja.GetType() == typeof(UstawieniaAkcjiWydrukuDokumentuSubiektGt))
            {
                return new UstawieniaAkcjiWydrukuDokumentuSubiektGtView(new UstawieniaAkcjiWydrukuDokumentuSubiektGtViewModel((UstawieniaAkcjiWydrukuDokumentuSubiektGt)WybranaAkcja));
            }

            if (WybranaAkcja.GetType() == typeof(UstawieniaAkcjiZmianyFlagiSubiektGt))
            {
                var flagi = _pobieranieFlag.GetFlagi2();
                var liscaFlag = new List<DorvaTor.SUBIEKT_GT.MODEL.FLAGI.FlagaSubiektGt>();
                // A default-constructed flag is inserted first, ahead of those from GetFlagi2, so
                // the editor's list always has one more entry than the fetched flags.
                liscaFlag.Add(new DorvaTor.SUBIEKT_GT.MODEL.FLAGI.FlagaSubiektGt());
                liscaFlag.AddRange(flagi);

                return new UstawieniaAkcjiZmianyFlagiSubiektGtView(new UstawieniaAkcjiZmianyFlagiSubiektGtViewModel((UstawieniaAkcjiZmianyFlagiSubiektGt)WybranaAkcja, liscaFlag));
            }

            _messageService.Show(String.Format("Nie można wyświetlić ustawień dla typu: {0}", WybranaAkcja.GetType()), "Wyświetlanie ustawień", MessageBoxButton.OK, MessageBoxImage.Hand);

            return null;
        }

        public override Boolean PrzedZapisem()
        {
            // The whole settings object, covering all statuses, is serialized. PrzedZapisem
            // returns whatever the store update returns, and the data goes under the kind loaded
            // in the constructor.
            String json = Model.COMON.Serializacja.SerializeObjectToString(Ustawienia);

            return Baza.AktualizujUstawieniaAktualnegoProfilu(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SubiektGtAkcjePoStatusieMagazynowym, json);
        }
    }
}
