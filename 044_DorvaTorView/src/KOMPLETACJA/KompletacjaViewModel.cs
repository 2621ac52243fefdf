/*
 * Drives a barcode picking window over the Kompletacja model. Each code typed or scanned into the
 * pick field or the removal field is first tested as an action code (finish, finish with a
 * shipping list, cancel, quantity toggle, pick all, interrupt), then as a bulk-goods code, and
 * only then handed to the model as a product. After every scan or group command,
 * OdsiezStanKompletacji rebuilds the bound collections and totals from the model, and it may
 * finish the session by itself. ZapiszStan ties every history write to one record through
 * _idZapisanej and _wznowiona. Each ending path updates the document's verification info, sets
 * DalszaAkcja, CzyZakonczonoKompletacje and DaneZakonczenia, and closes every window bound to this
 * instance.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.ROZSZERZENIA_MVVM;
using DorvaTor.View.UPRAWNIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Media;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.View.KOMPLETACJA
{
    /// <summary>
    /// Every setter raises PropertyChanged only on a real change. Many setters also raise the names
    /// of command properties. Each command getter builds a new RelayCommand, so when a binding
    /// reads one again it gets a command whose CanExecute reflects the current state.
    /// </summary>
    public class KompletacjaViewModel : INotifyPropertyChanged
    {
        #region private fields
        /// <summary>
        /// Holds the positions to pick, the surplus positions and their groups. Only the full
        /// constructor creates it; after the parameterless constructor it stays null, so no command
        /// or scan can be used.
        /// </summary>
        private DorvaTor.Model.KOMPLETACJA.Kompletacja _kompletacja;
        /// <summary>
        /// Built over the general history and its historical-state part. WznowPrzerwana reads
        /// earlier sessions of the document through it, and ZapiszStan adds or edits the session's
        /// record through it.
        /// </summary>
        private HistoriaKompletacji _historia;
        private IKompletowanyDokument _dokument;
        /// <summary>
        /// When null, each product scan counts as quantity 1. The quantity-toggle code creates it
        /// on first use from the factory with default settings.
        /// </summary>
        private IOknoPytaniaOliczbeJednostek _oknoPytaniaOIlosc;
        /// <summary>
        /// When null, SprzwdzCzyZeskanowanoKodDrobnicy treats no code as a bulk-goods code, so the
        /// bulk path is never taken.
        /// </summary>
        private IDrobnica _drobnica;
        private DaneUzytkownika _uzytkownikKompletujacy;
        /// <summary>
        /// Extra values scanned for positions that require an additional scan. Picking adds one
        /// entry per qualifying scan. Removal drops the first entry with the same value. Resetting
        /// a group drops the entries of its assortment, and a full reset replaces the list. The
        /// finishing paths pass the list to _oknoDodatkowegoSkanu.Zapisz.
        /// </summary>
        private List<DodatkowaWartoscDoKodu> _dodatkoweWartosci;
        /// <summary>
        /// When null, picking asks for no extra value and resetting a group keeps the list
        /// unchanged.
        /// </summary>
        private IDodatkoweWartosciPrzyKompletacji _oknoDodatkowegoSkanu;
        private IMessageBoxService _messageService;
        /// <summary>
        /// The action chosen by the caller. A plain finish code that arrives before everything is
        /// picked puts DalszaAkcjaWybranaWTrakcie back to this value, which undoes an earlier list
        /// choice.
        /// </summary>
        private AkcjaPoZakonczeniuKompletacji DomyslnaAkcja;
        /// <summary>
        /// When null, CzyDozwolone allows every function.
        /// </summary>
        private IKontrolaUprawnieniaUzytkownikaView _kontrolaUprawnien;
        /// <summary>
        /// Together with a non-empty KodZmianyIlosci, allows the quantity-toggle code to be
        /// recognised.
        /// </summary>
        private bool _zmianaIlosciDostepna;
        /// <summary>
        /// Together with a non-empty KodKompletacjiWszystkiego, allows the pick-all code to be
        /// recognised.
        /// </summary>
        private bool _kompletacjaWszystkiegoDostepna;
        /// <summary>
        /// Allows the interrupt code to be recognised, and in the constructor allows an interrupted
        /// session to be offered for resuming.
        /// </summary>
        private bool _przerwanieDostepne;
        /// <summary>
        /// Makes every product scan on either field write the unfinished state to history. It also
        /// lets the constructor offer resuming an interrupted session.
        /// </summary>
        private bool _automatycznyZapisStanu;
        /// <summary>
        /// An interrupted session of the same document taken up again; the saved record is brought
        /// up to date instead of a new one being added.
        /// </summary>
        private DaneKompletacji _wznowiona;
        /// <summary>
        /// Id of this session's record in history once it has been written (0 before).
        /// </summary>
        private int _idZapisanej;
        #endregion
        #region konstruktory
        /// <summary>
        /// Only creates the empty collections and transparent backgrounds. No model, document or
        /// history is set up.
        /// </summary>
        public KompletacjaViewModel()
        {
            Inicjalizacja();
        }
        /// <summary>
        /// The form with the action codes one by one: the program's Historia also keeps the
        /// documents' historical states, a code that fits several positions is settled in the
        /// goods-choice window, and the quantity change, picking everything and interrupting are
        /// off.
        /// </summary>
        public KompletacjaViewModel(IZrodloDoKompletacji zrodlo, List<IPozycjaDoKompletacji> pozycjeDoKkompletacji,
           IHistoriaOgolna historia, IKompletowanyDokument dokument, string kodZakonczenia, string kodZakonczeniaZListem, string kodZakonczeniaZListemEdycja,
           string kodAnulowania, string kodDodawania, string kodUsuwania, bool zamknijPoSkompletowaniu, IOknoPytaniaOliczbeJednostek pytanieOIlosci,
           IDrobnica obslugaDrobnicy, WidocznoscDanychKompletowanegoDokumentu widocznoscDanychDokumentu, DaneUzytkownika uzytkownikKompletujacy, IDodatkoweWartosciPrzyKompletacji oknoDodatkowegoSkanu,
           IMessageBoxService messageService, AkcjaPoZakonczeniuKompletacji domyslnaAkcja)
            : this(zrodlo, pozycjeDoKkompletacji, historia, historia as IHistoriaStanyHistoryczne, dokument,
                  new UstawieniaKodowAkcjiKompletacji
                  {
                      KodZakonczenia = kodZakonczenia,
                      KodPrzygotowaniaListu = kodZakonczeniaZListem,
                      KodPrzygotowaniaListuZEdycja = kodZakonczeniaZListemEdycja,
                      KodAnulowania = kodAnulowania,
                      KodDodawania = kodDodawania,
                      KodUsuwania = kodUsuwania
                  },
                  zamknijPoSkompletowaniu, pytanieOIlosci, obslugaDrobnicy, widocznoscDanychDokumentu, uzytkownikKompletujacy, oknoDodatkowegoSkanu,
                  messageService, domyslnaAkcja, null, new WindowService(), null, false, false, false, false, string.Empty, null)
        {
        }

        /// <summary>
        /// zmianaIlosci, kompletacjaWszystkiego and przerwanie let the codes KodZmianyIlosci,
        /// KompletacjaWszystkiego and KodPrzerwania of kodyAkcji work (each also needs the user's
        /// permission when kontrolaUprawnien is given). With przerwanie or automatycznyZapisStanu an
        /// interrupted session of the document can be taken up again; with automatycznyZapisStanu
        /// the state is written to history after every scan. Non-empty uwagi are shown when the
        /// session starts (ustawieniaOknaUwag, the look of a notes pop-up, has no counterpart in a
        /// message box).
        /// </summary>
        public KompletacjaViewModel(IZrodloDoKompletacji zrodlo, List<IPozycjaDoKompletacji> pozycjeDoKkompletacji,
           IHistoriaOgolna historia, IHistoriaStanyHistoryczne historiaStany, IKompletowanyDokument dokument, UstawieniaKodowAkcjiKompletacji kodyAkcji,
           bool zamknijPoSkompletowaniu, IOknoPytaniaOliczbeJednostek pytanieOIlosci, IDrobnica obslugaDrobnicy,
           WidocznoscDanychKompletowanegoDokumentu widocznoscDanychDokumentu, DaneUzytkownika uzytkownikKompletujacy, IDodatkoweWartosciPrzyKompletacji oknoDodatkowegoSkanu,
           IMessageBoxService messageService, AkcjaPoZakonczeniuKompletacji domyslnaAkcja, IKontrolaUprawnieniaUzytkownikaView kontrolaUprawnien,
           IWindowService windowService, List<PrzelicznikOpakowaniaZbiorczego> przeliczniki, bool zmianaIlosci, bool kompletacjaWszystkiego,
           bool przerwanie, bool automatycznyZapisStanu, string uwagi, UstawieniaOknaOstrzezenia ustawieniaOknaUwag)
        {
            // Times the whole constructor; the result is logged on the last line.
            Benchmark benchmark = new Benchmark();
            _dokument = dokument;
            _uzytkownikKompletujacy = uzytkownikKompletujacy;

            // Runs first so the collections and brushes exist before anything below reads them.
            Inicjalizacja();
            KodZakonczenia = kodyAkcji.KodZakonczenia;
            KodZakonczeniaZListem = kodyAkcji.KodPrzygotowaniaListu;
            KodZakonczeniaZListemEdycja = kodyAkcji.KodPrzygotowaniaListuZEdycja;
            KodAnulowania = kodyAkcji.KodAnulowania;
            KodDodawania = kodyAkcji.KodDodawania;
            KodUsuwania = kodyAkcji.KodUsuwania;
            KodZmianyIlosci = kodyAkcji.KodZmianyIlosci;
            KodKompletacjiWszystkiego = kodyAkcji.KompletacjaWszystkiego;
            KodPrzerwania = kodyAkcji.KodPrzerwania;
            _kontrolaUprawnien = kontrolaUprawnien;
            _zmianaIlosciDostepna = zmianaIlosci;
            _kompletacjaWszystkiegoDostepna = kompletacjaWszystkiego;
            _przerwanieDostepne = przerwanie;
            _automatycznyZapisStanu = automatycznyZapisStanu;
            ZamknijOknoPoSkompletowaniu = zamknijPoSkompletowaniu;
            _oknoPytaniaOIlosc = pytanieOIlosci;
            _drobnica = obslugaDrobnicy;
            _oknoDodatkowegoSkanu = oknoDodatkowegoSkanu;
            _dodatkoweWartosci = new List<DodatkowaWartoscDoKodu>();
            _messageService = messageService;

            // When the short constructor delegates here, historiaStany comes from an "as" cast, so
            // it is null for a history that lacks the historical-state interface.
            _historia = new HistoriaKompletacji(historia, historiaStany);
            // The model gets the document's source data, its additional sources, the picking
            // source and the user's ID. It also gets a goods-choice helper that opens windows
            // through windowService, and the bulk-pack converters, which may be null from the
            // short constructor.
            _kompletacja = new Model.KOMPLETACJA.Kompletacja(dokument.GetDaneZrodla(), dokument.GetDodatkoweZrodla(), zrodlo, uzytkownikKompletujacy.ID,
                new WyborTowaruDoKompletacji(windowService), przeliczniki);

            // Loads the positions to pick before any saved state of an interrupted session is read
            // into the model.
            _kompletacja.Uruchom(pozycjeDoKkompletacji);
            // Resuming is offered only when interrupting or automatic saving is on, because only
            // those settings leave unfinished records that hold a state.
            if (_przerwanieDostepne || _automatycznyZapisStanu)
            {
                WznowPrzerwana(dokument);
            }
            // The notes appear after the resume question, as an information box with a single OK
            // button.
            if (!string.IsNullOrWhiteSpace(uwagi))
            {
                _messageService.Show(uwagi, "Uwagi do dokumentu", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            // This collection is replaced again by the OdsiezStanKompletacji call below.
            PozycjeKompletowane = new System.Collections.ObjectModel.ObservableCollection<IPozycjaDoKompletacji>(_kompletacja.DoKompletacji);
            KompletowanyDokument = dokument.GetDaneKompletowanegoDokumentu();
            WidocznoscDanychDokumentu = widocznoscDanychDokumentu;
            DomyslnaAkcja = domyslnaAkcja;
            // The caller's default action is both the fallback and the first current choice.
            // Scanning a list code early can change the current choice later.
            DalszaAkcjaWybranaWTrakcie = domyslnaAkcja;
            // Builds the groups, totals and completion flag. If ZamknijOknoPoSkompletowaniu is set
            // and the model is already complete, for example after a resumed state with everything
            // picked, this call runs ZakonczKompletacjeExecute inside the constructor. That writes
            // history and sets DalszaAkcja. No window can hold this instance as DataContext yet,
            // so none is closed.
            OdsiezStanKompletacji();

            Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
        }
        #endregion
        /// <summary>
        /// Shared by both constructors. It resets the bound collections and the two message
        /// backgrounds to an empty, neutral state.
        /// </summary>
        private void Inicjalizacja()
        {
            PozycjeKompletowane = new System.Collections.ObjectModel.ObservableCollection<IPozycjaDoKompletacji>();
            PozycjeNadmiarowe = new System.Collections.ObjectModel.ObservableCollection<IPozycjaDoKompletacji>();
            KodProduktuDoKompletacjiWiadomoscTlo = Brushes.Transparent;
            KodProduktuDoUsunieciaWiadomoscTlo = Brushes.Transparent;
        }
        #region public properties
        private string _kodZakonczenia;
        /// <summary>
        /// The plain finish code, compared ordinally with the scanned text in
        /// SprawdzCzyZeksanowanoKodAkcji.
        /// </summary>
        public string KodZakonczenia
        {
            get
            {
                return _kodZakonczenia;
            }
            private set
            {
                // An equal value raises no event. Otherwise the pick and removal commands are
                // raised too, so bindings fetch new command objects.
                if (string.Equals(_kodZakonczenia, value, StringComparison.Ordinal)) return;
                _kodZakonczenia = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KompletujProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => KodZakonczenia));
            }
        }
        private string _kodZakonczeniaZListem;
        /// <summary>
        /// The finish-with-shipping-list code. It is refused while CzyMozliwePrzygotowanieListu is
        /// false.
        /// </summary>
        public string KodZakonczeniaZListem
        {
            get
            {
                return _kodZakonczeniaZListem;
            }
            private set
            {
                if (string.Equals(_kodZakonczeniaZListem, value, StringComparison.Ordinal)) return;
                _kodZakonczeniaZListem = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KompletujProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => KodZakonczeniaZListem));
            }
        }
        private string _kodZakonczeniaZListemEdycja;
        /// <summary>
        /// The finish-with-shipping-list-and-edit code. It is refused while
        /// CzyMozliwePrzygotowanieListu is false.
        /// </summary>
        public string KodZakonczeniaZListemEdycja
        {
            get
            {
                return _kodZakonczeniaZListemEdycja;
            }
            private set
            {
                if (string.Equals(_kodZakonczeniaZListemEdycja, value, StringComparison.Ordinal)) return;
                _kodZakonczeniaZListemEdycja = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KompletujProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => KodZakonczeniaZListemEdycja));
            }
        }
        private string _kodDodawania;
        public string KodDodawania
        {
            get
            {
                return _kodDodawania;
            }
            private set
            {
                if (string.Equals(_kodDodawania, value, StringComparison.Ordinal)) return;
                _kodDodawania = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KodDodawania));
            }
        }
        private string _kodUsuwania;
        public string KodUsuwania
        {
            get
            {
                return _kodUsuwania;
            }
            private set
            {
                if (string.Equals(_kodUsuwania, value, StringComparison.Ordinal)) return;
                _kodUsuwania = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KodUsuwania));
            }
        }
        private string _kodAnulowania;
        /// <summary>
        /// The cancel code. Scanning it ends the session as interrupted, with no permission check.
        /// </summary>
        public string KodAnulowania
        {
            get
            {
                return _kodAnulowania;
            }
            private set
            {
                if (string.Equals(_kodAnulowania, value, StringComparison.Ordinal)) return;
                _kodAnulowania = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KompletujProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => KodAnulowania));
            }
        }
        private DanaKompletowanegoDokumentu _kompletowanyDokument;
        /// <summary>
        /// Scanned, turns the question about the quantity of each scan on or off.
        /// </summary>
        public string KodZmianyIlosci { get; private set; }

        /// <summary>
        /// Scanned, picks every position still to pick.
        /// </summary>
        public string KodKompletacjiWszystkiego { get; private set; }

        /// <summary>
        /// Scanned, interrupts the session, keeping its state for a later continuation.
        /// </summary>
        public string KodPrzerwania { get; private set; }

        /// <summary>
        /// False where the caller cannot go on to a shipping list: finishing with a list is refused.
        /// </summary>
        public bool CzyMozliwePrzygotowanieListu { get; set; } = true;

        /// <summary>
        /// Data of the document being picked, taken from the document once in the constructor for
        /// display.
        /// </summary>
        public DanaKompletowanegoDokumentu KompletowanyDokument
        {
            get
            {
                return _kompletowanyDokument;
            }
            set
            {
                // Uses the type's Equals, so an equal object raises no change.
                if (Equals(_kompletowanyDokument, value)) return;
                _kompletowanyDokument = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KompletowanyDokument));
            }
        }
        private WidocznoscDanychKompletowanegoDokumentu _widocznoscDanychDokumentu;
        /// <summary>
        /// Which document data the window shows. The caller supplies it and this class does not
        /// read it.
        /// </summary>
        public WidocznoscDanychKompletowanegoDokumentu WidocznoscDanychDokumentu
        {
            get
            {
                return _widocznoscDanychDokumentu;
            }
            set
            {
                if (Equals(_widocznoscDanychDokumentu, value)) return;
                _widocznoscDanychDokumentu = value;
                OnPropertyChanged(Tools.GetPropertyName(() => WidocznoscDanychDokumentu));
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<IZgrupowanaPozycjaKompletacji> _zgrupowanePozycjeDoKompeltacji;
        /// <summary>
        /// The to-pick groups, replaced by a new collection on each refresh. The setter re-raises
        /// every group command, so CanExecute is evaluated again against the new list.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<IZgrupowanaPozycjaKompletacji> ZgrupowanePozycjeDoKompeltacji
        {
            get
            {
                return _zgrupowanePozycjeDoKompeltacji;
            }
            set
            {
                if (Equals(_zgrupowanePozycjeDoKompeltacji, value)) return;
                _zgrupowanePozycjeDoKompeltacji = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KompletujProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => ResetujWybranaGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => SkompletujWybranaGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunPozycjeNadmiarowa));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunGrupeNadmiarowa));
                OnPropertyChanged(Tools.GetPropertyName(() => SkompletujGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => ResetujKompletacje));
                OnPropertyChanged(Tools.GetPropertyName(() => ZgrupowanePozycjeDoKompeltacji));
            }
        }
        private IZgrupowanaPozycjaKompletacji _wybranaZgrupowanaPozycjaDoKompletacji;
        /// <summary>
        /// The selected to-pick group. Resetting or picking a group works only while it is not
        /// null, so its setter re-raises those commands.
        /// </summary>
        public IZgrupowanaPozycjaKompletacji WybranaZgrupowanaPozycjaDoKompletacji
        {
            get
            {
                return _wybranaZgrupowanaPozycjaDoKompletacji;
            }
            set
            {
                if (Equals(_wybranaZgrupowanaPozycjaDoKompletacji, value)) return;
                _wybranaZgrupowanaPozycjaDoKompletacji = value;
                OnPropertyChanged(Tools.GetPropertyName(() => ResetujWybranaGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => SkompletujWybranaGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => SkompletujGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => WybranaZgrupowanaPozycjaDoKompletacji));
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<IZgrupowanaPozycjaNadmiarowa> _zgrupowanePozycjeNadmiarowe;
        /// <summary>
        /// The surplus groups: items scanned beyond what the document needs. They are replaced on
        /// each refresh, like the to-pick groups.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<IZgrupowanaPozycjaNadmiarowa> ZgrupowanePozycjeNadmiarowe
        {
            get
            {
                return _zgrupowanePozycjeNadmiarowe;
            }
            set
            {
                if (Equals(_zgrupowanePozycjeNadmiarowe, value)) return;
                _zgrupowanePozycjeNadmiarowe = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KompletujProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => ResetujWybranaGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => SkompletujWybranaGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunPozycjeNadmiarowa));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunGrupeNadmiarowa));
                OnPropertyChanged(Tools.GetPropertyName(() => SkompletujGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => ResetujKompletacje));
                OnPropertyChanged(Tools.GetPropertyName(() => ZgrupowanePozycjeNadmiarowe));
            }
        }
        private IZgrupowanaPozycjaNadmiarowa _wybranaZgrupowanaPozycjaNadmiarowa;
        /// <summary>
        /// The selected surplus group. Both surplus-removal commands need it to be set.
        /// </summary>
        public IZgrupowanaPozycjaNadmiarowa WybranaZgrupowanaPozycjaNadmiarowa
        {
            get
            {
                return _wybranaZgrupowanaPozycjaNadmiarowa;
            }
            set
            {
                if (Equals(_wybranaZgrupowanaPozycjaNadmiarowa, value)) return;
                _wybranaZgrupowanaPozycjaNadmiarowa = value;
                OnPropertyChanged(Tools.GetPropertyName(() => UsunPozycjeNadmiarowa));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunGrupeNadmiarowa));
                OnPropertyChanged(Tools.GetPropertyName(() => WybranaZgrupowanaPozycjaNadmiarowa));
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<IPozycjaDoKompletacji> _pozycjeKompletowane;
        /// <summary>
        /// Flat list of to-pick positions. Each refresh assigns a new collection, so the grid
        /// rebinds.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<IPozycjaDoKompletacji> PozycjeKompletowane
        {
            get
            {
                return _pozycjeKompletowane;
            }
            set
            {
                if (Equals(_pozycjeKompletowane, value)) return;
                _pozycjeKompletowane = value;
                OnPropertyChanged(Tools.GetPropertyName(() => PozycjeKompletowane));
            }
        }
        private IPozycjaDoKompletacji _wybranaPozycjaDoKompletacji;
        public IPozycjaDoKompletacji WybranaPozycjaDoKompletacji
        {
            get
            {
                return _wybranaPozycjaDoKompletacji;
            }
            set
            {
                if (Equals(_wybranaPozycjaDoKompletacji, value)) return;
                _wybranaPozycjaDoKompletacji = value;
                OnPropertyChanged(Tools.GetPropertyName(() => WybranaPozycjaDoKompletacji));
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<IPozycjaDoKompletacji> _pozycjeNadmiarowe;
        /// <summary>
        /// Flat list of surplus positions, rebuilt on each refresh from _kompletacja.Nadmiarowe.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<IPozycjaDoKompletacji> PozycjeNadmiarowe
        {
            get
            {
                return _pozycjeNadmiarowe;
            }
            set
            {
                if (Equals(_pozycjeNadmiarowe, value)) return;
                _pozycjeNadmiarowe = value;
                OnPropertyChanged(Tools.GetPropertyName(() => PozycjeNadmiarowe));
            }
        }
        private IPozycjaDoKompletacji _wybranaPozycjaNadmiarowa;
        public IPozycjaDoKompletacji WybranaPozycjaNadmiarowa
        {
            get
            {
                return _wybranaPozycjaNadmiarowa;
            }
            set
            {
                if (Equals(_wybranaPozycjaNadmiarowa, value)) return;
                _wybranaPozycjaNadmiarowa = value;
                OnPropertyChanged(Tools.GetPropertyName(() => WybranaPozycjaNadmiarowa));
            }
        }
        private string _kodProduktuDoKompletacji;
        /// <summary>
        /// Text of the pick field. KompletujProduktExecute empties it after a product scan. An
        /// action code or an empty field leaves it unchanged.
        /// </summary>
        public string KodProduktuDoKompletacji
        {
            get
            {
                return _kodProduktuDoKompletacji;
            }
            set
            {
                if (string.Equals(_kodProduktuDoKompletacji, value, StringComparison.Ordinal)) return;
                _kodProduktuDoKompletacji = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KompletujProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => KodProduktuDoKompletacji));
            }
        }

        private bool _kodProduktuDoKompletacjiAktywny;
        /// <summary>
        /// The view's focus flag for the pick field. UstawFocusNaPoluSkanowania sets it to false
        /// and then to true so that a change is raised each time.
        /// </summary>
        public bool KodProduktuDoKompletacjiAktywny
        {
            get
            {
                return _kodProduktuDoKompletacjiAktywny;
            }
            set
            {
                if (_kodProduktuDoKompletacjiAktywny == value) return;
                _kodProduktuDoKompletacjiAktywny = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KodProduktuDoKompletacjiAktywny));
            }
        }
        private string _kodProduktuDoKompletacjiWiadomosc;
        /// <summary>
        /// Result text under the pick field: a prompt for an empty field, the action message, "OK",
        /// "BŁĄD", or an exception's message.
        /// </summary>
        public string KodProduktuDoKompletacjiWiadomosc
        {
            get
            {
                return _kodProduktuDoKompletacjiWiadomosc;
            }
            set
            {
                if (string.Equals(_kodProduktuDoKompletacjiWiadomosc, value, StringComparison.Ordinal)) return;
                _kodProduktuDoKompletacjiWiadomosc = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KodProduktuDoKompletacjiWiadomosc));
            }
        }
        private System.Windows.Media.Brush _kodProduktuDoKompletacjiWiadomoscTlo;
        /// <summary>
        /// Yellow for an empty field, light green for success or a handled action code, medium
        /// violet red for a failure or an exception. The background is transparent after clearing.
        /// </summary>
        public System.Windows.Media.Brush KodProduktuDoKompletacjiWiadomoscTlo
        {
            get
            {
                return _kodProduktuDoKompletacjiWiadomoscTlo;
            }
            set
            {
                if (Equals(_kodProduktuDoKompletacjiWiadomoscTlo, value)) return;
                _kodProduktuDoKompletacjiWiadomoscTlo = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KodProduktuDoKompletacjiWiadomoscTlo));
            }

        }
        private string _kodProduktuDoUsuniecia;
        /// <summary>
        /// Text of the removal field. It is emptied after every product-removal attempt, before the
        /// refresh.
        /// </summary>
        public string KodProduktuDoUsuniecia
        {
            get
            {
                return _kodProduktuDoUsuniecia;
            }
            set
            {
                if (string.Equals(_kodProduktuDoUsuniecia, value, StringComparison.Ordinal)) return;
                _kodProduktuDoUsuniecia = value;
                OnPropertyChanged(Tools.GetPropertyName(() => UsunProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => KodProduktuDoUsuniecia));
            }
        }
        private string _kodProduktuDoUsunieciaWiadomosc;
        /// <summary>
        /// Result text under the removal field. It uses the same messages as the pick field.
        /// </summary>
        public string KodProduktuDoUsunieciaWiadomosc
        {
            get
            {
                return _kodProduktuDoUsunieciaWiadomosc;
            }
            set
            {
                if (string.Equals(_kodProduktuDoUsunieciaWiadomosc, value, StringComparison.Ordinal)) return;
                _kodProduktuDoUsunieciaWiadomosc = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KodProduktuDoUsunieciaWiadomosc));
            }
        }
        private Brush _kodProduktuDoUsunieciaWiadomoscTlo;
        /// <summary>
        /// Background of the removal message. It uses the same colours as the pick field.
        /// </summary>
        public Brush KodProduktuDoUsunieciaWiadomoscTlo
        {
            get
            {
                return _kodProduktuDoUsunieciaWiadomoscTlo;
            }
            set
            {
                if (Equals(_kodProduktuDoUsunieciaWiadomoscTlo, value)) return;
                _kodProduktuDoUsunieciaWiadomoscTlo = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KodProduktuDoUsunieciaWiadomoscTlo));
            }

        }
        private bool _zamknijOknoPoSkompletowaniu;
        /// <summary>
        /// When true, each refresh that finds everything picked finishes the session at once
        /// through ZakonczKompletacjeExecute.
        /// </summary>
        public bool ZamknijOknoPoSkompletowaniu
        {
            get
            {
                return _zamknijOknoPoSkompletowaniu;
            }
            set
            {
                if (_zamknijOknoPoSkompletowaniu == value) return;
                _zamknijOknoPoSkompletowaniu = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KompletujProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => ResetujWybranaGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => SkompletujWybranaGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunPozycjeNadmiarowa));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunGrupeNadmiarowa));
                OnPropertyChanged(Tools.GetPropertyName(() => SkompletujGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => ResetujKompletacje));
                OnPropertyChanged(Tools.GetPropertyName(() => ZamknijOknoPoSkompletowaniu));
            }
        }

        private decimal _liczbaPozycjiDoKompletacji;
        /// <summary>
        /// Sum of IloscTowarowDoKompletacji over the to-pick groups, not a count of groups. For
        /// example, groups needing 3 and 2 give 5.
        /// </summary>
        public decimal LiczbaPozycjiDoKompletacji
        {
            get
            {
                return _liczbaPozycjiDoKompletacji;
            }
            set
            {
                if (decimal.Equals(_liczbaPozycjiDoKompletacji, value)) return;
                _liczbaPozycjiDoKompletacji = value;
                OnPropertyChanged(Tools.GetPropertyName(() => LiczbaPozycjiDoKompletacji));
            }
        }
        private decimal _liczbaPozycjiSkompletowanych;
        /// <summary>
        /// Sum of IloscSkompletowanychTowarow over the to-pick groups. For example, groups with 1
        /// and 2 picked give 3.
        /// </summary>
        public decimal LiczbaPozycjiSkompletowanych
        {
            get
            {
                return _liczbaPozycjiSkompletowanych;
            }
            set
            {
                if (decimal.Equals(_liczbaPozycjiSkompletowanych, value)) return;
                _liczbaPozycjiSkompletowanych = value;
                OnPropertyChanged(Tools.GetPropertyName(() => LiczbaPozycjiSkompletowanych));
            }
        }
        private decimal _liczbaPozycjiPozostalych;
        /// <summary>
        /// Sum of IloscPozostalaTowarow over the to-pick groups, as the model reports it.
        /// </summary>
        public decimal LiczbaPozycjiPozostalych
        {
            get
            {
                return _liczbaPozycjiPozostalych;
            }
            set
            {
                if (decimal.Equals(_liczbaPozycjiPozostalych, value)) return;
                _liczbaPozycjiPozostalych = value;
                OnPropertyChanged(Tools.GetPropertyName(() => LiczbaPozycjiPozostalych));
            }
        }
        private decimal _liczbaPozycjiNadmiarowych;
        /// <summary>
        /// Sum of IloscTowarow over the surplus groups.
        /// </summary>
        public decimal LiczbaPozycjiNadmiarowych
        {
            get
            {
                return _liczbaPozycjiNadmiarowych;
            }
            set
            {
                if (decimal.Equals(_liczbaPozycjiNadmiarowych, value)) return;
                _liczbaPozycjiNadmiarowych = value;
                OnPropertyChanged(Tools.GetPropertyName(() => LiczbaPozycjiNadmiarowych));
            }
        }
        private bool _czySkompletowanoWszystkieProduktu;
        /// <summary>
        /// Cached result of _kompletacja.SprawdzCzySkompletowane, set by each refresh and by each
        /// finishing method. The finish and list commands use it as CanExecute, so the setter
        /// re-raises them.
        /// </summary>
        public bool CzySkompletowanoWszystkieProduktu
        {
            get
            {
                return _czySkompletowanoWszystkieProduktu;
            }
            set
            {
                if (_czySkompletowanoWszystkieProduktu == value) return;
                _czySkompletowanoWszystkieProduktu = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KompletujProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => ResetujWybranaGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => SkompletujWybranaGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunPozycjeNadmiarowa));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunGrupeNadmiarowa));
                OnPropertyChanged(Tools.GetPropertyName(() => SkompletujGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => ResetujKompletacje));
                OnPropertyChanged(Tools.GetPropertyName(() => ZakonczKompletacje));
                OnPropertyChanged(Tools.GetPropertyName(() => PrzygotujList));
                OnPropertyChanged(Tools.GetPropertyName(() => PrzygotujListZEdycja));
                OnPropertyChanged(Tools.GetPropertyName(() => CzySkompletowanoWszystkieProduktu));
            }
        }
        private bool _czyZakonczonoKompletacje;
        /// <summary>
        /// True only after a finish or list path. Cancelling and interrupting set it to false, so
        /// the caller can tell a finished session from a stopped one.
        /// </summary>
        public bool CzyZakonczonoKompletacje
        {
            get
            {
                return _czyZakonczonoKompletacje;
            }
            private set
            {
                if (_czyZakonczonoKompletacje == value) return;
                _czyZakonczonoKompletacje = value;
                OnPropertyChanged(Tools.GetPropertyName(() => CzyZakonczonoKompletacje));
            }
        }
        private DaneKompletacji _daneZakonczenia;
        /// <summary>
        /// What was written to history when the session ended or was cancelled. Once it is set,
        /// ZapiszStanAutomatycznie stops writing.
        /// </summary>
        public DaneKompletacji DaneZakonczenia
        {
            get
            {
                return _daneZakonczenia;
            }
            private set
            {
                if (Equals(_daneZakonczenia, value)) return;
                _daneZakonczenia = value;
                OnPropertyChanged(Tools.GetPropertyName(() => DaneZakonczenia));
            }
        }
        private AkcjaPoZakonczeniuKompletacji _dalszaAkcja;
        /// <summary>
        /// Read by the caller after the window closes. Cancel sets NieNieRob, a plain finish copies
        /// DalszaAkcjaWybranaWTrakcie, and the two list paths set their own list action.
        /// </summary>
        public AkcjaPoZakonczeniuKompletacji DalszaAkcja
        {
            get
            {
                return _dalszaAkcja;
            }
            private set
            {
                if (_dalszaAkcja == value) return;
                _dalszaAkcja = value;
                OnPropertyChanged(Tools.GetPropertyName(() => DalszaAkcja));
            }
        }
        private AkcjaPoZakonczeniuKompletacji _dalszaAkcjaWybranaWTrakcie;
        /// <summary>
        /// The action chosen during the session. Suppose KodZakonczeniaZListem is scanned while
        /// items remain: this becomes WystawListPrzewozowy. If ZamknijOknoPoSkompletowaniu is on,
        /// the last pick then makes the refresh call ZakonczKompletacjeExecute, and DalszaAkcja
        /// becomes WystawListPrzewozowy.
        /// </summary>
        public AkcjaPoZakonczeniuKompletacji DalszaAkcjaWybranaWTrakcie
        {
            get
            {
                return _dalszaAkcjaWybranaWTrakcie;
            }
            private set
            {
                if (_dalszaAkcjaWybranaWTrakcie == value) return;
                _dalszaAkcjaWybranaWTrakcie = value;
                OnPropertyChanged(Tools.GetPropertyName(() => KompletujProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunProdukt));
                OnPropertyChanged(Tools.GetPropertyName(() => ResetujWybranaGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => SkompletujWybranaGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunPozycjeNadmiarowa));
                OnPropertyChanged(Tools.GetPropertyName(() => UsunGrupeNadmiarowa));
                OnPropertyChanged(Tools.GetPropertyName(() => SkompletujGrupe));
                OnPropertyChanged(Tools.GetPropertyName(() => ResetujKompletacje));
                OnPropertyChanged(Tools.GetPropertyName(() => ZakonczKompletacje));
                OnPropertyChanged(Tools.GetPropertyName(() => DalszaAkcjaWybranaWTrakcie));
            }
        }
        #endregion
        #region commands

        /// <summary>
        /// Always executable; an empty field is handled inside the method.
        /// </summary>
        public ICommand KompletujProdukt
        {
            get
            {
                return new RelayCommand(KompletujProduktExecute, () => true);
            }
        }
        /// <summary>
        /// Handles one entry in the pick field. An empty entry only prompts, an action code runs
        /// its action, a bulk-goods code picks bulk goods, and any other code is picked as a
        /// product. For products and bulk goods, the state is then refreshed and saved
        /// automatically.
        /// </summary>
        public void KompletujProduktExecute()
        {
            // Clears both fields' messages, so only the field just used shows a result.
            WyczyscPolaSkanowania();
            // Returns before the refresh and save, so an empty entry changes nothing in the model.
            if (string.IsNullOrWhiteSpace(KodProduktuDoKompletacji))
            {
                KodProduktuDoKompletacjiWiadomoscTlo = Brushes.Yellow;
                KodProduktuDoKompletacjiWiadomosc = "Zeskanuj lub wpisz kod";
                return;
            }
            string wiadomosc = string.Empty;
            // Action codes are tested first, so a code equal to an action code is never looked up
            // as a product. This path returns before the refresh, save and clearing below; any
            // action that needs a refresh does it itself.
            if (SprawdzCzyZeksanowanoKodAkcji(KodProduktuDoKompletacji, out wiadomosc))
            {
                KodProduktuDoKompletacjiWiadomoscTlo = Brushes.LightGreen;
                KodProduktuDoKompletacjiWiadomosc = wiadomosc;
                return;
            }
            try
            {
                bool czySkompletowano = false;
                // A bulk-goods code picks bulk goods with no quantity question and no extra scan.
                if (SprawdzCzyZeskanowanoKodDrobnicy(KodProduktuDoKompletacji))
                {
                    czySkompletowano = _kompletacja.SkompletujDrobnice();
                }
                else
                {
                    // One unit per scan unless the quantity window answers otherwise.
                    decimal ilosc = 1.0M;
                    ZeskanowanaPozycja zeskanowanaPozycja;
                    decimal pozostaly;
                    // The window is asked only when it exists and its switch is on. It is given
                    // what is still left for the code; for example, with 4 left it gets 4 and its
                    // answer becomes ilosc.
                    if (_oknoPytaniaOIlosc?.CzyUruchamiacPrzyKompletacji() ?? false)
                    {
                        var ileMozliwe = _kompletacja.PozostaloDlaKodu(KodProduktuDoKompletacji);
                        ilosc = _oknoPytaniaOIlosc.Zapytaj(ileMozliwe);
                    }
                    // Reports success and the scanned position; the remaining quantity and two
                    // other outputs are not used here.
                    czySkompletowano = _kompletacja.SkompletujWiele(KodProduktuDoKompletacji, ilosc, out zeskanowanaPozycja, out pozostaly, out _, out _);
                    if (_oknoDodatkowegoSkanu != null)
                    {
                        // An extra value is requested only when this scan actually took some
                        // quantity and the position requires the extra scan. The value is stored
                        // together with that position.
                        if (zeskanowanaPozycja.Ilosc > 0 && zeskanowanaPozycja.CzyWymaganyDodatkowySkan)
                        {
                            var zeskanowaneDodatkowe = _oknoDodatkowegoSkanu.Zapytaj();
                            _dodatkoweWartosci.Add(new DodatkowaWartoscDoKodu(zeskanowanaPozycja, zeskanowaneDodatkowe));
                        }
                    }
                }
                // Beep means success, Asterisk a rejected scan, and Hand an exception.
                if (czySkompletowano)
                {
                    SystemSounds.Beep.Play();
                    KodProduktuDoKompletacjiWiadomoscTlo = Brushes.LightGreen;
                    KodProduktuDoKompletacjiWiadomosc = "OK";
                }
                else
                {
                    SystemSounds.Asterisk.Play();
                    KodProduktuDoKompletacjiWiadomoscTlo = Brushes.MediumVioletRed;
                    KodProduktuDoKompletacjiWiadomosc = "BŁĄD";
                }
            }
            catch (Exception ex)
            {
                // The exception's message replaces "BŁĄD", and the refresh and save below still
                // run.
                SystemSounds.Hand.Play();
                KodProduktuDoKompletacjiWiadomoscTlo = Brushes.MediumVioletRed;
                KodProduktuDoKompletacjiWiadomosc = ex.Message;
            }
            // The refresh runs before the automatic save. When the refresh finishes the session,
            // DaneZakonczenia is already set, so the save is skipped and the finished record is
            // not overwritten by an interrupted-state snapshot.
            OdsiezStanKompletacji();
            ZapiszStanAutomatycznie();
            // Clearing also re-raises the pick command.
            KodProduktuDoKompletacji = string.Empty;
        }

        /// <summary>
        /// Always executable, like the pick command; an empty field is handled inside the method.
        /// </summary>
        public ICommand UsunProdukt
        {
            get
            {
                return new RelayCommand(UsunProduktExecute, () => true);
            }
        }
        /// <summary>
        /// Mirrors KompletujProduktExecute for the removal field. Action codes work here too, a
        /// bulk-goods code removes bulk goods, and any other code removes products. It uses its own
        /// message fields and clears the code before the refresh.
        /// </summary>
        public void UsunProduktExecute()
        {
            WyczyscPolaSkanowania();
            if (string.IsNullOrWhiteSpace(KodProduktuDoUsuniecia))
            {
                KodProduktuDoUsunieciaWiadomoscTlo = Brushes.Yellow;
                KodProduktuDoUsunieciaWiadomosc = "Zeskanuj lub wpisz kod";
                return;
            }

            string wiadomosc = string.Empty;
            if (SprawdzCzyZeksanowanoKodAkcji(KodProduktuDoUsuniecia, out wiadomosc))
            {
                KodProduktuDoUsunieciaWiadomoscTlo = Brushes.LightGreen;
                KodProduktuDoUsunieciaWiadomosc = wiadomosc;
                return;
            }
            try
            {
                bool czySkompletowano = false;
                if (SprawdzCzyZeskanowanoKodDrobnicy(KodProduktuDoUsuniecia))
                {
                    czySkompletowano = _kompletacja.UsunDrobnice();
                }
                else
                {
                    decimal ilosc = 1M;
                    ZeskanowanaPozycja zeskanowanaPozycja;
                    // The removal question is offered what is surplus for the code, and the
                    // window's answer becomes ilosc.
                    if (_oknoPytaniaOIlosc?.CzyUruchamiacPrzyUsuwaniu() ?? false)
                    {
                        var ileMozliwe = _kompletacja.NadmiaroweDlaKodu(KodProduktuDoUsuniecia);
                        ilosc = _oknoPytaniaOIlosc.ZapytajPrzyUsuwaniu(ileMozliwe);
                    }
                    // Reports success and the affected position; the other two outputs are not
                    // used.
                    czySkompletowano = _kompletacja.UsunWielePozycji(KodProduktuDoUsuniecia, ilosc, out zeskanowanaPozycja, out _, out _);
                    // The extra value is asked for only after a successful removal that returned a
                    // position.
                    if (czySkompletowano && zeskanowanaPozycja != null)
                    {
                        if (zeskanowanaPozycja.CzyWymaganyDodatkowySkan)
                        {
                            var wartoscDoUsuniecia = _oknoDodatkowegoSkanu.Zapytaj();
                            // Only the first entry with the scanned value is removed. If a value
                            // was stored twice, each removal takes one of them.
                            var doUsuniecia = _dodatkoweWartosci.FirstOrDefault(x => x.ZeskanowanaWartosc == wartoscDoUsuniecia);
                            if (doUsuniecia != null)
                            {
                                _dodatkoweWartosci.Remove(doUsuniecia);
                            }
                            else
                            {
                                // A value that was never stored only triggers this message; the
                                // product removal already done stays in place.
                                _messageService.Show($"Brak wartości '{wartoscDoUsuniecia}' w zeskanowanych wartościach!", "Dod. wartości", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            }
                        }
                    }
                }
                if (czySkompletowano)
                {
                    SystemSounds.Beep.Play();
                    KodProduktuDoUsunieciaWiadomoscTlo = Brushes.LightGreen;
                    KodProduktuDoUsunieciaWiadomosc = "OK";
                }
                else
                {
                    SystemSounds.Asterisk.Play();
                    KodProduktuDoUsunieciaWiadomoscTlo = Brushes.MediumVioletRed;
                    KodProduktuDoUsunieciaWiadomosc = "BŁĄD";
                }
            }
            catch (Exception ex)
            {
                // An exception here plays Asterisk, while the pick field plays Hand.
                SystemSounds.Asterisk.Play();
                KodProduktuDoUsunieciaWiadomoscTlo = Brushes.MediumVioletRed;
                KodProduktuDoUsunieciaWiadomosc = ex.Message;
            }
            // Clearing happens before the refresh, unlike the pick path, which clears after
            // saving.
            KodProduktuDoUsuniecia = string.Empty;
            OdsiezStanKompletacji();
            ZapiszStanAutomatycznie();
        }


        public ICommand ResetujWybranaGrupe
        {
            get
            {
                return new RelayCommand(ResetujWybranaGrupeExecute, () => CanResetujWybranaGrupeExecute());
            }
        }
        /// <summary>
        /// Needs a selected to-pick group, because the execute method reads its Id.
        /// </summary>
        public bool CanResetujWybranaGrupeExecute()
        {
            return WybranaZgrupowanaPozycjaDoKompletacji != null;
        }
        /// <summary>
        /// Resets the selected group in the model, then drops the stored extra values of that
        /// group's assortment so they do not outlive the reset.
        /// </summary>
        public void ResetujWybranaGrupeExecute()
        {
            _kompletacja.ResetujGrupeDoKompletacji(WybranaZgrupowanaPozycjaDoKompletacji.Id);
            if (_oknoDodatkowegoSkanu != null)
            {
                if (_dodatkoweWartosci != null && _dodatkoweWartosci.Any())
                {
                    // The filter already fixes IdAsortymentu, so every id in this list is the
                    // group's own id. The list is empty when no to-pick position has both that
                    // assortment and that unit. In effect, extra values of the assortment in any
                    // unit are dropped if such a position exists.
                    var odbudowaneWybrane = _kompletacja.DoKompletacji.Where(x => x.IdAsortymentu == WybranaZgrupowanaPozycjaDoKompletacji.IdAsortymentu && x.JednostkaMiary == WybranaZgrupowanaPozycjaDoKompletacji.JednostkaMiary).ToList().Select(x => x.IdAsortymentu).ToList();
                    for (int i = 0; i < _dodatkoweWartosci.Count; i++)
                    {
                        if (odbudowaneWybrane.Contains(_dodatkoweWartosci[i].SkompletowanaPozycja.IdAsortymentu))
                        {
                            // The decrement keeps the index on the element shifted into this slot.
                            // For [A, B], removing A at 0 moves B to 0, and i-- followed by i++
                            // checks index 0 again.
                            _dodatkoweWartosci.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
            OdsiezStanKompletacji();
            // Returns focus to the pick field after a button click.
            UstawFocusNaPoluSkanowania();
        }
        public ICommand SkompletujWybranaGrupe
        {
            get
            {
                return new RelayCommand(SkompletujWybranaGrupeExecute, () => CanSkompletujWybranaGrupeExecute());
            }
        }
        public bool CanSkompletujWybranaGrupeExecute()
        {
            return WybranaZgrupowanaPozycjaDoKompletacji != null;
        }
        /// <summary>
        /// Has the same body as SkompletujGrupeExecute: the selected group is marked fully picked
        /// in the model. No extra values are asked for.
        /// </summary>
        public void SkompletujWybranaGrupeExecute()
        {
            _kompletacja.SkompletujGrupe(WybranaZgrupowanaPozycjaDoKompletacji.Id);
            OdsiezStanKompletacji();
            UstawFocusNaPoluSkanowania();
        }

        public ICommand UsunPozycjeNadmiarowa
        {
            get
            {
                return new RelayCommand(UsunPozycjeNadmiarowaExecute, () => CanUsunPozycjeNadmiarowaExecute());
            }
        }
        public bool CanUsunPozycjeNadmiarowaExecute()
        {
            return WybranaZgrupowanaPozycjaNadmiarowa != null;
        }
        /// <summary>
        /// Removes one position, identified by the surplus group's Id, from the surplus items.
        /// </summary>
        public void UsunPozycjeNadmiarowaExecute()
        {
            _kompletacja.UsunPozycjeZNadmiarowych(WybranaZgrupowanaPozycjaNadmiarowa.Id);
            OdsiezStanKompletacji();
            UstawFocusNaPoluSkanowania();
        }

        public ICommand UsunGrupeNadmiarowa
        {
            get
            {
                // Bound to WybranaZgrupowanaPozycjaNadmiarowaExecute, which removes the whole
                // selected surplus group.
                return new RelayCommand(WybranaZgrupowanaPozycjaNadmiarowaExecute, () => CanUsunGrupeNadmiarowaExecute());
            }
        }
        public bool CanUsunGrupeNadmiarowaExecute()
        {
            return WybranaZgrupowanaPozycjaNadmiarowa != null;
        }
        /// <summary>
        /// Removes the whole selected surplus group through the model, then refreshes.
        /// </summary>
        public void WybranaZgrupowanaPozycjaNadmiarowaExecute()
        {
            _kompletacja.UsunGrupeZNadmiarowych(WybranaZgrupowanaPozycjaNadmiarowa.Id);
            OdsiezStanKompletacji();
            UstawFocusNaPoluSkanowania();
        }
        public ICommand SkompletujGrupe
        {
            get
            {
                return new RelayCommand(SkompletujGrupeExecute, () => CanSkompletujGrupeExecute());
            }
        }
        public bool CanSkompletujGrupeExecute()
        {
            return WybranaZgrupowanaPozycjaDoKompletacji != null;
        }
        public void SkompletujGrupeExecute()
        {
            _kompletacja.SkompletujGrupe(WybranaZgrupowanaPozycjaDoKompletacji.Id);
            OdsiezStanKompletacji();
            UstawFocusNaPoluSkanowania();
        }

        public ICommand ResetujKompletacje
        {
            get
            {
                return new RelayCommand(ResetujKompletacjeExecute, () => CanResetujKompletacjeExecute());
            }
        }
        public bool CanResetujKompletacjeExecute()
        {
            return true;
        }
        /// <summary>
        /// Resets the whole model and replaces the extra-value list, so nothing scanned earlier
        /// remains.
        /// </summary>
        public void ResetujKompletacjeExecute()
        {
            _kompletacja.Resetuj();
            _dodatkoweWartosci = new List<DodatkowaWartoscDoKodu>();
            OdsiezStanKompletacji();
            UstawFocusNaPoluSkanowania();
        }

        public ICommand AnulujKompletacje
        {
            get
            {
                return new RelayCommand(AnulujKompletacjeExecute, () => CanAnulujKompletacjeExecute());
            }
        }
        public bool CanAnulujKompletacjeExecute()
        {
            return true;
        }
        /// <summary>
        /// Ends the session as interrupted. The model's interrupted data is written to history,
        /// editing the resumed or already saved record if there is one and adding a record
        /// otherwise. The document's verification info is updated and the window is closed.
        /// DaneZakonczenia is set, which stops later automatic saves.
        /// </summary>
        public void AnulujKompletacjeExecute()
        {
            DaneKompletacji daneKompletacji = ZapiszStan(_kompletacja.Przerwij());

            var stanWeryfikacji = StanWeryfikacjiKompletnosci.ZDanychKompletacji(daneKompletacji);
            _dokument.AktualizujInfoOKompletacji(stanWeryfikacji);

            // The caller is told to do nothing further, and CzyZakonczonoKompletacje stays false.
            DalszaAkcja = AkcjaPoZakonczeniuKompletacji.NieNieRob;
            CzyZakonczonoKompletacje = false;
            DaneZakonczenia = daneKompletacji;

            // Closes each open application window whose DataContext is this instance. The closing
            // logic is repeated in every ending path.
            WindowCollection windows = System.Windows.Application.Current.Windows;
            for (int i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this)
                {
                    windows[i].Close();
                }
            }
        }

        public ICommand ZakonczKompletacje
        {
            get
            {
                return new RelayCommand(ZakonczKompletacjeExecute, () => CanZakonczKompletacjeExecute());
            }
        }
        /// <summary>
        /// Uses the cached flag; the execute method checks the model again.
        /// </summary>
        public bool CanZakonczKompletacjeExecute()
        {
            return CzySkompletowanoWszystkieProduktu;
        }
        /// <summary>
        /// Checks the model again, because the cached flag could be stale. Only a complete model is
        /// finished; otherwise a DevExpress message box explains why, instead of the injected
        /// message service.
        /// </summary>
        public void ZakonczKompletacjeExecute()
        {
            CzySkompletowanoWszystkieProduktu = _kompletacja.SprawdzCzySkompletowane();
            if (CzySkompletowanoWszystkieProduktu)
            {
                // Zakoncz gives finished data. ZapiszStan merges it into a resumed record when
                // there is one and returns what was actually written, and the verification state
                // and DaneZakonczenia use that returned data.
                DaneKompletacji daneKompletacji = _kompletacja.Zakoncz();
                daneKompletacji = ZapiszStan(daneKompletacji);

                var stanWeryfikacji = StanWeryfikacjiKompletnosci.ZDanychKompletacji(daneKompletacji);
                _dokument.AktualizujInfoOKompletacji(stanWeryfikacji);
                if (_oknoDodatkowegoSkanu != null)
                {
                    // Extra values are saved only on finishing paths, not on cancel or interrupt.
                    _oknoDodatkowegoSkanu.Zapisz(_dodatkoweWartosci);
                }

                // Uses the choice made during the session, which is either the default or a list
                // action recorded by an early list code.
                DalszaAkcja = DalszaAkcjaWybranaWTrakcie;
                CzyZakonczonoKompletacje = true;
                DaneZakonczenia = daneKompletacji;

                WindowCollection windows = System.Windows.Application.Current.Windows;
                for (int i = 0; i < windows.Count; i++)
                {
                    if (windows[i].DataContext == this)
                    {
                        windows[i].Close();
                    }
                }
            }
            else
            {
                DevExpress.Xpf.Core.DXMessageBox.Show("Kompletacja nie została zakończona. Skompletuj wszystkie produktu aby przejść dalej",
                    "Kompletacja", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        public ICommand PrzygotujList

        {
            get
            {
                return new RelayCommand(PrzygotujListExecute, () => CanPrzygotujListExecute());
            }
        }
        /// <summary>
        /// Also needs CzyMozliwePrzygotowanieListu, which the caller sets.
        /// </summary>
        public bool CanPrzygotujListExecute()
        {
            return CzySkompletowanoWszystkieProduktu && CzyMozliwePrzygotowanieListu;
        }
        /// <summary>
        /// Same sequence as ZakonczKompletacjeExecute, except that the follow-up is always a
        /// shipping list.
        /// </summary>
        public void PrzygotujListExecute()
        {
            CzySkompletowanoWszystkieProduktu = _kompletacja.SprawdzCzySkompletowane();
            if (CzySkompletowanoWszystkieProduktu)
            {
                DaneKompletacji daneKompletacji = _kompletacja.Zakoncz();
                daneKompletacji = ZapiszStan(daneKompletacji);

                var stanWeryfikacji = StanWeryfikacjiKompletnosci.ZDanychKompletacji(daneKompletacji);
                _dokument.AktualizujInfoOKompletacji(stanWeryfikacji);
                if (_oknoDodatkowegoSkanu != null)
                {
                    _oknoDodatkowegoSkanu.Zapisz(_dodatkoweWartosci);
                }

                DalszaAkcja = AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowy;
                CzyZakonczonoKompletacje = true;
                DaneZakonczenia = daneKompletacji;

                WindowCollection windows = System.Windows.Application.Current.Windows;
                for (int i = 0; i < windows.Count; i++)
                {
                    if (windows[i].DataContext == this)
                    {
                        windows[i].Close();
                    }
                }
            }
            else
            {
                DevExpress.Xpf.Core.DXMessageBox.Show("Kompletacja nie została zakończona. Skompletuj wszystkie produktu aby przejść dalej",
                    "Kompletacja", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }

        }

        public ICommand PrzygotujListZEdycja
        {
            get
            {
                return new RelayCommand(PrzygotujListZEdycjaExecute, () => CanPrzygotujListZEdycjaExecute());
            }
        }
        /// <summary>
        /// Same conditions as the plain list command.
        /// </summary>
        public bool CanPrzygotujListZEdycjaExecute()
        {
            return CzySkompletowanoWszystkieProduktu && CzyMozliwePrzygotowanieListu;
        }
        /// <summary>
        /// Same sequence again, with the follow-up set to a shipping list with editing.
        /// </summary>
        public void PrzygotujListZEdycjaExecute()
        {
            CzySkompletowanoWszystkieProduktu = _kompletacja.SprawdzCzySkompletowane();
            if (CzySkompletowanoWszystkieProduktu)
            {
                DaneKompletacji daneKompletacji = _kompletacja.Zakoncz();
                daneKompletacji = ZapiszStan(daneKompletacji);

                var stanWeryfikacji = StanWeryfikacjiKompletnosci.ZDanychKompletacji(daneKompletacji);
                _dokument.AktualizujInfoOKompletacji(stanWeryfikacji);
                if (_oknoDodatkowegoSkanu != null)
                {
                    _oknoDodatkowegoSkanu.Zapisz(_dodatkoweWartosci);
                }

                DalszaAkcja = AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowyZEdycja;
                CzyZakonczonoKompletacje = true;
                DaneZakonczenia = daneKompletacji;

                WindowCollection windows = System.Windows.Application.Current.Windows;
                for (int i = 0; i < windows.Count; i++)
                {
                    if (windows[i].DataContext == this)
                    {
                        windows[i].Close();
                    }
                }
            }
            else
            {
                DevExpress.Xpf.Core.DXMessageBox.Show("Kompletacja nie została zakończona. Skompletuj wszystkie produktu aby przejść dalej",
                    "Kompletacja", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }

        }
        #endregion

        /// <summary>
        /// Resets only the two messages and their backgrounds; the entered codes stay.
        /// </summary>
        private void WyczyscPolaSkanowania()
        {
            KodProduktuDoKompletacjiWiadomosc = string.Empty;
            KodProduktuDoKompletacjiWiadomoscTlo = Brushes.Transparent;
            KodProduktuDoUsunieciaWiadomosc = string.Empty;
            KodProduktuDoUsunieciaWiadomoscTlo = Brushes.Transparent;
        }

        /// <summary>
        /// Used by both the pick and removal paths. A null handler means no code is bulk goods.
        /// </summary>
        private bool SprawdzCzyZeskanowanoKodDrobnicy(string kodProduktu)
        {
            return _drobnica?.SprawdzCzyKodDrobnicowy(kodProduktu) ?? false;//drobnica aktywna przy dodawaniu i usuwaniu;
        }

        /// <summary>
        /// Reloads every bound collection from the model, recomputes the completion flag and the
        /// four totals, and finishes the session when ZamknijOknoPoSkompletowaniu is set and
        /// everything is picked. Callers rely on this to end the session, so it must run before any
        /// automatic save.
        /// </summary>
        private void OdsiezStanKompletacji()
        {
            Benchmark benchmark = new Benchmark();
            // Each call assigns new collections, so each setter sees a different reference and
            // raises its change, re-raising the commands as well.
            PozycjeKompletowane = _kompletacja.DoKompletacji.ToObservableCollection();
            ZgrupowanePozycjeDoKompeltacji = _kompletacja.DoKompletacjiGrupa.ToObservableCollection();
            PozycjeNadmiarowe = _kompletacja.Nadmiarowe.ToObservableCollection();
            ZgrupowanePozycjeNadmiarowe = _kompletacja.NadmiaroweGrupa.ToObservableCollection();
            // Must come before the totals and the auto-finish check below, which read this flag.
            CzySkompletowanoWszystkieProduktu = _kompletacja.SprawdzCzySkompletowane();

            LiczbaPozycjiDoKompletacji = ZgrupowanePozycjeDoKompeltacji.Sum(x => x.IloscTowarowDoKompletacji);
            LiczbaPozycjiSkompletowanych = ZgrupowanePozycjeDoKompeltacji.Sum(x => x.IloscSkompletowanychTowarow);
            LiczbaPozycjiPozostalych = ZgrupowanePozycjeDoKompeltacji.Sum(x => x.IloscPozostalaTowarow);
            LiczbaPozycjiNadmiarowych = ZgrupowanePozycjeNadmiarowe.Sum(x => x.IloscTowarow);
            if (ZamknijOknoPoSkompletowaniu && CzySkompletowanoWszystkieProduktu)
            {
                // Repeats the same flag test through the CanExecute method before finishing.
                if (CanZakonczKompletacjeExecute())
                {
                    ZakonczKompletacjeExecute();
                }
            }
            Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
        }

        /// <summary>
        /// The setter ignores an equal value, so setting false first makes setting true raise a
        /// change even when the flag was already true.
        /// </summary>
        private void UstawFocusNaPoluSkanowania()
        {
            KodProduktuDoKompletacjiAktywny = false;
            KodProduktuDoKompletacjiAktywny = true;
        }

        /// <summary>
        /// Returns true when the text was an action code, whether the action ran or was refused,
        /// and puts any message for the field in wiadomosc. Comparisons are ordinal ==. Callers
        /// pass only non-blank text, so an action code left null or empty can never match. The
        /// checks run in a fixed order, and the first match wins.
        /// </summary>
        private bool SprawdzCzyZeksanowanoKodAkcji(string text, out string wiadomosc)
        {
            wiadomosc = string.Empty;
            // The plain finish code finishes when everything is picked. Otherwise it only reports
            // the refusal and puts the current choice back to the default action.
            if (text == KodZakonczenia)
            {
                if (CanZakonczKompletacjeExecute())
                {
                    ZakonczKompletacjeExecute();
                }
                else
                {
                    wiadomosc = "Nie można zakończyć kompletacji";
                    DalszaAkcjaWybranaWTrakcie = DomyslnaAkcja;
                }
                return true;
            }
            // Checked before the list codes, so with lists disabled neither list code runs or
            // changes the current choice.
            if (!CzyMozliwePrzygotowanieListu && (text == KodZakonczeniaZListem || text == KodZakonczeniaZListemEdycja))
            {
                wiadomosc = "Przygotowanie listu nie jest tu dostępne";
                return true;
            }
            // If items remain, this code is remembered as the chosen follow-up. A later automatic
            // finish, or a finish through ZakonczKompletacje, then goes on to the shipping list.
            if (text == KodZakonczeniaZListem)
            {
                if (CanPrzygotujListExecute())
                {
                    PrzygotujListExecute();
                }
                else
                {
                    wiadomosc = "Nie można zakończyć kompletacji";
                    DalszaAkcjaWybranaWTrakcie = AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowy;
                }
                return true;
            }
            // Same as the list code, but remembers the list-with-editing follow-up.
            if (text == KodZakonczeniaZListemEdycja)
            {
                if (CanPrzygotujListZEdycjaExecute())
                {
                    PrzygotujListZEdycjaExecute();
                }
                else
                {
                    wiadomosc = "Nie można zakończyć kompletacji";
                    DalszaAkcjaWybranaWTrakcie = AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowyZEdycja;
                }
                return true;
            }
            // Cancel needs no permission and always runs, which closes the window.
            if (text == KodAnulowania)
            {
                if (CanAnulujKompletacjeExecute())
                {
                    AnulujKompletacjeExecute();
                }
                return true;
            }
            // Requires the feature flag, a non-empty code and the user's permission. The switch is
            // flipped: if the window currently asks, pytaj becomes false and the message reports
            // the question turned off.
            if (_zmianaIlosciDostepna && !string.IsNullOrEmpty(KodZmianyIlosci) && text == KodZmianyIlosci)
            {
                if (!CzyDozwolone(FunkcjaAplikacji.KompletacjeZmienIloscSkanowania))
                {
                    wiadomosc = "Brak uprawnień do zmiany ilości";
                    return true;
                }
                if (_oknoPytaniaOIlosc == null)
                {
                    // Without a configured window, one is created from the factory with default
                    // settings, so the toggle works even if the caller gave none.
                    _oknoPytaniaOIlosc = IOknoPytaniaOliczbeJednostekFactory.Get(new UstawieniaWprowadzaniaIlosci());
                }
                bool pytaj = !_oknoPytaniaOIlosc.CzyUruchamiacPrzyKompletacji();
                _oknoPytaniaOIlosc.PrzelaczPytanieOIlosci(pytaj);
                wiadomosc = pytaj ? "Pytanie o ilość włączone" : "Pytanie o ilość wyłączone";
                return true;
            }
            // Requires the feature flag, a non-empty code and permission. Then every group with
            // something left is picked in full.
            if (_kompletacjaWszystkiegoDostepna && !string.IsNullOrEmpty(KodKompletacjiWszystkiego) && text == KodKompletacjiWszystkiego)
            {
                if (!CzyDozwolone(FunkcjaAplikacji.KompletacjeSkompletujWszystko))
                {
                    wiadomosc = "Brak uprawnień do skompletowania wszystkiego";
                    return true;
                }
                // ToList takes a fixed list of the groups first, so the loop does not run over the
                // model's collection while groups are being picked.
                foreach (var grupa in _kompletacja.DoKompletacjiGrupa.Where(x => x.IloscPozostalaTowarow > 0).ToList())
                {
                    _kompletacja.SkompletujGrupe(grupa.Id);
                }
                wiadomosc = "Skompletowano wszystkie pozycje";
                // The refresh may finish the session at once when the window closes after picking.
                OdsiezStanKompletacji();
                ZapiszStanAutomatycznie();
                return true;
            }
            // Requires the feature flag, a non-empty code and permission. The session then ends
            // through the same path as cancelling.
            if (_przerwanieDostepne && !string.IsNullOrEmpty(KodPrzerwania) && text == KodPrzerwania)
            {
                if (!CzyDozwolone(FunkcjaAplikacji.KompletacjePrzerwijj))
                {
                    wiadomosc = "Brak uprawnień do przerwania kompletacji";
                    return true;
                }
                // Written as unfinished with its state, so the next session of the document can
                // go on from it.
                AnulujKompletacjeExecute();
                return true;
            }
            // Not an action code, so the caller treats the text as a product or bulk-goods code.
            return false;
        }

        /// <summary>
        /// With no permission control, every function is allowed.
        /// </summary>
        private bool CzyDozwolone(FunkcjaAplikacji funkcja)
        {
            return _kontrolaUprawnien?.CzyUdzielicDostepu(funkcja) ?? true;
        }

        /// <summary>
        /// Offers to go on from the latest interrupted (unfinished, with a saved state) session of
        /// the same document and, when accepted, loads its picked quantities.
        /// </summary>
        private void WznowPrzerwana(IKompletowanyDokument dokument)
        {
            // Reads every recorded session of the document by its source id and database name.
            var zrodloDokumentu = dokument.GetDaneZrodla();
            // Keeps unfinished sessions that have a saved state, an audit that is null or not
            // marked inactive, and a document that PorownajDokumenty finds equal. The newest by
            // start time is chosen.
            var przerwana = _historia.PobierzKompletacjeDokumentu(zrodloDokumentu.Id, zrodloDokumentu.NazwaBazy)
                .Where(x => !x.CzyZakonczona && x.StanTmp != null && x.Audyt?.CzyAktywny != false && x.PorownajDokumenty(dokument))
                .OrderByDescending(x => x.DataRozpoczecia)
                .FirstOrDefault();
            if (przerwana == null)
            {
                return;
            }
            // Anything but Yes leaves the session fresh; its first save will then add a new
            // record.
            if (_messageService.Show("Kompletacja dokumentu rozpoczęta " + przerwana.DataRozpoczecia + " została przerwana. Czy kontynuować od zapisanego stanu?",
                    "Kompletacja", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return;
            }
            // Loads the saved quantities into the model. Remembering the record and its ID makes
            // every later ZapiszStan edit that record instead of adding another.
            _kompletacja.WczytajDaneTymczasowe(przerwana.StanTmp);
            _wznowiona = przerwana;
            _idZapisanej = przerwana.ID;
        }

        /// <summary>
        /// Writes the session to history: the first time as a new record, then over that record. A
        /// session taken up again adds its counts to the interrupted one's. Returns what was written.
        /// </summary>
        private DaneKompletacji ZapiszStan(DaneKompletacji dane)
        {
            // For a resumed session, the interrupted record's Aktualizuj combines its data with
            // the new data; otherwise the new data is written as is.
            var doZapisu = _wznowiona != null ? _wznowiona.Aktualizuj(dane) : dane;
            // The first write adds a record and keeps the returned ID. For example, the first
            // automatic save stores ID 57, and later saves and the final finish all edit record
            // 57.
            if (_idZapisanej > 0)
            {
                doZapisu.ID = _idZapisanej;
                _historia.EdytujKompletacje(doZapisu);
            }
            else
            {
                _idZapisanej = _historia.DodajKompletacje(doZapisu);
                // The new ID is also set on the returned data, so the document's verification
                // state and DaneZakonczenia carry it.
                doZapisu.ID = _idZapisanej;
            }
            return doZapisu;
        }

        /// <summary>
        /// With automatycznyZapisStanu, writes the unfinished state after a scan (not once the
        /// session has ended).
        /// </summary>
        private void ZapiszStanAutomatycznie()
        {
            // Skips when automatic saving is off, and once DaneZakonczenia shows that the session
            // has already been written as ended.
            if (!_automatycznyZapisStanu || DaneZakonczenia != null)
            {
                return;
            }
            // Writes the model's interrupted-state data, which is what makes the session resumable
            // later.
            ZapiszStan(_kompletacja.Przerwij());
        }





        /// <summary>
        /// Raised by every property setter, including the extra notifications for command
        /// properties.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first, so the null check and the call use the same
            // delegate even if a subscriber is removed in between.
            PropertyChangedEventHandler eventHandler = PropertyChanged;
            if (eventHandler != null)
            {
                eventHandler(this, eventArgs);
            }
        }
    }
}
