/*
 * Holds the bindable state of the Subiekt nexo documents panel: lookup lists, search texts,
 * counters, filters, the displayed documents and the selected one. Every setter follows one
 * pattern: it compares the stored and incoming value, returns with no notification when they are
 * equal, stores the new value, and then raises a fixed list of change notifications through
 * OnMetodAsPropertyChanged, ending with the property's own name. The lists name the command and
 * display members tied to each value, and several setters repeat the same common block of fetch,
 * export and completion members. Only replacing a value passes through these setters, so changes
 * made inside a held object or collection raise nothing here.
 */
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.View.COMMON.BASE;

using System;
using System.Collections.ObjectModel;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : PanelBaseViewModel
    {
        /// <summary>
        /// Raises PropertyChanged for a command property, so bindings fetch it again and re-check
        /// whether it can run.
        /// </summary>
        private void OnMetodAsPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The args instance is passed on unchanged, so listeners receive exactly the name
            // carried by the ArgumentyZmian member. If that name did not match a bound property's
            // name, that binding would not refresh.
            OnPropertyChanged(eventArgs);
        }

        /// <summary>
        /// Starts as null. Until a collection is assigned, the getter returns null and no
        /// notification for this property has been raised.
        /// </summary>
        private ObservableCollection<DorvaTor.ModelSTD.COMON.MetodaEksportu> _dostepneMetodyEksportu;
        /// <summary>
        /// Assigning a new collection notifies the label-preparation, export, configuration and
        /// completion members, so anything bound to them is re-read. Adding or removing items in
        /// the same collection does not pass through this setter and raises none of these.
        /// </summary>
        public ObservableCollection<DorvaTor.ModelSTD.COMON.MetodaEksportu> DostepneMetodyEksportu
        {
            get
            {
                // Returns the held instance itself, so items a caller adds or removes change the
                // same collection the view is bound to, without passing through the setter.
                return this._dostepneMetodyEksportu;
            }
            // Assigning null after a collection was held counts as a change. Null is stored, and
            // every member below is notified while the property reads as null.
            set
            {
                // ObservableCollection does not override Equals, so this is a reference check.
                // Reassigning the same instance is a no-op, while a different instance with
                // identical items still triggers every notification below.
                if (Equals(this._dostepneMetodyEksportu, value))
                {
                    return;
                }
                // The field is stored before any notification, so handlers that read this property
                // see the new value.
                this._dostepneMetodyEksportu = value;
                // The members come in plain and Edycja pairs, and each pair is notified together,
                // so both variants of an action are re-read for the same change.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczo);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListDlaPolaczonynych);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListDlaPolaczonynychEdycja);
                // KonfiguracjaMetod, UstawieniaPrzetwarzania2 and the two KonfiguracjaSterowania
                // members are raised from this setter and from no other setter here, so they
                // follow the method list alone.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KonfiguracjaMetod);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.UstawieniaPrzetwarzania2);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KonfiguracjaSterowaniaSposobemDostawy);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KonfiguracjaSterowaniaUwagami);
                // The export block from EksportWybranegoDoKurierska48 to
                // EksportWybranegoDoFedExEdycja is repeated in the filter, search, barcode,
                // displayed-list and selection setters, so each of those values re-evaluates the
                // same carrier exports.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoKurierska48);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoKurierska48Edycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaEko);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaEkoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaPrio);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaPrioEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFirmowaPolecona);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFirmowaPoleconaEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoValrovia);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoValroviaEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFedEx);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFedExEdycja);
                // UstawieniaSterowaniaSlownikiem is raised from this setter alone. It sits between
                // the carrier-specific exports and the generic EksportWybranego pair.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.UstawieniaSterowaniaSlownikiem);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoEdycja);
                // Unlike the filter and search setters, this list has no PobierzDokumenty,
                // WykonajKrokiPoEksporcieDlaWybranego or PrzelaczAutomatycznePobieranie. Replacing
                // the method list therefore leaves fetching, post-export steps and the auto-fetch
                // toggle as they were last evaluated.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujWybranyDokument);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoNumerzeDokumentu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoNumerzeListu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoZawartosciPolaWlasnego);
                // The property's own name is raised last, after the dependent members. Keep this
                // order when adding entries.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.DostepneMetodyEksportu);
            }
        }
        /// <summary>
        /// Null until assigned. The panel keeps one object here, and this class observes only the
        /// replacement of the reference.
        /// </summary>
        private DorvaTor.Model.COMON.MetodyMenuKontekstowego _metodyMenuKontekstowego;
        /// <summary>
        /// The context-menu methods notify only themselves. No command or export member is
        /// re-evaluated when this object is replaced.
        /// </summary>
        public DorvaTor.Model.COMON.MetodyMenuKontekstowego MetodyMenuKontekstowego
        {
            get
            {
                // There is no lazy creation: the getter hands back whatever was last assigned,
                // null included.
                return this._metodyMenuKontekstowego;
            }
            set
            {
                // object.Equals checks references first and then calls the type's own Equals. If
                // MetodyMenuKontekstowego overrides Equals, assigning an equal but distinct object
                // skips the notification.
                if (Equals(this._metodyMenuKontekstowego, value))
                {
                    return;
                }
                this._metodyMenuKontekstowego = value;
                this.OnMetodAsPropertyChanged(ArgumentyZmian.MetodyMenuKontekstowego);
            }
        }
        /// <summary>
        /// Null until assigned. The setter accepts null like any other instance.
        /// </summary>
        private ObservableCollection<string> _filtryDaty;
        /// <summary>
        /// This and the other lookup lists (RodzajeDat, SposobyDostawy, Magazyny,
        /// RodzajeUruchomienEksportu) notify only their own name. Replacing them does not affect
        /// any command state.
        /// </summary>
        public ObservableCollection<string> FiltryDaty
        {
            get
            {
                return this._filtryDaty;
            }
            set
            {
                // ObservableCollection<string> keeps reference equality, so two lists holding the
                // same strings still count as different, and the new one is stored.
                if (Equals(this._filtryDaty, value))
                {
                    return;
                }
                this._filtryDaty = value;
                // This is a single notification. Anything bound to the date filter list re-reads
                // it, and no command member is touched.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.FiltryDaty);
            }
        }
        /// <summary>
        /// Null until assigned. The setter below is the point where a new filter object takes
        /// effect for every member it notifies.
        /// </summary>
        private DorvaTor.Model.COMON.FiltryAplikacji _filtryAplikacji;
        /// <summary>
        /// Replacing the filter object refreshes fetching, carrier and warehouse-list display, all
        /// export and edit variants, post-export steps, completion and the auto-fetch toggle.
        /// Changing a field inside the same object raises none of these, because the check below
        /// compares references.
        /// </summary>
        public DorvaTor.Model.COMON.FiltryAplikacji FiltryAplikacji
        {
            get
            {
                return this._filtryAplikacji;
            }
            set
            {
                if (Equals(this._filtryAplikacji, value))
                {
                    return;
                }
                this._filtryAplikacji = value;
                // The fetch member is notified first, so it reflects the new filters before the
                // export members that follow.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzDokumenty);
                // Only the Wyswietl variants of the carrier and warehouse-list lookups are raised
                // here. Their plain partners, PobierzInformacjeONosniku and
                // PobierzInformacjeOLiscieMagazynowej, are raised only by the barcode and
                // warehouse-list number setters here.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzInformacjeONosnikuWyswietl);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzInformacjeOLiscieMagazynowejWyswietl);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczo);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListDlaPolaczonynych);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListDlaPolaczonynychEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoKurierska48);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoKurierska48Edycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaEko);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaEkoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaPrio);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaPrioEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFirmowaPolecona);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFirmowaPoleconaEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoValrovia);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoValroviaEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFedEx);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFedExEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoEdycja);
                // WykonajKrokiPoEksporcieDlaWybranego is part of this common block but is absent
                // from the DostepneMetodyEksportu setter.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.WykonajKrokiPoEksporcieDlaWybranego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujWybranyDokument);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoNumerzeDokumentu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoNumerzeListu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoZawartosciPolaWlasnego);
                // The auto-fetch toggle is refreshed after all export and completion members and
                // just before the filter object's own name.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzelaczAutomatycznePobieranie);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.FiltryAplikacji);
            }
        }
        private ObservableCollection<string> _rodzajeDat;
        public ObservableCollection<string> RodzajeDat
        {
            get
            {
                // Returns the held instance. Edits made through it raise CollectionChanged on the
                // collection, not PropertyChanged from this class.
                return this._rodzajeDat;
            }
            set
            {
                if (Equals(this._rodzajeDat, value))
                {
                    return;
                }
                this._rodzajeDat = value;
                this.OnMetodAsPropertyChanged(ArgumentyZmian.RodzajeDat);
            }
        }
        /// <summary>
        /// Keeps the text exactly as assigned. No trimming or case folding happens before it is
        /// compared or stored.
        /// </summary>
        private string _numerSzukanegoDokumentu;
        /// <summary>
        /// Ordinal comparison is case-sensitive, so "fv 1" and "FV 1" count as different and both
        /// raise the full set of notifications. Null and an empty string also differ here, so
        /// clearing a bound text box from null to "" notifies everything once.
        /// </summary>
        public string NumerSzukanegoDokumentu
        {
            get
            {
                return this._numerSzukanegoDokumentu;
            }
            set
            {
                // Ordinal comparison checks char by char without culture rules. For example, 'FV
                // 1' and 'FV 1 ' with a trailing space differ, so adding a trailing space alone
                // raises the full list below.
                if (String.Equals(this._numerSzukanegoDokumentu, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._numerSzukanegoDokumentu = value;
                // A change to the searched document number affects the same members as a filter
                // change: fetching, carrier and list display, every export, post-export steps,
                // completion and auto-fetch. Keep this list in step with FiltryAplikacji and
                // NumerSzukanegoOryginalu.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzDokumenty);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzInformacjeONosnikuWyswietl);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzInformacjeOLiscieMagazynowejWyswietl);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczo);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListDlaPolaczonynych);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListDlaPolaczonynychEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoKurierska48);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoKurierska48Edycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaEko);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaEkoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaPrio);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaPrioEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFirmowaPolecona);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFirmowaPoleconaEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoValrovia);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoValroviaEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFedEx);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFedExEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoEdycja);
                // Post-export steps follow the export members here, and the four completion
                // members come after them.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.WykonajKrokiPoEksporcieDlaWybranego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujWybranyDokument);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoNumerzeDokumentu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoNumerzeListu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoZawartosciPolaWlasnego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzelaczAutomatycznePobieranie);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.NumerSzukanegoDokumentu);
            }
        }
        /// <summary>
        /// Raw text as assigned, like the document-number search. Starts as null.
        /// </summary>
        private string _numerSzukanegoOryginalu;
        /// <summary>
        /// This mirrors NumerSzukanegoDokumentu member for member, differing only in the final
        /// self-notification. A dependency added to one should be checked against the other.
        /// </summary>
        public string NumerSzukanegoOryginalu
        {
            get
            {
                return this._numerSzukanegoOryginalu;
            }
            set
            {
                // Case matters in this check: replacing 'abc' with 'ABC' is treated as a new
                // value, and every member below is raised.
                if (String.Equals(this._numerSzukanegoOryginalu, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._numerSzukanegoOryginalu = value;
                // Starts with PobierzDokumenty, as in FiltryAplikacji, so the fetch member is
                // refreshed before the export members.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzDokumenty);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzInformacjeONosnikuWyswietl);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzInformacjeOLiscieMagazynowejWyswietl);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczo);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListDlaPolaczonynych);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListDlaPolaczonynychEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoKurierska48);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoKurierska48Edycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaEko);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaEkoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaPrio);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaPrioEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFirmowaPolecona);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFirmowaPoleconaEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoValrovia);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoValroviaEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFedEx);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFedExEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.WykonajKrokiPoEksporcieDlaWybranego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujWybranyDokument);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoNumerzeDokumentu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoNumerzeListu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoZawartosciPolaWlasnego);
                // The auto-fetch toggle is included here, while the KodKreskowyNosnika setter
                // leaves it out.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzelaczAutomatycznePobieranie);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.NumerSzukanegoOryginalu);
            }
        }
        /// <summary>
        /// Warehouse list number as typed. Null until assigned.
        /// </summary>
        private string _numerListyMagazynowej;
        /// <summary>
        /// Unlike the document-number searches, the warehouse list number notifies only the two
        /// list-lookup members. Export and completion are left untouched, so their availability
        /// must not depend on this value unless an entry is added here.
        /// </summary>
        public string NumerListyMagazynowej
        {
            get
            {
                return this._numerListyMagazynowej;
            }
            set
            {
                // Ordinal check: the same number text with different case or spacing counts as a
                // change.
                if (String.Equals(this._numerListyMagazynowej, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._numerListyMagazynowej = value;
                // PobierzInformacjeOLiscieMagazynowej is raised from this setter alone here, so
                // the plain warehouse-list lookup is re-evaluated only when this number changes.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzInformacjeOLiscieMagazynowej);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzInformacjeOLiscieMagazynowejWyswietl);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.NumerListyMagazynowej);
            }
        }
        /// <summary>
        /// An int field, so it starts at 0 rather than null.
        /// </summary>
        private int _numerListyMagazynowejLiczbaPobranych;
        /// <summary>
        /// The counter notifies only itself and nothing here guards its range. Assigning the value
        /// it already holds, for example 0 to 0, raises nothing.
        /// </summary>
        public int NumerListyMagazynowejLiczbaPobranych
        {
            get
            {
                return this._numerListyMagazynowejLiczbaPobranych;
            }
            set
            {
                // Plain integer comparison. A negative value, or any other int, passes and is
                // stored unchanged.
                if (this._numerListyMagazynowejLiczbaPobranych == value)
                {
                    return;
                }
                this._numerListyMagazynowejLiczbaPobranych = value;
                this.OnMetodAsPropertyChanged(ArgumentyZmian.NumerListyMagazynowejLiczbaPobranych);
            }
        }
        /// <summary>
        /// Null until a list is assigned.
        /// </summary>
        private ObservableCollection<string> _sposobyDostawy;
        public ObservableCollection<string> SposobyDostawy
        {
            get
            {
                return this._sposobyDostawy;
            }
            set
            {
                // Reference comparison, as for the other string lists: a fresh instance with the
                // same items still replaces the stored one.
                if (Equals(this._sposobyDostawy, value))
                {
                    return;
                }
                this._sposobyDostawy = value;
                this.OnMetodAsPropertyChanged(ArgumentyZmian.SposobyDostawy);
            }
        }
        /// <summary>
        /// Null until a list is assigned.
        /// </summary>
        private ObservableCollection<string> _magazyny;
        public ObservableCollection<string> Magazyny
        {
            get
            {
                return this._magazyny;
            }
            set
            {
                // Assigning the instance already held returns here without raising Magazyny.
                if (Equals(this._magazyny, value))
                {
                    return;
                }
                this._magazyny = value;
                this.OnMetodAsPropertyChanged(ArgumentyZmian.Magazyny);
            }
        }
        /// <summary>
        /// Barcode text as assigned, starting as null. It is compared ordinally below.
        /// </summary>
        private string _kodKreskowyNosnika;
        /// <summary>
        /// The carrier barcode notifies the clear-carrier member and the carrier lookup, plus
        /// exports and completion. It does not notify PobierzDokumenty,
        /// PobierzInformacjeOLiscieMagazynowejWyswietl or PrzelaczAutomatycznePobieranie, unlike
        /// the document-number searches.
        /// </summary>
        public string KodKreskowyNosnika
        {
            get
            {
                return this._kodKreskowyNosnika;
            }
            set
            {
                if (String.Equals(this._kodKreskowyNosnika, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._kodKreskowyNosnika = value;
                // PobierzInformacjeONosniku is raised from this setter alone here, so the barcode
                // is the only value shown that re-evaluates the plain carrier lookup.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzInformacjeONosniku);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzInformacjeONosnikuWyswietl);
                // WyczyscNosnik is notified only from this setter, so it is re-evaluated only when
                // the barcode text changes.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.WyczyscNosnik);
                // From here the list matches the search setters' block from PrzygotujListyZbiorczo
                // through the four Kompletuj members, without the auto-fetch toggle at the end.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczo);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListDlaPolaczonynych);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListDlaPolaczonynychEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoKurierska48);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoKurierska48Edycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaEko);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaEkoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaPrio);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaPrioEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFirmowaPolecona);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFirmowaPoleconaEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoValrovia);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoValroviaEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFedEx);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFedExEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.WykonajKrokiPoEksporcieDlaWybranego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujWybranyDokument);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoNumerzeDokumentu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoNumerzeListu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoZawartosciPolaWlasnego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KodKreskowyNosnika);
            }
        }
        /// <summary>
        /// Int counter starting at 0. Like NumerListyMagazynowejLiczbaPobranych, it notifies only
        /// its own name.
        /// </summary>
        private int _kodKreskowyNosnikaLiczbaPobranych;
        public int KodKreskowyNosnikaLiczbaPobranych
        {
            get
            {
                return this._kodKreskowyNosnikaLiczbaPobranych;
            }
            set
            {
                // An unchanged value returns early, so setting the same count twice raises at most
                // one notification.
                if (this._kodKreskowyNosnikaLiczbaPobranych == value)
                {
                    return;
                }
                this._kodKreskowyNosnikaLiczbaPobranych = value;
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KodKreskowyNosnikaLiczbaPobranych);
            }
        }
        /// <summary>
        /// Null until assigned. The text is compared ordinally in the setter.
        /// </summary>
        private string _zawartoscPolaWlasnegoDoListu;
        /// <summary>
        /// The label text field and the completion text field below both drive
        /// KompletujDokumentPoZawartosciPolaWlasnego. Changing either one re-evaluates completion
        /// by custom-field content.
        /// </summary>
        public string ZawartoscPolaWlasnegoDoListu
        {
            get
            {
                return this._zawartoscPolaWlasnegoDoListu;
            }
            set
            {
                if (String.Equals(this._zawartoscPolaWlasnegoDoListu, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._zawartoscPolaWlasnegoDoListu = value;
                // The completion member is raised before the field's own name, keeping the order
                // used by the other setters.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoZawartosciPolaWlasnego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.ZawartoscPolaWlasnegoDoListu);
            }
        }
        /// <summary>
        /// Message text, null until assigned.
        /// </summary>
        private string _zawartoscPolaWlasnegoDoListuKomunikat;
        /// <summary>
        /// The message strings for both custom fields notify only themselves. Setting them never
        /// changes command state.
        /// </summary>
        public string ZawartoscPolaWlasnegoDoListuKomunikat
        {
            get
            {
                return this._zawartoscPolaWlasnegoDoListuKomunikat;
            }
            set
            {
                // Ordinal check, so a message that differs only in case is stored and raised
                // again.
                if (String.Equals(this._zawartoscPolaWlasnegoDoListuKomunikat, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._zawartoscPolaWlasnegoDoListuKomunikat = value;
                this.OnMetodAsPropertyChanged(ArgumentyZmian.ZawartoscPolaWlasnegoDoListuKomunikat);
            }
        }
        /// <summary>
        /// Null until assigned. It is a separate field from the label text, so the two can hold
        /// different content.
        /// </summary>
        private string _zawartoscPolaWlasnegoDoKompletacji;
        public string ZawartoscPolaWlasnegoDoKompletacji
        {
            get
            {
                return this._zawartoscPolaWlasnegoDoKompletacji;
            }
            set
            {
                if (String.Equals(this._zawartoscPolaWlasnegoDoKompletacji, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._zawartoscPolaWlasnegoDoKompletacji = value;
                // Only this completion member and the field's own name are raised. Export and
                // fetch members do not follow this text.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoZawartosciPolaWlasnego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.ZawartoscPolaWlasnegoDoKompletacji);
            }
        }
        private string _zawartoscPolaWlasnegoDoKompletacjiKomunikat;
        public string ZawartoscPolaWlasnegoDoKompletacjiKomunikat
        {
            get
            {
                return this._zawartoscPolaWlasnegoDoKompletacjiKomunikat;
            }
            set
            {
                if (String.Equals(this._zawartoscPolaWlasnegoDoKompletacjiKomunikat, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._zawartoscPolaWlasnegoDoKompletacjiKomunikat = value;
                this.OnMetodAsPropertyChanged(ArgumentyZmian.ZawartoscPolaWlasnegoDoKompletacjiKomunikat);
            }
        }
        /// <summary>
        /// Null until an object is assigned. The whole object must be swapped for the setter to
        /// run.
        /// </summary>
        private WidocznoscPolSubiektNexo _ustawieniaWidocznosci;
        /// <summary>
        /// Replacing the visibility settings also refreshes the member that opens their
        /// configuration. Editing fields inside the same instance does not, because the check below
        /// compares references.
        /// </summary>
        public WidocznoscPolSubiektNexo UstawieniaWidocznosci
        {
            get
            {
                return this._ustawieniaWidocznosci;
            }
            set
            {
                if (Equals(this._ustawieniaWidocznosci, value))
                {
                    return;
                }
                this._ustawieniaWidocznosci = value;
                // OtworzKonfiguracjeUstawienWidocznosci is raised from this setter and from no
                // other setter here.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.OtworzKonfiguracjeUstawienWidocznosci);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.UstawieniaWidocznosci);
            }
        }
        private ObservableCollection<string> _rodzajeUruchomienEksportu;
        public ObservableCollection<string> RodzajeUruchomienEksportu
        {
            get
            {
                return this._rodzajeUruchomienEksportu;
            }
            set
            {
                // Reference comparison, so only a new instance reaches the notification below.
                if (Equals(this._rodzajeUruchomienEksportu, value))
                {
                    return;
                }
                this._rodzajeUruchomienEksportu = value;
                this.OnMetodAsPropertyChanged(ArgumentyZmian.RodzajeUruchomienEksportu);
            }
        }
        /// <summary>
        /// Null until a collection is assigned.
        /// </summary>
        private ObservableCollection<DorvaTor.Model.SubiektNexo.DOKUMENTY.DokumentSubiektNexo> _wyswietloneDokumenty;
        /// <summary>
        /// Replacing the displayed list adds the three bulk notification members to the common set.
        /// A count change inside the same collection goes through CollectionChanged instead, and
        /// these members are not re-notified here.
        /// </summary>
        public ObservableCollection<DorvaTor.Model.SubiektNexo.DOKUMENTY.DokumentSubiektNexo> WyswietloneDokumenty
        {
            get
            {
                return this._wyswietloneDokumenty;
            }
            set
            {
                // Reference comparison for ObservableCollection: a new list holding the same
                // documents still counts as a change.
                if (Equals(this._wyswietloneDokumenty, value))
                {
                    return;
                }
                this._wyswietloneDokumenty = value;
                // The members raised here are the search setters' common block, with the three
                // bulk notification members added before the property's own name.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzDokumenty);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzInformacjeONosnikuWyswietl);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzInformacjeOLiscieMagazynowejWyswietl);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczo);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListDlaPolaczonynych);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListDlaPolaczonynychEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoKurierska48);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoKurierska48Edycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaEko);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaEkoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaPrio);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaPrioEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFirmowaPolecona);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFirmowaPoleconaEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoValrovia);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoValroviaEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFedEx);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFedExEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.WykonajKrokiPoEksporcieDlaWybranego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujWybranyDokument);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoNumerzeDokumentu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoNumerzeListu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoZawartosciPolaWlasnego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzelaczAutomatycznePobieranie);
                // The bulk send variants are notified only from this setter, so they track whether
                // the list instance changes, not the selection.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.WyslaniePowiadomienDoDokumentowZbiorczoBezDokumentu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.WyslaniePowiadomienDoDokumentowZbiorczoZDokumentem);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.WyslaniePowiadomienDoDokumentowZbiorczoZDokumentemKoncowym);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.WyswietloneDokumenty);
            }
        }
        /// <summary>
        /// Selected document, null until assigned.
        /// </summary>
        private DorvaTor.Model.SubiektNexo.DOKUMENTY.DokumentSubiektNexo _wybranyDokument;
        /// <summary>
        /// The selection drives the widest set of members. Besides the common fetch, export and
        /// completion set, it covers realising, printing the document and related documents,
        /// fiscalising, exporting to a file, and the three single-document notifications. A null
        /// selection is stored and notified like any other value.
        /// </summary>
        public DorvaTor.Model.SubiektNexo.DOKUMENTY.DokumentSubiektNexo WybranyDokument
        {
            get
            {
                return this._wybranyDokument;
            }
            set
            {
                // object.Equals first checks references and then uses DokumentSubiektNexo's own
                // Equals. Reselecting a document that compares equal therefore skips every
                // notification below.
                if (Equals(this._wybranyDokument, value))
                {
                    return;
                }
                this._wybranyDokument = value;
                // The common block runs first. RealizujWybranyDokument is placed after
                // KompletujWybranyDokument and before the remaining Kompletuj members.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzDokumenty);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzInformacjeONosnikuWyswietl);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PobierzInformacjeOLiscieMagazynowejWyswietl);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczo);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListyZbiorczoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListDlaPolaczonynych);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzygotujListDlaPolaczonynychEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoKurierska48);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoKurierska48Edycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaEko);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaEkoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaPrio);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoPoleconaPrioEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFirmowaPolecona);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFirmowaPoleconaEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoValrovia);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoValroviaEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFedEx);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoDoFedExEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportWybranegoEdycja);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.WykonajKrokiPoEksporcieDlaWybranego);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujWybranyDokument);
                // RealizujWybranyDokument and the print, fiscalise, file-export and
                // single-notification members are notified only from this setter. They are
                // refreshed on selection change and on nothing else shown here.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.RealizujWybranyDokument);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoNumerzeDokumentu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoNumerzeListu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.KompletujDokumentPoZawartosciPolaWlasnego);
                // The print, related-documents print, fiscalise and file-export members come after
                // the completion members.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.DrukujWybranyDokument);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.DrukujDokumentyPowiazane);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.FiskalizujDokument);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.EksportujWybranyDokumentDoPliku);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.PrzelaczAutomatycznePobieranie);
                // The single-document notification members follow. The bulk variants raised by
                // WyswietloneDokumenty are not raised on a selection change.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.WyslijPowiadomienieBezDokumentu);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.WyslijPowiadomienieZDokumentemWybranym);
                this.OnMetodAsPropertyChanged(ArgumentyZmian.WyslijPowiadomienieZDokumentemKoncowym);
                // The selected-document property itself is raised after all dependent members,
                // matching the other setters.
                this.OnMetodAsPropertyChanged(ArgumentyZmian.WybranyDokument);
            }
        }
    }
}
