/*
 * Backs the GLS DE shipping-label form. It takes a ListGlsDe and exposes its packages, return
 * packages and list references as observable collections that the view edits, then writes them
 * back to the list when the form is approved. The selected package and the selected return package
 * each drive their own collection of wrapped references, and a refresh command copies that
 * collection back into the package's Referencje. Every command property builds a new RelayCommand
 * on each read, and setters raise change notifications for related command names so bindings read
 * them again. Overrides of base-class hooks remove, duplicate, count and weigh packages and
 * perform the final commit in Zatwierdzone.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using System.Windows;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.View.COMMON;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.View.PRZEWOZNIK.GLSDE
{
    public class FormularzListuGlsDeViewModel : FormularzListuViewModelBase
    {
        #region Konstruktor
        /// <summary>
        /// The base receives the inverse of the preview flag, so a form opened in preview mode
        /// passes false there. The first package and the first return package are preselected when
        /// present, so the form opens with something selected. The sender, pickup-address and
        /// return-address toggles start on only when the matching address exists and its CzyJest()
        /// returns true; a null address gives false.
        /// </summary>
        public FormularzListuGlsDeViewModel(ListGlsDe list, string komunikaty, bool czyTrybPodgladu, IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow) : base(stan, !czyTrybPodgladu, komunikaty, paczki, windowService, messageService, wyszukiwarkaKontrahentow)
        {
            WyswietlonyList = list;
            // From here on the view edits this collection, not WyswietlonyList.Paczki directly;
            // the list's property is reassigned from it in OdswiezUslugiListuExecute and
            // Zatwierdzone.
            WyswietlonePaczki = WyswietlonyList.Paczki.ToObservableCollection();
            if(WyswietlonePaczki.Any())
            {
                WybranaPaczka = WyswietlonePaczki.FirstOrDefault();
            }
            WyswietlonePaczkiZwrotne = WyswietlonyList.PaczkiZwrotne.ToObservableCollection();
            if(WyswietlonePaczkiZwrotne.Any())
            {
                WybranaPaczkaZwrotna = WyswietlonePaczkiZwrotne.FirstOrDefault();
            }
            // Each raw list reference is wrapped in a ReferencjaGlsDe so it can be edited as a
            // collection item; Zatwierdzone turns the wrappers back into values through Wartosc.
            WyswietloneReferencjeListu = WyswietlonyList.Referencje.Select(x => new ReferencjaGlsDe(x)).ToList().ToObservableCollection();
            CzyNadawcaWlaczony = WyswietlonyList.NadawcaAlternatywny?.CzyJest() ?? false;
            CzyAdresPodjeciaWlaczony = WyswietlonyList.AdresPodjecia?.CzyJest() ?? false;
            CzyAdresZwrotuWlaczony = WyswietlonyList.AdresZwrotu?.CzyJest() ?? false;
            //------------------------------------------------Sekcja odpowiadajaca za POLA WYBORU
            KodyIncoterm = IncotermGlsDeGenerator.Get().ToObservableCollection();
            // The express-service choices are built from every value of the UlsugaExpressGlsDe
            // enum.
            DostepneUslugiExpress = EnumExtension.GetObservableCollection<UlsugaExpressGlsDe>();
        }
        #endregion

        #region Wlasciwosci
        public ListGlsDe WyswietlonyList
        {
            get
            {
                return _wyswietlonyList;
            }
            set
            {
                // Equals is used as the guard, so assigning the same instance raises nothing. A
                // different list raises notifications for the two commands that read
                // WyswietlonyList as well as for the list itself.
                if (Equals(_wyswietlonyList, value))
                {
                    return;
                }
                _wyswietlonyList = value;
                RaisePropertyChanged(nameof(WyszukajOdbiorce));
                RaisePropertyChanged(nameof(OdswiezUslugiListu));
                RaisePropertyChanged(nameof(WyswietlonyList));
            }
        }

        public ObservableCollection<PaczkaGlsDe> WyswietlonePaczki
        {
            get
            {
                return _wyswietlonePaczki;
            }
            set
            {
                // Replacing the whole collection, as UsunWszystkiePaczki does, notifies the two
                // commands that act on it. Adding or removing items inside the collection does not
                // pass through this setter.
                if (Equals(_wyswietlonePaczki, value))
                {
                    return;
                }
                _wyswietlonePaczki = value;
                RaisePropertyChanged(nameof(OdswiezUslugiListu));
                RaisePropertyChanged(nameof(DodajNowaPaczke));
                RaisePropertyChanged(nameof(WyswietlonePaczki));
            }
        }

        public PaczkaGlsDe WybranaPaczka
        {
            get
            {
                return _wybranaPaczka;
            }
            set
            {
                if (Equals(_wybranaPaczka, value))
                {
                    return;
                }
                // A new selection notifies CzyWybranaPaczka and the two reference commands bound
                // to the package. Bindings then see the current selection state, but the displayed
                // references are rebuilt only when WybranoPaczke runs.
                _wybranaPaczka = value;
                RaisePropertyChanged(nameof(CzyWybranaPaczka));
                RaisePropertyChanged(nameof(WybranoPaczke));
                RaisePropertyChanged(nameof(OdswiezReferencjePaczki));
                RaisePropertyChanged(nameof(WybranaPaczka));
            }
        }

        public ObservableCollection<ReferencjaGlsDe> WyswietloneReferencjePaczki
        {
            get
            {
                return _wyswietloneReferencjePaczki;
            }
            set
            {
                if (Equals(_wyswietloneReferencjePaczki, value))
                {
                    return;
                }
                // Replacing the reference collection re-announces OdswiezReferencjePaczki, so a
                // binding reads a command instance tied to the current state.
                _wyswietloneReferencjePaczki = value;
                RaisePropertyChanged(nameof(OdswiezReferencjePaczki));
                RaisePropertyChanged(nameof(WyswietloneReferencjePaczki));
            }
        }

        /// <summary>
        /// Wybrana referencja do wyswietlenia
        /// </summary>
        public ReferencjaGlsDe WybranaReferencjaPaczki
        {
            get
            {
                return _wybranaReferencjaPaczki;
            }
            set
            {
                if (Equals(_wybranaReferencjaPaczki, value))
                {
                    return;
                }
                _wybranaReferencjaPaczki = value;
                RaisePropertyChanged(nameof(WybranaReferencjaPaczki));
            }
        }

        public ObservableCollection<PaczkaZwrotnaGlsDe> WyswietlonePaczkiZwrotne
        {
            get
            {
                return _wyswietlonePaczkiZwrotne;
            }
            set
            {
                if (Equals(_wyswietlonePaczkiZwrotne, value))
                {
                    return;
                }
                _wyswietlonePaczkiZwrotne = value;
                RaisePropertyChanged(nameof(WyswietlonePaczkiZwrotne));
            }
        }

        public PaczkaZwrotnaGlsDe WybranaPaczkaZwrotna
        {
            get
            {
                return _wybranaPaczkaZwrotna;
            }
            set
            {
                if (Equals(_wybranaPaczkaZwrotna, value))
                {
                    return;
                }
                // Mirrors the WybranaPaczka setter for return packages: it notifies the
                // availability flag and the two return-package reference commands.
                _wybranaPaczkaZwrotna = value;
                RaisePropertyChanged(nameof(CzyWybranaPaczkaZwrotna));
                RaisePropertyChanged(nameof(WybranoPaczkeZwrotna));
                RaisePropertyChanged(nameof(OdswiezReferencjePaczkiZwrotnej));
                RaisePropertyChanged(nameof(WybranaPaczkaZwrotna));
            }
        }

        public ObservableCollection<ReferencjaGlsDe> WyswietloneReferencjePaczkiZwrotnej
        {
            get
            {
                return _wyswietloneReferencjePaczkiZwrotnej;
            }
            set
            {
                if (Equals(_wyswietloneReferencjePaczkiZwrotnej, value))
                {
                    return;
                }
                _wyswietloneReferencjePaczkiZwrotnej = value;
                RaisePropertyChanged(nameof(OdswiezReferencjePaczkiZwrotnej));
                RaisePropertyChanged(nameof(WyswietloneReferencjePaczkiZwrotnej));
            }
        }

        /// <summary>
        /// Wybrana referencja paczki zwrotnej do wyswietlenia
        /// </summary>
        public ReferencjaGlsDe WybranaReferencjaPaczkiZwrotnej
        {
            get
            {
                return _wybranaReferencjaPaczkiZwrotnej;
            }
            set
            {
                if (Equals(_wybranaReferencjaPaczkiZwrotnej, value))
                {
                    return;
                }
                _wybranaReferencjaPaczkiZwrotnej = value;
                RaisePropertyChanged(nameof(WybranaReferencjaPaczkiZwrotnej));
            }
        }

        public ObservableCollection<ReferencjaGlsDe> WyswietloneReferencjeListu
        {
            get
            {
                return _wyswietloneReferencjeListu;
            }
            set
            {
                if (Equals(_wyswietloneReferencjeListu, value))
                {
                    return;
                }
                _wyswietloneReferencjeListu = value;
                RaisePropertyChanged(nameof(WyswietloneReferencjeListu));
            }
        }

        /// <summary>
        /// Wybrana referencja listu do wyswietlenia
        /// </summary>
        public ReferencjaGlsDe WybranaReferencjaListu
        {
            get
            {
                return _wybranaReferencjaListu;
            }
            set
            {
                if (Equals(_wybranaReferencjaListu, value))
                {
                    return;
                }
                _wybranaReferencjaListu = value;
                RaisePropertyChanged(nameof(WybranaReferencjaListu));
            }
        }

        /// <summary>
        /// Czy sekcja adresu nadawcy jest wlaczona?
        /// </summary>
        public bool CzyNadawcaWlaczony
        {
            get
            {
                return _czyNadawcaWlaczony;
            }
            set
            {
                // The boolean toggles compare by value, so setting the current state again raises
                // no notification.
                if (_czyNadawcaWlaczony == value)
                    return;
                _czyNadawcaWlaczony = value;
                RaisePropertyChanged(nameof(CzyNadawcaWlaczony));
            }
        }

        /// <summary>
        /// Czy sekcja adres podjecia jest wlaczony?
        /// </summary>
        public bool CzyAdresPodjeciaWlaczony
        {
            get
            {
                return _czyAdresPodjeciaWlaczony;
            }
            set
            {
                if (_czyAdresPodjeciaWlaczony == value)
                    return;
                _czyAdresPodjeciaWlaczony = value;
                RaisePropertyChanged(nameof(CzyAdresPodjeciaWlaczony));
            }
        }
        /// <summary>
        /// Czy sekcja adres zwrotu jest wlaczony?
        /// </summary>
        public bool CzyAdresZwrotuWlaczony
        {
            get
            {
                return _czyAdresZwrotuWlaczony;
            }
            set
            {
                if (_czyAdresZwrotuWlaczony == value)
                    return;
                _czyAdresZwrotuWlaczony = value;
                RaisePropertyChanged(nameof(CzyAdresZwrotuWlaczony));
            }
        }

        /// <summary>
        /// Lista kodow incoterm 
        /// </summary>
        public ObservableCollection<IncotermGlsDe> KodyIncoterm
        {
            get
            {
                return _kodyIncoterm;
            }
            set
            {
                if (Equals(_kodyIncoterm, value))
                {
                    return;
                }
                _kodyIncoterm = value;
                RaisePropertyChanged(nameof(KodyIncoterm));
            }
        }

        public ObservableCollection<UlsugaExpressGlsDe> DostepneUslugiExpress
        {
            get
            {
                return _dostepneUslugiExpress;
            }
            set
            {
                if (Equals(_dostepneUslugiExpress, value))
                {
                    return;
                }
                _dostepneUslugiExpress = value;
                RaisePropertyChanged(nameof(DostepneUslugiExpress));
            }
        }

        #endregion

        #region Komendy
        /// <summary>
        /// Czy mozna zapisac zmiany w kontekscie wybranej paczki
        /// </summary>
        public bool CzyWybranaPaczka
        {
            get
            {
                // Computed from WybranaPaczka and has no backing field. It is refreshed only
                // because the WybranaPaczka setter raises its name.
                return WybranaPaczka != null;
            }
        }

        /// <summary>
        /// Czy mozna zapisac zmiany w kontekscie wybranej paczki zwrotnej
        /// </summary>
        public bool CzyWybranaPaczkaZwrotna
        {
            get
            {
                return WybranaPaczkaZwrotna != null;
            }
        }
        /// <summary>
        /// Uruchamia aktualizowanie adresu odbiorcy jego danymi z trwalego srodka przechowujacego informacje o kontrahentach
        /// </summary>
        public ICommand WyszukajOdbiorce =>
            new RelayCommand(WyszukajOdbiorceExecute, () => 
            true);

        /// <summary>
        /// Asks the contact search for a recipient and overwrites WyswietlonyList.Odbiorca.
        /// </summary>
        public void WyszukajOdbiorceExecute()
        {
           // The recipient is replaced only when the search yields a result, so a cancelled or
           // empty search keeps the current recipient.
           var odbiorca = WyszukajOdbiorceWZrodle();
           if (odbiorca != null)
           {
               WyswietlonyList.Odbiorca = odbiorca;
           }
        }
        /// <summary>
        /// CanExecute follows the current selection, so the command is enabled only while a package
        /// is selected.
        /// </summary>
        public ICommand WybranoPaczke =>
            new RelayCommand(WybranoPaczkeExecute, CanWybranoPaczkeExecute);

        public bool CanWybranoPaczkeExecute()
        {
            return WybranaPaczka != null;
        }
        /// <summary>
        /// The collection is cleared first, so with no selected package the view shows an empty
        /// reference list rather than the previous package's references. Both assignments go
        /// through the setter, so each raises notifications.
        /// </summary>
        public void WybranoPaczkeExecute()
        {
            WyswietloneReferencjePaczki = new ObservableCollection<ReferencjaGlsDe>();
            if (WybranaPaczka != null)
            {
                WyswietloneReferencjePaczki = WybranaPaczka.Referencje.Select(x => new ReferencjaGlsDe(x)).ToList().ToObservableCollection();
            }
        }

        public ICommand WybranoPaczkeZwrotna =>
            new RelayCommand(WybranoPaczkeZwrotnaExecute, CanWybranoPaczkeZwrotnaExecute);

        public bool CanWybranoPaczkeZwrotnaExecute()
        {
            return WybranaPaczkaZwrotna != null;
        }
        /// <summary>
        /// Rebuilds the displayed return-package references from the selected return package,
        /// wrapping each raw value in a ReferencjaGlsDe.
        /// </summary>
        public void WybranoPaczkeZwrotnaExecute()
        {
            WyswietloneReferencjePaczkiZwrotnej = WybranaPaczkaZwrotna.Referencje.Select(x => new ReferencjaGlsDe(x)).ToList().ToObservableCollection();
        }

        public ICommand OdswiezReferencjePaczki =>
            new RelayCommand(OdswiezReferencjePaczkiExecute, CanOdswiezReferencjePaczkiExecute);

        public bool CanOdswiezReferencjePaczkiExecute()
        {
            return true;
        }
        /// <summary>
        /// Copies the edited references back into the selected package, in display order. The
        /// package's previous Referencje list is replaced as a whole, not merged. For example,
        /// wrappers holding A and B give Referencje [A, B] even if the package had three references
        /// before.
        /// </summary>
        public void OdswiezReferencjePaczkiExecute()
        {
            WybranaPaczka.Referencje = WyswietloneReferencjePaczki.Select(x => x.Wartosc).ToList();
        }

        public ICommand OdswiezReferencjePaczkiZwrotnej =>
            new RelayCommand(OdswiezReferencjePaczkiZwrotnejExecute, CanOdswiezReferencjePaczkiZwrotnejExecute);

        public bool CanOdswiezReferencjePaczkiZwrotnejExecute()
        {
            return true;
        }
        /// <summary>
        /// The same write-back as for ordinary packages, applied to the selected return package and
        /// its displayed references.
        /// </summary>
        public void OdswiezReferencjePaczkiZwrotnejExecute()
        {
            WybranaPaczkaZwrotna.Referencje = WyswietloneReferencjePaczkiZwrotnej.Select(x => x.Wartosc).ToList();
        }

        /// <summary>
        /// Przypisuje wszystkie paczki z zakladu paczek do listu
        /// </summary>
        public ICommand OdswiezUslugiListu =>
            new RelayCommand(OdswiezUslugiListuExecute, () => true);

        /// <summary>
        /// The displayed packages are assigned to the list before OdswiezUslugi is called, so that
        /// call runs against a list that holds exactly the packages shown in the form.
        /// </summary>
        public void OdswiezUslugiListuExecute()
        {
            WyswietlonyList.Paczki = WyswietlonePaczki.ToList();
            WyswietlonyList.OdswiezUslugi();
        }
        /// <summary>
        /// Dodaje nowa paczke do listu
        /// </summary>
        public ICommand DodajNowaPaczke =>
            new RelayCommand(DodajNowaPaczkeExecute, () => true);

        /// <summary>
        /// The new empty package is appended at the end and immediately selected, which raises the
        /// selection notifications for the reference commands.
        /// </summary>
        public void DodajNowaPaczkeExecute()
        {
            var paczka = new PaczkaGlsDe();
            WyswietlonePaczki.Add(paczka);
            WybranaPaczka = paczka;
        }
        #endregion

        #region Metody wirtualne
        /// <summary>
        /// Reads MetodaEksportu through the DaneNadania view of the list and passes it to the
        /// base-class contact search. A null result is returned as null. Any other result is cast
        /// directly to AdresGlsDe, so for GLS DE lists the search must return that type.
        /// </summary>
        private AdresGlsDe WyszukajOdbiorceWZrodle()
        {
            var odbiorca = WyszukajKontrahenta((WyswietlonyList as DaneNadania).MetodaEksportu);
            if (odbiorca == null)
            {
                return null;
            }
            return (AdresGlsDe)odbiorca;
        }

        protected override void UsunWszystkiePaczki()
        {
            // Assigning a fresh collection goes through the setter and notifies the dependent
            // commands. WyswietlonyList.Paczki keeps its old contents until
            // OdswiezUslugiListuExecute or Zatwierdzone reassigns it.
            WyswietlonePaczki = new ObservableCollection<PaczkaGlsDe>();
        }

        protected override void UsunOstatniaPaczke()
        {
            // The Any() check keeps RemoveAt from running on an empty collection. With three
            // packages, for example, Count - 1 = 2 and the package at index 2 is removed.
            if (WyswietlonePaczki.Any())
                WyswietlonePaczki.RemoveAt(WyswietlonePaczki.Count - 1);
        }

        protected override void UsunWybranaPaczke()
        {
            // When the selected package is null or not in the collection, Remove leaves the
            // collection unchanged. WybranaPaczka itself is not cleared here.
            WyswietlonePaczki.Remove(WybranaPaczka);
        }


        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
        }

        /// <summary>
        /// Approval is not blocked by any check in this form.
        /// </summary>
        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        /// <summary>
        /// The packages, return packages and unwrapped references are written to the list first.
        /// That way the loop and OdswiezUslugi work on the list's own Paczki, whose items are the
        /// same package objects the form edited. For each package whose express service is SMS,
        /// EXPORT or Brak, ExpressHour is forced to "00:00"; for example, an SMS package set to
        /// "10:00" leaves as "00:00". Packages with any other express value keep their hour.
        /// OdswiezUslugi runs last, so it sees the adjusted hours.
        /// </summary>
        protected override void Zatwierdzone()
        {
            WyswietlonyList.Paczki = WyswietlonePaczki.ToList();
            WyswietlonyList.PaczkiZwrotne = WyswietlonePaczkiZwrotne.ToList();
            WyswietlonyList.Referencje = WyswietloneReferencjeListu.Select(x => x.Wartosc).ToList();
            foreach (var paczka in WyswietlonyList.Paczki)
            {
                if (paczka.Uslugi.Express == UlsugaExpressGlsDe.SMS || paczka.Uslugi.Express == UlsugaExpressGlsDe.EXPORT || paczka.Uslugi.Express == UlsugaExpressGlsDe.Brak)
                {
                    paczka.Uslugi.ExpressHour = "00:00";
                }
            }
            WyswietlonyList.OdswiezUslugi();
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPaczka != null;
        }

        /// <summary>
        /// A null collection counts as zero packages instead of throwing.
        /// </summary>
        protected override int GetLiczbaPaczek()
        {
            return WyswietlonePaczki?.Count ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Sums Waga over the displayed packages; for example, packages of 1.5 and 2.0 give
            // 3.5. A null collection yields 0.
            return WyswietlonePaczki?.Sum(x => x.Waga) ?? 0;
        }

        /// <summary>
        /// Only a positive dictionary weight is applied, so an entry with weight 0 or less leaves
        /// the selected package's weight unchanged.
        /// </summary>
        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            if (wartosc.Waga > 0)
            {
                WybranaPaczka.Waga = wartosc.Waga;
            }
        }

        /// <summary>
        /// The clone is appended after the last package, and the selection stays on the original,
        /// unlike DodajNowaPaczkeExecute, which selects what it adds.
        /// </summary>
        protected override void DuplikujWybranaPodpaczke()
        {
            var nowaPaczka = WybranaPaczka.KlonujSerializujac();
            WyswietlonePaczki.Add(nowaPaczka);
        }

        #endregion

        #region Pola prywatne
        /// <summary>
        /// Each backing field below is assigned only through its property's setter, so every change
        /// to it passes the equality guard and raises the setter's notifications.
        /// </summary>
        PaczkaGlsDe _wybranaPaczka;
        PaczkaZwrotnaGlsDe _wybranaPaczkaZwrotna;
        ObservableCollection<IncotermGlsDe> _kodyIncoterm;
        private bool _czyNadawcaWlaczony;
        private bool _czyAdresPodjeciaWlaczony;
        private bool _czyAdresZwrotuWlaczony;
        ObservableCollection<UlsugaExpressGlsDe> _dostepneUslugiExpress;
        ObservableCollection<PaczkaGlsDe> _wyswietlonePaczki;
        ObservableCollection<PaczkaZwrotnaGlsDe> _wyswietlonePaczkiZwrotne;
        ListGlsDe _wyswietlonyList;
        ObservableCollection<ReferencjaGlsDe> _wyswietloneReferencjePaczki;
        ObservableCollection<ReferencjaGlsDe> _wyswietloneReferencjePaczkiZwrotnej;
        ObservableCollection<ReferencjaGlsDe> _wyswietloneReferencjeListu;
        ReferencjaGlsDe _wybranaReferencjaPaczki;
        ReferencjaGlsDe _wybranaReferencjaPaczkiZwrotnej;
        ReferencjaGlsDe _wybranaReferencjaListu;
        #endregion
    }
}
