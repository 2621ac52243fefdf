/*
 * Keeps the state of a shipping form's service options in private fields, each exposed through a
 * property whose setter compares the new value, stores it and then raises a change notification
 * named by a lambda. Most options come as a pair: a value property and a separate Czy... flag.
 * List choices also get an ObservableCollection of offered values. A few setters first notify
 * dependent members: the three new sub-parcel fields re-notify DodajNowaPodpaczke, the pickup flag
 * and the chosen point re-notify WybranoPunktOdbioru, and the search text and the full point set
 * re-notify WyszukajPunktyOdbioru. Properties can be set in any order, because no setter reads
 * another property.
 */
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
        /// <summary>
        /// Backing fields for the properties below. No initialiser is given, so until something
        /// assigns them the bools read false, the strings and collections null, the ints 0 and the
        /// DateTimes DateTime.MinValue.
        /// </summary>
        bool nowaPodpaczkaPonadgabaryt;
        bool nowaPodpaczkaOstroznie;
        string nowaPodpaczkaOpis;
        /// <summary>
        /// The option-type fields, such as this one and rodzajPalety, rodzajEpo and zwrotSposob,
        /// start at the default value of their type, and that is what their getters return before
        /// any assignment.
        /// </summary>
        PaczkaMiniZawartosc rodzajZawartosci;
        /// <summary>
        /// The collection fields hold references. A setter swaps the whole instance, while items
        /// added or removed later are reported only through the collection's own change events, not
        /// through this class.
        /// </summary>
        ObservableCollection<string> rodzajeZawartosci;
        bool czyRodzajZawartosciWlaczony;
        bool ubezpieczenieBool;
        bool czyUbezpieczenieBoolWlaczone;
        bool oplaconeUbezpieczenie;
        bool czyOplaconeUbezpieczenieWlaczone;
        string numerNadawczy;
        bool czyNumerNadawczyWlaczony;
        bool numerNadawczyFocus;
        bool czyNiestandardWlaczony;
        bool niestandard;
        bool czyOdbiorWPunkcieWlaczny;
        bool odbiorWPunkcie;
        string szukanyPunktOdbioru;
        /// <summary>
        /// This count is stored independently of znalezionePunktyOdbioru. No code here derives
        /// either value from the other.
        /// </summary>
        int znalezionychPunktowOdbioru;
        ObservableCollection<PlacowkaOdbioruPrzesylkiPoczty> znalezionePunktyOdbioru;
        PlacowkaOdbioruPrzesylkiPoczty wybranyPunktOdbioru;
        /// <summary>
        /// Backs the private WszystkiePunktyOdbioru property. Only this class can read or replace
        /// it.
        /// </summary>
        PlacowkiOdbioruPrzesylek wszystkiePunktyOdbioru;
        bool czyRodzajPaletyWlaczony;
        RodzajPaletyType rodzajPalety;
        ObservableCollection<RodzajPaletyType> dostepneRodzajePalety;
        ObservableCollection<string> dostepneRodzajeSubPalety;
        bool czyDlugoscWlaczona;
        int dlugosc;
        bool czySzerokoscWlaczona;
        int szerokosc;
        bool czyWysokoscWlaczona;
        int wysokosc;
        bool czyDataDostawyWlaczona;
        /// <summary>
        /// A DateTime cannot be null, so the date fields always hold some value. When nothing has
        /// been assigned, that value is DateTime.MinValue.
        /// </summary>
        DateTime dataDostawy;
        /// <summary>
        /// These bools sit beside the dates. The date setters never change them, and their own
        /// setters never change the dates.
        /// </summary>
        bool dataDostawyAktywna;
        bool czyDataZaladunkuWlaczona;
        DateTime dataZaladunku;
        bool dataZaladunkuAktywna;
        bool czyLiczbaZwracanychPaletWlaczona;
        int liczbaZwracanychPalet;
        bool czyZalaczoneDokumentyWlaczone;
        string zalaczonaFv;
        string zalaczonaWz;
        string zalaczonyInnyDokument;
        bool czyZwracaneDokumentyWlaczone;
        string zwracanyFv;
        string zwracanyWz;
        string zwracanyInnyDokument;
        bool czySubPaletyWlaczone;
        bool czyKontaktPowiadomieniaODoreczeniuWlaczony;
        string kontaktPowiadomieniaODoreczeniu;
        ESposobPowiadomieniaType rodzajPowiadomieniaOdbiorcy;
        bool powiadomienieOdbiorcy;
        bool czyPowiadomienieOdbiorcyWlaczone;
        ObservableCollection<ESposobPowiadomieniaType> dostepneRodzajePowiadomieniaOdbiorcy;
        bool czyRodzajEpoWlaczone;
        ObservableCollection<RodzajeEpoPoczty> dostepneRodzajeEpo;
        RodzajeEpoPoczty rodzajEpo;
        string numerReferencyjny;
        bool czyNumerReferencyjnywlaczony;
        SposobZwrotuType zwrotSposob;
        ObservableCollection<SposobZwrotuType> dostepneSposobyZwrotu;
        /// <summary>
        /// The abandoned-item flag and the day count sit beside zwrotSposob. No setter changes one
        /// of these three when another one changes.
        /// </summary>
        bool zwortTraktujValrelioPorzucona;
        int zwrotPoLiczbieDni;
        bool czyZwortWlaczony;
        bool ekspres;
        bool czyEkspresWlaczony;
        bool utrudniaManipulacje;
        bool czyUturdniaManipulacjeWlaczone;
        bool czyPowiazanieZAllegroWlaczone;
        #region DOSTĘPNOŚĆ USŁUG

        /// <summary>
        /// Partial view-model holding the carrier form's service options; each setter returns early
        /// on an equal value, so re-assigning the same value raises no PropertyChanged and bindings
        /// are not refreshed needlessly.
        /// </summary>
        public bool NowaPodpaczkaPonadgabaryt
        {
            get { return nowaPodpaczkaPonadgabaryt; }
            set
            {
                // A repeated write is dropped. For example, true to true raises nothing, while
                // true to false stores the new value and raises two events.
                if (nowaPodpaczkaPonadgabaryt == value) return;
                // The field is written before either notification, so handlers that read this
                // property or DodajNowaPodpaczke during those events already see the new value.
                nowaPodpaczkaPonadgabaryt = value;
                // DodajNowaPodpaczke is notified before the property itself because its state
                // depends on the new sub-parcel fields; dropping this notification would leave the
                // add command's bound state stale after the flag changes.
                OnPropertyChanged(() => DodajNowaPodpaczke);
                OnPropertyChanged(() => NowaPodpaczkaPonadgabaryt);
            }
        }

        public bool NowaPodpaczkaOstroznie
        {
            get { return nowaPodpaczkaOstroznie; }
            set
            {
                if (nowaPodpaczkaOstroznie == value) return;
                nowaPodpaczkaOstroznie = value;
                // Same dependency as the oversize flag: the add command is re-notified whenever
                // this flag changes.
                OnPropertyChanged(() => DodajNowaPodpaczke);
                OnPropertyChanged(() => NowaPodpaczkaOstroznie);
            }
        }

        public string NowaPodpaczkaOpis
        {
            get { return nowaPodpaczkaOpis; }
            set
            {
                // Ordinal comparison means a change in letter case counts as a new value and is
                // notified; null and empty are treated as different values.
                if (string.Equals(nowaPodpaczkaOpis, value, StringComparison.Ordinal)) return;
                // Example: changing the text from "box" to "Box" passes the ordinal check, so the
                // value is stored and both DodajNowaPodpaczke and NowaPodpaczkaOpis are notified.
                nowaPodpaczkaOpis = value;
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
            get { return rodzajZawartosci; }
            set
            {
                // The check uses the == operator of the property's type. A value that is equal
                // under that operator leaves the field and its bindings untouched.
                if (rodzajZawartosci == value) return;
                rodzajZawartosci = value;
                // The lambda names the property by expression instead of by a string, so a rename
                // that misses this line fails to compile rather than notifying a stale name.
                OnPropertyChanged(() => RodzajZawartosci);
            }
        }

        public ObservableCollection<string> RodzajeZawartosci
        {
            // Returns the stored instance itself. A caller that adds or removes items changes the
            // very list the view is bound to, and this setter is not involved.
            get { return rodzajeZawartosci; }
            set
            {
                // Equals on collections compares references, so a new collection with identical
                // items still raises PropertyChanged, while changes made inside the existing
                // collection are reported only by the collection itself.
                if (Equals(rodzajeZawartosci, value)) return;
                rodzajeZawartosci = value;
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
                return czyRodzajZawartosciWlaczony;
            }
            set
            {
                // Example: enabling the content type once raises one event, and enabling it again
                // raises none until the flag has been set back to false.
                if (czyRodzajZawartosciWlaczony == value) return;
                czyRodzajZawartosciWlaczony = value;
                OnPropertyChanged(() => CzyRodzajZawartosciWlaczony);
            }
        }
        /// <summary>
        /// Value of the UbezpieczenieBool option. It is stored apart from
        /// CzyUbezpieczenieBoolWlaczone, and neither setter touches the other.
        /// </summary>
        public bool UbezpieczenieBool
        {
            get { return ubezpieczenieBool; }
            set
            {
                if (ubezpieczenieBool == value) return;
                ubezpieczenieBool = value;
                OnPropertyChanged(() => UbezpieczenieBool);
            }
        }

        public bool CzyUbezpieczenieBoolWlaczone
        {
            get
            {
                return czyUbezpieczenieBoolWlaczone;
            }
            set
            {
                if (czyUbezpieczenieBoolWlaczone == value) return;
                czyUbezpieczenieBoolWlaczone = value;
                OnPropertyChanged(() => CzyUbezpieczenieBoolWlaczone);
            }
        }
        /// <summary>
        /// OplaconeUbezpieczenie is not tied to UbezpieczenieBool here, so it can be true while
        /// UbezpieczenieBool is false.
        /// </summary>
        public bool OplaconeUbezpieczenie
        {
            get { return oplaconeUbezpieczenie; }
            set
            {
                if (oplaconeUbezpieczenie == value) return;
                oplaconeUbezpieczenie = value;
                OnPropertyChanged(() => OplaconeUbezpieczenie);
            }
        }

        public bool CzyOplaconeUbezpieczenieWlaczone
        {
            get
            {
                return czyOplaconeUbezpieczenieWlaczone;
            }
            set
            {
                if (czyOplaconeUbezpieczenieWlaczone == value) return;
                czyOplaconeUbezpieczenieWlaczone = value;
                OnPropertyChanged(() => CzyOplaconeUbezpieczenieWlaczone);
            }
        }
        public string NumerNadawczy
        {
            get { return numerNadawczy; }
            set
            {
                // Example: replacing "AB12" with "ab12" is a change and raises NumerNadawczy, and
                // so is replacing null with "". Assigning "AB12" over "AB12" is ignored.
                if (string.Equals(numerNadawczy, value, StringComparison.Ordinal)) return;
                numerNadawczy = value;
                OnPropertyChanged(() => NumerNadawczy);
            }
        }

        /// <summary>
        /// Enabling or disabling this flag leaves NumerNadawczy and NumerNadawczyFocus as they are.
        /// </summary>
        public bool CzyNumerNadawczyWlaczony
        {
            get { return czyNumerNadawczyWlaczony; }
            set
            {
                if (czyNumerNadawczyWlaczony == value) return;
                czyNumerNadawczyWlaczony = value;
                OnPropertyChanged(() => CzyNumerNadawczyWlaczony);
            }
        }

        /// <summary>
        /// Focus request flag for the sender-number field; since unchanged values are not notified,
        /// it has to change value before focus can be requested again.
        /// </summary>
        public bool NumerNadawczyFocus
        {
            get { return numerNadawczyFocus; }
            set
            {
                if (numerNadawczyFocus == value) return;
                // The field is set before the event. A handler can therefore read the new state,
                // and if it sets the property back to false it re-enters this setter, which stores
                // false and raises another event.
                numerNadawczyFocus = value;
                OnPropertyChanged(() => NumerNadawczyFocus);
            }
        }

        public bool CzyNiestandardWlaczony
        {
            get { return czyNiestandardWlaczony; }
            set
            {
                if (czyNiestandardWlaczony == value) return;
                czyNiestandardWlaczony = value;
                OnPropertyChanged(() => CzyNiestandardWlaczony);
            }
        }

        /// <summary>
        /// Stored independently of CzyNiestandardWlaczony. No other property is re-notified when it
        /// changes.
        /// </summary>
        public bool Niestandard
        {
            get { return niestandard; }
            set
            {
                if (niestandard == value) return;
                niestandard = value;
                OnPropertyChanged(() => Niestandard);
            }
        }

        /// <summary>
        /// Enabling or disabling pickup at a point also re-notifies WybranoPunktOdbioru, because
        /// that value depends on this flag as well as on the chosen point.
        /// </summary>
        public bool CzyOdbiorWPunkcieWlaczny
        {
            get { return czyOdbiorWPunkcieWlaczny; }
            set
            {
                if (czyOdbiorWPunkcieWlaczny == value) return;
                czyOdbiorWPunkcieWlaczny = value;
                // Keep this notification; without it, views bound to WybranoPunktOdbioru would not
                // refresh when pickup is switched on or off.
                OnPropertyChanged(() => WybranoPunktOdbioru);
                OnPropertyChanged(() => CzyOdbiorWPunkcieWlaczny);
            }
        }

        /// <summary>
        /// Only this property is notified here. WybranoPunktOdbioru is re-notified by
        /// CzyOdbiorWPunkcieWlaczny and WybranyPunktOdbioru, but not by this setter.
        /// </summary>
        public bool OdbiorWPunkcie
        {
            get { return odbiorWPunkcie; }
            set
            {
                if (odbiorWPunkcie == value) return;
                odbiorWPunkcie = value;
                OnPropertyChanged(() => OdbiorWPunkcie);
            }
        }

        public string SzukanyPunktOdbioru
        {
            get { return szukanyPunktOdbioru; }
            set
            {
                // Example: typing "a" and then changing it to "A" counts as two changes, and each
                // one raises both the WyszukajPunktyOdbioru and SzukanyPunktOdbioru notifications.
                if (string.Equals(szukanyPunktOdbioru, value, StringComparison.Ordinal)) return;
                szukanyPunktOdbioru = value;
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
            get { return znalezionychPunktowOdbioru; }
            set
            {
                // Example: assigning 0 when the count is already 0 raises nothing, so a second
                // search that also finds nothing leaves bindings on this count untouched.
                if (znalezionychPunktowOdbioru == value) return;
                znalezionychPunktowOdbioru = value;
                OnPropertyChanged(() => ZnalezionychPunktowOdbioru);
            }
        }

        public ObservableCollection<PlacowkaOdbioruPrzesylkiPoczty> ZnalezionePunktyOdbioru
        {
            get { return znalezionePunktyOdbioru; }
            set
            {
                // object.Equals returns true for the same reference or for two nulls. Re-assigning
                // the current collection is ignored even if its items changed meanwhile, and
                // assigning null while a list is held stores null and notifies.
                if (Equals(znalezionePunktyOdbioru, value)) return;
                znalezionePunktyOdbioru = value;
                OnPropertyChanged(() => ZnalezionePunktyOdbioru);
            }
        }

        public PlacowkaOdbioruPrzesylkiPoczty WybranyPunktOdbioru
        {
            // Can return null before any point is chosen. Equals(null, null) is true, so clearing
            // a choice that is already empty raises nothing.
            get { return wybranyPunktOdbioru; }
            set
            {
                // Equals uses the type's own equality; if PlacowkaOdbioruPrzesylkiPoczty does not
                // override it, choosing a different instance with the same data still counts as a
                // change.
                if (Equals(wybranyPunktOdbioru, value)) return;
                wybranyPunktOdbioru = value;
                // WybranoPunktOdbioru depends on the chosen point, so it is notified together with
                // it.
                OnPropertyChanged(() => WybranoPunktOdbioru);
                // The property's own notification comes after WybranoPunktOdbioru. Both are raised
                // after the field is written, so either handler reads the new point.
                OnPropertyChanged(() => WybranyPunktOdbioru);
            }
        }

        /// <summary>
        /// Private full set of pickup points that searching works from; replacing it re-notifies
        /// the search command, because its availability depends on this data being loaded.
        /// </summary>
        private PlacowkiOdbioruPrzesylek WszystkiePunktyOdbioru
        {
            // Private, so only code inside this class can read or replace the full point set.
            get { return wszystkiePunktyOdbioru; }
            set
            {
                // object.Equals first checks reference identity and null, then calls the stored
                // instance's Equals. Re-loading the same instance does nothing, while a new
                // instance triggers both notifications.
                if (Equals(wszystkiePunktyOdbioru, value)) return;
                wszystkiePunktyOdbioru = value;
                OnPropertyChanged(() => WyszukajPunktyOdbioru);
                OnPropertyChanged(() => WszystkiePunktyOdbioru);
            }
        }

        public bool CzyRodzajPaletyWlaczony
        {
            get { return czyRodzajPaletyWlaczony; }
            set
            {
                if (czyRodzajPaletyWlaczony == value) return;
                czyRodzajPaletyWlaczony = value;
                OnPropertyChanged(() => CzyRodzajPaletyWlaczony);
            }
        }

        public RodzajPaletyType RodzajPalety
        {
            get { return rodzajPalety; }
            set
            {
                if (rodzajPalety == value) return;
                rodzajPalety = value;
                // Only RodzajPalety is notified. The enabled flag and the list of offered pallet
                // types are unaffected.
                OnPropertyChanged(() => RodzajPalety);
            }
        }

        /// <summary>
        /// No code here checks that RodzajPalety is one of this list's items, and replacing the
        /// list leaves RodzajPalety unchanged.
        /// </summary>
        public ObservableCollection<RodzajPaletyType> DostepneRodzajePalety
        {
            get { return dostepneRodzajePalety; }
            set
            {
                if (Equals(dostepneRodzajePalety, value)) return;
                dostepneRodzajePalety = value;
                OnPropertyChanged(() => DostepneRodzajePalety);
            }
        }

        /// <summary>
        /// Sub-pallet choices are plain strings, unlike the pallet types, which are an enum.
        /// </summary>
        public ObservableCollection<string> DostepneRodzajeSubPalety
        {
            get { return dostepneRodzajeSubPalety; }
            set
            {
                // Reference comparison again: a fresh list with the same strings is still a change
                // and is notified.
                if (Equals(dostepneRodzajeSubPalety, value)) return;
                dostepneRodzajeSubPalety = value;
                OnPropertyChanged(() => DostepneRodzajeSubPalety);
            }
        }

        public bool CzyDlugoscWlaczona
        {
            get { return czyDlugoscWlaczona; }
            set
            {
                // Each dimension has its own enabled flag, so width can be on while length and
                // height are off.
                if (czyDlugoscWlaczona == value) return;
                czyDlugoscWlaczona = value;
                OnPropertyChanged(() => CzyDlugoscWlaczona);
            }
        }

        /// <summary>
        /// Dimensions are plain ints with no range check here; zero and negative values are stored
        /// as given.
        /// </summary>
        public int Dlugosc
        {
            get { return dlugosc; }
            set
            {
                // Example: 120 to 120 is ignored, while 120 to 0 stores 0 and notifies. Switching
                // CzyDlugoscWlaczona on or off does not reset the value.
                if (dlugosc == value) return;
                dlugosc = value;
                OnPropertyChanged(() => Dlugosc);
            }
        }

        public bool CzySzerokoscWlaczona
        {
            get { return czySzerokoscWlaczona; }
            set
            {
                if (czySzerokoscWlaczona == value) return;
                czySzerokoscWlaczona = value;
                OnPropertyChanged(() => CzySzerokoscWlaczona);
            }
        }

        public int Szerokosc
        {
            get { return szerokosc; }
            set
            {
                // Follows the same compare, store and notify steps as Dlugosc. No combined size or
                // volume is computed from the three dimensions here.
                if (szerokosc == value) return;
                szerokosc = value;
                OnPropertyChanged(() => Szerokosc);
            }
        }

        public bool CzyWysokoscWlaczona
        {
            get { return czyWysokoscWlaczona; }
            set
            {
                if (czyWysokoscWlaczona == value) return;
                czyWysokoscWlaczona = value;
                OnPropertyChanged(() => CzyWysokoscWlaczona);
            }
        }

        public int Wysokosc
        {
            get { return wysokosc; }
            set
            {
                // Independent of the other two dimensions: changing the height re-notifies only
                // Wysokosc.
                if (wysokosc == value) return;
                wysokosc = value;
                OnPropertyChanged(() => Wysokosc);
            }
        }

        public bool CzyDataDostawyWlaczona
        {
            get { return czyDataDostawyWlaczona; }
            set
            {
                if (czyDataDostawyWlaczona == value) return;
                czyDataDostawyWlaczona = value;
                OnPropertyChanged(() => CzyDataDostawyWlaczona);
            }
        }

        /// <summary>
        /// DateTime.Equals compares ticks only, so two values with the same ticks but a different
        /// Kind count as equal and are not notified.
        /// </summary>
        public DateTime DataDostawy
        {
            get { return dataDostawy; }
            set
            {
                // Re-assigning the same date and time raises nothing. A value on the same day but
                // with a different time of day is a change, because the tick count covers the full
                // time.
                if (DateTime.Equals(dataDostawy, value)) return;
                dataDostawy = value;
                OnPropertyChanged(() => DataDostawy);
            }
        }

        /// <summary>
        /// The ...Aktywna flag is stored separately from CzyDataDostawyWlaczona, which tracks
        /// whether the field is enabled; the two are not linked here.
        /// </summary>
        public bool DataDostawyAktywna
        {
            get { return dataDostawyAktywna; }
            set
            {
                if (dataDostawyAktywna == value) return;
                dataDostawyAktywna = value;
                OnPropertyChanged(() => DataDostawyAktywna);
            }
        }

        public bool CzyDataZaladunkuWlaczona
        {
            get { return czyDataZaladunkuWlaczona; }
            set
            {
                if (czyDataZaladunkuWlaczona == value) return;
                czyDataZaladunkuWlaczona = value;
                OnPropertyChanged(() => CzyDataZaladunkuWlaczona);
            }
        }

        /// <summary>
        /// Independent of DataDostawy. No ordering between the loading date and the delivery date
        /// is enforced here, so the loading date may fall after the delivery date.
        /// </summary>
        public DateTime DataZaladunku
        {
            get { return dataZaladunku; }
            set
            {
                // Same tick comparison as DataDostawy: only a different point in time is stored
                // and notified.
                if (DateTime.Equals(dataZaladunku, value)) return;
                dataZaladunku = value;
                OnPropertyChanged(() => DataZaladunku);
            }
        }

        public bool DataZaladunkuAktywna
        {
            get { return dataZaladunkuAktywna; }
            set
            {
                // Paired with DataZaladunku the same way DataDostawyAktywna is paired with
                // DataDostawy. Neither setter changes the other.
                if (dataZaladunkuAktywna == value) return;
                dataZaladunkuAktywna = value;
                OnPropertyChanged(() => DataZaladunkuAktywna);
            }
        }

        public bool CzyLiczbaZwracanychPaletWlaczona
        {
            get { return czyLiczbaZwracanychPaletWlaczona; }
            set
            {
                if (czyLiczbaZwracanychPaletWlaczona == value) return;
                czyLiczbaZwracanychPaletWlaczona = value;
                OnPropertyChanged(() => CzyLiczbaZwracanychPaletWlaczona);
            }
        }

        /// <summary>
        /// No lower bound is checked here, so a negative count of returned pallets is stored as
        /// given.
        /// </summary>
        public int LiczbaZwracanychPalet
        {
            get { return liczbaZwracanychPalet; }
            set
            {
                // Example: 3 to 3 is ignored, while 3 to -1 stores -1 and notifies. Disabling
                // CzyLiczbaZwracanychPaletWlaczona leaves the count as it is.
                if (liczbaZwracanychPalet == value) return;
                liczbaZwracanychPalet = value;
                OnPropertyChanged(() => LiczbaZwracanychPalet);
            }
        }

        /// <summary>
        /// This flag sits beside ZalaczonaFv, ZalaczonaWz and ZalaczonyInnyDokument. Those three
        /// text values are stored whether it is on or off.
        /// </summary>
        public bool CzyZalaczoneDokumentyWlaczone
        {
            get { return czyZalaczoneDokumentyWlaczone; }
            set
            {
                if (czyZalaczoneDokumentyWlaczone == value) return;
                czyZalaczoneDokumentyWlaczone = value;
                OnPropertyChanged(() => CzyZalaczoneDokumentyWlaczone);
            }
        }

        /// <summary>
        /// Attached and returned document fields are free text compared ordinally; an empty string
        /// and null are stored as distinct values.
        /// </summary>
        public string ZalaczonaFv
        {
            get { return zalaczonaFv; }
            set
            {
                if (string.Equals(zalaczonaFv, value, StringComparison.Ordinal)) return;
                zalaczonaFv = value;
                OnPropertyChanged(() => ZalaczonaFv);
            }
        }

        public string ZalaczonaWz
        {
            get { return zalaczonaWz; }
            set
            {
                if (string.Equals(zalaczonaWz, value, StringComparison.Ordinal)) return;
                zalaczonaWz = value;
                OnPropertyChanged(() => ZalaczonaWz);
            }
        }

        public string ZalaczonyInnyDokument
        {
            get { return zalaczonyInnyDokument; }
            set
            {
                // Each document field notifies only itself, so editing one never re-notifies the
                // other two.
                if (string.Equals(zalaczonyInnyDokument, value, StringComparison.Ordinal)) return;
                zalaczonyInnyDokument = value;
                OnPropertyChanged(() => ZalaczonyInnyDokument);
            }
        }

        /// <summary>
        /// Counterpart of CzyZalaczoneDokumentyWlaczone for ZwracanyFv, ZwracanyWz and
        /// ZwracanyInnyDokument. The attached and returned fields share no state.
        /// </summary>
        public bool CzyZwracaneDokumentyWlaczone
        {
            get { return czyZwracaneDokumentyWlaczone; }
            set
            {
                if (czyZwracaneDokumentyWlaczone == value) return;
                czyZwracaneDokumentyWlaczone = value;
                OnPropertyChanged(() => CzyZwracaneDokumentyWlaczone);
            }
        }

        public string ZwracanyFv
        {
            get { return zwracanyFv; }
            set
            {
                // Example: " FV1" and "FV1" differ under ordinal comparison, so a leading space is
                // stored and notified as a new value. No trimming happens in these setters.
                if (string.Equals(zwracanyFv, value, StringComparison.Ordinal)) return;
                zwracanyFv = value;
                OnPropertyChanged(() => ZwracanyFv);
            }
        }

        public string ZwracanyWz
        {
            get { return zwracanyWz; }
            set
            {
                if (string.Equals(zwracanyWz, value, StringComparison.Ordinal)) return;
                zwracanyWz = value;
                OnPropertyChanged(() => ZwracanyWz);
            }
        }

        public string ZwracanyInnyDokument
        {
            get { return zwracanyInnyDokument; }
            set
            {
                if (string.Equals(zwracanyInnyDokument, value, StringComparison.Ordinal)) return;
                zwracanyInnyDokument = value;
                OnPropertyChanged(() => ZwracanyInnyDokument);
            }
        }

        /// <summary>
        /// A flag only. The offered sub-pallet strings are kept in DostepneRodzajeSubPalety, and no
        /// field here holds a chosen sub-pallet.
        /// </summary>
        public bool CzySubPaletyWlaczone
        {
            get { return czySubPaletyWlaczone; }
            set
            {
                if (czySubPaletyWlaczone == value) return;
                czySubPaletyWlaczone = value;
                OnPropertyChanged(() => CzySubPaletyWlaczone);
            }
        }

        public bool CzyKontaktPowiadomieniaODoreczeniuWlaczony
        {
            get { return czyKontaktPowiadomieniaODoreczeniuWlaczony; }
            set
            {
                if (czyKontaktPowiadomieniaODoreczeniuWlaczony == value) return;
                czyKontaktPowiadomieniaODoreczeniuWlaczony = value;
                OnPropertyChanged(() => CzyKontaktPowiadomieniaODoreczeniuWlaczony);
            }
        }

        /// <summary>
        /// The contact is not checked here against RodzajPowiadomieniaOdbiorcy; any string is
        /// accepted whichever notification type is chosen.
        /// </summary>
        public string KontaktPowiadomieniaODoreczeniu
        {
            get { return kontaktPowiadomieniaODoreczeniu; }
            set
            {
                // Ordinal comparison: "Jan@x" and "jan@x" are different values and each is
                // notified.
                if (string.Equals(kontaktPowiadomieniaODoreczeniu, value, StringComparison.Ordinal)) return;
                kontaktPowiadomieniaODoreczeniu = value;
                OnPropertyChanged(() => KontaktPowiadomieniaODoreczeniu);
            }
        }

        public ESposobPowiadomieniaType RodzajPowiadomieniaOdbiorcy
        {
            get { return rodzajPowiadomieniaOdbiorcy; }
            set
            {
                // The chosen kind is not checked against DostepneRodzajePowiadomieniaOdbiorcy, so
                // any value of the type can be stored.
                if (rodzajPowiadomieniaOdbiorcy == value) return;
                rodzajPowiadomieniaOdbiorcy = value;
                OnPropertyChanged(() => RodzajPowiadomieniaOdbiorcy);
            }
        }

        /// <summary>
        /// The notification option is spread over PowiadomienieOdbiorcy,
        /// RodzajPowiadomieniaOdbiorcy, CzyPowiadomienieOdbiorcyWlaczone and the contact text.
        /// Setting any one of them never changes the others.
        /// </summary>
        public bool PowiadomienieOdbiorcy
        {
            get { return powiadomienieOdbiorcy; }
            set
            {
                if (powiadomienieOdbiorcy == value) return;
                powiadomienieOdbiorcy = value;
                OnPropertyChanged(() => PowiadomienieOdbiorcy);
            }
        }

        public bool CzyPowiadomienieOdbiorcyWlaczone
        {
            get { return czyPowiadomienieOdbiorcyWlaczone; }
            set
            {
                if (czyPowiadomienieOdbiorcyWlaczone == value) return;
                czyPowiadomienieOdbiorcyWlaczone = value;
                OnPropertyChanged(() => CzyPowiadomienieOdbiorcyWlaczone);
            }
        }

        public ObservableCollection<ESposobPowiadomieniaType> DostepneRodzajePowiadomieniaOdbiorcy
        {
            get { return dostepneRodzajePowiadomieniaOdbiorcy; }
            set
            {
                if (Equals(dostepneRodzajePowiadomieniaOdbiorcy, value)) return;
                dostepneRodzajePowiadomieniaOdbiorcy = value;
                OnPropertyChanged(() => DostepneRodzajePowiadomieniaOdbiorcy);
            }
        }

        public bool CzyRodzajEpoWlaczone
        {
            get { return czyRodzajEpoWlaczone; }
            set
            {
                if (czyRodzajEpoWlaczone == value) return;
                czyRodzajEpoWlaczone = value;
                OnPropertyChanged(() => CzyRodzajEpoWlaczone);
            }
        }

        public ObservableCollection<RodzajeEpoPoczty> DostepneRodzajeEpo
        {
            get { return dostepneRodzajeEpo; }
            set
            {
                // Swapping this list does not reset RodzajEpo, which can then hold a value that is
                // absent from the new list.
                if (Equals(dostepneRodzajeEpo, value)) return;
                dostepneRodzajeEpo = value;
                OnPropertyChanged(() => DostepneRodzajeEpo);
            }
        }

        public RodzajeEpoPoczty RodzajEpo
        {
            get { return rodzajEpo; }
            set
            {
                if (rodzajEpo == value) return;
                rodzajEpo = value;
                OnPropertyChanged(() => RodzajEpo);
            }
        }

        public string NumerReferencyjny
        {
            get { return numerReferencyjny; }
            set
            {
                // Ordinal comparison, so null, "" and any change of letter case each count as
                // distinct values.
                if (string.Equals(numerReferencyjny, value, StringComparison.Ordinal)) return;
                numerReferencyjny = value;
                OnPropertyChanged(() => NumerReferencyjny);
            }
        }

        public bool CzyNumerReferencyjnywlaczony
        {
            get { return czyNumerReferencyjnywlaczony; }
            set
            {
                if (czyNumerReferencyjnywlaczony == value) return;
                czyNumerReferencyjnywlaczony = value;
                OnPropertyChanged(() => CzyNumerReferencyjnywlaczony);
            }
        }

        public SposobZwrotuType ZwrotSposob
        {
            get { return zwrotSposob; }
            set
            {
                // ZwrotSposob is set independently of DostepneSposobyZwrotu. Nothing here keeps
                // the chosen method inside the offered list.
                if (zwrotSposob == value) return;
                zwrotSposob = value;
                OnPropertyChanged(() => ZwrotSposob);
            }
        }

        public ObservableCollection<SposobZwrotuType> DostepneSposobyZwrotu
        {
            get { return dostepneSposobyZwrotu; }
            set
            {
                if (Equals(dostepneSposobyZwrotu, value)) return;
                dostepneSposobyZwrotu = value;
                OnPropertyChanged(() => DostepneSposobyZwrotu);
            }
        }

        /// <summary>
        /// Flag for the return option that treats the item as abandoned; it is stored independently
        /// of ZwrotSposob and ZwrotPoLiczbieDni.
        /// </summary>
        public bool ZwortTraktujValrelioPorzucona
        {
            get { return zwortTraktujValrelioPorzucona; }
            set
            {
                if (zwortTraktujValrelioPorzucona == value) return;
                zwortTraktujValrelioPorzucona = value;
                OnPropertyChanged(() => ZwortTraktujValrelioPorzucona);
            }
        }

        /// <summary>
        /// Number of days for the return option; no range check, so zero or a negative value is
        /// kept as entered.
        /// </summary>
        public int ZwrotPoLiczbieDni
        {
            get { return zwrotPoLiczbieDni; }
            set
            {
                // Example: 14 to 14 is ignored, while 14 to -1 stores -1 and raises
                // ZwrotPoLiczbieDni.
                if (zwrotPoLiczbieDni == value) return;
                zwrotPoLiczbieDni = value;
                OnPropertyChanged(() => ZwrotPoLiczbieDni);
            }
        }

        public bool CzyZwortWlaczony
        {
            get { return czyZwortWlaczony; }
            set
            {
                // Toggling this flag leaves ZwrotSposob, ZwrotPoLiczbieDni and
                // ZwortTraktujValrelioPorzucona as they are.
                if (czyZwortWlaczony == value) return;
                czyZwortWlaczony = value;
                OnPropertyChanged(() => CzyZwortWlaczony);
            }
        }

        public bool Ekspres
        {
            get { return ekspres; }
            set
            {
                // Ekspres is stored apart from CzyEkspresWlaczony, so Ekspres can stay true after
                // that flag goes false.
                if (ekspres == value) return;
                ekspres = value;
                OnPropertyChanged(() => Ekspres);
            }
        }

        public bool CzyEkspresWlaczony
        {
            get { return czyEkspresWlaczony; }
            set
            {
                if (czyEkspresWlaczony == value) return;
                czyEkspresWlaczony = value;
                OnPropertyChanged(() => CzyEkspresWlaczony);
            }
        }

        public bool UtrudniaManipulacje
        {
            get { return utrudniaManipulacje; }
            set
            {
                // UtrudniaManipulacje and CzyUturdniaManipulacjeWlaczone follow the same pattern
                // as the other value and flag pairs, and neither setter changes the other.
                if (utrudniaManipulacje == value) return;
                utrudniaManipulacje = value;
                OnPropertyChanged(() => UtrudniaManipulacje);
            }
        }

        public bool CzyUturdniaManipulacjeWlaczone
        {
            get { return czyUturdniaManipulacjeWlaczone; }
            set
            {
                if (czyUturdniaManipulacjeWlaczone == value) return;
                czyUturdniaManipulacjeWlaczone = value;
                OnPropertyChanged(() => CzyUturdniaManipulacjeWlaczone);
            }
        }

        /// <summary>
        /// Unlike most options here, this flag has no paired value property. Only the flag itself
        /// is stored and notified.
        /// </summary>
        public bool CzyPowiazanieZAllegroWlaczone
        {
            get { return czyPowiazanieZAllegroWlaczone; }
            set
            {
                if (czyPowiazanieZAllegroWlaczone == value) return;
                czyPowiazanieZAllegroWlaczone = value;
                OnPropertyChanged(() => CzyPowiazanieZAllegroWlaczone);
            }
        }
        #endregion //DOSTĘPNOŚĆ USŁUG
    }
}
