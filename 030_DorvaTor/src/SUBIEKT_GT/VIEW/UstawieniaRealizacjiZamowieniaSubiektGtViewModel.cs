/*
 * Lets the user edit and save the settings for fulfilling ZK documents in Subiekt GT for the
 * current profile. The constructor loads the stored settings object and builds three choice lists:
 * dictionary or SQL custom fields of ZK, the fulfilling document types, and the notification
 * templates. It then replaces each stored selection with the matching item from its list. Each
 * mapping command opens a child editor through the window service, seeded with the current
 * mapping, and writes the edited mappings back only when the editor reports a save. PrzedZapisem
 * checks the options that need extra data, then serializes Ustawienia to XML and writes it to the
 * settings base.
 */
namespace DorvaTor.SUBIEKT_GT.VIEW
{
    using System;
    
    
    /// <summary>
    /// Baza, the settings store used both to load and to save, is assigned in the constructor but
    /// not declared here, so it comes from the base class.
    /// </summary>
    public class UstawieniaRealizacjiZamowieniaSubiektGtViewModel : DorvaTor.View.COMMON.BASE.UstawieniaZBazyViewModelBase
    {
        
        /// <summary>
        /// Supplies custom field definitions and, given a field's query, that field's dictionary
        /// records for the mapping editors.
        /// </summary>
        private readonly DorvaTor.SUBIEKT_GT.INTERFEJSY.IDefinicjePolWlasnychSubiektGt _polaWlasne;
        
        private readonly DorvaTor.Model.INTERFEJSY.IWindowService _windowService;
        
        private readonly DorvaTor.Model.INTERFEJSY.IMessageBoxService _messageService;
        
        /// <summary>
        /// Used only by the category mapping command, to load the categories offered in that
        /// editor.
        /// </summary>
        private readonly DorvaTor.SUBIEKT_GT.INTERFEJSY.IPobieranieKategoriiSubiektGt _pobieranieKategorii;
        
        /// <summary>
        /// The settings object bound to the view and serialized whole on save.
        /// </summary>
        private DorvaTor.SUBIEKT_GT.MODEL.UstawieniaRealizacjiZamowieniaSubiektGt _ustawienia;
        
        private System.Collections.ObjectModel.ObservableCollection<DorvaTor.SUBIEKT_GT.INTERFEJSY.PoleWlasneSubiektGT> _dostepnePolaSlownikowe;
        
        private System.Collections.ObjectModel.ObservableCollection<DorvaTor.SUBIEKT_GT.ENUMS.TypDokumentuRealizujacegoSubiektGt> _dostepneTypyDokumentow;
        
        private System.Collections.ObjectModel.ObservableCollection<DorvaTor.ModelSTD.POWIADOMIENIA.InformacjaOKonfiguracji> _dostepneSzablonyPowiadomien;
        
