/*
 * Lets the user build mappings from a Sello supplier and one of its delivery methods to a record
 * of a Subiekt GT dictionary custom field, and writes them back into the settings object it was
 * given. The constructor loads the FS custom fields of dictionary or SQL type, reattaches the
 * stored target field to the matching loaded definition, and copies the stored mappings into a
 * bindable collection. Two commands then load the dictionary records for the chosen field and the
 * delivery methods for the chosen supplier. Each add or remove of a mapping replaces
 * Ustawienia.Mapowania with a fresh list of the collection's contents.
 */
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE;
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows.Input;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;


namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL
{
    [Serializable]
    public class UstalenieSposobuDostawyUstawieniaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Supplies the custom field definitions and the records of a field's dictionary; the
        /// constructor and the dictionary command both read from it.
        /// </summary>
        private readonly IDefinicjePolWlasnychSubiektGt _polaWlasne;
        /// <summary>
        /// Settings being edited; this view model overwrites their PoleDoZapisu and Mapowania
        /// directly.
        /// </summary>
        private UstalenieSposobuDostawyUstawienia ustawienia;
        private ObservableCollection<PoleWlasneSubiektGT> dostepnePola;
        private ObservableCollection<RekordSlownikaSubiektGT> dostepneRekordySlownika;
        private RekordSlownikaSubiektGT wybranyRekordSlownika;
        private ObservableCollection<MapowanieDostawyNaSlownikSubiektGt> dostepneMapowania;
        private MapowanieDostawyNaSlownikSubiektGt wybraneMapowanie;
        private ObservableCollection<RekordDostawcySello> dostepniDostawcy;
        private RekordDostawcySello wybranyDostawca;
        private ObservableCollection<RekordSposobuDostawy> dostepneSposobyDostawy;
        private RekordSposobuDostawy wybranySposobDostawy;

        /// <summary>
        /// The supplier records are shown as given, and each one also carries the delivery methods
        /// that are listed later for the selected supplier.
        /// </summary>
        public UstalenieSposobuDostawyUstawieniaViewModel(UstalenieSposobuDostawyUstawienia ustawienia, IDefinicjePolWlasnychSubiektGt polaWlasne, List<RekordDostawcySello> dostawcy)
        {
            _polaWlasne = polaWlasne;
            Ustawienia = ustawienia;
            // Keeps only fields of dictionary or SQL type on FS documents; the chosen field's
            // Zapytanie is what the dictionary command later passes to PobierzSlownikPolaWlasnego.
            DostepnePola = _polaWlasne.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.FS, TypPolaWlasnegoSubiektGT.Dowolne)
                .Where(x => x.Typ == TypPolaWlasnegoSubiektGT.Slownikowe || x.Typ == TypPolaWlasnegoSubiektGT.SQL).ToList().ToObservableCollection();
            DostepniDostawcy = dostawcy.ToObservableCollection();
            if (Ustawienia.PoleDoZapisu != null)
            {
                // Swaps the stored field for the loaded definition with the same Nazwa, so the
                // selection is one of the items in DostepnePola. If no loaded field has that name,
                // PoleDoZapisu becomes null and the dictionary command is disabled.
                Ustawienia.PoleDoZapisu = DostepnePola.FirstOrDefault(x => x.Nazwa == Ustawienia.PoleDoZapisu.Nazwa);
            }
            // Mappings are copied into a separate collection; changes reach the settings only
            // through the reassignment in the add and remove commands.
            DostepneMapowania = Ustawienia.Mapowania.ToObservableCollection();
        }

        public UstalenieSposobuDostawyUstawienia Ustawienia
        {
            get => ustawienia;
            set
            {
                // Assigning the same or an equal object again raises no notifications.
                if (Equals(ustawienia, value))
                    return;
                ustawienia = value;
                // Raising a change for a command property makes bindings read it again, and since
                // each read builds a new RelayCommand, its can-execute rule is checked afresh;
                // these three commands depend on Ustawienia.
                OnPropertyChanged(nameof(WyswietlRekordySlownika));
                OnPropertyChanged(nameof(DodajMapowanie));
                OnPropertyChanged(nameof(UsunWybraneMapowanie));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<MapowanieDostawyNaSlownikSubiektGt> DostepneMapowania
        {
            get => dostepneMapowania;
            set
            {
                if (Equals(dostepneMapowania, value))
                    return;
                dostepneMapowania = value;
                OnPropertyChanged(nameof(DodajMapowanie));
                OnPropertyChanged(nameof(UsunWybraneMapowanie));
                OnPropertyChanged(nameof(DostepneMapowania));
            }
        }

        public MapowanieDostawyNaSlownikSubiektGt WybraneMapowanie
        {
            get => wybraneMapowanie;
            set
            {
                if (Equals(wybraneMapowanie, value))
                    return;
                wybraneMapowanie = value;
                OnPropertyChanged(nameof(UsunWybraneMapowanie));
                OnPropertyChanged(nameof(WybraneMapowanie));
            }
        }
        public ObservableCollection<RekordDostawcySello> DostepniDostawcy
        {
            get => dostepniDostawcy;
            set
            {
                if (Equals(dostepniDostawcy, value))
                    return;
                dostepniDostawcy = value;
                OnPropertyChanged(nameof(DostepniDostawcy));
            }
        }
        public RekordDostawcySello WybranyDostawca
        {
            get => wybranyDostawca;
            set
            {
                if (Equals(wybranyDostawca, value))
                    return;
                wybranyDostawca = value;
                // A new supplier enables the delivery method command, but the list of methods is
                // not refreshed until that command runs, so it can still show the previous
                // supplier's methods.
                OnPropertyChanged(nameof(WyswietlSposobyDostawy));
                OnPropertyChanged(nameof(DodajMapowanie));
                OnPropertyChanged(nameof(WybranyDostawca));
            }
        }

        public ObservableCollection<RekordSposobuDostawy> DostepneSposobyDostawy
        {
            get => dostepneSposobyDostawy;
            set
            {
                if (Equals(dostepneSposobyDostawy, value))
                    return;
                dostepneSposobyDostawy = value;
                OnPropertyChanged(nameof(DostepneSposobyDostawy));
            }
        }

        public RekordSposobuDostawy WybranySposobDostawy
        {
            get => wybranySposobDostawy;
            set
            {
                if (Equals(wybranySposobDostawy, value))
                    return;
                wybranySposobDostawy = value;
                OnPropertyChanged(nameof(DodajMapowanie));
                OnPropertyChanged(nameof(WybranySposobDostawy));
            }
        }

        public ObservableCollection<PoleWlasneSubiektGT> DostepnePola
        {
            get => dostepnePola;
            set
            {
                if (Equals(dostepnePola, value))
                    return;
                dostepnePola = value;
                OnPropertyChanged(nameof(DostepnePola));
            }
        }

        public ObservableCollection<RekordSlownikaSubiektGT> DostepneRekordySlownika
        {
            get => dostepneRekordySlownika;
            set
            {
                if (Equals(dostepneRekordySlownika, value))
                    return;
                dostepneRekordySlownika = value;
                OnPropertyChanged(nameof(DostepneRekordySlownika));
            }
        }

        public RekordSlownikaSubiektGT WybranyRekordSlownika
        {
            get => wybranyRekordSlownika;
            set
            {
                if (Equals(wybranyRekordSlownika, value))
                    return;
                wybranyRekordSlownika = value;
                OnPropertyChanged(nameof(DodajMapowanie));
                OnPropertyChanged(nameof(WybranyRekordSlownika));
            }
        }

        #region Komendy

        /// <summary>
        /// Each get returns a new command, which is why the notifications for this name above
        /// refresh whether it is enabled.
        /// </summary>
        public ICommand WyswietlRekordySlownika => new RelayCommand(WyswietlRekordySlownikaExecute, CanWyswietlRekordySlownikaExecute);
        public bool CanWyswietlRekordySlownikaExecute()
        {
            return Ustawienia.PoleDoZapisu != null;
        }
        public void WyswietlRekordySlownikaExecute()
        {
            // Queries the dictionary with the field's Zapytanie on every run; with no field
            // chosen, the list is emptied.
            if(Ustawienia.PoleDoZapisu != null)
                DostepneRekordySlownika =
                    _polaWlasne.PobierzSlownikPolaWlasnego(Ustawienia.PoleDoZapisu.Zapytanie).ToObservableCollection();
            else
                DostepneRekordySlownika = new ObservableCollection<RekordSlownikaSubiektGT>();
        }

        public ICommand WyswietlSposobyDostawy => new RelayCommand(WyswietlSposobyDostawyExecute, CanWyswietlSposobyDostawyExecute);
        public bool CanWyswietlSposobyDostawyExecute()
        {
            return WybranyDostawca != null;
        }
        public void WyswietlSposobyDostawyExecute()
        {
            // Lists the methods held by the selected supplier record itself, without any query.
            if (WybranyDostawca != null)
                DostepneSposobyDostawy = WybranyDostawca.SposobyDostawy.ToObservableCollection();
            else
                DostepneSposobyDostawy = new ObservableCollection<RekordSposobuDostawy>();
        }

        public ICommand DodajMapowanie => new RelayCommand(DodajMapowanieExecute, CanDodajMapowanieExecute);
        public bool CanDodajMapowanieExecute()
        {
            // All three picks are required: a supplier, one of its delivery methods and a
            // dictionary record.
            if (WybranyDostawca != null && WybranySposobDostawy != null && WybranyRekordSlownika != null)
                return true;
            return false;
        }
        public void DodajMapowanieExecute()
        {
            if (WybranyDostawca != null && WybranySposobDostawy != null && WybranyRekordSlownika != null)
            {
                // Supplier and method are stored by Nazwa and the dictionary side as the whole
                // record. No check for an equal existing mapping is made, so adding the same picks
                // twice gives two entries.
                DostepneMapowania.Add(new MapowanieDostawyNaSlownikSubiektGt(
                    WybranyDostawca.Nazwa,
                    WybranySposobDostawy.Nazwa,
                    WybranyRekordSlownika));
                // Replaces the settings list with a copy of the collection after each add.
                Ustawienia.Mapowania = DostepneMapowania.ToList();
            }
        }

        public ICommand UsunWybraneMapowanie => new RelayCommand(UsunWybraneMapowanieExecute, CanUsunWybraneMapowanieExecute);
        public bool CanUsunWybraneMapowanieExecute()
        {
            return WybraneMapowanie != null;
        }
        public void UsunWybraneMapowanieExecute()
        {
            if (WybraneMapowanie != null)
            {
                // Removes the first entry equal to the selection; the selection itself is not
                // cleared here.
                DostepneMapowania.Remove(WybraneMapowanie);
                Ustawienia.Mapowania = DostepneMapowania.ToList();
            }
        }
        #endregion

        /// <summary>
        /// Performs no validation, so saving is always allowed from this view.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
