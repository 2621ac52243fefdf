/*
 * Holds a postal form view model's shipment options as private backing fields, each paired with a
 * bindable property, so a view can read them, change them and be told of every change. Every
 * setter follows one pattern: it compares the incoming value with the stored one and returns
 * silently when they match; otherwise it stores the value and calls the base class's
 * OnPropertyChanged with the property's name. Most options come as a Czy… switch next to a value
 * named alike, but each of the two is stored on its own and no setter changes its partner. Lists
 * of choices are whole ObservableCollection instances, and setters compare them by reference. A
 * few setters also announce WybranoPunktOdbioru or DodajNowaPodpaczke, so bindings to those
 * members re-read them.
 */
using System;
using System.Collections.ObjectModel;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.View.PRZEWOZNIK.COMON;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
    public partial class FormularzListuPocztyViewModel : FormularzListuViewModelBase
    {
        /// <summary>
        /// Backing field for Przesylka. Only code inside this class, in any of its partial parts,
        /// can replace it, because the property's setter is private.
        /// </summary>
        PrzesylkaType przesylka;
        KontoPocztyPolskiej wybraneKontoPoczty;
        /// <summary>
        /// No field here has an initialiser. Until other code assigns them, bools start false,
        /// numbers start at zero, enums hold the value 0 and strings and collections are null.
        /// </summary>
        bool czyOpisWlaczony;
        string opis;
        bool czyWartoscWlaczona;
        /// <summary>
        /// An int, so Wartosc can hold only whole numbers; a fractional amount has no place here,
        /// unlike kwotaUbezpieczenia below.
        /// </summary>
        int wartosc;
        bool czyUbezpieczenieWlaczone;
        /// <summary>
        /// A decimal, so amounts such as 12.50 are stored exactly, without binary rounding.
        /// </summary>
        decimal kwotaUbezpieczenia;
        RodzajUbezpieczeniaType rodzajUbezpieczenia;
        /// <summary>
        /// A list of strings, while the chosen rodzajUbezpieczenia is an enum. The setters here do
        /// no mapping between the two, so keeping a chosen value in step with the listed text is up
        /// to other code.
        /// </summary>
        ObservableCollection<String> rodzajeUbezpieczenia;
        bool czyOstroznieWlaczone;
        bool ostroznie;
        bool czyMasaWlaczona;
        int masa;
        bool czyGabarytBiznesowyWlaczony;
        GabarytBiznesowaType gabarytBiznesowy;
        ObservableCollection<String> rodzajeGabarytowBiznesowych;
        bool czyPobranieWlaczone;
        String tytulPrzelewu;
        /// <summary>
        /// Unlike the string lists, this one holds enum values directly, so a selection bound to it
        /// can feed SposobZwrotuPobrania without conversion.
        /// </summary>
        ObservableCollection<SposobPobraniaType> dostepneSposobyZwrotuPobrania;
        SposobPobraniaType sposobZwrotuPobrania;
        string numerKonta;
        /// <summary>
        /// Stored as an int, so this amount is whole units only, while the insurance amount above
        /// is a decimal.
        /// </summary>
        int kwotaPobrania;
        bool sprawdzenieZawartosci;
        bool czyAdresOdbiorcyWlaczony;
        /// <summary>
        /// The recipient address. Its setter also announces WybranoPunktOdbioru.
        /// </summary>
        AdresPoczty adres;
        KategoriaType kategoria;
        bool czyKategoriaWlaczona;
        ObservableCollection<String> rodzajeKategorii;
        GabarytType gabaryt;
        ObservableCollection<String> rodzajeGabarytow;
        bool czyGabarytWlaczony;
        bool czyFormatWlaczony;
        ObservableCollection<FormatType> dostepneFormaty;
        FormatType format;
        bool posteRestante;
        bool czyPosteRestanteWlaczone;
        bool egzemplarzBiblioteczny;
        bool czyEgzemplarzBibliotecznyWlaczony;
        bool dlaOciemnialych;
        bool czyDlaOciemnialychWlaczone;
        bool czyPonadGabarytWlaczony;
        bool ponadGabaryt;
        bool czyDoreczenieWSoboteWlaczone;
        bool doreczenieWSobote;
        bool czyDoreczenieWNiedzieleLubSwietoWlaczone;
        bool doreczenieWNiedzieleLubSwieto;
        bool czyDoreczenieWGodz20Do7Wlaczone;
        bool doreczenieWGodz20Do7;
        bool czyDoreczenieW90MinutWlaczone;
        bool doreczenieW90Minut;
        bool czyDoreczeniePo17Wlaczone;
        bool doreczeniePo17;
        bool czyDoreczenieDoRakWlasnychWlaczone;
        bool doreczenieDoRakWlasnych;
        /// <summary>
        /// Courier-type terms and their chosen value, kept apart from the Paczkowa-type terms
        /// below. Both choices can be set at once, because neither setter touches the other.
        /// </summary>
        ObservableCollection<TerminKurierskaType> rodzajeTerminow;
        TerminKurierskaType termin;
        bool czyTerminWlaczony;
        ObservableCollection<TerminPaczkowaType> dostepneTerminyPaczkowa;
        bool czyTerminPaczkowaWlaczony;
        TerminPaczkowaType terminPaczkowa;
        bool czyMiejscowaWlaczona;
        bool miejscowa;
        bool czyZawartoscWlaczony;
        string zawartosc;
        /// <summary>
        /// Sub-parcel list, the selected item and three decimal inputs for the next sub-parcel.
        /// Changes to the inputs and to the list reference announce DodajNowaPodpaczke.
        /// </summary>
        ObservableCollection<PodpaczkaPoczty> podpaczki;
        bool czyPodpaczkiWlaczone;
        PodpaczkaPoczty wybranaPodpaczka;
        decimal nowaPodpaczkaMasa;
        decimal nowaPodpaczkaWartosc;
        decimal nowaPodpaczkaUbezpieczenie;
        #region Przesyłka

        /// <summary>
        /// Readable by anyone but set only from inside the class. Both notifications fire after the
        /// field is assigned, so handlers for either name already see the new shipment.
        /// </summary>
        public PrzesylkaType Przesylka
        {
            get { return przesylka; }
            private set
            {
                // object.Equals treats two nulls as equal and otherwise uses the value's own
                // Equals. Re-assigning the same instance therefore raises nothing.
                if (object.Equals(przesylka, value))
                    return;

                przesylka = value;

                // WybranoPunktOdbioru is announced before Przesylka itself, so anything bound to
                // it re-reads it whenever the shipment object is replaced.
                OnPropertyChanged(nameof(WybranoPunktOdbioru));
                OnPropertyChanged(nameof(Przesylka));
            }
        }
        #endregion

        #region WybraneKontoPoczty
        /// <summary>
        /// Same compare-store-notify pattern with a public setter. No other member is announced, so
        /// bindings that depend on the account must watch this name.
        /// </summary>
        public KontoPocztyPolskiej WybraneKontoPoczty
        {
            get { return wybraneKontoPoczty; }
            set
            {
                if (object.Equals(wybraneKontoPoczty, value))
                    return;

                wybraneKontoPoczty = value;
                OnPropertyChanged(nameof(WybraneKontoPoczty));
            }
        }
        #endregion

        #region CzyOpisWlaczony

        /// <summary>
        /// Switch paired with Opis. Turning it off leaves the stored text untouched, so turning it
        /// back on shows the earlier description again.
        /// </summary>
        public bool CzyOpisWlaczony
        {
            get { return czyOpisWlaczony; }
            set
            {
                if (czyOpisWlaczony == value)
                    return;

                czyOpisWlaczony = value;
                OnPropertyChanged(nameof(CzyOpisWlaczony));
            }
        }

        #endregion

        #region Opis

        public string Opis
        {
            get { return opis; }
            set
            {
                // String.Equals is an ordinal, case-sensitive comparison. "abc" after "ABC"
                // notifies, and two nulls count as equal.
                if (String.Equals(opis, value))
                    return;

                opis = value;

                OnPropertyChanged(nameof(Opis));
            }
        }

        #endregion

        #region CzyWartoscWlaczona

        public bool CzyWartoscWlaczona
        {
            get { return czyWartoscWlaczona; }
            set
            {
                if (czyWartoscWlaczona == value)
                    return;

                czyWartoscWlaczona = value;
                OnPropertyChanged(nameof(CzyWartoscWlaczona));
            }
        }

        #endregion

        #region Wartosc

        /// <summary>
        /// Whole-number value. Setting 5 when 5 is stored returns early with no event; setting 6
        /// stores it and raises Wartosc once.
        /// </summary>
        public int Wartosc
        {
            get { return wartosc; }
            set
            {
                if (wartosc == value)
                    return;

                wartosc = value;

                OnPropertyChanged(nameof(Wartosc));
            }
        }
        #endregion


        #region CzyUbezpieczenieWlaczone

        /// <summary>
        /// Switch paired with KwotaUbezpieczenia and RodzajUbezpieczenia. It neither resets nor
        /// validates them when changed.
        /// </summary>
        public bool CzyUbezpieczenieWlaczone
        {
            get { return czyUbezpieczenieWlaczone; }
            set
            {
                if (czyUbezpieczenieWlaczone == value)
                    return;

                czyUbezpieczenieWlaczone = value;

                OnPropertyChanged(nameof(CzyUbezpieczenieWlaczone));
            }
        }

        #endregion

        #region KwotaUbezpieczenia

        public decimal KwotaUbezpieczenia
        {
            get { return kwotaUbezpieczenia; }
            set
            {
                // Decimal.Equals compares numeric value, not scale. Assigning 10.00m while 10.0m
                // is stored counts as equal, so the earlier 10.0m is kept and no event fires.
                if (Decimal.Equals(kwotaUbezpieczenia, value))
                    return;

                kwotaUbezpieczenia = value;

                OnPropertyChanged(nameof(KwotaUbezpieczenia));
            }
        }

        #endregion

        #region RodzajUbezpieczenia

        public RodzajUbezpieczeniaType RodzajUbezpieczenia
        {
            get { return rodzajUbezpieczenia; }
            set
            {
                // Enum equality compares the underlying numbers, so any value that can be cast to
                // the enum is accepted, even one not in RodzajeUbezpieczenia.
                if (rodzajUbezpieczenia == value)
                    return;

                rodzajUbezpieczenia = value;
                OnPropertyChanged(nameof(RodzajUbezpieczenia));
            }
        }

        #endregion

        #region RodzajeUbezpieczenia

        public ObservableCollection<String> RodzajeUbezpieczenia
        {
            get { return rodzajeUbezpieczenia; }
            set
            {
                // ObservableCollection does not override Equals, so this is a reference check. A
                // new collection with identical items still notifies, while adding or removing
                // items in the current one raises only the collection's own CollectionChanged, not
                // this property.
                if (Object.Equals(rodzajeUbezpieczenia, value))
                    return;

                rodzajeUbezpieczenia = value;
                OnPropertyChanged(nameof(RodzajeUbezpieczenia));
            }
        }

        #endregion

        #region CzyOstroznieWlaczone

        /// <summary>
        /// Switch paired with Ostroznie just below; each is stored independently.
        /// </summary>
        public bool CzyOstroznieWlaczone
        {
            get { return czyOstroznieWlaczone; }
            set
            {
                if (czyOstroznieWlaczone == value)
                    return;

                czyOstroznieWlaczone = value;
                OnPropertyChanged(nameof(CzyOstroznieWlaczone));
            }
        }

        #endregion

        #region Ostroznie

        public bool Ostroznie
        {
            get { return ostroznie; }
            set
            {
                if (ostroznie == value)
                    return;

                ostroznie = value;
                OnPropertyChanged(nameof(Ostroznie));
            }
        }

        #endregion

        #region CzyMasaWlaczona

        /// <summary>
        /// Switch paired with Masa, which is an int, so weights are whole units.
        /// </summary>
        public bool CzyMasaWlaczona
        {
            get { return czyMasaWlaczona; }
            set
            {
                if (czyMasaWlaczona == value)
                    return;

                czyMasaWlaczona = value;
                OnPropertyChanged(nameof(CzyMasaWlaczona));
            }
        }
        #endregion

        #region Masa

        public int Masa
        {
            get { return masa; }
            set
            {
                if (masa == value)
                    return;

                masa = value;
                OnPropertyChanged(nameof(Masa));
            }
        }
        #endregion


        #region CzyGabarytBiznesowyWlaczony

        /// <summary>
        /// Switch paired with GabarytBiznesowy; changing it does not touch the chosen size or its
        /// list.
        /// </summary>
        public bool CzyGabarytBiznesowyWlaczony
        {
            get { return czyGabarytBiznesowyWlaczony; }
            set
            {
                if (czyGabarytBiznesowyWlaczony == value)
                    return;

                czyGabarytBiznesowyWlaczony = value;
                OnPropertyChanged(nameof(CzyGabarytBiznesowyWlaczony));
            }
        }

        #endregion

        #region GabarytBiznesowa

        public GabarytBiznesowaType GabarytBiznesowy
        {
            get { return gabarytBiznesowy; }
            set
            {
                // Enum compared by value; no check that the value appears in
                // RodzajeGabarytowBiznesowych.
                if (gabarytBiznesowy == value)
                    return;

                gabarytBiznesowy = value;
                OnPropertyChanged(nameof(GabarytBiznesowy));
            }
        }
        #endregion


        #region RodzajeGabarytowBiznesowych

        public ObservableCollection<String> RodzajeGabarytowBiznesowych
        {
            get { return rodzajeGabarytowBiznesowych; }
            set
            {
                // Reference comparison, as with the other collection properties: swapping in an
                // equal-content list still notifies.
                if (Object.Equals(rodzajeGabarytowBiznesowych, value))
                    return;

                rodzajeGabarytowBiznesowych = value;
                OnPropertyChanged(nameof(RodzajeGabarytowBiznesowych));
            }
        }

        #endregion


        #region CzyPobranieWlaczone

        /// <summary>
        /// Switch next to the payment-return fields below. It is stored on its own, so turning it
        /// off leaves TytulPrzelewu, SposobZwrotuPobrania, NumerKonta and KwotaPobrania as they
        /// were.
        /// </summary>
        public bool CzyPobranieWlaczone
        {
            get { return czyPobranieWlaczone; }
            set
            {
                if (czyPobranieWlaczone == value)
                    return;

                czyPobranieWlaczone = value;
                OnPropertyChanged(nameof(CzyPobranieWlaczone));
            }
        }

        #endregion


        #region TytulPrzelewu

        public String TytulPrzelewu
        {
            get { return tytulPrzelewu; }
            set
            {
                // Ordinal, case-sensitive text comparison, so a change of letter case alone is
                // treated as a change.
                if (String.Equals(tytulPrzelewu, value))
                    return;

                tytulPrzelewu = value;

                OnPropertyChanged(nameof(TytulPrzelewu));
            }
        }
        #endregion


        #region  DostepneSposobyZwrotuPobrania

        public ObservableCollection<SposobPobraniaType> DostepneSposobyZwrotuPobrania
        {
            get { return dostepneSposobyZwrotuPobrania; }
            set
            {
                // Replacing this list notifies its bindings but does not adjust
                // SposobZwrotuPobrania, which may then name a value absent from the new list.
                if (Object.Equals(dostepneSposobyZwrotuPobrania, value))
                    return;

                dostepneSposobyZwrotuPobrania = value;
                OnPropertyChanged(nameof(DostepneSposobyZwrotuPobrania));
            }
        }

        #endregion


        #region SposobZwrotuPobrania

        public SposobPobraniaType SposobZwrotuPobrania
        {
            get { return sposobZwrotuPobrania; }
            set
            {
                // Enum compared by value; the setter accepts any value whether or not
                // DostepneSposobyZwrotuPobrania contains it.
                if (sposobZwrotuPobrania == value)
                    return;

                sposobZwrotuPobrania = value;
                OnPropertyChanged(nameof(SposobZwrotuPobrania));
            }
        }

        #endregion


        #region NumerKonta

        public string NumerKonta
        {
            get { return numerKonta; }
            set
            {
                // Stored exactly as given, with no trimming or format check. "12 34" and "1234"
                // are different values and each assignment notifies.
                if (String.Equals(numerKonta, value))
                    return;

                numerKonta = value;

                OnPropertyChanged(nameof(NumerKonta));
            }
        }
        #endregion

        #region KwotaPobrania

        public int KwotaPobrania
        {
            get { return kwotaPobrania; }
            set
            {
                // Whole-number amount; with 150 stored, assigning 150 again raises nothing.
                if (kwotaPobrania == value)
                    return;

                kwotaPobrania = value;
                OnPropertyChanged(nameof(KwotaPobrania));
            }
        }

        #endregion


        #region SprawdzenieZawartosci

        /// <summary>
        /// Has no Czy… switch of its own in this part, unlike most options here.
        /// </summary>
        public bool SprawdzenieZawartosci
        {
            get { return sprawdzenieZawartosci; }
            set
            {
                if (sprawdzenieZawartosci == value)
                    return;

                sprawdzenieZawartosci = value;
                OnPropertyChanged(nameof(SprawdzenieZawartosci));
            }
        }

        #endregion

        #region CzyAdresOdbiorcyWlaczony

        /// <summary>
        /// Switch paired with Adres; changing it does not clear or replace the stored address.
        /// </summary>
        public bool CzyAdresOdbiorcyWlaczony
        {
            get { return czyAdresOdbiorcyWlaczony; }
            set
            {
                if (czyAdresOdbiorcyWlaczony == value)
                    return;

                czyAdresOdbiorcyWlaczony = value;


                OnPropertyChanged(nameof(CzyAdresOdbiorcyWlaczony));
            }
        }
        #endregion

        #region Adres

        public AdresPoczty Adres
        {
            get { return adres; }
            set
            {
                // object.Equals uses the address type's own Equals when both are non-null. How two
                // distinct addresses compare therefore depends on that type.
                if (object.Equals(adres, value))
                    return;

                adres = value;

                // Announced before Adres, like in Przesylka, so bindings to WybranoPunktOdbioru
                // refresh whenever the address object changes.
                OnPropertyChanged(nameof(WybranoPunktOdbioru));
                OnPropertyChanged(nameof(Adres));
            }
        }
        #endregion

        #region Kategoria

        public KategoriaType Kategoria
        {
            get { return kategoria; }
            set
            {
                // Enum compared by value; the setter does no check against RodzajeKategorii, which
                // holds strings.
                if (kategoria == value)
                    return;

                kategoria = value;
                OnPropertyChanged(nameof(Kategoria));
            }
        }
        #endregion


        #region CzyKategoriaWlaczona

        public bool CzyKategoriaWlaczona
        {
            get { return czyKategoriaWlaczona; }
            set
            {
                // Switch for Kategoria; independent of the category value and its list.
                if (czyKategoriaWlaczona == value)
                    return;

                czyKategoriaWlaczona = value;
                OnPropertyChanged(nameof(CzyKategoriaWlaczona));
            }
        }

        #endregion


        #region RodzajeKategorii

        public ObservableCollection<String> RodzajeKategorii
        {
            get { return rodzajeKategorii; }
            set
            {
                // Reference comparison; changing items inside the current list raises no
                // notification for this property.
                if (Object.Equals(rodzajeKategorii, value))
                    return;

                rodzajeKategorii = value;
                OnPropertyChanged(nameof(RodzajeKategorii));
            }
        }

        #endregion


        #region Gabaryt

        public GabarytType Gabaryt
        {
            get { return gabaryt; }
            set
            {
                // Enum compared by value; same pattern as Kategoria, with RodzajeGabarytow as the
                // string list beside it.
                if (gabaryt == value)
                    return;

                gabaryt = value;
                OnPropertyChanged(nameof(Gabaryt));
            }
        }
        #endregion


        #region RodzajeGabarytow

        public ObservableCollection<String> RodzajeGabarytow
        {
            get { return rodzajeGabarytow; }
            set
            {
                // Reference comparison on the string list of sizes; replacing it does not reset
                // Gabaryt.
                if (Object.Equals(rodzajeGabarytow, value))
                    return;

                rodzajeGabarytow = value;
                OnPropertyChanged(nameof(RodzajeGabarytow));
            }
        }
        #endregion

        #region CzyGabarytWlaczony

        public bool CzyGabarytWlaczony
        {
            get { return czyGabarytWlaczony; }
            set
            {
                // Switch for Gabaryt, stored independently of CzyGabarytBiznesowyWlaczony.
                if (czyGabarytWlaczony == value)
                    return;

                czyGabarytWlaczony = value;
                OnPropertyChanged(nameof(CzyGabarytWlaczony));
            }
        }
        #endregion


        #region CzyFormatWlaczony

        public bool CzyFormatWlaczony
        {
            get { return czyFormatWlaczony; }
            set
            {
                // Switch for Format and DostepneFormaty.
                if (czyFormatWlaczony == value)
                    return;

                czyFormatWlaczony = value;
                OnPropertyChanged(nameof(CzyFormatWlaczony));
            }
        }
        #endregion


        #region  DostepneFormaty

        public ObservableCollection<FormatType> DostepneFormaty
        {
            get { return dostepneFormaty; }
            set
            {
                // Replacing the list of formats does not touch Format, which keeps its old value
                // even if the new list lacks it.
                if (Object.Equals(dostepneFormaty, value))
                    return;

                dostepneFormaty = value;
                OnPropertyChanged(nameof(DostepneFormaty));
            }
        }

        #endregion

        #region Format

        public FormatType Format
        {
            get { return format; }
            set
            {
                // Enum compared by value; any value is accepted regardless of DostepneFormaty.
                if (format == value)
                    return;

                format = value;
                OnPropertyChanged(nameof(Format));
            }
        }
        #endregion

        #region PosteRestante

        /// <summary>
        /// Here the value is declared before its switch, unlike most pairs; the order has no effect
        /// since neither setter reads the other.
        /// </summary>
        public bool PosteRestante
        {
            get { return posteRestante; }
            set
            {
                if (posteRestante == value)
                    return;

                posteRestante = value;
                OnPropertyChanged(nameof(PosteRestante));
            }
        }
        #endregion


        #region CzyPosteRestanteWlaczone

        /// <summary>
        /// Switch for PosteRestante, raising only its own name.
        /// </summary>
        public bool CzyPosteRestanteWlaczone
        {
            get { return czyPosteRestanteWlaczone; }
            set
            {
                if (czyPosteRestanteWlaczone == value)
                    return;

                czyPosteRestanteWlaczone = value;
                OnPropertyChanged(nameof(CzyPosteRestanteWlaczone));
            }
        }
        #endregion


        #region EgzemplarzBiblioteczny

        /// <summary>
        /// Value paired with CzyEgzemplarzBibliotecznyWlaczony below; same compare-store-notify
        /// pattern.
        /// </summary>
        public bool EgzemplarzBiblioteczny
        {
            get { return egzemplarzBiblioteczny; }
            set
            {
                if (egzemplarzBiblioteczny == value)
                    return;

                egzemplarzBiblioteczny = value;
                OnPropertyChanged(nameof(EgzemplarzBiblioteczny));
            }
        }
        #endregion


        #region CzyEgzemplarzBibliotecznyWlaczony

        public bool CzyEgzemplarzBibliotecznyWlaczony
        {
            get { return czyEgzemplarzBibliotecznyWlaczony; }
            set
            {
                if (czyEgzemplarzBibliotecznyWlaczony == value)
                    return;

                czyEgzemplarzBibliotecznyWlaczony = value;
                OnPropertyChanged(nameof(CzyEgzemplarzBibliotecznyWlaczony));
            }
        }
        #endregion


        #region DlaOciemnialych

        /// <summary>
        /// Value paired with CzyDlaOciemnialychWlaczone; setting it true while that switch is false
        /// is allowed.
        /// </summary>
        public bool DlaOciemnialych
        {
            get { return dlaOciemnialych; }
            set
            {
                if (dlaOciemnialych == value)
                    return;

                dlaOciemnialych = value;
                OnPropertyChanged(nameof(DlaOciemnialych));
            }
        }
        #endregion


        #region CzyDlaOciemnialychWlaczone

        public bool CzyDlaOciemnialychWlaczone
        {
            get { return czyDlaOciemnialychWlaczone; }
            set
            {
                if (czyDlaOciemnialychWlaczone == value)
                    return;

                czyDlaOciemnialychWlaczone = value;
                OnPropertyChanged(nameof(CzyDlaOciemnialychWlaczone));
            }
        }
        #endregion


        #region CzyPonadGabarytWlaczony

        /// <summary>
        /// Switch paired with PonadGabaryt; neither setter consults the other.
        /// </summary>
        public bool CzyPonadGabarytWlaczony
        {
            get { return czyPonadGabarytWlaczony; }
            set
            {
                if (czyPonadGabarytWlaczony == value)
                    return;

                czyPonadGabarytWlaczony = value;
                OnPropertyChanged(nameof(CzyPonadGabarytWlaczony));
            }
        }
        #endregion


        #region PonadGabaryt

        public bool PonadGabaryt
        {
            get { return ponadGabaryt; }
            set
            {
                if (ponadGabaryt == value)
                    return;

                ponadGabaryt = value;
                OnPropertyChanged(nameof(PonadGabaryt));
            }
        }
        #endregion

        #region CzyDoreczenieWSoboteWlaczone

        /// <summary>
        /// The delivery-time options that follow are six switch/value pairs. Nothing here makes
        /// them exclusive, so DoreczenieWSobote and DoreczenieWNiedzieleLubSwieto can both be true
        /// at once.
        /// </summary>
        public bool CzyDoreczenieWSoboteWlaczone
        {
            get { return czyDoreczenieWSoboteWlaczone; }
            set
            {
                if (czyDoreczenieWSoboteWlaczone == value)
                    return;

                czyDoreczenieWSoboteWlaczone = value;
                OnPropertyChanged(nameof(CzyDoreczenieWSoboteWlaczone));
            }
        }
        #endregion


        #region DoreczenieWSobote

        /// <summary>
        /// Raises only DoreczenieWSobote; no other delivery option is recalculated.
        /// </summary>
        public bool DoreczenieWSobote
        {
            get { return doreczenieWSobote; }
            set
            {
                if (doreczenieWSobote == value)
                    return;

                doreczenieWSobote = value;
                OnPropertyChanged(nameof(DoreczenieWSobote));
            }
        }
        #endregion


        #region CzyDoreczenieWNiedzieleLubSwietoWlaczone

        public bool CzyDoreczenieWNiedzieleLubSwietoWlaczone
        {
            get { return czyDoreczenieWNiedzieleLubSwietoWlaczone; }
            set
            {
                if (czyDoreczenieWNiedzieleLubSwietoWlaczone == value)
                    return;

                czyDoreczenieWNiedzieleLubSwietoWlaczone = value;
                OnPropertyChanged(nameof(CzyDoreczenieWNiedzieleLubSwietoWlaczone));
            }
        }
        #endregion


        #region DoreczenieWNiedzieleLubSwieto

        /// <summary>
        /// Independent of the Saturday option above; each holds its own bool.
        /// </summary>
        public bool DoreczenieWNiedzieleLubSwieto
        {
            get { return doreczenieWNiedzieleLubSwieto; }
            set
            {
                if (doreczenieWNiedzieleLubSwieto == value)
                    return;

                doreczenieWNiedzieleLubSwieto = value;
                OnPropertyChanged(nameof(DoreczenieWNiedzieleLubSwieto));
            }
        }
        #endregion


        #region CzyDoreczenieWGodz20Do7Wlaczone

        public bool CzyDoreczenieWGodz20Do7Wlaczone
        {
            get { return czyDoreczenieWGodz20Do7Wlaczone; }
            set
            {
                if (czyDoreczenieWGodz20Do7Wlaczone == value)
                    return;

                czyDoreczenieWGodz20Do7Wlaczone = value;
                OnPropertyChanged(nameof(CzyDoreczenieWGodz20Do7Wlaczone));
            }
        }
        #endregion


        #region DoreczenieWGodz20Do7

        /// <summary>
        /// Same pattern; the value can be true even when CzyDoreczenieWGodz20Do7Wlaczone is false.
        /// </summary>
        public bool DoreczenieWGodz20Do7
        {
            get { return doreczenieWGodz20Do7; }
            set
            {
                if (doreczenieWGodz20Do7 == value)
                    return;

                doreczenieWGodz20Do7 = value;
                OnPropertyChanged(nameof(DoreczenieWGodz20Do7));
            }
        }
        #endregion


        #region CzyDoreczenieW90MinutWlaczone

        public bool CzyDoreczenieW90MinutWlaczone
        {
            get { return czyDoreczenieW90MinutWlaczone; }
            set
            {
                if (czyDoreczenieW90MinutWlaczone == value)
                    return;

                czyDoreczenieW90MinutWlaczone = value;
                OnPropertyChanged(nameof(CzyDoreczenieW90MinutWlaczone));
            }
        }
        #endregion


        #region DoreczenieW90Minut

        /// <summary>
        /// Same pattern as the other delivery options.
        /// </summary>
        public bool DoreczenieW90Minut
        {
            get { return doreczenieW90Minut; }
            set
            {
                if (doreczenieW90Minut == value)
                    return;

                doreczenieW90Minut = value;
                OnPropertyChanged(nameof(DoreczenieW90Minut));
            }
        }
        #endregion


        #region CzyDoreczeniePo17Wlaczone

        public bool CzyDoreczeniePo17Wlaczone
        {
            get { return czyDoreczeniePo17Wlaczone; }
            set
            {
                if (czyDoreczeniePo17Wlaczone == value)
                    return;

                czyDoreczeniePo17Wlaczone = value;
                OnPropertyChanged(nameof(CzyDoreczeniePo17Wlaczone));
            }
        }
        #endregion


        #region DoreczeniePo17

        /// <summary>
        /// Same pattern; no link to the other time-window options.
        /// </summary>
        public bool DoreczeniePo17
        {
            get { return doreczeniePo17; }
            set
            {
                if (doreczeniePo17 == value)
                    return;

                doreczeniePo17 = value;
                OnPropertyChanged(nameof(DoreczeniePo17));
            }
        }
        #endregion


        #region CzyDoreczenieDoRakWlasnychWlaczone

        public bool CzyDoreczenieDoRakWlasnychWlaczone
        {
            get { return czyDoreczenieDoRakWlasnychWlaczone; }
            set
            {
                if (czyDoreczenieDoRakWlasnychWlaczone == value)
                    return;

                czyDoreczenieDoRakWlasnychWlaczone = value;
                OnPropertyChanged(nameof(CzyDoreczenieDoRakWlasnychWlaczone));
            }
        }
        #endregion


        #region DoreczenieDoRakWlasnych

        /// <summary>
        /// Last of the delivery pairs; raises only its own name.
        /// </summary>
        public bool DoreczenieDoRakWlasnych
        {
            get { return doreczenieDoRakWlasnych; }
            set
            {
                if (doreczenieDoRakWlasnych == value)
                    return;

                doreczenieDoRakWlasnych = value;
                OnPropertyChanged(nameof(DoreczenieDoRakWlasnych));
            }
        }
        #endregion


        #region  Terminy

        public ObservableCollection<TerminKurierskaType> RodzajeTerminow
        {
            get { return rodzajeTerminow; }
            set
            {
                // Reference comparison on the courier-term list; replacing it leaves Termin
                // unchanged.
                if (Object.Equals(rodzajeTerminow, value))
                    return;

                rodzajeTerminow = value;
                OnPropertyChanged(nameof(RodzajeTerminow));
            }
        }
        #endregion

        #region Termin

        public TerminKurierskaType Termin
        {
            get { return termin; }
            set
            {
                // Enum compared by value; Termin is not checked against RodzajeTerminow.
                if (termin == value)
                    return;

                termin = value;
                OnPropertyChanged(nameof(Termin));
            }
        }
        #endregion


        #region CzyTerminWlaczony

        public bool CzyTerminWlaczony
        {
            get { return czyTerminWlaczony; }
            set
            {
                // Switch for Termin; separate from CzyTerminPaczkowaWlaczony.
                if (czyTerminWlaczony == value)
                    return;

                czyTerminWlaczony = value;
                OnPropertyChanged(nameof(CzyTerminWlaczony));
            }
        }
        #endregion


        #region DostepneTerminyPaczkowa

        public ObservableCollection<TerminPaczkowaType> DostepneTerminyPaczkowa
        {
            get { return dostepneTerminyPaczkowa; }
            set
            {
                // Reference comparison on the Paczkowa-term list; replacing it leaves
                // TerminPaczkowa as it was.
                if (Object.Equals(dostepneTerminyPaczkowa, value))
                    return;

                dostepneTerminyPaczkowa = value;
                OnPropertyChanged(nameof(DostepneTerminyPaczkowa));
            }
        }
        #endregion

        #region CzyTerminPaczkowaWlaczony

        public bool CzyTerminPaczkowaWlaczony
        {
            get { return czyTerminPaczkowaWlaczony; }
            set
            {
                // Switch for TerminPaczkowa; both term switches may be on together.
                if (czyTerminPaczkowaWlaczony == value)
                    return;

                czyTerminPaczkowaWlaczony = value;
                OnPropertyChanged(nameof(CzyTerminPaczkowaWlaczony));
            }
        }
        #endregion

        #region  TerminPaczkowa

        public TerminPaczkowaType TerminPaczkowa
        {
            get { return terminPaczkowa; }
            set
            {
                // Enum compared by value; no check against DostepneTerminyPaczkowa.
                if (terminPaczkowa == value)
                    return;

                terminPaczkowa = value;
                OnPropertyChanged(nameof(TerminPaczkowa));
            }
        }
        #endregion


        #region CzyMiejscowaWlaczona

        public bool CzyMiejscowaWlaczona
        {
            get { return czyMiejscowaWlaczona; }
            set
            {
                // Switch paired with Miejscowa; stored separately.
                if (czyMiejscowaWlaczona == value)
                    return;

                czyMiejscowaWlaczona = value;
                OnPropertyChanged(nameof(CzyMiejscowaWlaczona));
            }
        }
        #endregion

        #region Miejscowa

        public bool Miejscowa
        {
            get { return miejscowa; }
            set
            {
                if (miejscowa == value)
                    return;

                miejscowa = value;
                OnPropertyChanged(nameof(Miejscowa));
            }
        }
        #endregion

        #region CzyZawartoscWlaczony

        public bool CzyZawartoscWlaczony
        {
            get { return czyZawartoscWlaczony; }
            set
            {
                // Switch paired with Zawartosc; turning it off keeps the text.
                if (czyZawartoscWlaczony == value)
                    return;

                czyZawartoscWlaczony = value;

                OnPropertyChanged(nameof(CzyZawartoscWlaczony));
            }
        }
        #endregion

        #region Zawartosc

        public string Zawartosc
        {
            get { return zawartosc; }
            set
            {
                // Ordinal, case-sensitive comparison; two nulls count as equal.
                if (String.Equals(zawartosc, value))
                    return;

                zawartosc = value;

                OnPropertyChanged(nameof(Zawartosc));
            }
        }
        #endregion

        #region Podpaczki

        public ObservableCollection<PodpaczkaPoczty> Podpaczki
        {
            get { return podpaczki; }
            set
            {
                // Reference comparison; adding to or removing from the current collection raises
                // neither of the notifications below.
                if (object.Equals(podpaczki, value))
                    return;

                podpaczki = value;
                
                // DodajNowaPodpaczke is announced first, so whatever binds to it re-reads it when
                // a different list is assigned.
                OnPropertyChanged(nameof(DodajNowaPodpaczke));
                OnPropertyChanged(nameof(Podpaczki));
            }
        }
        #endregion

        #region CzyPodpaczkiWlaczone

        public bool CzyPodpaczkiWlaczone
        {
            get { return czyPodpaczkiWlaczone; }
            set
            {
                // Switch for the sub-parcel list; it neither clears Podpaczki nor resets the
                // inputs.
                if (czyPodpaczkiWlaczone == value)
                    return;

                czyPodpaczkiWlaczone = value;
                OnPropertyChanged(nameof(CzyPodpaczkiWlaczone));
            }
        }

        #endregion

        #region WybranaPodpaczka

        public PodpaczkaPoczty WybranaPodpaczka
        {
            get { return wybranaPodpaczka; }
            set
            {
                // Not checked against Podpaczki; any item, or null, may be selected.
                if (object.Equals(wybranaPodpaczka, value))
                    return;

                wybranaPodpaczka = value;
                OnPropertyChanged(nameof(WybranaPodpaczka));
            }
        }
        #endregion

        #region NowaPodpaczkaMasa

        /// <summary>
        /// One of three inputs for a new sub-parcel. Each one announces DodajNowaPodpaczke, so
        /// bindings to it re-read it whenever mass, value or insurance changes.
        /// </summary>
        public decimal NowaPodpaczkaMasa
        {
            get { return nowaPodpaczkaMasa; }
            set
            {
                // Decimal.Equals compares value, so 2.5m and 2.50m count as equal and neither
                // event fires.
                if (Decimal.Equals(nowaPodpaczkaMasa, value))
                {
                    return; 
                }

                nowaPodpaczkaMasa = value;

                // Fires before the property's own name, in the same order as in Podpaczki.
                OnPropertyChanged(nameof(DodajNowaPodpaczke));
                OnPropertyChanged(nameof(NowaPodpaczkaMasa));
            }
        }

        #endregion

        #region NowaPodpaczkaWartosc

        /// <summary>
        /// Second new-sub-parcel input; same notify pair as NowaPodpaczkaMasa.
        /// </summary>
        public decimal NowaPodpaczkaWartosc
        {
            get { return nowaPodpaczkaWartosc; }
            set
            {
                if (Decimal.Equals(nowaPodpaczkaWartosc, value))
                {
                    return;
                }

                nowaPodpaczkaWartosc = value;

                OnPropertyChanged(nameof(DodajNowaPodpaczke));
                OnPropertyChanged(nameof(NowaPodpaczkaWartosc));
            }
        }

        #endregion

        #region NowaPodpaczkaUbezpieczenie

        /// <summary>
        /// Third new-sub-parcel input; 0m and 0.00m are equal here, so switching between them
        /// raises nothing.
        /// </summary>
        public decimal NowaPodpaczkaUbezpieczenie
        {
            get { return nowaPodpaczkaUbezpieczenie; }
            set
            {
                if (Decimal.Equals(nowaPodpaczkaUbezpieczenie, value))
                {
                    return;
                }

                nowaPodpaczkaUbezpieczenie = value;

                OnPropertyChanged(nameof(DodajNowaPodpaczke));
                OnPropertyChanged(nameof(NowaPodpaczkaUbezpieczenie));
            }
        }

        #endregion
    }
}