        public UstawieniaRealizacjiZamowieniaSubiektGtViewModel(DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien bazaUstawien, DorvaTor.SUBIEKT_GT.INTERFEJSY.IDefinicjePolWlasnychSubiektGt polaWlasne, DorvaTor.SUBIEKT_GT.INTERFEJSY.IPobieranieKategoriiSubiektGt pobieranieKategorii, DorvaTor.Model.INTERFEJSY.IWindowService windowService, DorvaTor.Model.INTERFEJSY.IMessageBoxService messageService, System.Collections.Generic.List<DorvaTor.ModelSTD.POWIADOMIENIA.InformacjaOKonfiguracji> szablonyPowiadomien)
        {
            this.Baza = bazaUstawien;
            this._polaWlasne = polaWlasne;
            this._windowService = windowService;
            this._messageService = messageService;
            this._pobieranieKategorii = pobieranieKategorii;
            // Ustawienia must be non-null from here on, because the steps below read and rebind
            // its selections.
            this.Ustawienia = this.Baza.PobierzUstawienieAktualnegoProfilu<DorvaTor.SUBIEKT_GT.MODEL.UstawieniaRealizacjiZamowieniaSubiektGt>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SubiektGtRealizacjaZamowienia);
            // Asks for ZK fields of any type (Dowolne) and keeps only SQL and dictionary fields.
            // This list is what both field pickers offer.
            this.DostepnePolaSlownikowe = DorvaTor.ModelSTD.ROZSZEZENIA.CollectionExtension.ToObservableCollection<DorvaTor.SUBIEKT_GT.INTERFEJSY.PoleWlasneSubiektGT>(System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(polaWlasne.PobierzDefinicjePolWlasnych(DorvaTor.SUBIEKT_GT.ENUMS.TypDokumentuSubiektGT.ZK, DorvaTor.SUBIEKT_GT.ENUMS.TypPolaWlasnegoSubiektGT.Dowolne), (x => ((x.Typ == DorvaTor.SUBIEKT_GT.ENUMS.TypPolaWlasnegoSubiektGT.SQL) 
                                || (x.Typ == DorvaTor.SUBIEKT_GT.ENUMS.TypPolaWlasnegoSubiektGT.Slownikowe))))));
            // The loaded selection is matched by Nazwa and NazwaKolumny, not by reference, so that
            // it becomes the same instance that is in DostepnePolaSlownikowe. If no field matches,
            // FirstOrDefault sets it to null, which clears the selection and disables the mapping
            // command.
            if ((this.Ustawienia.PoleSlownikoweZTypekDokumentu != null))
            {
                this.Ustawienia.PoleSlownikoweZTypekDokumentu = System.Linq.Enumerable.FirstOrDefault(this.DostepnePolaSlownikowe, (x => ((x.Nazwa == this.Ustawienia.PoleSlownikoweZTypekDokumentu.Nazwa) 
                                && (x.NazwaKolumny == this.Ustawienia.PoleSlownikoweZTypekDokumentu.NazwaKolumny))));
            }
            // Same name and column matching for the category field; when it finds no match,
            // KonfiguracjaMapowaniaWatosciNaKategorie stays disabled.
            if ((this.Ustawienia.PoleSlownikoweZDocelowaKategoriaDokumentu != null))
            {
                this.Ustawienia.PoleSlownikoweZDocelowaKategoriaDokumentu = System.Linq.Enumerable.FirstOrDefault(this.DostepnePolaSlownikowe, (x => ((x.Nazwa == this.Ustawienia.PoleSlownikoweZDocelowaKategoriaDokumentu.Nazwa) 
                                && (x.NazwaKolumny == this.Ustawienia.PoleSlownikoweZDocelowaKategoriaDokumentu.NazwaKolumny))));
            }
            this.DostepneTypyDokumentow = DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension.GetObservableCollection<DorvaTor.SUBIEKT_GT.ENUMS.TypDokumentuRealizujacegoSubiektGt>();
            // FSZalKonc is removed from the choices. The mapping editors receive a ToList copy of
            // this collection, so they don't offer it either.
            this.DostepneTypyDokumentow.Remove(DorvaTor.SUBIEKT_GT.ENUMS.TypDokumentuRealizujacegoSubiektGt.FSZalKonc);
            // A null template list becomes an empty collection, so the bindings and the Guid
            // lookup below always have a collection to work with.
            this.DostepneSzablonyPowiadomien = ((szablonyPowiadomien != null)
                        ? DorvaTor.ModelSTD.ROZSZEZENIA.CollectionExtension.ToObservableCollection<DorvaTor.ModelSTD.POWIADOMIENIA.InformacjaOKonfiguracji>(szablonyPowiadomien)
                        : null) ?? new System.Collections.ObjectModel.ObservableCollection<DorvaTor.ModelSTD.POWIADOMIENIA.InformacjaOKonfiguracji>();
            // The stored template is matched by Guid. An unknown Guid leaves null, and
            // PrzedZapisem then rejects the save while WysylajWystawionyNaEmail is set.
            this.Ustawienia.SzablonPowiadomieniaWysylkiDokumentu = (this.Ustawienia.SzablonPowiadomieniaWysylkiDokumentu != null)
                        ? System.Linq.Enumerable.FirstOrDefault(this.DostepneSzablonyPowiadomien, (x => (x.Guid == this.Ustawienia.SzablonPowiadomieniaWysylkiDokumentu.Guid)))
                        : null;
        }
        
        /// <summary>
        /// Replacing the settings object also signals all five command properties. Their CanExecute
        /// methods read Ustawienia, and each get builds a new RelayCommand, so bindings pick up
        /// commands for the new object.
        /// </summary>
        public DorvaTor.SUBIEKT_GT.MODEL.UstawieniaRealizacjiZamowieniaSubiektGt Ustawienia
        {
            get
            {
                return this._ustawienia;
            }
            set
            {
                if (object.Equals(this._ustawienia, value))
                {
                    return;
                }
                this._ustawienia = value;
                this.OnPropertyChanged("KonfiguracjaMapowaniaWartosciNaTypDokumentu");
                this.OnPropertyChanged("KonfiguracjaMapowaniaPodytutluNaTypDokumentu");
                this.OnPropertyChanged("KonfiguracjaMapowaniaUwagNaTypDokumentu");
                this.OnPropertyChanged("KonfiguracjaMapowaniaWatosciNaKategorie");
                this.OnPropertyChanged("KonfigurujPrzepisywaniePol");
                this.OnPropertyChanged("Ustawienia");
            }
        }
        
        public System.Collections.ObjectModel.ObservableCollection<DorvaTor.SUBIEKT_GT.INTERFEJSY.PoleWlasneSubiektGT> DostepnePolaSlownikowe
        {
            get
            {
                return this._dostepnePolaSlownikowe;
            }
            set
            {
                if (object.Equals(this._dostepnePolaSlownikowe, value))
                {
                    return;
                }
                this._dostepnePolaSlownikowe = value;
                this.OnPropertyChanged("DostepnePolaSlownikowe");
            }
        }
        
        /// <summary>
        /// Signals the three commands whose editors receive the document type list; the category
        /// command doesn't use it.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<DorvaTor.SUBIEKT_GT.ENUMS.TypDokumentuRealizujacegoSubiektGt> DostepneTypyDokumentow
        {
            get
            {
                return this._dostepneTypyDokumentow;
            }
            set
            {
                if (object.Equals(this._dostepneTypyDokumentow, value))
                {
                    return;
                }
                this._dostepneTypyDokumentow = value;
                this.OnPropertyChanged("KonfiguracjaMapowaniaWartosciNaTypDokumentu");
                this.OnPropertyChanged("KonfiguracjaMapowaniaPodytutluNaTypDokumentu");
                this.OnPropertyChanged("KonfiguracjaMapowaniaUwagNaTypDokumentu");
                this.OnPropertyChanged("DostepneTypyDokumentow");
            }
        }
        
        public System.Collections.ObjectModel.ObservableCollection<DorvaTor.ModelSTD.POWIADOMIENIA.InformacjaOKonfiguracji> DostepneSzablonyPowiadomien
        {
            get
            {
                return this._dostepneSzablonyPowiadomien;
            }
            set
            {
                if (object.Equals(this._dostepneSzablonyPowiadomien, value))
                {
                    return;
                }
                this._dostepneSzablonyPowiadomien = value;
                this.OnPropertyChanged("DostepneSzablonyPowiadomien");
            }
        }
        
        /// <summary>
        /// A new RelayCommand is built on each read. It is enabled only once a field holding the
        /// document type is chosen.
        /// </summary>
        public System.Windows.Input.ICommand KonfiguracjaMapowaniaWartosciNaTypDokumentu
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(new System.Action(this.KonfiguracjaMapowaniaWartosciNaTypDokumentuExecute), new System.Func<bool>(this.CanKonfiguracjaMapowaniaWartosciNaTypDokumentuExecute));
            }
        }
        
        private bool CanKonfiguracjaMapowaniaWartosciNaTypDokumentuExecute()
        {
            return (this.Ustawienia.PoleSlownikoweZTypekDokumentu != null);
        }
        
        /// <summary>
        /// Runs the chosen field's Zapytanie to get its dictionary records, then opens the
        /// value-to-type editor with the current mapping and the allowed types. CzyZapisany is read
        /// after ShowWindow returns, so a cancelled editor leaves the settings untouched; a save
        /// stores a new list built from vm.Mapowania.
        /// </summary>
        private void KonfiguracjaMapowaniaWartosciNaTypDokumentuExecute()
        {
            System.Collections.Generic.List<DorvaTor.SUBIEKT_GT.INTERFEJSY.RekordSlownikaSubiektGT> listaRekordow = this._polaWlasne.PobierzSlownikPolaWlasnego(this.Ustawienia.PoleSlownikoweZTypekDokumentu.Zapytanie);
            WartoscPolaNaTypDokumentuSubiektGtViewModel vm = new WartoscPolaNaTypDokumentuSubiektGtViewModel(this.Ustawienia.MapowanieTypuDokumentuKoncowego, listaRekordow, this._messageService, System.Linq.Enumerable.ToList(this.DostepneTypyDokumentow));
            this._windowService.ShowWindow(vm, "Wartość pola -> typ dok.");
            if (vm.CzyZapisany)
            {
                this.Ustawienia.MapowanieTypuDokumentuKoncowego = System.Linq.Enumerable.ToList(vm.Mapowania);
            }
        }
        
        public System.Windows.Input.ICommand KonfiguracjaMapowaniaPodytutluNaTypDokumentu
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(new System.Action(this.KonfiguracjaMapowaniaPodytutluNaTypDokumentuExecute), new System.Func<bool>(this.CanKonfiguracjaMapowaniaPodytutluNaTypDokumentuExecute));
            }
        }
        
        /// <summary>
        /// Enabled only while determining the type from the subtitle is switched on.
        /// </summary>
        private bool CanKonfiguracjaMapowaniaPodytutluNaTypDokumentuExecute()
        {
            return this.Ustawienia.WyznaczTypDokumentuNaPodstawiePodtytulu;
        }
        
        /// <summary>
        /// Uses the same text-to-type editor as the remarks command, but on the subtitle mapping
        /// list and with its own window title.
        /// </summary>
        private void KonfiguracjaMapowaniaPodytutluNaTypDokumentuExecute()
        {
            TekstNaWartoscDokumentuRealizujacegoSubiektaGtViewModel vm = new TekstNaWartoscDokumentuRealizujacegoSubiektaGtViewModel(this.Ustawienia.MapowanieTypuDokumentuRealizujacegoZPodytulu, System.Linq.Enumerable.ToList(this.DostepneTypyDokumentow));
            this._windowService.ShowWindow(vm, "Podtytul -> typ dokumentu");
            if (vm.CzyZapisany)
            {
                this.Ustawienia.MapowanieTypuDokumentuRealizujacegoZPodytulu = System.Linq.Enumerable.ToList(vm.Mapowania);
            }
        }
        
        public System.Windows.Input.ICommand KonfiguracjaMapowaniaUwagNaTypDokumentu
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(new System.Action(this.KonfiguracjaMapowaniaUwagNaTypDokumentuExecute), new System.Func<bool>(this.CanKonfiguracjaMapowaniaUwagNaTypDokumentuExecute));
            }
        }
        
        /// <summary>
        /// Enabled only while determining the type from remarks is switched on. PrzedZapisem then
        /// also requires a regex and at least one mapping.
        /// </summary>
        private bool CanKonfiguracjaMapowaniaUwagNaTypDokumentuExecute()
        {
            return this.Ustawienia.WyznaczTypDokumentuZUwag;
        }
        
        /// <summary>
        /// Edits MapowanieTypuDokumentuRealizujacegoZUwag. On save the result replaces the list
        /// that PrzedZapisem checks for being non-empty.
        /// </summary>
        private void KonfiguracjaMapowaniaUwagNaTypDokumentuExecute()
        {
            TekstNaWartoscDokumentuRealizujacegoSubiektaGtViewModel vm = new TekstNaWartoscDokumentuRealizujacegoSubiektaGtViewModel(this.Ustawienia.MapowanieTypuDokumentuRealizujacegoZUwag, System.Linq.Enumerable.ToList(this.DostepneTypyDokumentow));
            this._windowService.ShowWindow(vm, "Uwagi -> typ dokumentu");
            if (vm.CzyZapisany)
            {
                this.Ustawienia.MapowanieTypuDokumentuRealizujacegoZUwag = System.Linq.Enumerable.ToList(vm.Mapowania);
            }
        }
        
        public System.Windows.Input.ICommand KonfiguracjaMapowaniaWatosciNaKategorie
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(new System.Action(this.KonfiguracjaMapowaniaWatosciNaKategorieExecute), new System.Func<bool>(this.CanKonfiguracjaMapowaniaWatosciNaKategorieExecute));
            }
        }
        
        /// <summary>
        /// Needs both the option switched on and a category field chosen. With the flag set but the
        /// field cleared, for example after an unmatched load, the command stays disabled.
        /// </summary>
        private bool CanKonfiguracjaMapowaniaWatosciNaKategorieExecute()
        {
            return (this.Ustawienia.WyznaczajKategorieDokumentuZPolaWlasnegoSlownikowego 
                        && (this.Ustawienia.PoleSlownikoweZDocelowaKategoriaDokumentu != null));
        }
        
        /// <summary>
        /// Loads two sets: the dictionary records of the category field, via its query, and all
        /// categories. The editor maps records to categories, and the result is kept only if the
        /// editor reports a save.
        /// </summary>
        private void KonfiguracjaMapowaniaWatosciNaKategorieExecute()
        {
            System.Collections.Generic.List<DorvaTor.SUBIEKT_GT.INTERFEJSY.RekordSlownikaSubiektGT> listaRekordow = this._polaWlasne.PobierzSlownikPolaWlasnego(this.Ustawienia.PoleSlownikoweZDocelowaKategoriaDokumentu.Zapytanie);
            System.Collections.Generic.List<DorvaTor.SUBIEKT_GT.INTERFEJSY.KategoriaSubiektGt> kategorie = this._pobieranieKategorii.PobierzKategorie();
            WartoscPolaNaKategorieSubiektGtViewModel vm = new WartoscPolaNaKategorieSubiektGtViewModel(this.Ustawienia.MapowaniePolaSlownikowegoNaKategorie, listaRekordow, kategorie, this._messageService);
            this._windowService.ShowWindow(vm, "Pole -> Kategoria");
            if (vm.CzyZapisany)
            {
                this.Ustawienia.MapowaniePolaSlownikowegoNaKategorie = System.Linq.Enumerable.ToList(vm.Mapowania);
            }
        }
        
        public System.Windows.Input.ICommand KonfigurujPrzepisywaniePol
        {
            get
            {
                // The lambda reads Ustawienia each time CanExecute is evaluated, so it follows the
                // current settings object.
                return new DorvaTor.View.COMMON.RelayCommand(new System.Action(this.KonfigurujPrzepisywaniePolExecute), new System.Func<bool>(() => this.Ustawienia.PrzepisujPolaWlasne));
            }
        }
        
        private void KonfigurujPrzepisywaniePolExecute()
        {
            // Loads target field definitions for document type Other, of any field type; these are
            // the fields values can be copied into.
            System.Collections.Generic.List<DorvaTor.SUBIEKT_GT.INTERFEJSY.PoleWlasneSubiektGT> definicjeKoncowych = this._polaWlasne.PobierzDefinicjePolWlasnych(DorvaTor.SUBIEKT_GT.ENUMS.TypDokumentuSubiektGT.Other, DorvaTor.SUBIEKT_GT.ENUMS.TypPolaWlasnegoSubiektGT.Dowolne);
            // The source document type is ZK, and PA, PAI, FS and WZ are offered as target types,
            // together with the current copying rules.
            PolaNaPolaSubiektGtViewModel vm = new PolaNaPolaSubiektGtViewModel(DorvaTor.SUBIEKT_GT.ENUMS.TypDokumentuSubiektGT.ZK, new System.Collections.Generic.List<DorvaTor.SUBIEKT_GT.ENUMS.TypDokumentuSubiektGT>() {
                    DorvaTor.SUBIEKT_GT.ENUMS.TypDokumentuSubiektGT.PA,
                    DorvaTor.SUBIEKT_GT.ENUMS.TypDokumentuSubiektGT.PAI,
                    DorvaTor.SUBIEKT_GT.ENUMS.TypDokumentuSubiektGT.FS,
                    DorvaTor.SUBIEKT_GT.ENUMS.TypDokumentuSubiektGT.WZ}, definicjeKoncowych, this.Ustawienia.PrzepisujPolaWlasnePola, this._messageService);
            this._windowService.ShowWindow(vm, "Przepisywanie pól");
            if (vm.CzyZapisany)
            {
                // The saved result comes from ZapisaneMapowania, not from Mapowania as in the
                // other editors.
                this.Ustawienia.PrzepisujPolaWlasnePola = System.Linq.Enumerable.ToList(vm.ZapisaneMapowania);
            }
        }
        
        /// <summary>
        /// Runs the checks in order and stops at the first failure: remarks regex, then remarks
        /// mappings, then the e-mail template. A failure shows a message and returns false without
        /// writing anything. For example, WyznaczTypDokumentuZUwag set with a regex of " " fails
        /// the first check, because IsNullOrWhiteSpace treats blanks as empty.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if ((this.Ustawienia.WyznaczTypDokumentuZUwag && string.IsNullOrWhiteSpace(this.Ustawienia.TypDokumentuZUwagRegex)))
            {
                this._messageService.ShowInformation("Przy ustawieniu wyznaczania typu dokumentu z uwag wymagane jest podanie wyrażenia regularnego.", "Typ z uwag");
                return false;
            }
            if (this.Ustawienia.WyznaczTypDokumentuZUwag)
            {
                System.Collections.Generic.List<DorvaTor.SUBIEKT_GT.INTERFEJSY.TekstNaWartoscDokumentuRealizujacegoSubiektaGt> mapowania = this.Ustawienia.MapowanieTypuDokumentuRealizujacegoZUwag;
                // A null list and an empty list are both rejected.
                if (((mapowania == null) 
                            || !System.Linq.Enumerable.Any(mapowania)))
                {
                    this._messageService.ShowInformation("Przy wyznaczaniu typu dokumentu końcowego z uwag wymagane jest podanie przynajmniej jednego mapowania", "typ z uwag");
                    return false;
                }
            }
            if (this.Ustawienia.WysylajWystawionyNaEmail)
            {
                // A template object whose Guid is null or empty counts as no template.
                if (((this.Ustawienia.SzablonPowiadomieniaWysylkiDokumentu == null) 
                            || System.String.IsNullOrEmpty(this.Ustawienia.SzablonPowiadomieniaWysylkiDokumentu.Guid)))
                {
                    this._messageService.ShowError("Wybierz szablon wedlug którego ma być wysyłany dokument końcowy.");
                    return false;
                }
            }
            // The settings are stored only when every check passes, and the result of the store's
            // update becomes the result of PrzedZapisem.
            return this.Baza.AktualizujUstawieniaAktualnegoProfilu(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SubiektGtRealizacjaZamowienia, DorvaTor.ModelSTD.UTILS.SerializacjaXml.SerializeObjectToString(this.Ustawienia));
        }
    }
}
