/*
 * Configures, for each document status, an ordered list of actions. The constructor loads the
 * settings object from the active profile. The user selects a status and shows its actions, then
 * adds, reorders or deletes actions, or opens a type-specific editor for the selected one. Every
 * change goes straight into Ustawienia. WyswietloneUstawieniaDlaStatusu is a flattened list built
 * from it and rebuilt after adds and deletes. Commands are recreated on each read, so setters
 * notify the command properties to refresh their enabled state. PrzedZapisem serializes Ustawienia
 * back into the profile.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.COMON;
using DorvaTor.Model.SubiektNexo.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.STANY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.CodeView;
using DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE;
using DorvaTor.Model.SubiektNexo.FLAGI;
using DorvaTor.Model.SubiektNexo.MAGAZYN.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class UstawieniaAkcjiSubiektNexoDlaStatusowMagazynowychViewModel : UstawieniaZBazyViewModelBase
    {
        private IMessageBoxService _messageService;

        /// <summary>
        /// Used only to fetch the flag list when the editor for a flag-change action is opened.
        /// </summary>
        private SubiektNexoService _subiekt;
        public UstawieniaAkcjiSubiektNexoDlaStatusowMagazynowychViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService, SubiektNexoService subiekt)
        {
            Baza = bazaUstawien;
            _messageService = messageService;
            _subiekt = subiekt;
            // Reads the active profile's settings under the same kind that PrzedZapisem writes
            // back, so load and save refer to the same stored entry.
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaAkcjiSubiektNexoDlaStatusowMagazynowych>(RodzajUstawienia.SubiektNexoAkcjePoStatusieMagazynowym);
            // The status picker offers only the statuses that
            // StanyDokumentuKompletacjiZMagazynu.DoZmianyRecznej returns.
            DostepneStatusyDokumentow = StanyDokumentuKompletacjiZMagazynu.DoZmianyRecznej().ToObservableCollection();
            DostepneTypyAkcji = EnumExtension.GetObservableCollection<TypAkcjiSubiektNexoPoStatusieMagazynowym>();
        }

        private UstawieniaAkcjiSubiektNexoDlaStatusowMagazynowych _ustawienia;

        /// <summary>
        /// Właściwy obiekt ustawień do modyfikacji.
        /// </summary>
        public UstawieniaAkcjiSubiektNexoDlaStatusowMagazynowych Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;

                // Replacing the settings object refreshes every command that works on it.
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
            get { return _dostepneStatusyDokumentow; }
            set
            {
                if (Equals(_dostepneStatusyDokumentow, value)) return;
                _dostepneStatusyDokumentow = value;
                OnPropertyChanged(() => DostepneStatusyDokumentow);
            }
        }

        private StanKompletacjiDokumentu _wybranyStatusMagazynowy;
        public StanKompletacjiDokumentu WybranyStatusMagazynowy
        {
            get { return _wybranyStatusMagazynowy; }
            set
            {
                // The status is compared with ==; selecting the same status again raises no
                // notifications.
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

        private ObservableCollection<UstawienieAkcjiSubiektNexoPoStatusieMagazynowymBase> _wyswietloneUstawieniaDlaStatusu;
        public ObservableCollection<UstawienieAkcjiSubiektNexoPoStatusieMagazynowymBase> WyswietloneUstawieniaDlaStatusu
        {
            get { return _wyswietloneUstawieniaDlaStatusu; }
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

        private UstawienieAkcjiSubiektNexoPoStatusieMagazynowymBase _wybranaAkcja;
        public UstawienieAkcjiSubiektNexoPoStatusieMagazynowymBase WybranaAkcja
        {
            get { return _wybranaAkcja; }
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

        private ObservableCollection<TypAkcjiSubiektNexoPoStatusieMagazynowym> _dostepneTypyAkcji;
        public ObservableCollection<TypAkcjiSubiektNexoPoStatusieMagazynowym> DostepneTypyAkcji
        {
            get { return _dostepneTypyAkcji; }
            set
            {
                if (Equals(_dostepneTypyAkcji, value)) return;
                _dostepneTypyAkcji = value;
                OnPropertyChanged(() => DostepneTypyAkcji);
            }
        }

        private TypAkcjiSubiektNexoPoStatusieMagazynowym _wybranyTypAkcji;
        public TypAkcjiSubiektNexoPoStatusieMagazynowym WybranyTypAkcji
        {
            get { return _wybranyTypAkcji; }
            set
            {
                if (_wybranyTypAkcji == value) return;
                _wybranyTypAkcji = value;
                OnPropertyChanged(() => DodajAkcjeDoStatusu);
                OnPropertyChanged(() => WybranyTypAkcji);
            }
        }

        /// <summary>
        /// Remembers which status the displayed list was built for. The reorder commands write back
        /// to this status rather than to WybranyStatusMagazynowy, so changing the picker without
        /// pressing show does not move the displayed actions onto another status.
        /// </summary>
        private StanKompletacjiDokumentu _statusWyswietlonychUstawien;

        public ICommand PokazAkcjeDlaStatusu => new RelayCommand(PokazAkcjeDlaStatusuExecute, CanPokazAkcjeDlaStatusuExecute);

        public bool CanPokazAkcjeDlaStatusuExecute()
        {
            // Showing is disabled while the picker is on Brak.
            return WybranyStatusMagazynowy != StanKompletacjiDokumentu.Brak;
        }

        public void PokazAkcjeDlaStatusuExecute()
        {
            // Several stored entries may match the status. Their action lists are concatenated in
            // stored order, so entries holding [A,B] and [C] give [A,B,C]. With no match, the list
            // is empty.
            List<UstawieniaAkcjiSubiektNexoPoStatusieMagazynowym> ustawienia = Ustawienia.UstawieniaDlaStatusow.Where(x => x.StatusMagazynowy == WybranyStatusMagazynowy).ToList();
            _statusWyswietlonychUstawien = WybranyStatusMagazynowy;
            // A new collection is assigned through the setter so the command states refresh, and
            // the items are then added into that same instance.
            WyswietloneUstawieniaDlaStatusu = new ObservableCollection<UstawienieAkcjiSubiektNexoPoStatusieMagazynowymBase>();
            foreach (UstawieniaAkcjiSubiektNexoPoStatusieMagazynowym u in ustawienia)
                WyswietloneUstawieniaDlaStatusu.AddRange(u.UstawieniaAkcji.ToObservableCollection());
        }

        public ICommand DodajAkcjeDoStatusu => new RelayCommand(DodajAkcjeDoStatusuExecute, CanDodajAkcjeDoStatusuExecute);

        /// <summary>
        /// Adding is always enabled and uses whatever status and action type are currently
        /// selected.
        /// </summary>
        public bool CanDodajAkcjeDoStatusuExecute()
        {
            return true;
        }

        public void DodajAkcjeDoStatusuExecute()
        {
            Ustawienia.Dodaj(WybranyStatusMagazynowy, WybranyTypAkcji);
            // Rebuilds the displayed list from Ustawienia for the selected status so the new
            // action appears.
            PokazAkcjeDlaStatusuExecute();
        }

        public ICommand PrzesunAkceWGore => new RelayCommand(PrzesunAkceWGoreExecute, CanPrzesunAkceWGoreExecute);

        public bool CanPrzesunAkceWGoreExecute()
        {
            // IndexOf returns 0 for the first item and -1 for an item not in the list; both
            // disable moving up.
            return WybranaAkcja != null && WyswietloneUstawieniaDlaStatusu.IndexOf(WybranaAkcja) > 0;
        }

        public void PrzesunAkceWGoreExecute()
        {
            int index = WyswietloneUstawieniaDlaStatusu.IndexOf(WybranaAkcja);
            if (index > 0)
            {
                // For example, [A,B,C] with B selected at index 1 becomes [B,A,C]. The whole
                // reordered list then replaces the stored actions for the displayed status, so the
                // display and the settings keep the same order.
                WyswietloneUstawieniaDlaStatusu.Move(index, index - 1);
                Ustawienia.Nadpisz(_statusWyswietlonychUstawien, WyswietloneUstawieniaDlaStatusu.ToList());
            }
        }

        public ICommand PrzesunAkcjeWDol => new RelayCommand(PrzesunAkcjeWDolExecute, CanPrzesunAkcjeWDolExecute);

        public bool CanPrzesunAkcjeWDolExecute()
        {
            return WybranaAkcja != null && WyswietloneUstawieniaDlaStatusu.IndexOf(WybranaAkcja) < WyswietloneUstawieniaDlaStatusu.Count - 1;
        }

        public void PrzesunAkcjeWDolExecute()
        {
            int index = WyswietloneUstawieniaDlaStatusu.IndexOf(WybranaAkcja);
            if (index < WyswietloneUstawieniaDlaStatusu.Count - 1)
            {
                // For example, [A,B,C] with B at index 1 moves to index 2, giving [A,C,B], which
                // is then stored as with the move up.
                WyswietloneUstawieniaDlaStatusu.Move(index, index + 1);
                Ustawienia.Nadpisz(_statusWyswietlonychUstawien, WyswietloneUstawieniaDlaStatusu.ToList());
            }
        }

        public ICommand UsunAkcjeDoStatusu => new RelayCommand(UsunAkcjeDoStatusuExecute, CanUsunAkcjeDoStatusuExecute);

        public bool CanUsunAkcjeDoStatusuExecute()
        {
            return WybranaAkcja != null;
        }

        public void UsunAkcjeDoStatusuExecute()
        {
            if (WybranaAkcja == null) return;
            // Deletion needs a Yes answer to a confirmation that names the action; any other
            // answer leaves the settings unchanged.
            if (_messageService.Show("Czy na pewno usunąć akcję " + WybranaAkcja.NazwaWlasna + "?",
                    "Usuwanie",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // Removal is by Guid, after which the list is rebuilt for the status selected in
                // the picker.
                Ustawienia.Usun(WybranaAkcja.Guid);
                PokazAkcjeDlaStatusuExecute();
            }
        }

        /// <summary>
        /// Returns an editor control for the selected action, chosen by its exact runtime type, so
        /// a derived type gets no editor. With no selection or any other type, the result is null.
        /// The flag-change editor receives a flag list fetched from the service on each call.
        /// </summary>
        public UserControl WyswietlUstawieniaAkcjiExecute()
        {
            if (WybranaAkcja == null) return null;
            if (WybranaAkcja.GetType() == typeof(UstawieniaAkcjiZmianyFlagiSubiektNexo))
            {
                List<FlagaSubiektNexo> dostepneFlagi = _subiekt.PobierzFlagi();
                return new UstawieniaAkcjiZmianyFlagiSubiektNexoView(new UstawieniaAkcjiZmianyFlagiSubiektNexoViewModel((UstawieniaAkcjiZmianyFlagiSubiektNexo)WybranaAkcja, dostepneFlagi));
            }
            if (WybranaAkcja.GetType() == typeof(UstawieniaAkcjiWydrukuSubiektNexo))
            {
                return new UstawieniaAkcjiWydrukuSubiektNexoView(new UstawieniaAkcjiWydrukuSubiektNexoViewModel((UstawieniaAkcjiWydrukuSubiektNexo)WybranaAkcja));
            }
            return null;
        }

        public override bool PrzedZapisem()
        {
            // Serializes the whole settings object to a string, stores it for the active profile,
            // and returns whatever the update reports.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektNexoAkcjePoStatusieMagazynowym, Serializacja.SerializeObjectToString(Ustawienia));
        }
    }
}
