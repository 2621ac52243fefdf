/*
 * Backs a settings screen where the user moves attributes from an available list into an ordered
 * selected list and builds an ordered chain of operations for the selected attribute. The incoming
 * attributes are cloned on construction, so edits change only the copies held here. Running
 * WybranoWybranyAtrybut loads the highlighted attribute's operations into OperacjeAtrybutu.
 * Adding, removing or moving an operation writes the list back through ZapiszOperacjeAtrybutu and
 * then recomputes the operations offered next, while an edit only writes back. Operation values
 * are entered in dialog windows, and PrzedZapisem stops saving while any selected attribute
 * reports an error.
 */
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.ATRYBUTY
{
    public class ZarzadzanieAtrybutamiViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Supplies the operation templates offered for a given attribute kind; it is read only by
        /// WypiszMozliweOperacjeDlaRodzaju.
        /// </summary>
        private readonly OperacjaNaAtrybucieGenerator _generator;

        private readonly IWindowService _windowService;

        private readonly IMessageBoxService _messageService;

        /// <summary>
        /// Each incoming list is copied element by element with KlonujSerializujac, so nothing done
        /// here touches the caller's attribute objects. A null or empty list leaves the matching
        /// collection empty.
        /// </summary>
        public ZarzadzanieAtrybutamiViewModel(List<AtrybutBase> dostepneAtrybuty, List<AtrybutBase> zapisaneAtrybuty, IWindowService windowService, IMessageBoxService messageService, RodzajAtrybutu oczekiwanyTypAtrybutu)
        {
            _windowService = windowService;

            _messageService = messageService;

            _generator = new OperacjaNaAtrybucieGenerator();

            OczekiwanyTypAtrybutu = oczekiwanyTypAtrybutu;

            DostepneAtrybuty = new ObservableCollection<AtrybutDoWyswietlenia>();

            if (dostepneAtrybuty != null && dostepneAtrybuty.Any())
            {
                foreach (var da in dostepneAtrybuty)
                {
                    var atr = da.KlonujSerializujac();
                    
                    DostepneAtrybuty.Add(new AtrybutDoWyswietlenia(atr));
                }
            }

            WybraneAtrybuty = new ObservableCollection<AtrybutDoWyswietlenia>();

            if (zapisaneAtrybuty != null && zapisaneAtrybuty.Any())
            {
                foreach (var za in zapisaneAtrybuty)
                {
                    var atr = za.KlonujSerializujac();

                    WybraneAtrybuty.Add(new AtrybutDoWyswietlenia(atr));
                }

                // Here the operation collections are created empty; they get content once an
                // attribute is selected and WybranoWybranyAtrybut runs.
                DostepneOperacje = new ObservableCollection<OperacjaNaAtrybucieBase>();

                OperacjeAtrybutu = new ObservableCollection<OperacjaNaAtrybucieDoWyswietlenia>();
            }
        }

        private RodzajAtrybutu oczkiwanyTypAtrybutu;

        /// <summary>
        /// Both attribute validation and the saving of operations use this kind, so changing it
        /// refreshes the commands that depend on it.
        /// </summary>
        public RodzajAtrybutu OczekiwanyTypAtrybutu
        {
            get { return oczkiwanyTypAtrybutu; }
            set
            {
                if (oczkiwanyTypAtrybutu == value)
                    return;
                oczkiwanyTypAtrybutu = value;

                // Each command property builds a new RelayCommand on every read. Raising its name
                // makes bindings fetch a fresh instance and evaluate its can-execute condition
                // again.
                OnPropertyChanged(nameof(DodajAtrybut));
                OnPropertyChanged(nameof(DodajOperacje));
                OnPropertyChanged(nameof(UsunOperacje));
                OnPropertyChanged(nameof(PrzeniesOperacjeWyzej));
                OnPropertyChanged(nameof(PrzeniesOperacjeNizej));
                OnPropertyChanged(nameof(EdytujOperacje));
                OnPropertyChanged(nameof(OczekiwanyTypAtrybutu));
            }
        }

        private ObservableCollection<AtrybutDoWyswietlenia> dostepneAtrybuty;
        public ObservableCollection<AtrybutDoWyswietlenia> DostepneAtrybuty
        {
            get { return dostepneAtrybuty; }
            set
            {
                // ObservableCollection does not override Equals, so this compares references:
                // assigning a new collection with the same items still raises the notification.
                if (Equals(dostepneAtrybuty, value))
                    return;
                dostepneAtrybuty = value;
                OnPropertyChanged(nameof(DostepneAtrybuty));
            }
        }

        private  AtrybutDoWyswietlenia wybranyAtrybutDoDodania;
        public AtrybutDoWyswietlenia WybranyAtrybutDoDodania
        {
            get { return wybranyAtrybutDoDodania; }
            set
            {
                if (Equals(wybranyAtrybutDoDodania, value))
                    return;
                wybranyAtrybutDoDodania = value;
                // DodajAtrybut is enabled only while something is picked, so it is refreshed on
                // every change.
                OnPropertyChanged(nameof(DodajAtrybut));
                OnPropertyChanged(nameof(WybranyAtrybutDoDodania));
            }
        }

        private ObservableCollection<AtrybutDoWyswietlenia> wybraneAtrybuty;
        public ObservableCollection<AtrybutDoWyswietlenia> WybraneAtrybuty
        {
            get { return wybraneAtrybuty; }
            set
            {
                if (Equals(wybraneAtrybuty, value))
                    return;
                wybraneAtrybuty = value;
                OnPropertyChanged(nameof(DodajAtrybut));
                OnPropertyChanged(nameof(UsunAtrybut));
                OnPropertyChanged(nameof(PrzeniesAtrybutWyzej));
                OnPropertyChanged(nameof(PrzeniesAtrybutNizej));
                OnPropertyChanged(nameof(WybraneAtrybuty));
            }
        }

        /// <summary>
        /// The attribute highlighted in the selected list. All operation commands act on it, so the
        /// setter refreshes the attribute commands and the operation commands alike.
        /// </summary>
        private AtrybutDoWyswietlenia wybranyWybranyAtrybut;
        public AtrybutDoWyswietlenia WybranyWybranyAtrybut
        {
            get { return wybranyWybranyAtrybut; }
            set
            {
                if (Equals(wybranyWybranyAtrybut, value))
                    return;
                wybranyWybranyAtrybut = value;
                OnPropertyChanged(nameof(UsunAtrybut));
                OnPropertyChanged(nameof(WybranoWybranyAtrybut));
                OnPropertyChanged(nameof(PrzeniesAtrybutWyzej));
                OnPropertyChanged(nameof(PrzeniesAtrybutNizej));

                OnPropertyChanged(nameof(DodajOperacje));
                OnPropertyChanged(nameof(UsunOperacje));
                OnPropertyChanged(nameof(PrzeniesOperacjeWyzej));
                OnPropertyChanged(nameof(PrzeniesOperacjeNizej));
                OnPropertyChanged(nameof(EdytujOperacje));
                OnPropertyChanged(nameof(WybranyWybranyAtrybut));
            }
        }

        /// <summary>
        /// Templates that may be appended to the chain next. WypiszMozliweOperacjeDlaRodzaju
        /// replaces the whole collection rather than editing it in place.
        /// </summary>
        private ObservableCollection<OperacjaNaAtrybucieBase> dostepneOperacje;
        public ObservableCollection<OperacjaNaAtrybucieBase> DostepneOperacje
        {
            get { return dostepneOperacje; }
            set
            {
                if (Equals(dostepneOperacje, value))
                    return;
                dostepneOperacje = value;
                OnPropertyChanged(nameof(DostepneOperacje));
            }
        }

        /// <summary>
        /// Template picked from DostepneOperacje. DodajOperacjeExecute clones it, so the template
        /// itself stays unchanged.
        /// </summary>
        private OperacjaNaAtrybucieBase operacjaDoDodania;
        public OperacjaNaAtrybucieBase OperacjaDoDodania
        {
            get { return operacjaDoDodania; }
            set
            {
                if (Equals(operacjaDoDodania, value))
                    return;
                operacjaDoDodania = value;
                OnPropertyChanged(nameof(DodajOperacje));
                OnPropertyChanged(nameof(OperacjaDoDodania));
            }
        }

        /// <summary>
        /// Display wrappers for the selected attribute's operations, kept in list order;
        /// ZapiszOperacjeAtrybutu writes that order back to the attribute.
        /// </summary>
        private ObservableCollection<OperacjaNaAtrybucieDoWyswietlenia> operacjeAtrybutu;
        public ObservableCollection<OperacjaNaAtrybucieDoWyswietlenia> OperacjeAtrybutu
        {
            get { return operacjeAtrybutu; }
            set
            {
                if (Equals(operacjeAtrybutu, value))
                    return;
                operacjeAtrybutu = value;
                // A new collection changes what every operation command sees, so all of them are
                // refreshed.
                OnPropertyChanged(nameof(WybranoWybranyAtrybut));
                OnPropertyChanged(nameof(DodajOperacje));
                OnPropertyChanged(nameof(UsunOperacje));
                OnPropertyChanged(nameof(PrzeniesOperacjeWyzej));
                OnPropertyChanged(nameof(PrzeniesOperacjeNizej));
                OnPropertyChanged(nameof(EdytujOperacje));
                OnPropertyChanged(nameof(OperacjeAtrybutu));
            }
        }

        private  OperacjaNaAtrybucieDoWyswietlenia wybranaOperacjaAtrybutu;
        public OperacjaNaAtrybucieDoWyswietlenia WybranaOperacjaAtrybutu
        {
            get { return wybranaOperacjaAtrybutu; }
            set
            {
                if (Equals(wybranaOperacjaAtrybutu, value))
                    return;
                wybranaOperacjaAtrybutu = value;
                OnPropertyChanged(nameof(UsunOperacje));
                OnPropertyChanged(nameof(PrzeniesOperacjeWyzej));
                OnPropertyChanged(nameof(PrzeniesOperacjeNizej));
                OnPropertyChanged(nameof(EdytujOperacje));
                OnPropertyChanged(nameof(WybranaOperacjaAtrybutu));
            }
        }

        #region DodajAtrybut

        public ICommand DodajAtrybut => new RelayCommand(DodajAtrybutExecute, () => WybranyAtrybutDoDodania != null);

        /// <summary>
        /// Adds a clone rather than the item from DostepneAtrybuty, so the same available attribute
        /// can be added more than once. Each copy is validated against the expected kind and then
        /// becomes the highlighted item.
        /// </summary>
        public void DodajAtrybutExecute()
        {
            var nowy = WybranyAtrybutDoDodania.KlonujSerializujac();

            nowy.Walidacja(OczekiwanyTypAtrybutu);

            WybraneAtrybuty.Add(nowy);

            WybranyWybranyAtrybut = nowy;
        }
        #endregion

        #region UsunAtrybut

        public ICommand UsunAtrybut => new RelayCommand(UsunAtrybutExecute, () => WybranyWybranyAtrybut != null);

        /// <summary>
        /// Any answer other than Yes leaves the list untouched.
        /// </summary>
        public void UsunAtrybutExecute()
        {
            if (_messageService.Show($"Czy na pewno chcesz usunąć atrybut : {WybranyWybranyAtrybut.Opis}?",
                "Usuwanie atrybutu", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) return;

            WybraneAtrybuty.Remove(WybranyWybranyAtrybut);
        }
        #endregion

        #region WybranoWybranyAtrybut

        public ICommand WybranoWybranyAtrybut => new RelayCommand(WybranoWybranyAtrybutExecute, () => WybranyWybranyAtrybut != null);

        /// <summary>
        /// Selecting an attribute does not reload its operations by itself; this command does. A
        /// null or empty Operacje yields an empty collection, because '?.Any() == true' is false
        /// for null.
        /// </summary>
        public void WybranoWybranyAtrybutExecute()
        {
            if (WybranyWybranyAtrybut.Atrybut.Operacje?.Any() == true)
            {
                OperacjeAtrybutu =
                    WybranyWybranyAtrybut.Atrybut.Operacje.Select(x => new OperacjaNaAtrybucieDoWyswietlenia(x)).ToObservableCollection();
            }
            else
            {
                OperacjeAtrybutu = new ObservableCollection<OperacjaNaAtrybucieDoWyswietlenia>();
            }

            // After loading, offer the operations that may follow the loaded chain.
            PrzeladujMozliweOperacje();
        }
        #endregion

        #region PrzeniesAtrybutWyzej

        public ICommand PrzeniesAtrybutWyzej => new RelayCommand(PrzeniesAtrybutWyzejExecute, CanPrzeniesAtrybutWyzejExecute);

        /// <summary>
        /// True only when the item is found past the head. With three items, index 0 gives false,
        /// and for index 2 the Execute method moves the item to index 1.
        /// </summary>
        public bool CanPrzeniesAtrybutWyzejExecute()
        {
            return WybranyWybranyAtrybut != null && WybraneAtrybuty.IndexOf(WybranyWybranyAtrybut) > 0;
        }

        public void PrzeniesAtrybutWyzejExecute()
        {
            var s = WybraneAtrybuty.IndexOf(WybranyWybranyAtrybut);

            // The bound is checked again because Execute is public and can run without CanExecute.
            if (s > 0)
            {
                WybraneAtrybuty.Move(s, s - 1);
            }
        }
        #endregion

        #region PrzeniesAtrybutNizej

        public ICommand PrzeniesAtrybutNizej => new RelayCommand(PrzeniesAtrybutNizejExecute, CanPrzeniesAtrybutNizejExecute);

        public bool CanPrzeniesAtrybutNizejExecute()
        {
            // With three items, indexes 0 and 1 enable the command, and index 2, the last one,
            // disables it.
            return WybranyWybranyAtrybut != null && WybraneAtrybuty.IndexOf(WybranyWybranyAtrybut) < WybraneAtrybuty.Count - 1;
        }

        public void PrzeniesAtrybutNizejExecute()
        {
            var s = WybraneAtrybuty.IndexOf(WybranyWybranyAtrybut);

            if (s < WybraneAtrybuty.Count - 1)
            {
                WybraneAtrybuty.Move(s, s + 1);
            }
        }
        #endregion

        #region DodajOperacje

        public ICommand DodajOperacje => new RelayCommand(DodajOperacjeExecute, () => OperacjaDoDodania != null && WybranyWybranyAtrybut != null);

        /// <summary>
        /// A new operation goes through the same dialog as an edit, so the user sets its value
        /// before it joins the list. Cancelling the dialog adds nothing.
        /// </summary>
        public void DodajOperacjeExecute()
        {
            // The first clone keeps the template in DostepneOperacje unchanged; OtworzOperacje
            // clones once more before setting the value.
            var nowa = new OperacjaNaAtrybucieDoWyswietlenia(OperacjaDoDodania.KlonujSerializujac());

            // The result is null when the dialog was cancelled or the entry was not accepted.
            var x = OtworzOperacje(nowa);

            if (x == null) return;

            // OtworzOperacje returns the bare operation, so it is wrapped again for display.
            var nowaWyswietl = new OperacjaNaAtrybucieDoWyswietlenia(x);

            OperacjeAtrybutu.Add(nowaWyswietl);

            WybranaOperacjaAtrybutu = nowaWyswietl;

            // The chain is written back first, and then the offered operations are recomputed from
            // the new last item.
            ZapiszOperacjeAtrybutu();

            PrzeladujMozliweOperacje();
        }
        #endregion

        #region UsunOperacje

        public ICommand UsunOperacje => new RelayCommand(UsunOperacjeExecute, () => WybranaOperacjaAtrybutu != null);

        public void UsunOperacjeExecute()
        {
            if (_messageService.Show($"Czy na pewno chcesz usunąć operację: {WybranaOperacjaAtrybutu.Opis}?",
                "Usuwanie operacji", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) return;

            // Removal can change the last operation, so the chain is written back and the offered
            // list is rebuilt.
            OperacjeAtrybutu.Remove(WybranaOperacjaAtrybutu);

            ZapiszOperacjeAtrybutu();

            PrzeladujMozliweOperacje();
        }
        #endregion

        #region PrzeniesOperacjeWyzej
        
        public ICommand PrzeniesOperacjeWyzej => new RelayCommand(PrzeniesOperacjeWyzejExecute, CanPrzeniesOperacjeWyzejExecute);

        public bool CanPrzeniesOperacjeWyzejExecute()
        {
            return WybranaOperacjaAtrybutu != null && OperacjeAtrybutu.IndexOf(WybranaOperacjaAtrybutu) > 0;
        }

        public void PrzeniesOperacjeWyzejExecute()
        {
            var s = OperacjeAtrybutu.IndexOf(WybranaOperacjaAtrybutu);

            if (s > 0)
            {
                OperacjeAtrybutu.Move(s, s - 1);

                // Only an actual move writes back and reloads. Moving can change which operation
                // is last, and with it the kinds offered next.
                ZapiszOperacjeAtrybutu();

                PrzeladujMozliweOperacje();
            }
        }
        #endregion

        #region PrzeniesOperacjeNizej

        public ICommand PrzeniesOperacjeNizej => new RelayCommand(PrzeniesOperacjeNizejExecute, CanPrzeniesOperacjeNizejExecute);

        public bool CanPrzeniesOperacjeNizejExecute()
        {
            return WybranaOperacjaAtrybutu != null && OperacjeAtrybutu.IndexOf(WybranaOperacjaAtrybutu) < OperacjeAtrybutu.Count - 1;
        }

        public void PrzeniesOperacjeNizejExecute()
        {
            var s = OperacjeAtrybutu.IndexOf(WybranaOperacjaAtrybutu);

            if (s < OperacjeAtrybutu.Count - 1)
            {
                // Example: with two operations and index 0 highlighted, Move(0, 1) makes it the
                // last one, so the offered list now follows its output kind.
                OperacjeAtrybutu.Move(s, s + 1);

                ZapiszOperacjeAtrybutu();

                PrzeladujMozliweOperacje();
            }

        }
        #endregion

        #region EdytujOperacje

        public ICommand EdytujOperacje => new RelayCommand(EdytujOperacjeExecute, () => WybranaOperacjaAtrybutu != null);

        /// <summary>
        /// OtworzOperacje edits a clone, so a cancelled dialog leaves the listed operation
        /// unchanged. The wrapper is then replaced at its index instead of being mutated, which
        /// raises a replace notification, and the new wrapper is highlighted again.
        /// </summary>
        public void EdytujOperacjeExecute()
        {
            var edytowana = OtworzOperacje(WybranaOperacjaAtrybutu);

            if (edytowana == null) return;
            
            var edytowanaWyswietl = new OperacjaNaAtrybucieDoWyswietlenia(edytowana);

            var index = OperacjeAtrybutu.IndexOf(WybranaOperacjaAtrybutu);

            OperacjeAtrybutu[index] = edytowanaWyswietl;

            WybranaOperacjaAtrybutu = edytowanaWyswietl;
            
            ZapiszOperacjeAtrybutu();
        }

        /// <summary>
        /// Returns an edited clone chosen by Rodzaj. The text and number kinds ask for a value
        /// first, the two cast kinds return a clone with no dialog, and any other kind throws. Null
        /// means cancelled or not accepted. Each cast must match the concrete type that Rodzaj
        /// names, or it throws InvalidCastException.
        /// </summary>
        private OperacjaNaAtrybucieBase OtworzOperacje(OperacjaNaAtrybucieDoWyswietlenia operacja)
        {
            switch (operacja.Operacja.Rodzaj)
            {
                case RodzajOperacji.Regex:
                    var regex = ((OperacjaNaAtrybucieRegex) operacja.Operacja).KlonujSerializujac();

                    // The current expression is offered as the starting value in the dialog.
                    var wzorzec = ZapytajOWartosc("Regex", "Podaj wyrażenie regularne", regex.Wyrazenie);

                    if (wzorzec != null)
                    {
                        regex.Wyrazenie = wzorzec;
                        return regex;
                    }
                    break;
                case RodzajOperacji.DodajTekst:
                    var dodajTekst = ((OperacjaNaAtrybucieDodajTekst)operacja.Operacja).KlonujSerializujac();

                    // An empty saved entry is not null, so it is stored as the text; only a
                    // cancelled dialog returns null.
                    var tekst = ZapytajOWartosc("Dodaj tekst", "Podaj tekst, który będzie dodawany do pola", dodajTekst.Tekst);

                    if (tekst != null)
                    {
                        dodajTekst.Tekst = tekst;
                        return dodajTekst;
                    }
                    break;
                case RodzajOperacji.UsunTekst:
                    var usunTekst = ((OperacjaNaAtrybucieUsunTekst)operacja.Operacja).KlonujSerializujac();

                    var tekstUsun = ZapytajOWartosc("Usuń tekst", "Podaj tekst, który będzie usuwany z pola", usunTekst.Tekst);

                    if (tekstUsun != null)
                    {
                        usunTekst.Tekst = tekstUsun;
                        return usunTekst;
                    }
                    break;
                case RodzajOperacji.RzutujNaCalkowitaZTekst:
                    return ((OperacjaNaAtryucieRzutujNaLiczbeCalkowita)operacja.Operacja).KlonujSerializujac();
                case RodzajOperacji.RzutujNaRzeczywistaZTekst:
                    return ((OperacjaNaAtryucieRzutujNaLiczbeRzeczywista)operacja.Operacja).KlonujSerializujac();
                case RodzajOperacji.DodajLiczbeCalkowita:
                    var dodajCalkowita = ((OperacjaNaAtrybucieDodajCalkowita)operacja.Operacja).KlonujSerializujac();

                    // The pattern accepts only digits, with no sign or separator, so only
                    // non-negative integers can be entered. A digit string beyond the Int32 range,
                    // such as "3000000000", is not accepted and nothing is returned.
                    var liczba = ZapytajOWartosc("Dodaj liczbę całkowitą", "Podaj liczbę, która będzie dodawana do pola", dodajCalkowita.Liczba.ToString(), @"^\d+$");

                    // NumberStyles.None also rejects signs, spaces and group separators, so
                    // parsing agrees with the pattern and fails only on overflow.
                    if (liczba != null && int.TryParse(liczba, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out var wartoscCalkowita))
                    {
                        dodajCalkowita.Liczba = wartoscCalkowita;
                        return dodajCalkowita;
                    }
                    break;
                case RodzajOperacji.DodajLiczbeRzeczywista:
                    var dodajRzeczywista =
                        ((OperacjaNaAtrybucieDodajRzeczywista) operacja.Operacja).KlonujSerializujac();

                    // The current value is shown in the current culture. The pattern lets either
                    // "." or "," act as the decimal mark, so both are read as the decimal mark.
                    var liczbar = ZapytajOWartosc("Dodaj liczbę rzeczywistą", "Podaj liczbę, która będzie dodawana do pola", dodajRzeczywista.Liczba.ToString(System.Globalization.CultureInfo.CurrentCulture), @"^\d+([.,]\d+)?$");

                    if (liczbar != null)
                    {
                        // Commas become points so that the invariant culture reads either mark:
                        // "3,5" and "3.5" both give 3.5m. Like the integer pattern, this one has
                        // no sign, so only non-negative values can be entered.
                        dodajRzeczywista.Liczba = Convert.ToDecimal(liczbar.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                        return dodajRzeczywista;
                    }
                    break;
                default:
                    // Kinds without a case here cannot be edited, and the exception message names
                    // the kind.
                    throw new InvalidOperationException($"Brak możliwości edycji operacji rodzaju: {operacja.Operacja.Rodzaj}");
            }

            return null;
        }

        /// <summary>
        /// Shows a value dialog titled nazwa and reads its result once ShowWindow returns. Null
        /// signals that nothing was saved, which callers treat as a cancel.
        /// </summary>
        private string ZapytajOWartosc(string nazwa, string informacja, string obecnaWartosc)
        {
            var vm = new OknoZapytaniaOWartoscViewModel(informacja, obecnaWartosc, string.Empty);

            _windowService.ShowWindow(vm, nazwa);

            return vm.CzyZapisany ? vm.Wartosc : null;
        }

        /// <summary>
        /// Same as the plain overload, but it passes the dialog a pattern that the entry must
        /// match.
        /// </summary>
        private string ZapytajOWartosc(string nazwa, string informacja, string obecnaWartosc, string regex)
        {
            var vm = new OknoZapytaniaOWartoscViewModel(informacja, obecnaWartosc, string.Empty, regex);

            _windowService.ShowWindow(vm, nazwa);

            return vm.CzyZapisany ? vm.Wartosc : null;
        }

        #endregion

        #region Utils
        /// <summary>
        /// Copies the displayed list into the highlighted attribute together with the expected
        /// kind. Every add, remove, move and edit of an operation calls this afterwards.
        /// </summary>
        private void ZapiszOperacjeAtrybutu()
        {
            WybranyWybranyAtrybut.ZapiszOperacje(OperacjeAtrybutu, OczekiwanyTypAtrybutu);
        }

        /// <summary>
        /// Offers operations for the kind the chain currently ends in: the OperacjaDo of the last
        /// operation, or the attribute's own Rodzaj when the chain is empty. Example: with no
        /// operations, the offer comes from the attribute's kind; after one operation is added, it
        /// comes from that operation's output kind.
        /// </summary>
        private void PrzeladujMozliweOperacje()
        {
            var ost = OperacjeAtrybutu.LastOrDefault();

            if (ost != null)
            {
                WypiszMozliweOperacjeDlaRodzaju(ost.Operacja.OperacjaDo);
            }
            else
            {
                WypiszMozliweOperacjeDlaRodzaju(WybranyWybranyAtrybut.Atrybut.Rodzaj);
            }

        }

        private void WypiszMozliweOperacjeDlaRodzaju(RodzajAtrybutu rodzaj)
        {
            // The generator's result is copied into a new collection, so the setter always
            // notifies the view.
            DostepneOperacje = _generator.Get(rodzaj).ToObservableCollection();
        }
        #endregion
        /// <summary>
        /// Runs before saving. It returns false and shows a warning when any selected attribute has
        /// CzyBlad set, and returns true otherwise, including for an empty selected list.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (WybraneAtrybuty.Any(x=> x.CzyBlad))
            {
                _messageService.Show("Niektóre z atrybutów są błędne","Walidacja",MessageBoxButton.OK,MessageBoxImage.Hand);

                return false;
            }

            return true;
        }
    }
}
