using DevExpress.Mvvm;
using DorvaTor.External.PocztaPolska;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Utils;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
    public partial class FormularzListuPocztyViewModel : FormularzListuViewModelBase
    {
        bool ahv;
        bool ahw;
        string ahx;
        PaczkaMiniZawartosc ahy;
        ObservableCollection<string> ahz;
        bool aia;
        bool aib;
        bool aic;
        bool aid;
        bool aie;
        string aif;
        bool aig;
        bool aih;
        bool aii;
        bool aij;
        bool aik;
        bool ail;
        string aim;
        int ain;
        ObservableCollection<PlacowkaOdbioruPrzesylkiPoczty> aio;
        PlacowkaOdbioruPrzesylkiPoczty aip;
        PlacowkiOdbioruPrzesylek aiq;
        bool air;
        RodzajPaletyType ais;
        ObservableCollection<RodzajPaletyType> ait;
        ObservableCollection<string> aiu;
        bool aiv;
        int aiw;
        bool aix;
        int aiy;
        bool aiz;
        int aja;
        bool ajb;
        DateTime ajc;
        bool ajd;
        bool aje;
        DateTime ajf;
        bool ajg;
        bool ajh;
        int aji;
        bool ajj;
        string ajk;
        string ajl;
        string ajm;
        bool ajn;
        string ajo;
        string ajp;
        string ajq;
        bool ajr;
        bool ajs;
        string ajt;
        ESposobPowiadomieniaType aju;
        bool ajv;
        bool ajw;
        ObservableCollection<ESposobPowiadomieniaType> ajx;
        bool ajy;
        ObservableCollection<RodzajeEpoPoczty> ajz;
        RodzajeEpoPoczty aka;
        string akb;
        bool akc;
        SposobZwrotuType akd;
        ObservableCollection<SposobZwrotuType> ake;
        bool akf;
        int akg;
        bool akh;
        bool aki;
        bool akj;
        bool akk;
        bool akl;
        bool akm;
        #region DOSTĘPNOŚĆ USŁUG

        /// <summary>
        /// Partial view-model holding the carrier form's service options; each setter returns early
        /// on an equal value, so re-assigning the same value raises no PropertyChanged and bindings
        /// are not refreshed needlessly.
        /// </summary>
        public bool NowaPodpaczkaPonadgabaryt
        {
            get { return ahv; }
            set
            {
                if (ahv == value) return;
                ahv = value;
                // DodajNowaPodpaczke is notified before the property itself because its state
                // depends on the new sub-parcel fields; dropping this notification would leave the
                // add command's bound state stale after the flag changes.
                OnPropertyChanged(() => DodajNowaPodpaczke);
                OnPropertyChanged(() => NowaPodpaczkaPonadgabaryt);
            }
        }

        public bool NowaPodpaczkaOstroznie
        {
            get { return ahw; }
            set
            {
                if (ahw == value) return;
                ahw = value;
                // Same dependency as the oversize flag: the add command is re-notified whenever
                // this flag changes.
                OnPropertyChanged(() => DodajNowaPodpaczke);
                OnPropertyChanged(() => NowaPodpaczkaOstroznie);
            }
        }

        public string NowaPodpaczkaOpis
        {
            get { return ahx; }
            set
            {
                // Ordinal comparison means a change in letter case counts as a new value and is
                // notified; null and empty are treated as different values.
                if (string.Equals(ahx, value, StringComparison.Ordinal)) return;
                ahx = value;
                // The add command is re-notified on every description change, so any rule it has
                // about the description sees the current text.
                OnPropertyChanged(() => DodajNowaPodpaczke);
                OnPropertyChanged(() => NowaPodpaczkaOpis);
            }
        }


        /// <summary>
        /// Content type for the parcel; an enum, so equality is by value and the same value
        /// assigned twice is ignored.
        /// </summary>
        public PaczkaMiniZawartosc RodzajZawartosci
        {
            get { return ahy; }
            set
            {
                if (ahy == value) return;
                ahy = value;
                OnPropertyChanged(() => RodzajZawartosci);
            }
        }

        public ObservableCollection<string> RodzajeZawartosci
        {
            get { return ahz; }
            set
            {
                // Equals on collections compares references, so a new collection with identical
                // items still raises PropertyChanged, while changes made inside the existing
                // collection are reported only by the collection itself.
                if (Equals(ahz, value)) return;
                ahz = value;
                OnPropertyChanged(() => RodzajeZawartosci);
            }
        }

        /// <summary>
        /// Each Czy...Wlaczony/Wlaczona/Wlaczone flag tracks whether the matching option is enabled
        /// on the form; it is independent of the option's own value, so disabling an option does
        /// not clear what was entered.
        /// </summary>
        public bool CzyRodzajZawartosciWlaczony
        {
            get
            {
                return aia;
            }
            set
            {
                if (aia == value) return;
                aia = value;
                OnPropertyChanged(() => CzyRodzajZawartosciWlaczony);
            }
        }
        public bool UbezpieczenieBool
        {
            get { return aib; }
            set
            {
                if (aib == value) return;
                aib = value;
                OnPropertyChanged(() => UbezpieczenieBool);
            }
        }

        public bool CzyUbezpieczenieBoolWlaczone
        {
            get
            {
                return aic;
            }
            set
            {
                if (aic == value) return;
                aic = value;
                OnPropertyChanged(() => CzyUbezpieczenieBoolWlaczone);
            }
        }
        public bool OplaconeUbezpieczenie
        {
            get { return aid; }
            set
            {
                if (aid == value) return;
                aid = value;
                OnPropertyChanged(() => OplaconeUbezpieczenie);
            }
        }

        public bool CzyOplaconeUbezpieczenieWlaczone
        {
            get
            {
                return aie;
            }
            set
            {
                if (aie == value) return;
                aie = value;
                OnPropertyChanged(() => CzyOplaconeUbezpieczenieWlaczone);
            }
        }
        public string NumerNadawczy
        {
            get { return aif; }
            set
            {
                if (string.Equals(aif, value, StringComparison.Ordinal)) return;
                aif = value;
                OnPropertyChanged(() => NumerNadawczy);
            }
        }

        public bool CzyNumerNadawczyWlaczony
        {
            get { return aig; }
            set
            {
                if (aig == value) return;
                aig = value;
                OnPropertyChanged(() => CzyNumerNadawczyWlaczony);
            }
        }

        /// <summary>
        /// Focus request flag for the sender-number field; since unchanged values are not notified,
        /// it has to change value before focus can be requested again.
        /// </summary>
        public bool NumerNadawczyFocus
        {
            get { return aih; }
            set
            {
                if (aih == value) return;
                aih = value;
                OnPropertyChanged(() => NumerNadawczyFocus);
            }
        }

        public bool CzyNiestandardWlaczony
        {
            get { return aii; }
            set
            {
                if (aii == value) return;
                aii = value;
                OnPropertyChanged(() => CzyNiestandardWlaczony);
            }
        }

        public bool Niestandard
        {
            get { return aij; }
            set
            {
                if (aij == value) return;
                aij = value;
                OnPropertyChanged(() => Niestandard);
            }
        }

        /// <summary>
        /// Enabling or disabling pickup at a point also re-notifies WybranoPunktOdbioru, because
        /// that value depends on this flag as well as on the chosen point.
        /// </summary>
        public bool CzyOdbiorWPunkcieWlaczny
        {
            get { return aik; }
            set
            {
                if (aik == value) return;
                aik = value;
                // Keep this notification; without it, views bound to WybranoPunktOdbioru would not
                // refresh when pickup is switched on or off.
                OnPropertyChanged(() => WybranoPunktOdbioru);
                OnPropertyChanged(() => CzyOdbiorWPunkcieWlaczny);
            }
        }

        public bool OdbiorWPunkcie
        {
            get { return ail; }
            set
            {
                if (ail == value) return;
                ail = value;
                OnPropertyChanged(() => OdbiorWPunkcie);
            }
        }

        public string SzukanyPunktOdbioru
        {
            get { return aim; }
            set
            {
                if (string.Equals(aim, value, StringComparison.Ordinal)) return;
                aim = value;
                // The search command is re-notified on every change to the search text, so the
                // command's availability follows what the user types.
                OnPropertyChanged(() => WyszukajPunktyOdbioru);
                OnPropertyChanged(() => SzukanyPunktOdbioru);
            }
        }

        /// <summary>
        /// Count of found pickup points, kept as a separate value; nothing in this setter syncs it
        /// with ZnalezionePunktyOdbioru, so whoever fills the list must update both.
        /// </summary>
        public int ZnalezionychPunktowOdbioru
        {
            get { return ain; }
            set
            {
                if (ain == value) return;
                ain = value;
                OnPropertyChanged(() => ZnalezionychPunktowOdbioru);
            }
        }

        public ObservableCollection<PlacowkaOdbioruPrzesylkiPoczty> ZnalezionePunktyOdbioru
        {
            get { return aio; }
            set
            {
                if (Equals(aio, value)) return;
                aio = value;
                OnPropertyChanged(() => ZnalezionePunktyOdbioru);
            }
        }

        public PlacowkaOdbioruPrzesylkiPoczty WybranyPunktOdbioru
        {
            get { return aip; }
            set
            {
                // Equals uses the type's own equality; if PlacowkaOdbioruPrzesylkiPoczty does not
                // override it, choosing a different instance with the same data still counts as a
                // change.
                if (Equals(aip, value)) return;
                aip = value;
                // WybranoPunktOdbioru depends on the chosen point, so it is notified together with
                // it.
                OnPropertyChanged(() => WybranoPunktOdbioru);
                OnPropertyChanged(() => WybranyPunktOdbioru);
            }
        }

        /// <summary>
        /// Private full set of pickup points that searching works from; replacing it re-notifies
        /// the search command, because its availability depends on this data being loaded.
        /// </summary>
        private PlacowkiOdbioruPrzesylek WszystkiePunktyOdbioru
        {
            get { return aiq; }
            set
            {
                if (Equals(aiq, value)) return;
                aiq = value;
                OnPropertyChanged(() => WyszukajPunktyOdbioru);
                OnPropertyChanged(() => WszystkiePunktyOdbioru);
            }
        }

        public bool CzyRodzajPaletyWlaczony
        {
            get { return air; }
            set
            {
                if (air == value) return;
                air = value;
                OnPropertyChanged(() => CzyRodzajPaletyWlaczony);
            }
        }

        public RodzajPaletyType RodzajPalety
        {
            get { return ais; }
            set
            {
                if (ais == value) return;
                ais = value;
                OnPropertyChanged(() => RodzajPalety);
            }
        }

        public ObservableCollection<RodzajPaletyType> DostepneRodzajePalety
        {
            get { return ait; }
            set
            {
                if (Equals(ait, value)) return;
                ait = value;
                OnPropertyChanged(() => DostepneRodzajePalety);
            }
        }

        /// <summary>
        /// Sub-pallet choices are plain strings, unlike the pallet types, which are an enum.
        /// </summary>
        public ObservableCollection<string> DostepneRodzajeSubPalety
        {
            get { return aiu; }
            set
            {
                if (Equals(aiu, value)) return;
                aiu = value;
                OnPropertyChanged(() => DostepneRodzajeSubPalety);
            }
        }

        public bool CzyDlugoscWlaczona
        {
            get { return aiv; }
            set
            {
                if (aiv == value) return;
                aiv = value;
                OnPropertyChanged(() => CzyDlugoscWlaczona);
            }
        }

        /// <summary>
        /// Dimensions are plain ints with no range check here; zero and negative values are stored
        /// as given.
        /// </summary>
        public int Dlugosc
        {
            get { return aiw; }
            set
            {
                if (aiw == value) return;
                aiw = value;
                OnPropertyChanged(() => Dlugosc);
            }
        }

        public bool CzySzerokoscWlaczona
        {
            get { return aix; }
            set
            {
                if (aix == value) return;
                aix = value;
                OnPropertyChanged(() => CzySzerokoscWlaczona);
            }
        }

        public int Szerokosc
        {
            get { return aiy; }
            set
            {
                if (aiy == value) return;
                aiy = value;
                OnPropertyChanged(() => Szerokosc);
            }
        }

        public bool CzyWysokoscWlaczona
        {
            get { return aiz; }
            set
            {
                if (aiz == value) return;
                aiz = value;
                OnPropertyChanged(() => CzyWysokoscWlaczona);
            }
        }

        public int Wysokosc
        {
            get { return aja; }
            set
            {
                if (aja == value) return;
                aja = value;
                OnPropertyChanged(() => Wysokosc);
            }
        }

        public bool CzyDataDostawyWlaczona
        {
            get { return ajb; }
            set
            {
                if (ajb == value) return;
                ajb = value;
                OnPropertyChanged(() => CzyDataDostawyWlaczona);
            }
        }

        /// <summary>
        /// DateTime.Equals compares ticks only, so two values with the same ticks but a different
        /// Kind count as equal and are not notified.
        /// </summary>
        public DateTime DataDostawy
        {
            get { return ajc; }
            set
            {
                if (DateTime.Equals(ajc, value)) return;
                ajc = value;
                OnPropertyChanged(() => DataDostawy);
            }
        }

        /// <summary>
        /// The ...Aktywna flag is stored separately from CzyDataDostawyWlaczona, which tracks
        /// whether the field is enabled; the two are not linked here.
        /// </summary>
        public bool DataDostawyAktywna
        {
            get { return ajd; }
            set
            {
                if (ajd == value) return;
                ajd = value;
                OnPropertyChanged(() => DataDostawyAktywna);
            }
        }

        public bool CzyDataZaladunkuWlaczona
        {
            get { return aje; }
            set
            {
                if (aje == value) return;
                aje = value;
                OnPropertyChanged(() => CzyDataZaladunkuWlaczona);
            }
        }

        public DateTime DataZaladunku
        {
            get { return ajf; }
            set
            {
                if (DateTime.Equals(ajf, value)) return;
                ajf = value;
                OnPropertyChanged(() => DataZaladunku);
            }
        }

        public bool DataZaladunkuAktywna
        {
            get { return ajg; }
            set
            {
                if (ajg == value) return;
                ajg = value;
                OnPropertyChanged(() => DataZaladunkuAktywna);
            }
        }

        public bool CzyLiczbaZwracanychPaletWlaczona
        {
            get { return ajh; }
            set
            {
                if (ajh == value) return;
                ajh = value;
                OnPropertyChanged(() => CzyLiczbaZwracanychPaletWlaczona);
            }
        }

        /// <summary>
        /// No lower bound is checked here, so a negative count of returned pallets is stored as
        /// given.
        /// </summary>
        public int LiczbaZwracanychPalet
        {
            get { return aji; }
            set
            {
                if (aji == value) return;
                aji = value;
                OnPropertyChanged(() => LiczbaZwracanychPalet);
            }
        }

        public bool CzyZalaczoneDokumentyWlaczone
        {
            get { return ajj; }
            set
            {
                if (ajj == value) return;
                ajj = value;
                OnPropertyChanged(() => CzyZalaczoneDokumentyWlaczone);
            }
        }

        /// <summary>
        /// Attached and returned document fields are free text compared ordinally; an empty string
        /// and null are stored as distinct values.
        /// </summary>
        public string ZalaczonaFv
        {
            get { return ajk; }
            set
            {
                if (string.Equals(ajk, value, StringComparison.Ordinal)) return;
                ajk = value;
                OnPropertyChanged(() => ZalaczonaFv);
            }
        }

        public string ZalaczonaWz
        {
            get { return ajl; }
            set
            {
                if (string.Equals(ajl, value, StringComparison.Ordinal)) return;
                ajl = value;
                OnPropertyChanged(() => ZalaczonaWz);
            }
        }

        public string ZalaczonyInnyDokument
        {
            get { return ajm; }
            set
            {
                if (string.Equals(ajm, value, StringComparison.Ordinal)) return;
                ajm = value;
                OnPropertyChanged(() => ZalaczonyInnyDokument);
            }
        }

        public bool CzyZwracaneDokumentyWlaczone
        {
            get { return ajn; }
            set
            {
                if (ajn == value) return;
                ajn = value;
                OnPropertyChanged(() => CzyZwracaneDokumentyWlaczone);
            }
        }

        public string ZwracanyFv
        {
            get { return ajo; }
            set
            {
                if (string.Equals(ajo, value, StringComparison.Ordinal)) return;
                ajo = value;
                OnPropertyChanged(() => ZwracanyFv);
            }
        }

        public string ZwracanyWz
        {
            get { return ajp; }
            set
            {
                if (string.Equals(ajp, value, StringComparison.Ordinal)) return;
                ajp = value;
                OnPropertyChanged(() => ZwracanyWz);
            }
        }

        public string ZwracanyInnyDokument
        {
            get { return ajq; }
            set
            {
                if (string.Equals(ajq, value, StringComparison.Ordinal)) return;
                ajq = value;
                OnPropertyChanged(() => ZwracanyInnyDokument);
            }
        }

        public bool CzySubPaletyWlaczone
        {
            get { return ajr; }
            set
            {
                if (ajr == value) return;
                ajr = value;
                OnPropertyChanged(() => CzySubPaletyWlaczone);
            }
        }

        public bool CzyKontaktPowiadomieniaODoreczeniuWlaczony
        {
            get { return ajs; }
            set
            {
                if (ajs == value) return;
                ajs = value;
                OnPropertyChanged(() => CzyKontaktPowiadomieniaODoreczeniuWlaczony);
            }
        }

        /// <summary>
        /// The contact is not checked here against RodzajPowiadomieniaOdbiorcy; any string is
        /// accepted whichever notification type is chosen.
        /// </summary>
        public string KontaktPowiadomieniaODoreczeniu
        {
            get { return ajt; }
            set
            {
                if (string.Equals(ajt, value, StringComparison.Ordinal)) return;
                ajt = value;
                OnPropertyChanged(() => KontaktPowiadomieniaODoreczeniu);
            }
        }

        public ESposobPowiadomieniaType RodzajPowiadomieniaOdbiorcy
        {
            get { return aju; }
            set
            {
                if (aju == value) return;
                aju = value;
                OnPropertyChanged(() => RodzajPowiadomieniaOdbiorcy);
            }
        }

        public bool PowiadomienieOdbiorcy
        {
            get { return ajv; }
            set
            {
                if (ajv == value) return;
                ajv = value;
                OnPropertyChanged(() => PowiadomienieOdbiorcy);
            }
        }

        public bool CzyPowiadomienieOdbiorcyWlaczone
        {
            get { return ajw; }
            set
            {
                if (ajw == value) return;
                ajw = value;
                OnPropertyChanged(() => CzyPowiadomienieOdbiorcyWlaczone);
            }
        }

        public ObservableCollection<ESposobPowiadomieniaType> DostepneRodzajePowiadomieniaOdbiorcy
        {
            get { return ajx; }
            set
            {
                if (Equals(ajx, value)) return;
                ajx = value;
                OnPropertyChanged(() => DostepneRodzajePowiadomieniaOdbiorcy);
            }
        }

        public bool CzyRodzajEpoWlaczone
        {
            get { return ajy; }
            set
            {
                if (ajy == value) return;
                ajy = value;
                OnPropertyChanged(() => CzyRodzajEpoWlaczone);
            }
        }

        public ObservableCollection<RodzajeEpoPoczty> DostepneRodzajeEpo
        {
            get { return ajz; }
            set
            {
                if (Equals(ajz, value)) return;
                ajz = value;
                OnPropertyChanged(() => DostepneRodzajeEpo);
            }
        }

        public RodzajeEpoPoczty RodzajEpo
        {
            get { return aka; }
            set
            {
                if (aka == value) return;
                aka = value;
                OnPropertyChanged(() => RodzajEpo);
            }
        }

        public string NumerReferencyjny
        {
            get { return akb; }
            set
            {
                if (string.Equals(akb, value, StringComparison.Ordinal)) return;
                akb = value;
                OnPropertyChanged(() => NumerReferencyjny);
            }
        }

        public bool CzyNumerReferencyjnywlaczony
        {
            get { return akc; }
            set
            {
                if (akc == value) return;
                akc = value;
                OnPropertyChanged(() => CzyNumerReferencyjnywlaczony);
            }
        }

        public SposobZwrotuType ZwrotSposob
        {
            get { return akd; }
            set
            {
                if (akd == value) return;
                akd = value;
                OnPropertyChanged(() => ZwrotSposob);
            }
        }

        public ObservableCollection<SposobZwrotuType> DostepneSposobyZwrotu
        {
            get { return ake; }
            set
            {
                if (Equals(ake, value)) return;
                ake = value;
                OnPropertyChanged(() => DostepneSposobyZwrotu);
            }
        }

        /// <summary>
        /// Flag for the return option that treats the item as abandoned; it is stored independently
        /// of ZwrotSposob and ZwrotPoLiczbieDni.
        /// </summary>
        public bool ZwortTraktujValrelioPorzucona
        {
            get { return akf; }
            set
            {
                if (akf == value) return;
                akf = value;
                OnPropertyChanged(() => ZwortTraktujValrelioPorzucona);
            }
        }

        /// <summary>
        /// Number of days for the return option; no range check, so zero or a negative value is
        /// kept as entered.
        /// </summary>
        public int ZwrotPoLiczbieDni
        {
            get { return akg; }
            set
            {
                if (akg == value) return;
                akg = value;
                OnPropertyChanged(() => ZwrotPoLiczbieDni);
            }
        }

        public bool CzyZwortWlaczony
        {
            get { return akh; }
            set
            {
                if (akh == value) return;
                akh = value;
                OnPropertyChanged(() => CzyZwortWlaczony);
            }
        }

        public bool Ekspres
        {
            get { return aki; }
            set
            {
                if (aki == value) return;
                aki = value;
                OnPropertyChanged(() => Ekspres);
            }
        }

        public bool CzyEkspresWlaczony
        {
            get { return akj; }
            set
            {
                if (akj == value) return;
                akj = value;
                OnPropertyChanged(() => CzyEkspresWlaczony);
            }
        }

        public bool UtrudniaManipulacje
        {
            get { return akk; }
            set
            {
                if (akk == value) return;
                akk = value;
                OnPropertyChanged(() => UtrudniaManipulacje);
            }
        }

        public bool CzyUturdniaManipulacjeWlaczone
        {
            get { return akl; }
            set
            {
                if (akl == value) return;
                akl = value;
                OnPropertyChanged(() => CzyUturdniaManipulacjeWlaczone);
            }
        }

        public bool CzyPowiazanieZAllegroWlaczone
        {
            get { return akm; }
            set
            {
                if (akm == value) return;
                akm = value;
                OnPropertyChanged(() => CzyPowiazanieZAllegroWlaczone);
            }
        }
        #endregion //DOSTĘPNOŚĆ USŁUG
    }
}
