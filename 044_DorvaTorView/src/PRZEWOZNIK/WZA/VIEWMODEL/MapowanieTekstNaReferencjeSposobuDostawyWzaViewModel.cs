/*
 * A settings form for mapping pieces of text to WZA delivery service references, where the user
 * adds and removes mappings in an editable list. The constructor fills that list from the result
 * of SerializacjaXml.KlonujSerializujac applied to the incoming list, not from the incoming list
 * itself, and keeps the incoming list in _aktualne. Setting NowyTekst, NowaReferencja,
 * WyswietloneMapowania or WybraneMapowanie also raises change notifications for the DodajNowa and
 * UsunWybrana commands they affect. With the four-argument constructor, KonfigurujUsluge passes
 * the selected mapping's service to the injected configuration.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.WZA.VIEWMODEL
{
    public class MapowanieTekstNaReferencjeSposobuDostawyWzaViewModel : UstawieniaViewModelBase
    {
        private readonly List<TekstNaReferencjeSposobuDostawyWza> _aktualne;
        private string _nowyTekst;
        private ObservableCollection<ReferencjaUslugiDostawyWza> _dostepneReferencje;
        private ReferencjaUslugiDostawyWza _nowaReferencja;
        private ObservableCollection<TekstNaReferencjeSposobuDostawyWza> _wyswietloneMapowania;
        private TekstNaReferencjeSposobuDostawyWza _wybraneMapowanie;

        public MapowanieTekstNaReferencjeSposobuDostawyWzaViewModel(List<TekstNaReferencjeSposobuDostawyWza> aktualne, List<ReferencjaUslugiDostawyWza> wszystkieDostepneUslugi)
        {
            // Only stored here; the displayed list is a separate collection built from the
            // KlonujSerializujac result.
            _aktualne = aktualne;
            var kopiaAktualnych = SerializacjaXml.KlonujSerializujac(aktualne);
            WyswietloneMapowania = kopiaAktualnych.ToObservableCollection();
            DostepneReferencje = wszystkieDostepneUslugi.ToObservableCollection();
        }


        /// <summary>
        /// Both stay null when the two-argument constructor is used, which leaves KonfigurujUsluge
        /// disabled.
        /// </summary>
        private readonly IMessageBoxService _messageService;
        private readonly IKonfiguracjaUslugiWza _konfiguracja;

        /// <summary>
        /// The form the sources' settings use: the service of the chosen mapping can be set up from here
        /// through the source's own service configuration.
        /// </summary>
        public MapowanieTekstNaReferencjeSposobuDostawyWzaViewModel(List<TekstNaReferencjeSposobuDostawyWza> aktualne, List<ReferencjaUslugiDostawyWza> wszystkieDostepneUslugi,
            IMessageBoxService messageService, IKonfiguracjaUslugiWza konfiguracja)
            : this(aktualne, wszystkieDostepneUslugi)
        {
            _messageService = messageService;
            _konfiguracja = konfiguracja;
        }

        public string NowyTekst
        {
            get { return _nowyTekst; }
            set
            {
                // Ordinal comparison, so changing only letter case, such as "abc" to "ABC", still
                // counts as a change.
                if (string.Equals(_nowyTekst, value, StringComparison.Ordinal))
                    return;
                _nowyTekst = value;
                // DodajNowa returns a new RelayCommand on every read, so this notification makes a
                // bound control fetch a fresh command and check CanExecute again.
                OnPropertyChanged(() => DodajNowa);
                OnPropertyChanged(() => NowyTekst);
            }
        }

        public ObservableCollection<ReferencjaUslugiDostawyWza> DostepneReferencje
        {
            get { return _dostepneReferencje; }
            set
            {
                if (Equals(_dostepneReferencje, value))
                    return;
                _dostepneReferencje = value;
                OnPropertyChanged(() => DostepneReferencje);
            }
        }

        public ReferencjaUslugiDostawyWza NowaReferencja
        {
            get { return _nowaReferencja; }
            set
            {
                if (Equals(_nowaReferencja, value))
                    return;
                _nowaReferencja = value;
                OnPropertyChanged(() => DodajNowa);
                OnPropertyChanged(() => NowaReferencja);
            }
        }

        public ObservableCollection<TekstNaReferencjeSposobuDostawyWza> WyswietloneMapowania
        {
            get { return _wyswietloneMapowania; }
            set
            {
                if (Equals(_wyswietloneMapowania, value))
                    return;
                _wyswietloneMapowania = value;
                // Both commands act on this collection, so they are re-announced when it is
                // replaced.
                OnPropertyChanged(() => DodajNowa);
                OnPropertyChanged(() => UsunWybrana);
                OnPropertyChanged(() => WyswietloneMapowania);
            }
        }

        public TekstNaReferencjeSposobuDostawyWza WybraneMapowanie
        {
            get { return _wybraneMapowanie; }
            set
            {
                if (Equals(_wybraneMapowanie, value))
                    return;
                _wybraneMapowanie = value;
                OnPropertyChanged(() => UsunWybrana);
                OnPropertyChanged(() => WybraneMapowanie);
            }
        }

        #region KOMENDY

        public ICommand DodajNowa
        {
            get
            {
                // Adding is allowed once a reference is chosen; empty or null text is accepted.
                return new RelayCommand(DodajNowaExecute,
                    () => NowaReferencja != null
                );
            }
        }

        private void DodajNowaExecute()
        {
            // Null text is stored as an empty string; NowyTekst is not cleared afterwards, and the
            // same text and reference added twice gives two separate entries.
            var nowyTekst = NowyTekst ?? string.Empty;
            WyswietloneMapowania.Add(new TekstNaReferencjeSposobuDostawyWza(nowyTekst, NowaReferencja));
        }

        public ICommand UsunWybrana
        {
            get
            {
                // If the selected item is not in the collection, Remove does nothing;
                // WybraneMapowanie is not reset after removal.
                return new RelayCommand(
                    () => { WyswietloneMapowania.Remove(WybraneMapowanie); },
                    () => WybraneMapowanie != null
                );
            }
        }

        /// <summary>
        /// Sets up the service of the chosen mapping (its settings window of the source).
        /// </summary>
        public ICommand KonfigurujUsluge
        {
            get
            {
                // CanExecute depends only on _konfiguracja, so the command is enabled even when no
                // mapping is selected; that case is handled inside the execute method.
                return new RelayCommand(KonfigurujUslugeExecute, () => _konfiguracja != null);
            }
        }

        private void KonfigurujUslugeExecute()
        {
            // Covers both no selection and a selected mapping that has no reference: an error
            // message is shown and nothing is configured.
            if (WybraneMapowanie?.Referencja == null)
            {
                _messageService.ShowError("Nie wybrano mapowania z usługą WZA.");
                return;
            }
            _konfiguracja.Konfiguruj(WybraneMapowanie.Referencja.IdUslugi, WybraneMapowanie.Referencja.GetNazwaMarket());
        }

        #endregion

        /// <summary>
        /// Returns true without any other step, so this form never blocks saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
