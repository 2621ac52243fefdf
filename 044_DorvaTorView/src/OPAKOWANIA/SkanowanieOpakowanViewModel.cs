/*
 * Collects packagings from scanned codes. Each code first goes through CzyKodAkcji: if it matches
 * one of the four action codes, ObsluzKodAkcji clears, cancels, saves or loads the initial list.
 * Otherwise it is matched against the packaging barcodes fetched once in the constructor, and the
 * matching packagings are loaded from IBazaOpakowania. Simple packagings, and the contents of
 * collective ones, are then appended to ZeskanowaneOpakowania. Errors are reported through
 * IMessageBoxService without stopping the loop, and PrzedZapisem always returns true.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DevExpress.Xpf.CodeView;
using DorvaTor.ModelSTD.KODY_KRESKOWE;
using DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.OPAKOWANIA
{
    public class SkanowanieOpakowanViewModel : UstawieniaViewModelBase
    {
        #region Fields

        private readonly IBazaKodowKreskowych _bazaKodowKreskowych;
        private readonly IBazaOpakowania _bazaOpakowan;
        /// <summary>
        /// Barcodes of objects of the Opakowanie type, fetched once in the constructor and searched
        /// on every scan.
        /// </summary>
        private readonly List<KodKreskowy> _wszystkieKodyOpakowan;
        /// <summary>
        /// The list loaded by the WszystkiePoczatkowe action code; a null list is reported in the
        /// same way as an empty one.
        /// </summary>
        private readonly List<Opakowanie> _opakowaniaPoczatkowe;
        /// <summary>
        /// The four action codes, each compared by plain string equality against every scanned
        /// code.
        /// </summary>
        private readonly KodyAkcjiSkanowaniaOpakowan _kodyAkcji;
        private readonly IMessageBoxService _messageService;
        private ObservableCollection<Opakowanie> _ZeskanowaneOpakowania;
        private Opakowanie _WybraneOpakowanie;

        #endregion

        #region Constructors

        public SkanowanieOpakowanViewModel(IBazaKodowKreskowych bazaKodowKreskowych, IBazaOpakowania bazaOpakowan, IMessageBoxService messageService, List<Opakowanie> opakowaniaPoczatkowe, KodyAkcjiSkanowaniaOpakowan kodyAkcji)
        {
            _bazaKodowKreskowych = bazaKodowKreskowych;
            _bazaOpakowan = bazaOpakowan;
            _messageService = messageService;
            _opakowaniaPoczatkowe = opakowaniaPoczatkowe;
            _kodyAkcji = kodyAkcji;

            _wszystkieKodyOpakowan = _bazaKodowKreskowych.PobierzKodyKreskowe(new List<TypObiektuEnum> { TypObiektuEnum.Opakowanie });

            ZeskanowaneOpakowania = new ObservableCollection<Opakowanie>();
        }

        #endregion

        #region Properties

        public ObservableCollection<Opakowanie> ZeskanowaneOpakowania
        {
            get { return _ZeskanowaneOpakowania; }
            set
            {
                if (Equals(_ZeskanowaneOpakowania, value))
                {
                    return;
                }

                _ZeskanowaneOpakowania = value;

                // Also signals SkanujOpakowanie, so bindings re-read the command whenever the
                // collection instance is replaced.
                OnPropertyChanged(nameof(SkanujOpakowanie));
                OnPropertyChanged(nameof(ZeskanowaneOpakowania));
            }
        }

        public Opakowanie WybraneOpakowanie
        {
            get { return _WybraneOpakowanie; }
            set
            {
                if (Equals(_WybraneOpakowanie, value))
                {
                    return;
                }

                _WybraneOpakowanie = value;

                OnPropertyChanged(nameof(WybraneOpakowanie));
            }
        }

        #endregion

        #region Commands

        public ICommand SkanujOpakowanie
        {
            // A new RelayCommand is built on each read; its can-execute test rejects null, empty
            // or whitespace-only codes.
            get { return new RelayCommand<string>(SkanujOpakowanieExecute, CanSkanujOpakowanieExecute); }
        }

        public bool CanSkanujOpakowanieExecute(string kod)
        {
            return !string.IsNullOrWhiteSpace(kod);
        }

        public void SkanujOpakowanieExecute(string kod)
        {
            // Action codes are tested first, so a packaging barcode identical to an action code is
            // never looked up.
            if (CzyKodAkcji(kod))
            {
                ObsluzKodAkcji(kod);
                return;
            }

            // Exact, case-sensitive match on Kod; several barcode entries may share one code.
            var wszystkieKodyOpakowanOTakimSamymKoden = _wszystkieKodyOpakowan
                .Where(x => x.Kod == kod)
                .ToList();

            if (wszystkieKodyOpakowanOTakimSamymKoden?.Any() != true)
            {
                _messageService.ShowError($"Nie znaleziono opakowania o kodzie: {kod}");
                return;
            }

            // Several entries can point at the same object, so the ids are deduplicated: entries
            // for objects 5, 7 and 5 give the request [5, 7].
            var idOpakowanOTakimSamymKodzie = wszystkieKodyOpakowanOTakimSamymKoden
                .Select(x => (int)x.IdObiektu)
                .Distinct()
                .ToList();

            var opakowania = _bazaOpakowan.GetOpakowania(idOpakowanOTakimSamymKodzie);

            foreach (var opakowanie in opakowania)
            {
                // A collective packaging is not added itself; the set for its IdDefinicji is
                // loaded and each component's Opakowanie is appended instead.
                if (opakowanie.Rodzaj == RodzajOpakowaniaEnum.Zbiorcze)
                {
                    var zawartoscZbioru = _bazaOpakowan.GetZbiorOpakowan(opakowanie.IdDefinicji)
                        .Skladniki
                        .Select(x => x.Opakowanie)
                        .ToList();

                    // An empty set only produces an error, and the loop moves on to the next
                    // packaging.
                    if (zawartoscZbioru.Any())
                    {
                        ZeskanowaneOpakowania.AddRange(zawartoscZbioru);
                    }
                    else
                    {
                        _messageService.ShowError($"Zeskanowany zbiór opakowań '{opakowanie.Nazwa}' nie zawiera żadnych opakowań.");
                    }
                }
                else if (opakowanie.Rodzaj == RodzajOpakowaniaEnum.Proste)
                {
                    // Plain packagings are added directly; any other kind gets an error and the rest of
                    // the loop still runs.
                    ZeskanowaneOpakowania.Add(opakowanie);
                }
                else
                {
                    _messageService.ShowError($"Nie można dodawać opakowań o typie: {opakowanie.Rodzaj} ({opakowanie.Nazwa})");
                }
            }
        }

        /// <summary>
        /// Returns true when kod equals any of the four action codes, using ordinal string
        /// comparison.
        /// </summary>
        private bool CzyKodAkcji(string kod)
        {
            if (kod == _kodyAkcji.Anuluj)
            {
                return true;
            }

            if (kod == _kodyAkcji.UsunWszystkie)
            {
                return true;
            }

            if (kod == _kodyAkcji.WszystkiePoczatkowe)
            {
                return true;
            }

            if (kod == _kodyAkcji.Zatwierdz)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks Anuluj, Zatwierdz, UsunWszystkie and then WszystkiePoczatkowe, so if two action
        /// codes held the same text, the one checked earlier in this order wins.
        /// </summary>
        private void ObsluzKodAkcji(string kod)
        {
            if (kod == _kodyAkcji.Anuluj)
            {
                ZeskanowaneOpakowania.Clear();
                // Clears the scanned list before handing over to the inherited cancel handling.
                AnulujExecute(null);
                return;
            }

            if (kod == _kodyAkcji.Zatwierdz)
            {
                // Saves only when the inherited CanZapiszExecute allows it; otherwise the code is
                // used up without any message.
                if (CanZapiszExecute(null))
                {
                    ZapiszExecute(null);
                }

                return;
            }

            if (kod == _kodyAkcji.UsunWszystkie)
            {
                ZeskanowaneOpakowania.Clear();
                return;
            }

            if (kod == _kodyAkcji.WszystkiePoczatkowe)
            {
                // A null or empty initial list reports an error and leaves the scanned list
                // untouched.
                if (_opakowaniaPoczatkowe?.Any() != true)
                {
                    _messageService.ShowError("Lista opakowań początkowych jest pusta");
                    return;
                }

                // Replaces, rather than extends, the scanned list with the initial packagings,
                // then calls ZapiszExecute directly.
                ZeskanowaneOpakowania.Clear();
                ZeskanowaneOpakowania.AddRange(_opakowaniaPoczatkowe);

                ZapiszExecute(null);
                return;
            }

            _messageService.ShowError("Brak obsługi kodu akcji: " + kod);
        }

        #endregion

        #region UstawieniaViewModelBase

        /// <summary>
        /// No validation here: the scanned list is accepted as it stands.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }

        #endregion
    }
}
