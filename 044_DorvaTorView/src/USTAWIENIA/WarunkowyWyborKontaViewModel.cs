    /*
     * Edits a list of MapowanieGrupyWarunkowNaKonto entries, each pairing an IGrupaWarunkow group
     * with references to accounts, where an account is chosen per MetodaEksportu; it also holds a
     * UstawieniaAlternatywyWyboruKonta object from the same source. Selecting a mapping rebuilds
     * the assigned-accounts list from its references through KontaPrzewoznikaService. Adding an
     * account takes two steps: pick a method, then load its accounts with OdswiezKontaDlaMetody
     * and pick one. Group add and edit go through a GrupaWarunkowViewModel dialog. Changes are
     * made in memory, on the mapping objects and the displayed lists, and only PrzedZapisem hands
     * the mappings and the alternative settings back to the source.
     */
    using DevExpress.Xpf.CodeView;
    using DorvaTor.Model.INTERFEJSY;
    using DorvaTor.Model.PRZEWOZNIK.MODULY;
    using DorvaTor.ModelSTD.COMMON;
    using DorvaTor.ModelSTD.COMON;
    using DorvaTor.ModelSTD.INTERFEJSY;
    using DorvaTor.ModelSTD.ROZSZEZENIA;
    using DorvaTor.ModelSTD.USTAWIENIA;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using DorvaTor.View.COMMON;
    using DorvaTor.View.COMMON.BASE;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;

    namespace DorvaTor.View.USTAWIENIA
    {
        public class WarunkowyWyborKontaViewModel : UstawieniaViewModelBase
        {
            private readonly IZrodloWarunkowWyboruKonta _zrodlo;
            private readonly IMessageBoxService _messageService;
            private readonly IWindowService _windowService;
            /// <summary>
            /// Resolves, for a given export method, the object whose GetDaneKonta lists the
            /// accounts available for it.
            /// </summary>
            private readonly KontaPrzewoznikaService _kontaPrzewoznikaService;

            public WarunkowyWyborKontaViewModel(
                IZrodloWarunkowWyboruKonta zrodlo,
                IMessageBoxService messageService,
                IWindowService windowService,
                KontaPrzewoznikaService kontaPrzewoznikaService,
                List<MetodaEksportu> dostepneMetody)
            {
                // Unlike the group-definition page, these arguments are stored without null
                // checks, so a null source fails on the GetMapowania call below.
                _zrodlo = zrodlo;
                _messageService = messageService;
                _windowService = windowService;
                _kontaPrzewoznikaService = kontaPrzewoznikaService;

                DostepneMetodyEksportu = dostepneMetody.ToObservableCollection();
                DostepneKontaDlaMetody = new ObservableCollection<IKontoDostepowe>();
                // Mappings are loaded once; all later changes happen on this collection and on the
                // mapping objects inside it.
                WyswietloneMapowania = _zrodlo.GetMapowania().ToList().ToObservableCollection();
                // Starts empty and is filled only when a mapping is selected.
                WyswietlonePrzypisaneKonta = new ObservableCollection<KontoNaMetode>();
                // The alternative settings object is kept as loaded and passed back unchanged in
                // reference to AktualizujAlternatywe.
                Alternatywa = _zrodlo.GetUstawieniaAlternatywne();
            }

            private ObservableCollection<MapowanieGrupyWarunkowNaKonto> wyswietloneMapowania;
            public ObservableCollection<MapowanieGrupyWarunkowNaKonto> WyswietloneMapowania
            {
                get
                {
                    return wyswietloneMapowania;
                }

                set
                {
                    if (Equals(wyswietloneMapowania, value))
                    {
                        return;
                    }

                    wyswietloneMapowania = value;
                    // Each read of a command property builds a new RelayCommand, so these
                    // notifications let bound controls fetch commands whose CanExecute sees the
                    // current state.
                    OnPropertyChanged(() => DodajNowaGrupe);
                    OnPropertyChanged(() => UsunWybranaGrupe);
                    OnPropertyChanged(() => WyswietloneMapowania);
                }
            }

            private MapowanieGrupyWarunkowNaKonto wybraneMapowanie;
            public MapowanieGrupyWarunkowNaKonto WybraneMapowanie
            {
                get
                {
                    return wybraneMapowanie;
                }

                set
                {
                    if (Equals(wybraneMapowanie, value))
                    {
                        return;
                    }

                    wybraneMapowanie = value;
                    // The assigned-accounts list is rebuilt here for the newly selected mapping.
                    if (wybraneMapowanie != null)
                    {
                        // Rebuilding also clears WybranePrzypisaneKonto, so no assigned account
                        // from the previous mapping stays selected.
                        WyswietlPrzypisaneKontaExecute();
                    }
                    else
                    {
                        // With no mapping selected, the list and its selection are emptied so the
                        // remove command cannot act on an account of a mapping that is no longer
                        // shown.
                        WyswietlonePrzypisaneKonta.Clear();
                        WybranePrzypisaneKonto = null;
                    }
                    // Displaying, adding and removing assignments and editing or deleting the
                    // group all depend on WybraneMapowanie, so every one of those commands is
                    // re-announced.
                    OnPropertyChanged(() => WyswietlPrzypisaneKonta);
                    OnPropertyChanged(() => DodajPrzypisanieKonta);
                    OnPropertyChanged(() => UsunPrzypisaneKonto);
                    OnPropertyChanged(() => EdytuGrupe);
                    OnPropertyChanged(() => UsunWybranaGrupe);
                    OnPropertyChanged(() => WybraneMapowanie);
                }
            }

            private ObservableCollection<KontoNaMetode> wyswietlonePrzypisaneKonta;
            public ObservableCollection<KontoNaMetode> WyswietlonePrzypisaneKonta
            {
                get
                {
                    return wyswietlonePrzypisaneKonta;
                }

                set
                {
                    if (Equals(wyswietlonePrzypisaneKonta, value))
                    {
                        return;
                    }

                    // The collection is normally changed in place with Clear and Add, so this
                    // setter runs only when a whole new collection is assigned.
                    wyswietlonePrzypisaneKonta = value;
                    OnPropertyChanged(() => WyswietlPrzypisaneKonta);
                    OnPropertyChanged(() => DodajPrzypisanieKonta);
                    OnPropertyChanged(() => UsunPrzypisaneKonto);
                    OnPropertyChanged(() => WyswietlonePrzypisaneKonta);
                }
            }

            private KontoNaMetode wybranePrzypisaneKonto;
            public KontoNaMetode WybranePrzypisaneKonto
            {
                get
                {
                    return wybranePrzypisaneKonto;
                }

                set
                {
                    if (Equals(wybranePrzypisaneKonto, value))
                    {
                        return;
                    }

                    wybranePrzypisaneKonto = value;
                    // Only the remove-assignment command depends on this selection.
                    OnPropertyChanged(() => UsunPrzypisaneKonto);
                    OnPropertyChanged(() => WybranePrzypisaneKonto);
                }
            }

            private ObservableCollection<MetodaEksportu> dostepneMetodyEksportu;
            public ObservableCollection<MetodaEksportu> DostepneMetodyEksportu
            {
                get
                {
                    return dostepneMetodyEksportu;
                }

                set
                {
                    if (Equals(dostepneMetodyEksportu, value))
                    {
                        return;
                    }

                    dostepneMetodyEksportu = value;
                    OnPropertyChanged(() => DostepneMetodyEksportu);
                }
            }

            private ObservableCollection<IKontoDostepowe> dostepneKontaDlaMetody;
            public ObservableCollection<IKontoDostepowe> DostepneKontaDlaMetody
            {
                get
                {
                    return dostepneKontaDlaMetody;
                }

                set
                {
                    if (Equals(dostepneKontaDlaMetody, value))
                    {
                        return;
                    }

                    // OdswiezKontaDlaMetody is re-announced here even though its CanExecute reads
                    // DodanieWybranaMetoda, not this collection.
                    dostepneKontaDlaMetody = value;
                    OnPropertyChanged(() => OdswiezKontaDlaMetody);
                    OnPropertyChanged(() => DostepneKontaDlaMetody);
                }
            }

            private MetodaEksportu dodanieWybranaMetoda;
            public MetodaEksportu DodanieWybranaMetoda
            {
                get
                {
                    return dodanieWybranaMetoda;
                }

                set
                {
                    if (Equals(dodanieWybranaMetoda, value))
                    {
                        return;
                    }

                    dodanieWybranaMetoda = value;
                    // Changing the method empties the account list and its selection without
                    // reloading; the user must run OdswiezKontaDlaMetody to see accounts for the
                    // new method, and until then adding is disabled because no account is chosen.
                    DostepneKontaDlaMetody.Clear();
                    DodanieWybraneKonto = null;
                    OnPropertyChanged(() => OdswiezKontaDlaMetody);
                    OnPropertyChanged(() => DodajPrzypisanieKonta);
                    OnPropertyChanged(() => DodanieWybranaMetoda);
                }
            }

            private IKontoDostepowe dodanieWybraneKonto;
            public IKontoDostepowe DodanieWybraneKonto
            {
                get
                {
                    return dodanieWybraneKonto;
                }

                set
                {
                    if (Equals(dodanieWybraneKonto, value))
                    {
                        return;
                    }

                    dodanieWybraneKonto = value;
                    OnPropertyChanged(() => DodajPrzypisanieKonta);
                    OnPropertyChanged(() => DodanieWybraneKonto);
                }
            }

            private UstawieniaAlternatywyWyboruKonta alternatywa;
            public UstawieniaAlternatywyWyboruKonta Alternatywa
            {
                get
                {
                    return alternatywa;
                }

                set
                {
                    if (Equals(alternatywa, value))
                    {
                        return;
                    }

                    alternatywa = value;
                    OnPropertyChanged(() => Alternatywa);
                }
            }

            /// <summary>
            /// Enabled only with a mapping selected, because the rebuild reads
            /// WybraneMapowanie.Mapowania.
            /// </summary>
            public ICommand WyswietlPrzypisaneKonta => new RelayCommand(WyswietlPrzypisaneKontaExecute, () => WybraneMapowanie != null);
            public void WyswietlPrzypisaneKontaExecute()
            {
                WyswietlonePrzypisaneKonta.Clear();
                WybranePrzypisaneKonto = null;
                // Each stored reference is turned back into a displayable method and account pair,
                // in the order the references are stored.
                foreach (var referencja in WybraneMapowanie.Mapowania)
                {
                    // The account is looked up by matching its Id to the stored GuidKonta; if none
                    // matches, FirstOrDefault yields null and the pair is still listed, with a
                    // null account.
                    var wybraneKonto = _kontaPrzewoznikaService.Pobierz(referencja.Metoda).GetDaneKonta().FirstOrDefault(x => x.Id == referencja.GuidKonta);
                    // The method object comes from the shared MetodyEksportu.Instance registry,
                    // keyed by the reference's Metoda value.
                    var metoda = MetodyEksportu.Instance.GetMetoda(referencja.Metoda);
                    var kontoDostepowe = new KontoNaMetode(metoda, wybraneKonto);

                    WyswietlonePrzypisaneKonta.Add(kontoDostepowe);
                }
            }

            public ICommand OdswiezKontaDlaMetody => new RelayCommand(OdswiezKontaDlaMetodyExecute, () => DodanieWybranaMetoda != null);
            public void OdswiezKontaDlaMetodyExecute()
            {
                DostepneKontaDlaMetody.Clear();
                DodanieWybraneKonto = null;
                // Accounts are fetched through the selected method's Interfejs; the previous list
                // and selection are cleared first so accounts of two methods are never mixed.
                var kontaNaMetode = _kontaPrzewoznikaService.Pobierz(DodanieWybranaMetoda.Interfejs).GetDaneKonta();
                DostepneKontaDlaMetody.AddRange(kontaNaMetode);
                // The first account is preselected, or none when the method has no accounts, which
                // leaves the add command disabled.
                DodanieWybraneKonto = DostepneKontaDlaMetody.FirstOrDefault();
            }

            /// <summary>
            /// Adding needs a method, an account and a target mapping all chosen.
            /// </summary>
            public ICommand DodajPrzypisanieKonta => new RelayCommand(DodajPrzypisanieKontaExecute, () => DodanieWybranaMetoda != null && DodanieWybraneKonto != null && WybraneMapowanie != null);
            public void DodajPrzypisanieKontaExecute()
            {
                var kontoDostepowe = new KontoNaMetode(DodanieWybranaMetoda, DodanieWybraneKonto);
                // The pair goes into both the displayed list and the mapping's own reference list,
                // keeping the two in the same order; nothing checks for an identical pair already
                // present, so adding one again appends a second entry to both.
                WyswietlonePrzypisaneKonta.Add(kontoDostepowe);
                WybraneMapowanie.Mapowania.Add(kontoDostepowe.GetReferencja());
            }

            public ICommand UsunPrzypisaneKonto => new RelayCommand(UsunPrzypisaneKontoExecute, () => WybranePrzypisaneKonto != null);
            public void UsunPrzypisaneKontoExecute()
            {
                // The pair is shown in the question through its string form; any answer other than
                // Yes cancels.
                if (_messageService.ShowQuestion($"Czy usunąć przypisanie konta {WybranePrzypisaneKonto}?", "Usuwanie przypisania") != System.Windows.MessageBoxResult.Yes)
                {
                    return;
                }
                WyswietlonePrzypisaneKonta.Remove(WybranePrzypisaneKonto);
                // Instead of removing one reference, the mapping's list is rebuilt from the
                // remaining displayed pairs, so it again matches the display exactly, including
                // duplicates.
                WybraneMapowanie.Mapowania = WyswietlonePrzypisaneKonta.Select(x => x.GetReferencja()).ToList();
            }

            public ICommand DodajNowaGrupe => new RelayCommand(DodajNowaGrupeExecute, () => true);
            public void DodajNowaGrupeExecute()
            {
                // A new group is made by the source and edited in the dialog before anything is
                // listed.
                var nowaGrupa = _zrodlo.UtworzNowaGrupe();
                var viewModel = new GrupaWarunkowViewModel(_zrodlo, _messageService, nowaGrupa, _windowService);
                _windowService.ShowWindow(viewModel, "Dodawanie grupy");
                if (viewModel.CzyZapisany)
                {
                    // On save, a new mapping is built around the group object returned by
                    // UtworzNowaGrupe and added to the list; it reaches the source only at
                    // PrzedZapisem.
                    var nowyWpis = new MapowanieGrupyWarunkowNaKonto(nowaGrupa);
                    WyswietloneMapowania.Add(nowyWpis);
                }
            }

            public ICommand EdytuGrupe => new RelayCommand(EdytuGrupeExecute, () => WybraneMapowanie != null);
            public void EdytuGrupeExecute()
            {
                // The dialog edits a clone of the mapping's group, so cancelling leaves the
                // mapping unchanged.
                var grupa = WybraneMapowanie.Grupa.Clone();
                var viewModel = new GrupaWarunkowViewModel(_zrodlo, _messageService, grupa, _windowService);
                _windowService.ShowWindow(viewModel, "Dodawanie grupy");
                if (viewModel.CzyZapisany)
                {
                    // Only the group is replaced; the mapping's account references stay as they
                    // were.
                    WybraneMapowanie.Grupa = viewModel.Grupa;
                }
            }

            public ICommand UsunWybranaGrupe => new RelayCommand(UsunWybranaGrupeExecute, () => WybraneMapowanie != null);
            public void UsunWybranaGrupeExecute()
            {
                // The question shows how many account references the mapping holds, since removing
                // it drops them along with the group.
                if (_messageService.ShowQuestion($"Czy na pewno usunąc wybrane mapowanie? Przypisanych kont: {WybraneMapowanie.Mapowania.Count}", "Usuwanie") != System.Windows.MessageBoxResult.Yes)
                {
                    return;
                }
                WyswietloneMapowania.Remove(WybraneMapowanie);
            }

            public override bool PrzedZapisem()
            {
                // Mappings are written as a full list, so removed ones are simply absent, and
                // account changes made in place on the mapping objects go with them; the method
                // always returns true.
                _zrodlo.AktualizujMapowania(WyswietloneMapowania.ToList());
                _zrodlo.AktualizujAlternatywe(Alternatywa);
                return true;
            }
        }
    }
