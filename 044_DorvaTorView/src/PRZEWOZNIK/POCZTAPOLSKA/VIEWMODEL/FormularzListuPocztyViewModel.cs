/*
 * Backs a DevExpress WPF form for preparing a postal shipment label: it holds one shipment object
 * and the option lists that the form's editors bind to. Both full constructors store the postal
 * account and the pickup-point lookup, pass the window, message and history services to the base
 * form, and then call InicjalizacjaFormularza. That method records the shipment and its runtime
 * type, picks a display method from the shipment's Metoda value, and throws
 * NotImplementedException for any value it does not list. After that dispatch it fills the
 * insurance, size, category, format, delivery-term and pallet choices from enums.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using System;
using System.Linq;
using System.Collections.ObjectModel;
using DevExpress.Xpf.Editors;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.HISTORIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
    public partial class FormularzListuPocztyViewModel : COMON.FormularzListuViewModelBase
    {
        #region zmienne

        /// <summary>
        /// Pickup-point lookup supplied by either full constructor. It stays null when the
        /// parameterless constructor is used.
        /// </summary>
        IPocztaWyszukiwaniePlacowek _placowkiPoczty;

        #endregion

        #region Konstruktor


        /// <summary>
        /// Loads no shipment. It only creates empty lists and never runs InicjalizacjaFormularza,
        /// so Przesylka, TypPrzesylki and the lookup collections built there are not set.
        /// </summary>
        public FormularzListuPocztyViewModel()
        {
            // Each list starts empty rather than null, so bindings that read it before any data
            // arrives find a collection.
            RodzajeGabarytowBiznesowych = new ObservableCollection<string>();
            RodzajeGabarytow = new ObservableCollection<string>();
            RodzajeKategorii = new ObservableCollection<string>();
            RodzajeTerminow = new ObservableCollection<TerminKurierskaType>();
            Podpaczki = new ObservableCollection<PodpaczkaPoczty>();
            #region Paczka Pocztowa 24
            DostepneRodzajePalety = new ObservableCollection<RodzajPaletyType>();
            DostepneRodzajeSubPalety = new ObservableCollection<string>();
            #endregion
            #region Valrovia Kurier 24
            DostepneRodzajeEpo = new ObservableCollection<RodzajeEpoPoczty>();

            #endregion
        }

        /// <summary>
        /// Passes true and the contractor search to the base form, unlike the label-tool
        /// constructor below, which passes null for the search.
        /// </summary>
        public FormularzListuPocztyViewModel(PrzesylkaType paczka, string komunikat, DorvaTor.Model.INTERFEJSY.IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.KontoPocztyPolskiej konto, IPocztaWyszukiwaniePlacowek placowkiPoczty) : base(stan, true, komunikat, paczki, windowService, messageService, wyszukiwarkaKontrahentow)
        {
            // The account and lookup are stored before InicjalizacjaFormularza runs, so they are
            // already set when the per-kind display methods run.
            WybraneKontoPoczty = konto;
            _placowkiPoczty = placowkiPoczty;
            InicjalizacjaFormularza(paczka, komunikat);
        }
        /// <summary>
        /// The form as the label tool opens it: no contractor search, with the pickup-point
        /// lookup, package choice, product functions and settings store it passes.
        /// </summary>
        public FormularzListuPocztyViewModel(PrzesylkaType paczka, string komunikat, DorvaTor.Model.INTERFEJSY.IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IPocztaWyszukiwaniePlacowek punktyOdbioru, DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.KontoPocztyPolskiej konto, DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY.IWyborOpakowan wyborOpakowan, IFunkcjeWWersjachFormularzListu funkcje, DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien bazaUstawien) : base(stan, true, komunikat, paczki, windowService, messageService, null, wyborOpakowan, funkcje, bazaUstawien)
        {
            // Same order as the other full constructor: state first, then initialisation.
            WybraneKontoPoczty = konto;
            _placowkiPoczty = punktyOdbioru;
            InicjalizacjaFormularza(paczka, komunikat);
        }
        /// <summary>
        /// Builds the form for one shipment. It creates the lookup lists, stores the shipment,
        /// dispatches on its Metoda to exactly one display method, and then rebuilds the shared
        /// option lists.
        /// </summary>
        private void InicjalizacjaFormularza(DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaType paczka, string komunikat)
        {

            #region Wypełnienie danych

            // These lists are created here for every shipment kind, before the dispatch, so a
            // display method can fill them.
            ZnalezionePunktyOdbioru = new ObservableCollection<PlacowkaOdbioruPrzesylkiPoczty>();
            DostepneTerminyPaczkowa = new ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.TerminPaczkowaType>();
            DostepneRodzajePowiadomieniaOdbiorcy = new ObservableCollection<ESposobPowiadomieniaType>();
            // The return-of-payment choices are built by EnumExtension from SposobPobraniaType.
            DostepneSposobyZwrotuPobrania = EnumExtension.GetObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPobraniaType>();
            #endregion

            // Stores the runtime type, not the declared PrzesylkaType; for example, a
            // PaczkaMiniType argument gives PaczkaMiniType. A null paczka fails here with
            // NullReferenceException before any list below is filled.
            TypPrzesylki = paczka.GetType();

            Przesylka = paczka;

            // The choice is keyed on Metoda, not on the object's type, and several Metoda values
            // share one method; for example, PocztaPaczka24 and PocztaPaczka48 both go to
            // WyswietlUslugaPaczkowa.
            if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroPrzesylkaPolecona)
            {
                // A direct cast throws InvalidCastException when the object is of another type,
                // whereas the as-casts in most other branches pass null to the display method
                // instead.
                WyswietlAllegroPrzesylkaPolecona((PrzesylkaFirmowaPoleconaType)paczka);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie)
            {
                // When paczka is not a PrzesylkaBiznesowaType, the display method receives null.
                WyswietlAllegroPocztaOdbiorWPunkcie(paczka as PrzesylkaBiznesowaType);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroValroviaKurier48)
            {
                WyswietlAllegroValroviaKurier48(paczka as PrzesylkaBiznesowaType);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroValroviaKurier24)
            {
                // The 24-hour variant is cast to UslugaKurierskaType, while the 48-hour variant
                // above is cast to PrzesylkaBiznesowaType.
                WyswietlAllegroValroviaKurier24(paczka as UslugaKurierskaType);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
            {
                WyswietlPrzesylkeBiznesowa(paczka as PrzesylkaBiznesowaType);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPoleconyEkonomiczny || Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPoleconyPriorytetowy)
            {
                // Both the economy and the priority registered values end up here.
                WyswietlPrzesylkePolecona(paczka as PrzesylkaPoleconaKrajowaType);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPrzesylkaFirmowaPolecona || Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaEkonomiczna || Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaPriorytetowa)
            {
                WyswietlPrzesylkeFirmowaPolecona(paczka as PrzesylkaFirmowaPoleconaType);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaValrovia || Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaValroviaKurier2021 || Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaValroviaKurierNaDzis)
            {
                // Three Metoda values share this courier display method.
                WyswietlPrzesylkeKurierska(paczka as UslugaKurierskaType);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczkaMini || Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczkaMiniPrio)
            {
                WyswietlPrzesylkePaczkaMini(paczka as PaczkaMiniType);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczkaPocztowa || Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczkaPocztowaEkonomiczna || Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa)
            {
                WyswietlPaczkePocztowa(paczka as PaczkaPocztowaType);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaZagranicznaPolecona)
            {
                WyswietlPrzesylkeZagranicznaPolecona(paczka as PrzesylkaPoleconaZagranicznaType);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaZwyklyEkonomiczny || Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaZwyklyPriorytetowy)
            {
                WyswietlListZwyklyWlasny(paczka as ListZwyklyType);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna || Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa)
            {
                // A direct cast, like the first branch, so a mismatched object throws
                // InvalidCastException instead of passing null.
                WyswietlPrzesylkaNierejestrowanaKrajowaType((PrzesylkaNierejestrowanaKrajowaType)paczka);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaZwyklyFirmowyEkonomiczny || Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaZwyklyFirmowyPriorytetowy)
            {
                WyswietlListZwyklyFirmowy(paczka as ListZwyklyFirmowyType);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczka24 || Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczka48)
            {
                // Both parcel-service values, 24 and 48, are shown by the same method.
                WyswietlUslugaPaczkowa(paczka as UslugaPaczkowaType);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPrzesylkaPaletowa)
            {
                WyswietlPrzesylkePaletowa(paczka as PrzesylkaPaletowaType);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaGlobalExpres)
            {
                WyswietlPrzesylkeGlobalExpres(paczka as GlobalExpresType);
            }
            else if (Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiEkon || Przesylka.Metoda == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiPrio)
            {
                WyswietlPaczkeZagraniczna(paczka as PaczkaZagranicznaType);
            }
            else
            {
                // The message names both the runtime type and the Metoda value, so an unsupported
                // combination can be identified from the exception alone.
                throw new NotImplementedException(string.Format("Formularz poczty nie obsługuje przesyłki typu: {0} - {1}", Przesylka.GetType(), Przesylka.Metoda));
            }




            #region Rodzaje ubezpieczenia
            // Enum.GetNames yields one string per member name of the enum. The insurance choices
            // are therefore text, not enum values.
            string[] nazwyUbezpieczen = System.Enum.GetNames(typeof(RodzajUbezpieczeniaType));

            RodzajeUbezpieczenia = new ObservableCollection<string>(nazwyUbezpieczen);
            #endregion
            #region Rodzaje Gabarytów Biznesowych
            string[] nazwyGabarytowBiznesowych = System.Enum.GetNames(typeof(GabarytBiznesowaType));

            RodzajeGabarytowBiznesowych = new ObservableCollection<string>(nazwyGabarytowBiznesowych);
            #endregion
            #region Rodzaje Gabarytów
            string[] nazwyGabarytow = System.Enum.GetNames(typeof(GabarytType));

            RodzajeGabarytow = new ObservableCollection<string>(nazwyGabarytow);
            #endregion
            #region Rodzaje Formatów
            // Unlike the string lists around it, formats are exposed as typed FormatType values.
            DostepneFormaty = EnumExtension.GetObservableCollection<FormatType>();
            #endregion
            #region Rodzaje Kategorii
            string[] nazwyKategorii = System.Enum.GetNames(typeof(KategoriaType));

            RodzajeKategorii = new ObservableCollection<string>(nazwyKategorii);
            #endregion
            #region Rodzaje Terminów
            // Replaces the collection created in the parameterless constructor. Only these two
            // terms are offered, in this order, whatever other members the enum may have.
            RodzajeTerminow = new ObservableCollection<TerminKurierskaType>();
            RodzajeTerminow.Add(TerminKurierskaType.PON_PT);
            RodzajeTerminow.Add(TerminKurierskaType.PON_SO);
            #endregion
            #region Rodzaje palet
            // The pallet values are read once and reused for both the typed list and the string
            // list, so position i in each refers to the same pallet type.
            var rodzajePalet = Enum.GetValues(typeof(RodzajPaletyType)).Cast<RodzajPaletyType>().ToList();
            DostepneRodzajePalety = rodzajePalet.ToObservableCollection();
            DostepneRodzajeSubPalety = new ObservableCollection<string>();
            // ToString on each value gives its member name, so the string list mirrors the typed
            // list one to one.
            foreach(RodzajPaletyType paleta in rodzajePalet)
            {
                DostepneRodzajeSubPalety.Add(paleta.ToString());
            }
            #endregion
        }
        #endregion
        #region Zmienne

        /// <summary>
        /// Backing store for TypPrzesylki; it is null until InicjalizacjaFormularza sets it.
        /// </summary>
        Type _typPrzesylki;

        /// <summary>
        /// Setting the same Type again raises no PropertyChanged; the comparison uses Type
        /// equality, so only a different runtime type notifies.
        /// </summary>
        public Type TypPrzesylki
        {
            get { return _typPrzesylki; }
            set
            {
                // The early return keeps repeated assignments from triggering rebinding in the
                // view.
                if (_typPrzesylki == value)
                    return;
                _typPrzesylki = value;
                RaisePropertyChanged(nameof(TypPrzesylki));
            }
        }
        /// <summary>
        /// Shipment field typed as the common PrzesylkaType; the concrete kind is known only
        /// through TypPrzesylki and Metoda.
        /// </summary>
        PrzesylkaType _przesylka;

        /// <summary>
        /// Postal account field, separate from the WybraneKontoPoczty assignment made in the
        /// constructors.
        /// </summary>
        DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.KontoPocztyPolskiej _konto;

        bool _flaga1;

        string _tekst1;

        bool _flaga2;

        int _liczba1;

        bool _flaga3;
        /// <summary>
        /// Decimal fields such as this one start at 0 and bool fields at false until something
        /// assigns them.
        /// </summary>
        decimal _kwota1;
        ObservableCollection<string> _listaTekstow1;

        DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajUbezpieczeniaType _rodzajUbezpieczenia;
        bool _flaga4;
        bool _flaga5;
        bool _flaga6;

        int _liczba2;

        bool _flaga7;
        DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.GabarytBiznesowaType _gabarytBiznesowa;
        ObservableCollection<string> _listaTekstow2;
        bool _flaga8;
        string _tekst2;
        /// <summary>
        /// A list of return-of-payment modes alongside a single selected mode.
        /// </summary>
        ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPobraniaType> _sposobyPobrania;
        DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPobraniaType _sposobPobrania;

        string _tekst3;

        int _liczba3;
        bool _flaga9;

        bool _flaga10;
        DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.AdresPoczty _adres;
        DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.KategoriaType _kategoria;

        bool _flaga11;

        ObservableCollection<string> _listaTekstow3;
        DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.GabarytType _gabaryt;
        ObservableCollection<string> _listaTekstow4;
        bool _flaga12;
        bool _flaga13;
        ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.FormatType> _formaty;
        DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.FormatType _format;
        bool _flaga14;
        bool _flaga15;
        bool _flaga16;
        bool _flaga17;
        bool _flaga18;
        bool _flaga19;
        bool _flaga20;
        bool _flaga21;
        bool _flaga22;
        bool _flaga23;
        bool _flaga24;
        bool _flaga25;
        bool _flaga26;
        bool _flaga27;
        bool _flaga28;
        bool _flaga29;
        bool _flaga30;
        bool _flaga31;
        bool _flaga32;
        bool _flaga33;
        /// <summary>
        /// Courier-term choices, paired with the selected term on the next line.
        /// </summary>
        ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.TerminKurierskaType> _terminyKurierskie;
        DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.TerminKurierskaType _terminKurierski;

        bool _flaga34;
        ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.TerminPaczkowaType> _terminyPaczkowe;
        bool _flaga35;
        DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.TerminPaczkowaType _terminPaczkowy;
        bool _flaga36;

        bool _flaga37;
        bool _flaga38;
        string _tekst4;
        ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.PodpaczkaPoczty> _podpaczki;

        bool _flaga39;
        PodpaczkaPoczty _podpaczka;
        decimal _kwota2;
        decimal _kwota3;
        decimal _kwota4;
        bool _flaga40;

        bool _flaga41;
        string _tekst5;
        DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.PaczkaMiniZawartosc _zawartoscPaczkiMini;
        ObservableCollection<string> _listaTekstow5;
        bool _flaga42;
        bool _flaga43;

        bool _flaga44;

        bool _flaga45;

        bool _flaga46;
        string _tekst6;
        bool _flaga47;
        bool _flaga48;
        bool _flaga49;

        bool _flaga50;

        bool _flaga51;
        bool _flaga52;

        string _tekst7;
        int _liczba4;
        /// <summary>
        /// Pickup points found by a search. The collection is recreated empty on every
        /// initialisation.
        /// </summary>
        ObservableCollection<PlacowkaOdbioruPrzesylkiPoczty> _placowkiOdbioru;

        /// <summary>
        /// The pickup point currently chosen from the list above.
        /// </summary>
        PlacowkaOdbioruPrzesylkiPoczty _placowkaOdbioru;
        /// <summary>
        /// Holds a PlacowkiOdbioruPrzesylek search result, kept apart from the bound list of
        /// points.
        /// </summary>
        PlacowkiOdbioruPrzesylek _wynikWyszukiwaniaPlacowek;

        bool _flaga53;

        DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajPaletyType _rodzajPalety;

        ObservableCollection<RodzajPaletyType> _rodzajePalety;

        ObservableCollection<string> _listaTekstow6;
        bool _flaga54;

        int _liczba5;

        bool _flaga55;

        int _liczba6;

        bool _flaga56;

        int _liczba7;

        bool _flaga57;

        /// <summary>
        /// DateTime fields start at DateTime.MinValue until assigned, so an unset date reads as
        /// that value, not as today.
        /// </summary>
        DateTime _data1;
        bool _flaga58;

        bool _flaga59;

        /// <summary>
        /// Same default as the date above: DateTime.MinValue until set.
        /// </summary>
        DateTime _data2;

        bool _flaga60;

        bool _flaga61;

        int _liczba8;
        bool _flaga62;
        string _tekst8;
        string _tekst9;

        string _tekst10;
        bool _flaga63;
        string _tekst11;
        string _tekst12;
        string _tekst13;
        bool _flaga64;
        bool _flaga65;
        string _tekst14;
        ESposobPowiadomieniaType _sposobPowiadomienia;
        bool _flaga66;

        bool _flaga67;

        ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.ESposobPowiadomieniaType> _sposobyPowiadomienia;

        bool _flaga68;
        /// <summary>
        /// EPO kinds offered, paired with the single selected kind below.
        /// </summary>
        ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajeEpoPoczty> _rodzajeEpo;
        DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajeEpoPoczty _rodzajEpo;

        string _tekst15;
        bool _flaga69;
        /// <summary>
        /// Return-method choice and its list of options, kept as typed enum values.
        /// </summary>
        DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobZwrotuType _sposobZwrotu;
        ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobZwrotuType> _sposobyZwrotu;

        bool _flaga70;
        int _liczba9;

        bool _flaga71;

        bool _flaga72;

        bool _flaga73;

        bool _flaga74;
        bool _flaga75;

        bool _flaga76;
        /// <summary>
        /// Holds a RelatedToAllegroType value; the next field lists RelatedToAllegroChannelType
        /// values for selection.
        /// </summary>
        RelatedToAllegroType _relatedToAllegro;
        ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RelatedToAllegroChannelType> _kanalyAllegro;
        #endregion
    }
}
