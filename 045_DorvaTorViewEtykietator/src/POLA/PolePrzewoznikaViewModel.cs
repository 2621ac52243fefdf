/*
 * Backs a window for adding or editing one carrier field value: it loads the export methods, the
 * fields offered for the chosen method, that field's definition and the table columns the
 * definition allows, then validates and saves in PrzedZapisem. The constructor drives the loading
 * chain: methods first, then, if the value has a method, the field list, which in turn reloads the
 * definition, and the definition step sets CzyJestDefinicja and the column list. In add mode a
 * blank value gets the first listed method and the field of the first definition for that method.
 * In edit mode the original method, field and account guid are captured at construction for the
 * later save.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.Model.Etykietator.POLA;
using System.Windows.Input;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.ENUMS;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.View.Etykietator.POLA
{
    public class PolePrzewoznikaViewModel : UstawieniaViewModelBase
    {
        private readonly IZarzadzaniePolamiPrzewoznikow _konfiguracja;
        private readonly TrybOtwarciaOkna _tryb;
        private readonly KolumnyTabeliEtykietatora _dostepneKolumny;
        private readonly IMessageBoxService _messageService;
        /// <summary>
        /// Set only in edit mode and left null in add mode, where PrzedZapisem does not call it.
        /// </summary>
        private readonly Func<WartoscPolaPrzewoznika, bool> _modyfikujPierwotnePole;

        private WartoscPolaPrzewoznika _wyswietlonePole;
        private bool _czyJestDefinicja;
        private DefinicjaPolaPrzewoznika _definicjaWyswietlonegoPola;
        private ObservableCollection<MetodaEksportu> _dostepneMetodyEksportu;
        private ObservableCollection<IdPolaPrzewoznika> _dostepnePolaDlaMetody;
        private ObservableCollection<string> _dostepneKolumnyDlaPola;
        private string _wybranaKolumnaDlaPola;

        public PolePrzewoznikaViewModel(IZarzadzaniePolamiPrzewoznikow konfiguracja, WartoscPolaPrzewoznika pole,
                                TrybOtwarciaOkna tryb, KolumnyTabeliEtykietatora dostepneKolumny, IMessageBoxService messageService)
        {
            _konfiguracja = konfiguracja ?? throw new ArgumentNullException(nameof(konfiguracja));
            _dostepneKolumny = dostepneKolumny ?? throw new ArgumentNullException(nameof(dostepneKolumny));

            // PrzedZapisem shows its validation messages through this service.
            _messageService = messageService;

            _tryb = tryb;
            // Any other mode may pass null, and the else branch below then builds a fresh value;
            // edit mode needs the object because its key values are read next.
            if (_tryb == TrybOtwarciaOkna.Edycja && pole == null)
                throw new ArgumentException("W trybie otwarcia pola do edycji należy podać obiekt pola");
            if (_tryb == TrybOtwarciaOkna.Edycja)
            {
                // Copied into locals so the closure holds the values from when the window opened;
                // capturing pole itself would read its current properties after the user has
                // edited them.
                var pierwotnaMetoda = pole.Metoda;
                var pierwotnePole = pole.Pole;
                var pierwotnyGuidKonta = pole.GuidKonta;
                _modyfikujPierwotnePole = p => _konfiguracja.ModyfikujPole(pierwotnaMetoda, pierwotnePole, pierwotnyGuidKonta, p);
            }

            WyswietlonePole = pole;

            // This check always returns true, so the methods are always loaded first; the else
            // branch relies on DostepneMetodyEksportu being filled.
            if (CanWyswietlMetodyEksportuExecute())
                WyswietlMetodyEksportuExecute();
            if (WyswietlonePole != null)
            {
                // A value with no method takes the first method whose definition uses the same
                // field.
                if (WyswietlonePole.Metoda == MetodaEksportuEnum.Brak)
                    UstalMetodeDlaPola();

                // When it runs, this also loads the definition, so the call below reads it a
                // second time; when the method is Brak, the call below is the only load.
                if (CanWyswietlPolaPrzewoznikaExecute())
                    WyswietlPolaPrzewoznikaExecute();
                if (CanWyswietlDefinicjeExecute())
                    WyswietlDefinicjeExecute();
            }
            else
            {
                WyswietlonePole = new WartoscPolaPrzewoznika();
                // With no available methods the method stays Brak, so the fields list is not
                // loaded below.
                WyswietlonePole.Metoda = DostepneMetodyEksportu?.FirstOrDefault()?.Metoda ?? MetodaEksportuEnum.Brak;

                // Takes the field of the first definition for the chosen method; if GetDefinicje
                // returns null or has no entry for that method, construction throws and the window
                // cannot open.
                WyswietlonePole.Pole = _konfiguracja.GetDefinicje()
                                                    ?.FirstOrDefault(x => x.Metoda == WyswietlonePole.Metoda)
                                                    ?.Pole
                                        ?? throw new InvalidOperationException($"Brak definicji pola dla metody {WyswietlonePole.Metoda}");

                if (CanWyswietlPolaPrzewoznikaExecute())
                    WyswietlPolaPrzewoznikaExecute();
                if (CanWyswietlDefinicjeExecute())
                    WyswietlDefinicjeExecute();
            }
        }

        /// <summary>
        /// Keeps the distinct methods of all definitions for the displayed field and takes the
        /// first; with none, the method becomes the enum's default value. Example: definitions (A,
        /// P1), (B, P1), (A, P2) and field P1 give [A, B], so A is chosen.
        /// </summary>
        private void UstalMetodeDlaPola()
        {
            var metody = _konfiguracja.GetDefinicje()
                                        .Where(x => x.Pole == WyswietlonePole.Pole)
                                        .Select(x => x.Metoda)
                                        .Distinct()
                                        .ToList();
            WyswietlonePole.Metoda = metody.FirstOrDefault();
        }

        /// <summary>
        /// The setter also raises change notifications for both command properties, because each
        /// getter builds a new RelayCommand whose can-execute check reads this value.
        /// </summary>
        public WartoscPolaPrzewoznika WyswietlonePole
        {
            get { return _wyswietlonePole; }
            set
            {
                if (Equals(_wyswietlonePole, value)) return;
                _wyswietlonePole = value;
                OnPropertyChanged(nameof(WyswietlPolaPrzewoznika));
                OnPropertyChanged(nameof(WyswietlDefinicje));
                OnPropertyChanged();
            }
        }

        public bool CzyJestDefinicja
        {
            get { return _czyJestDefinicja; }
            set
            {
                if (_czyJestDefinicja == value) return;
                _czyJestDefinicja = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raises the same command notifications as WyswietlonePole, so bound commands re-query
        /// their state after a definition lookup.
        /// </summary>
        public DefinicjaPolaPrzewoznika DefinicjaWyswietlonegoPola
        {
            get { return _definicjaWyswietlonegoPola; }
            set
            {
                if (Equals(_definicjaWyswietlonegoPola, value)) return;
                _definicjaWyswietlonegoPola = value;
                OnPropertyChanged(nameof(WyswietlPolaPrzewoznika));
                OnPropertyChanged(nameof(WyswietlDefinicje));
                OnPropertyChanged();
            }
        }

        public ObservableCollection<MetodaEksportu> DostepneMetodyEksportu
        {
            get { return _dostepneMetodyEksportu; }
            set
            {
                if (Equals(_dostepneMetodyEksportu, value)) return;
                _dostepneMetodyEksportu = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<IdPolaPrzewoznika> DostepnePolaDlaMetody
        {
            get { return _dostepnePolaDlaMetody; }
            set
            {
                if (Equals(_dostepnePolaDlaMetody, value)) return;
                _dostepnePolaDlaMetody = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<string> DostepneKolumnyDlaPola
        {
            get { return _dostepneKolumnyDlaPola; }
            set
            {
                if (Equals(_dostepneKolumnyDlaPola, value)) return;
                _dostepneKolumnyDlaPola = value;
                OnPropertyChanged();
            }
        }

        public string WybranaKolumnaDlaPola
        {
            get { return _wybranaKolumnaDlaPola; }
            set
            {
                // Ordinal comparison, and two nulls count as equal, so assigning null again raises
                // no notification.
                if (string.Equals(_wybranaKolumnaDlaPola, value)) return;
                _wybranaKolumnaDlaPola = value;
                OnPropertyChanged();
            }
        }


        /// <summary>
        /// A new command is created on every read of the property.
        /// </summary>
        public ICommand WyswietlPrzewoznikow => new RelayCommand(WyswietlMetodyEksportuExecute, CanWyswietlMetodyEksportuExecute);

        private bool CanWyswietlMetodyEksportuExecute() => true;

        /// <summary>
        /// Maps the method ids the configuration reports as available through the shared
        /// MetodyEksportu instance and sorts them by full name, so in add mode the alphabetically
        /// first method becomes the default.
        /// </summary>
        private void WyswietlMetodyEksportuExecute()
        {
            var dostepne = _konfiguracja.GetDostepneMetody();
            DostepneMetodyEksportu = MetodyEksportu.Instance.GetMetody(dostepne)
                                                    .OrderBy(x => x.NazwaPelna)
                                                    .ToObservableCollection();
        }

        public ICommand WyswietlPolaPrzewoznika => new RelayCommand(WyswietlPolaPrzewoznikaExecute, CanWyswietlPolaPrzewoznikaExecute);

        /// <summary>
        /// Requires WyswietlonePole to be set; the constructor calls it only after a value has been
        /// assigned.
        /// </summary>
        public bool CanWyswietlPolaPrzewoznikaExecute() => WyswietlonePole.Metoda != MetodaEksportuEnum.Brak;

        /// <summary>
        /// Replaces the field list for the current method, then refreshes the definition because
        /// the method and field pair may have changed.
        /// </summary>
        public void WyswietlPolaPrzewoznikaExecute()
        {
            var listaPol = _konfiguracja.GetPolaDlaMetody(WyswietlonePole.Metoda);
            DostepnePolaDlaMetody = listaPol.ToObservableCollection();

            if (CanWyswietlDefinicjeExecute())
                WyswietlDefinicjeExecute();
        }


        public ICommand WyswietlDefinicje => new RelayCommand(WyswietlDefinicjeExecute, CanWyswietlDefinicjeExecute);

        public bool CanWyswietlDefinicjeExecute() => WyswietlonePole != null;

        /// <summary>
        /// Looks up the definition for the field and method pair and, when it is found, lists that
        /// definition's table columns sorted alphabetically. When it is not found, CzyJestDefinicja
        /// becomes false and the previous column list stays in place.
        /// </summary>
        public void WyswietlDefinicjeExecute()
        {
            if (WyswietlonePole == null)
                return;

            DefinicjaWyswietlonegoPola = _konfiguracja.GetDefinicja(WyswietlonePole.Pole, WyswietlonePole.Metoda);
            CzyJestDefinicja = DefinicjaWyswietlonegoPola != null;

            if (DefinicjaWyswietlonegoPola != null)
            {
                var kolumny = _dostepneKolumny.GetDlaTabeli(DefinicjaWyswietlonegoPola.Tabela);
                DostepneKolumnyDlaPola = kolumny.OrderBy(x => x).ToObservableCollection();
            }
        }

        #region CrudCommands
        

        /// <summary>
        /// Checks run in order: a definition must exist for the pair, then ZnakStandaryzacji must
        /// be null, empty or one character; for example "-" passes and "--" is rejected. Only then
        /// is the value added or modified, and the configuration's result is returned.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (!CzyJestDefinicja)
            {
                _messageService.ShowInformation($"Brak możliwości zdefiniowania wybranej kombinacji: {WyswietlonePole.Metoda} - {WyswietlonePole.Pole}", "Walidacja");
                return false;
            }

            if (WyswietlonePole.ZnakStandaryzacji != null && WyswietlonePole.ZnakStandaryzacji.Length > 1)
            {
                _messageService.ShowError("Znak standaryzujący może mieć tylko jeden znak");
                return false;
            }

            if (_tryb == TrybOtwarciaOkna.Dodanie)
                return _konfiguracja.DodajNowePole(WyswietlonePole);

            // The field's method, field and account guid as they were when the window opened serve
            // as the key of the row to modify.
            if (_tryb == TrybOtwarciaOkna.Edycja)
                return _modyfikujPierwotnePole(WyswietlonePole);

            // Any mode other than add or edit saves nothing and blocks the save.
            return false;
        }

        #endregion
    }
}
