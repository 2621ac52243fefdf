using System;
using System.Collections.ObjectModel;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.View.PRZEWOZNIK.COMON;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
    public partial class FormularzListuPocztyViewModel : FormularzListuViewModelBase
    {
        PrzesylkaType afc;
        KontoPocztyPolskiej afd;
        bool afe;
        string aff;
        bool afg;
        int afh;
        bool afi;
        decimal afj;
        RodzajUbezpieczeniaType afk;
        ObservableCollection<String> afl;
        bool afm;
        bool afn;
        bool afo;
        int afp;
        bool afq;
        GabarytBiznesowaType afr;
        ObservableCollection<String> afs;
        bool aft;
        String afu;
        ObservableCollection<SposobPobraniaType> afv;
        SposobPobraniaType afw;
        string afx;
        int afy;
        bool afz;
        bool aga;
        AdresPoczty agb;
        KategoriaType agc;
        bool agd;
        ObservableCollection<String> age;
        GabarytType agf;
        ObservableCollection<String> agg;
        bool agh;
        bool agi;
        ObservableCollection<FormatType> agj;
        FormatType agk;
        bool agl;
        bool agm;
        bool agn;
        bool ago;
        bool agp;
        bool agq;
        bool agr;
        bool ags;
        bool agt;
        bool agu;
        bool agv;
        bool agw;
        bool agx;
        bool agy;
        bool agz;
        bool aha;
        bool ahb;
        bool ahc;
        bool ahd;
        bool ahe;
        ObservableCollection<TerminKurierskaType> ahf;
        TerminKurierskaType ahg;
        bool ahh;
        ObservableCollection<TerminPaczkowaType> ahi;
        bool ahj;
        TerminPaczkowaType ahk;
        bool ahl;
        bool ahm;
        bool ahn;
        string aho;
        ObservableCollection<PodpaczkaPoczty> ahp;
        bool ahq;
        PodpaczkaPoczty ahr;
        decimal ahs;
        decimal aht;
        decimal ahu;
        #region Przesyłka

        /// <summary>
        /// Setter is private, so only this class can replace the shipment type. A change also
        /// raises WybranoPunktOdbioru, because that value is shown as depending on the shipment
        /// type and the screen must re-read it.
        /// </summary>
        public PrzesylkaType Przesylka
        {
            get { return afc; }
            private set
            {
                if (object.Equals(afc, value))
                    return;

                afc = value;

                // WybranoPunktOdbioru is raised before Przesylka itself. Anything bound to the
                // pickup-point state is refreshed in the same change, so the two never disagree on
                // screen.
                OnPropertyChanged(nameof(WybranoPunktOdbioru));
                OnPropertyChanged(nameof(Przesylka));
            }
        }
        #endregion

        #region WybraneKontoPoczty
        /// <summary>
        /// Account the shipment is posted under. Setting null is allowed; object.Equals treats two
        /// nulls as equal, so clearing an already empty selection sends nothing.
        /// </summary>
        public KontoPocztyPolskiej WybraneKontoPoczty
        {
            get { return afd; }
            set
            {
                if (object.Equals(afd, value))
                    return;

                afd = value;
                OnPropertyChanged(nameof(WybraneKontoPoczty));
            }
        }
        #endregion

        #region CzyOpisWlaczony

        /// <summary>
        /// Each Czy...Wlaczony flag here is a separate field from the value it goes with. Turning a
        /// flag off leaves the paired value, Opis in this case, as it was.
        /// </summary>
        public bool CzyOpisWlaczony
        {
            get { return afe; }
            set
            {
                if (afe == value)
                    return;

                afe = value;
                OnPropertyChanged(nameof(CzyOpisWlaczony));
            }
        }

        #endregion

        #region Opis

        public string Opis
        {
            get { return aff; }
            set
            {
                // String.Equals is ordinal and case-sensitive, and two nulls count as equal.
                // Changing only the letter case still notifies, but a null replaced by null does
                // not.
                if (String.Equals(aff, value))
                    return;

                aff = value;

                OnPropertyChanged(nameof(Opis));
            }
        }

        #endregion

        #region CzyWartoscWlaczona

        public bool CzyWartoscWlaczona
        {
            get { return afg; }
            set
            {
                if (afg == value)
                    return;

                afg = value;
                OnPropertyChanged(nameof(CzyWartoscWlaczona));
            }
        }

        #endregion

        #region Wartosc

        /// <summary>
        /// Whole number, unlike KwotaUbezpieczenia and the sub-parcel amounts, which are decimal.
        /// Any fractional value must be rounded before it reaches this property.
        /// </summary>
        public int Wartosc
        {
            get { return afh; }
            set
            {
                if (afh == value)
                    return;

                afh = value;

                OnPropertyChanged(nameof(Wartosc));
            }
        }
        #endregion


        #region CzyUbezpieczenieWlaczone

        public bool CzyUbezpieczenieWlaczone
        {
            get { return afi; }
            set
            {
                if (afi == value)
                    return;

                afi = value;

                OnPropertyChanged(nameof(CzyUbezpieczenieWlaczone));
            }
        }

        #endregion

        #region KwotaUbezpieczenia

        /// <summary>
        /// Decimal amount of insurance. Whether it applies is held apart in
        /// CzyUbezpieczenieWlaczone, and RodzajUbezpieczenia holds its kind.
        /// </summary>
        public decimal KwotaUbezpieczenia
        {
            get { return afj; }
            set
            {
                if (Decimal.Equals(afj, value))
                    return;

                afj = value;

                OnPropertyChanged(nameof(KwotaUbezpieczenia));
            }
        }

        #endregion

        #region RodzajUbezpieczenia

        /// <summary>
        /// Enum value held apart from RodzajeUbezpieczenia, which is a list of strings. The setter
        /// does not check that this value matches any entry in that list.
        /// </summary>
        public RodzajUbezpieczeniaType RodzajUbezpieczenia
        {
            get { return afk; }
            set
            {
                if (afk == value)
                    return;

                afk = value;
                OnPropertyChanged(nameof(RodzajUbezpieczenia));
            }
        }

        #endregion

        #region RodzajeUbezpieczenia

        /// <summary>
        /// Replacing the list notifies the screen, but edits made inside the same list instance
        /// reach it only through the collection's own change events.
        /// </summary>
        public ObservableCollection<String> RodzajeUbezpieczenia
        {
            get { return afl; }
            set
            {
                if (Object.Equals(afl, value))
                    return;

                afl = value;
                OnPropertyChanged(nameof(RodzajeUbezpieczenia));
            }
        }

        #endregion

        #region CzyOstroznieWlaczone

        public bool CzyOstroznieWlaczone
        {
            get { return afm; }
            set
            {
                if (afm == value)
                    return;

                afm = value;
                OnPropertyChanged(nameof(CzyOstroznieWlaczone));
            }
        }

        #endregion

        #region Ostroznie

        public bool Ostroznie
        {
            get { return afn; }
            set
            {
                if (afn == value)
                    return;

                afn = value;
                OnPropertyChanged(nameof(Ostroznie));
            }
        }

        #endregion

        #region CzyMasaWlaczona

        public bool CzyMasaWlaczona
        {
            get { return afo; }
            set
            {
                if (afo == value)
                    return;

                afo = value;
                OnPropertyChanged(nameof(CzyMasaWlaczona));
            }
        }
        #endregion

        #region Masa

        /// <summary>
        /// Mass of the whole shipment as an integer. The sub-parcel mass, NowaPodpaczkaMasa, is
        /// decimal instead.
        /// </summary>
        public int Masa
        {
            get { return afp; }
            set
            {
                if (afp == value)
                    return;

                afp = value;
                OnPropertyChanged(nameof(Masa));
            }
        }
        #endregion


        #region CzyGabarytBiznesowyWlaczony

        public bool CzyGabarytBiznesowyWlaczony
        {
            get { return afq; }
            set
            {
                if (afq == value)
                    return;

                afq = value;
                OnPropertyChanged(nameof(CzyGabarytBiznesowyWlaczony));
            }
        }

        #endregion

        #region GabarytBiznesowa

        /// <summary>
        /// Property name and region name differ (GabarytBiznesowy and GabarytBiznesowa). The
        /// notification uses the property name, which is the one bindings must use.
        /// </summary>
        public GabarytBiznesowaType GabarytBiznesowy
        {
            get { return afr; }
            set
            {
                if (afr == value)
                    return;

                afr = value;
                OnPropertyChanged(nameof(GabarytBiznesowy));
            }
        }
        #endregion


        #region RodzajeGabarytowBiznesowych

        public ObservableCollection<String> RodzajeGabarytowBiznesowych
        {
            get { return afs; }
            set
            {
                if (Object.Equals(afs, value))
                    return;

                afs = value;
                OnPropertyChanged(nameof(RodzajeGabarytowBiznesowych));
            }
        }

        #endregion


        #region CzyPobranieWlaczone

        public bool CzyPobranieWlaczone
        {
            get { return aft; }
            set
            {
                if (aft == value)
                    return;

                aft = value;
                OnPropertyChanged(nameof(CzyPobranieWlaczone));
            }
        }

        #endregion


        #region TytulPrzelewu

        public String TytulPrzelewu
        {
            get { return afu; }
            set
            {
                if (String.Equals(afu, value))
                    return;

                afu = value;

                OnPropertyChanged(nameof(TytulPrzelewu));
            }
        }
        #endregion


        #region  DostepneSposobyZwrotuPobrania

        /// <summary>
        /// Offered ways to return cash on delivery. SposobZwrotuPobrania is not checked against
        /// this list when either one changes.
        /// </summary>
        public ObservableCollection<SposobPobraniaType> DostepneSposobyZwrotuPobrania
        {
            get { return afv; }
            set
            {
                if (Object.Equals(afv, value))
                    return;

                afv = value;
                OnPropertyChanged(nameof(DostepneSposobyZwrotuPobrania));
            }
        }

        #endregion


        #region SposobZwrotuPobrania

        public SposobPobraniaType SposobZwrotuPobrania
        {
            get { return afw; }
            set
            {
                if (afw == value)
                    return;

                afw = value;
                OnPropertyChanged(nameof(SposobZwrotuPobrania));
            }
        }

        #endregion


        #region NumerKonta

        public string NumerKonta
        {
            get { return afx; }
            set
            {
                if (String.Equals(afx, value))
                    return;

                afx = value;

                OnPropertyChanged(nameof(NumerKonta));
            }
        }
        #endregion

        #region KwotaPobrania

        /// <summary>
        /// Cash-on-delivery amount as an integer. It is not tied to CzyPobranieWlaczone, so it
        /// keeps its value after that flag is switched off.
        /// </summary>
        public int KwotaPobrania
        {
            get { return afy; }
            set
            {
                if (afy == value)
                    return;

                afy = value;
                OnPropertyChanged(nameof(KwotaPobrania));
            }
        }

        #endregion


        #region SprawdzenieZawartosci

        public bool SprawdzenieZawartosci
        {
            get { return afz; }
            set
            {
                if (afz == value)
                    return;

                afz = value;
                OnPropertyChanged(nameof(SprawdzenieZawartosci));
            }
        }

        #endregion

        #region CzyAdresOdbiorcyWlaczony

        /// <summary>
        /// The setter notifies only its own name. The Adres value is left as it was when this flag
        /// changes.
        /// </summary>
        public bool CzyAdresOdbiorcyWlaczony
        {
            get { return aga; }
            set
            {
                if (aga == value)
                    return;

                aga = value;


                OnPropertyChanged(nameof(CzyAdresOdbiorcyWlaczony));
            }
        }
        #endregion

        #region Adres

        /// <summary>
        /// Replacing the address also raises WybranoPunktOdbioru. The pickup-point state is tied
        /// both to the address and to the shipment type, so both setters must notify it.
        /// </summary>
        public AdresPoczty Adres
        {
            get { return agb; }
            set
            {
                if (object.Equals(agb, value))
                    return;

                agb = value;

                // Keep this notification whenever the address setter changes. Otherwise a bound
                // pickup-point indicator keeps its old value after a new address is assigned.
                OnPropertyChanged(nameof(WybranoPunktOdbioru));
                OnPropertyChanged(nameof(Adres));
            }
        }
        #endregion

        #region Kategoria

        public KategoriaType Kategoria
        {
            get { return agc; }
            set
            {
                if (agc == value)
                    return;

                agc = value;
                OnPropertyChanged(nameof(Kategoria));
            }
        }
        #endregion


        #region CzyKategoriaWlaczona

        public bool CzyKategoriaWlaczona
        {
            get { return agd; }
            set
            {
                if (agd == value)
                    return;

                agd = value;
                OnPropertyChanged(nameof(CzyKategoriaWlaczona));
            }
        }

        #endregion


        #region RodzajeKategorii

        public ObservableCollection<String> RodzajeKategorii
        {
            get { return age; }
            set
            {
                if (Object.Equals(age, value))
                    return;

                age = value;
                OnPropertyChanged(nameof(RodzajeKategorii));
            }
        }

        #endregion


        #region Gabaryt

        /// <summary>
        /// GabarytType differs from GabarytBiznesowaType, and each size has its own enable flag.
        /// </summary>
        public GabarytType Gabaryt
        {
            get { return agf; }
            set
            {
                if (agf == value)
                    return;

                agf = value;
                OnPropertyChanged(nameof(Gabaryt));
            }
        }
        #endregion


        #region RodzajeGabarytow

        public ObservableCollection<String> RodzajeGabarytow
        {
            get { return agg; }
            set
            {
                if (Object.Equals(agg, value))
                    return;

                agg = value;
                OnPropertyChanged(nameof(RodzajeGabarytow));
            }
        }
        #endregion

        #region CzyGabarytWlaczony

        public bool CzyGabarytWlaczony
        {
            get { return agh; }
            set
            {
                if (agh == value)
                    return;

                agh = value;
                OnPropertyChanged(nameof(CzyGabarytWlaczony));
            }
        }
        #endregion


        #region CzyFormatWlaczony

        public bool CzyFormatWlaczony
        {
            get { return agi; }
            set
            {
                if (agi == value)
                    return;

                agi = value;
                OnPropertyChanged(nameof(CzyFormatWlaczony));
            }
        }
        #endregion


        #region  DostepneFormaty

        public ObservableCollection<FormatType> DostepneFormaty
        {
            get { return agj; }
            set
            {
                if (Object.Equals(agj, value))
                    return;

                agj = value;
                OnPropertyChanged(nameof(DostepneFormaty));
            }
        }

        #endregion

        #region Format

        /// <summary>
        /// The chosen format is not checked against DostepneFormaty. A value missing from that list
        /// can be set here.
        /// </summary>
        public FormatType Format
        {
            get { return agk; }
            set
            {
                if (agk == value)
                    return;

                agk = value;
                OnPropertyChanged(nameof(Format));
            }
        }
        #endregion

        #region PosteRestante

        public bool PosteRestante
        {
            get { return agl; }
            set
            {
                if (agl == value)
                    return;

                agl = value;
                OnPropertyChanged(nameof(PosteRestante));
            }
        }
        #endregion


        #region CzyPosteRestanteWlaczone

        public bool CzyPosteRestanteWlaczone
        {
            get { return agm; }
            set
            {
                if (agm == value)
                    return;

                agm = value;
                OnPropertyChanged(nameof(CzyPosteRestanteWlaczone));
            }
        }
        #endregion


        #region EgzemplarzBiblioteczny

        public bool EgzemplarzBiblioteczny
        {
            get { return agn; }
            set
            {
                if (agn == value)
                    return;

                agn = value;
                OnPropertyChanged(nameof(EgzemplarzBiblioteczny));
            }
        }
        #endregion


        #region CzyEgzemplarzBibliotecznyWlaczony

        public bool CzyEgzemplarzBibliotecznyWlaczony
        {
            get { return ago; }
            set
            {
                if (ago == value)
                    return;

                ago = value;
                OnPropertyChanged(nameof(CzyEgzemplarzBibliotecznyWlaczony));
            }
        }
        #endregion


        #region DlaOciemnialych

        public bool DlaOciemnialych
        {
            get { return agp; }
            set
            {
                if (agp == value)
                    return;

                agp = value;
                OnPropertyChanged(nameof(DlaOciemnialych));
            }
        }
        #endregion


        #region CzyDlaOciemnialychWlaczone

        public bool CzyDlaOciemnialychWlaczone
        {
            get { return agq; }
            set
            {
                if (agq == value)
                    return;

                agq = value;
                OnPropertyChanged(nameof(CzyDlaOciemnialychWlaczone));
            }
        }
        #endregion


        #region CzyPonadGabarytWlaczony

        public bool CzyPonadGabarytWlaczony
        {
            get { return agr; }
            set
            {
                if (agr == value)
                    return;

                agr = value;
                OnPropertyChanged(nameof(CzyPonadGabarytWlaczony));
            }
        }
        #endregion


        #region PonadGabaryt

        public bool PonadGabaryt
        {
            get { return ags; }
            set
            {
                if (ags == value)
                    return;

                ags = value;
                OnPropertyChanged(nameof(PonadGabaryt));
            }
        }
        #endregion

        #region CzyDoreczenieWSoboteWlaczone

        /// <summary>
        /// The delivery-time extras that follow come in pairs, an enable flag and a selected value.
        /// Each setter notifies only its own property, so the screen has to read both of the pair.
        /// </summary>
        public bool CzyDoreczenieWSoboteWlaczone
        {
            get { return agt; }
            set
            {
                if (agt == value)
                    return;

                agt = value;
                OnPropertyChanged(nameof(CzyDoreczenieWSoboteWlaczone));
            }
        }
        #endregion


        #region DoreczenieWSobote

        public bool DoreczenieWSobote
        {
            get { return agu; }
            set
            {
                if (agu == value)
                    return;

                agu = value;
                OnPropertyChanged(nameof(DoreczenieWSobote));
            }
        }
        #endregion


        #region CzyDoreczenieWNiedzieleLubSwietoWlaczone

        public bool CzyDoreczenieWNiedzieleLubSwietoWlaczone
        {
            get { return agv; }
            set
            {
                if (agv == value)
                    return;

                agv = value;
                OnPropertyChanged(nameof(CzyDoreczenieWNiedzieleLubSwietoWlaczone));
            }
        }
        #endregion


        #region DoreczenieWNiedzieleLubSwieto

        public bool DoreczenieWNiedzieleLubSwieto
        {
            get { return agw; }
            set
            {
                if (agw == value)
                    return;

                agw = value;
                OnPropertyChanged(nameof(DoreczenieWNiedzieleLubSwieto));
            }
        }
        #endregion


        #region CzyDoreczenieWGodz20Do7Wlaczone

        public bool CzyDoreczenieWGodz20Do7Wlaczone
        {
            get { return agx; }
            set
            {
                if (agx == value)
                    return;

                agx = value;
                OnPropertyChanged(nameof(CzyDoreczenieWGodz20Do7Wlaczone));
            }
        }
        #endregion


        #region DoreczenieWGodz20Do7

        public bool DoreczenieWGodz20Do7
        {
            get { return agy; }
            set
            {
                if (agy == value)
                    return;

                agy = value;
                OnPropertyChanged(nameof(DoreczenieWGodz20Do7));
            }
        }
        #endregion


        #region CzyDoreczenieW90MinutWlaczone

        public bool CzyDoreczenieW90MinutWlaczone
        {
            get { return agz; }
            set
            {
                if (agz == value)
                    return;

                agz = value;
                OnPropertyChanged(nameof(CzyDoreczenieW90MinutWlaczone));
            }
        }
        #endregion


        #region DoreczenieW90Minut

        public bool DoreczenieW90Minut
        {
            get { return aha; }
            set
            {
                if (aha == value)
                    return;

                aha = value;
                OnPropertyChanged(nameof(DoreczenieW90Minut));
            }
        }
        #endregion


        #region CzyDoreczeniePo17Wlaczone

        public bool CzyDoreczeniePo17Wlaczone
        {
            get { return ahb; }
            set
            {
                if (ahb == value)
                    return;

                ahb = value;
                OnPropertyChanged(nameof(CzyDoreczeniePo17Wlaczone));
            }
        }
        #endregion


        #region DoreczeniePo17

        public bool DoreczeniePo17
        {
            get { return ahc; }
            set
            {
                if (ahc == value)
                    return;

                ahc = value;
                OnPropertyChanged(nameof(DoreczeniePo17));
            }
        }
        #endregion


        #region CzyDoreczenieDoRakWlasnychWlaczone

        public bool CzyDoreczenieDoRakWlasnychWlaczone
        {
            get { return ahd; }
            set
            {
                if (ahd == value)
                    return;

                ahd = value;
                OnPropertyChanged(nameof(CzyDoreczenieDoRakWlasnychWlaczone));
            }
        }
        #endregion


        #region DoreczenieDoRakWlasnych

        public bool DoreczenieDoRakWlasnych
        {
            get { return ahe; }
            set
            {
                if (ahe == value)
                    return;

                ahe = value;
                OnPropertyChanged(nameof(DoreczenieDoRakWlasnych));
            }
        }
        #endregion


        #region  Terminy

        /// <summary>
        /// Region name Terminy differs from the property name RodzajeTerminow. The notification
        /// uses the property name.
        /// </summary>
        public ObservableCollection<TerminKurierskaType> RodzajeTerminow
        {
            get { return ahf; }
            set
            {
                if (Object.Equals(ahf, value))
                    return;

                ahf = value;
                OnPropertyChanged(nameof(RodzajeTerminow));
            }
        }
        #endregion

        #region Termin

        /// <summary>
        /// Courier time slot; the parcel slot is kept apart in TerminPaczkowa, with its own list
        /// and flag.
        /// </summary>
        public TerminKurierskaType Termin
        {
            get { return ahg; }
            set
            {
                if (ahg == value)
                    return;

                ahg = value;
                OnPropertyChanged(nameof(Termin));
            }
        }
        #endregion


        #region CzyTerminWlaczony

        public bool CzyTerminWlaczony
        {
            get { return ahh; }
            set
            {
                if (ahh == value)
                    return;

                ahh = value;
                OnPropertyChanged(nameof(CzyTerminWlaczony));
            }
        }
        #endregion


        #region DostepneTerminyPaczkowa

        public ObservableCollection<TerminPaczkowaType> DostepneTerminyPaczkowa
        {
            get { return ahi; }
            set
            {
                if (Object.Equals(ahi, value))
                    return;

                ahi = value;
                OnPropertyChanged(nameof(DostepneTerminyPaczkowa));
            }
        }
        #endregion

        #region CzyTerminPaczkowaWlaczony

        public bool CzyTerminPaczkowaWlaczony
        {
            get { return ahj; }
            set
            {
                if (ahj == value)
                    return;

                ahj = value;
                OnPropertyChanged(nameof(CzyTerminPaczkowaWlaczony));
            }
        }
        #endregion

        #region  TerminPaczkowa

        public TerminPaczkowaType TerminPaczkowa
        {
            get { return ahk; }
            set
            {
                if (ahk == value)
                    return;

                ahk = value;
                OnPropertyChanged(nameof(TerminPaczkowa));
            }
        }
        #endregion


        #region CzyMiejscowaWlaczona

        public bool CzyMiejscowaWlaczona
        {
            get { return ahl; }
            set
            {
                if (ahl == value)
                    return;

                ahl = value;
                OnPropertyChanged(nameof(CzyMiejscowaWlaczona));
            }
        }
        #endregion

        #region Miejscowa

        public bool Miejscowa
        {
            get { return ahm; }
            set
            {
                if (ahm == value)
                    return;

                ahm = value;
                OnPropertyChanged(nameof(Miejscowa));
            }
        }
        #endregion

        #region CzyZawartoscWlaczony

        public bool CzyZawartoscWlaczony
        {
            get { return ahn; }
            set
            {
                if (ahn == value)
                    return;

                ahn = value;

                OnPropertyChanged(nameof(CzyZawartoscWlaczony));
            }
        }
        #endregion

        #region Zawartosc

        public string Zawartosc
        {
            get { return aho; }
            set
            {
                if (String.Equals(aho, value))
                    return;

                aho = value;

                OnPropertyChanged(nameof(Zawartosc));
            }
        }
        #endregion

        #region Podpaczki

        /// <summary>
        /// Assigning a new collection raises DodajNowaPodpaczke as well as Podpaczki. Adding or
        /// removing items inside the same collection goes through neither notification, because
        /// this setter runs only when the reference itself changes.
        /// </summary>
        public ObservableCollection<PodpaczkaPoczty> Podpaczki
        {
            get { return ahp; }
            set
            {
                // object.Equals compares the collection reference here, not its contents. Passing
                // the same instance back is a no-op and sends no notification.
                if (object.Equals(ahp, value))
                    return;

                ahp = value;
                
                // DodajNowaPodpaczke is notified before Podpaczki. Whatever is bound to the
                // add-sub-parcel action can then re-evaluate against the new list.
                OnPropertyChanged(nameof(DodajNowaPodpaczke));
                OnPropertyChanged(nameof(Podpaczki));
            }
        }
        #endregion

        #region CzyPodpaczkiWlaczone

        public bool CzyPodpaczkiWlaczone
        {
            get { return ahq; }
            set
            {
                if (ahq == value)
                    return;

                ahq = value;
                OnPropertyChanged(nameof(CzyPodpaczkiWlaczone));
            }
        }

        #endregion

        #region WybranaPodpaczka

        /// <summary>
        /// Selected sub-parcel. It is not checked against Podpaczki, so it may still point at an
        /// item that is no longer in the list.
        /// </summary>
        public PodpaczkaPoczty WybranaPodpaczka
        {
            get { return ahr; }
            set
            {
                if (object.Equals(ahr, value))
                    return;

                ahr = value;
                OnPropertyChanged(nameof(WybranaPodpaczka));
            }
        }
        #endregion

        #region NowaPodpaczkaMasa

        /// <summary>
        /// Mass entered for a sub-parcel that has not been added yet. Each change re-raises
        /// DodajNowaPodpaczke, so the add action can react to the current input.
        /// </summary>
        public decimal NowaPodpaczkaMasa
        {
            get { return ahs; }
            set
            {
                // Decimal.Equals compares by numeric value, so 1.0 and 1.00 count as equal.
                // Re-entering the same amount in another scale raises no notification.
                if (Decimal.Equals(ahs, value))
                {
                    return; 
                }

                ahs = value;

                OnPropertyChanged(nameof(DodajNowaPodpaczke));
                OnPropertyChanged(nameof(NowaPodpaczkaMasa));
            }
        }

        #endregion

        #region NowaPodpaczkaWartosc

        /// <summary>
        /// Declared value of the pending sub-parcel. Like the mass and insurance fields, a change
        /// also notifies DodajNowaPodpaczke.
        /// </summary>
        public decimal NowaPodpaczkaWartosc
        {
            get { return aht; }
            set
            {
                if (Decimal.Equals(aht, value))
                {
                    return;
                }

                aht = value;

                OnPropertyChanged(nameof(DodajNowaPodpaczke));
                OnPropertyChanged(nameof(NowaPodpaczkaWartosc));
            }
        }

        #endregion

        #region NowaPodpaczkaUbezpieczenie

        /// <summary>
        /// Insurance amount of the pending sub-parcel. It also notifies DodajNowaPodpaczke, so all
        /// three pending inputs refresh the add action in the same way.
        /// </summary>
        public decimal NowaPodpaczkaUbezpieczenie
        {
            get { return ahu; }
            set
            {
                if (Decimal.Equals(ahu, value))
                {
                    return;
                }

                ahu = value;

                OnPropertyChanged(nameof(DodajNowaPodpaczke));
                OnPropertyChanged(nameof(NowaPodpaczkaUbezpieczenie));
            }
        }

        #endregion
    }
}
