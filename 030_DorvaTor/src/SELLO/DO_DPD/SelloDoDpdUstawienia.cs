/*
 * Holds a file-persisted set of settings and reports every change to them to subscribers. Each
 * public property wraps a private field and follows one pattern: compare the incoming value with
 * the stored one, return early if they match, otherwise store it and call OnPropertyChanged, which
 * fills in the property name and raises PropertyChanged. Seven groups appear twice, as flat fields
 * next to a V1 flag and as a nested settings object next to a V2 flag. The constructor switches on
 * all seven V1 flags, leaves the V2 flags false and creates the nested objects. GetNazwaPliku
 * supplies the file name the file-saving interface asks for.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SELLO.DO_LISTU_COMMON;




namespace DorvaTor.SELLO.DO_DPD
{
    // ReSharper disable once InconsistentNaming
    [Serializable]
    public class SelloDoDpdUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {

        /// <summary>
        /// GetNazwaPliku returns this name. Because it is a const, any other assembly that reads it
        /// directly keeps a copied value until it is rebuilt, so a rename must be followed by
        /// rebuilding those callers.
        /// </summary>
        public const string NAZWA_PLIKU = "sello_dpd_ustawienia.xml";
        /// <summary>
        /// Created in the constructor like the nested group objects, but it has no V1/V2 flag pair
        /// of its own.
        /// </summary>
        private LiczbaPaczekSelloUstawienia liczbaPaczek;
        /// <summary>
        /// Dimension group: this V1 flag and the three flat int defaults below, then the V2 flag
        /// and the nested Wymiary object. The constructor sets only this flag to true.
        /// </summary>
        private bool ustawieniaWymiarowV1;
        /// <summary>
        /// The flat int defaults are never set in the constructor, so a new instance starts with 0
        /// for length, height and width.
        /// </summary>
        private int domyslnaDlugosc;
        private int domyslnaWysokosc;
        private int domyslnaSzerokosc;
        private bool ustawieniaWymiarowV2;
        private WymiarySelloUstawienia wymiary;
        /// <summary>
        /// Weight group, with the same shape as the dimension group. The flat decimal default
        /// starts at 0m and the flag beside it starts at false.
        /// </summary>
        private bool ustawieniaWagiV1;
        private bool wagaZSello;
        private decimal domyslnaWaga;
        private bool ustawieniaWagiV2;
        private WagaSelloUstawienia waga;
        /// <summary>
        /// Description group: a V1 flag, six bool switches and one free-text string, then a V2 flag
        /// and the nested Opis object.
        /// </summary>
        private bool ustawieniaOpisuV1;
        private bool dodajSYmbolPaczkiDoOpisu;
        private bool dodaNumerDokumentuKoncowegoDoOpisu;
        private bool dodajNickDoOpisu;
        private bool dodajNumerAukcjiDoOpisu;
        /// <summary>
        /// Starts as null, not an empty string. The ordinal comparison in its setter treats those
        /// two as different values.
        /// </summary>
        private string dodajStalyTekstDoOpisu;
        private bool dodajTytulAukcjiDoOpisu;
        private bool dodajSymboleTowaruDoOpisu;
        private bool ustawieniaOpisuV2;
        private OpisSelloUstawienia opis;
        /// <summary>
        /// First of three reference-number groups. Each has the same six flat members as the
        /// description group, its own V1/V2 flags and its own OpisSelloUstawienia instance.
        /// </summary>
        private bool ustawieniaNrRef1V1;
        private bool dodajSymbolPaczkiDoNrRef;
        private bool dodajNumerKoncowyDoNrRef;
        private bool dodajNumerAukcjiDoNrRef;
        private bool dodajNickDoNrRef;
        private bool dodajSymboleTowaruDoNrRef;
        private string stalyTekstDoNrRef;
        private bool ustawieniaNrRef1V2;
        private OpisSelloUstawienia nrRef1;
        private bool ustawieniaNrRef2V1;
        private bool dodajSymbolPaczkiDoNrRef2;
        private bool dodajNumerKoncowyDoNrRef2;
        private bool dodajNumerAukcjiDoNrRef2;
        private bool dodajNickDoNrRef2;
        private bool dodajSymboleTowaruDoNrRef2;
        private string stalyTekstDoNrRef2;
        private bool ustawieniaNrRef2V2;
        private OpisSelloUstawienia nrRef2;
        private bool ustawieniaNrRef3V1;
        private bool dodajSymbolPaczkiDoNrRef3;
        private bool dodajNumerKoncowyDoNrRef3;
        private bool dodajNumerAukcjiDoNrRef3;
        private bool dodajNickDoNrRef3;
        private bool dodajSymboleTowaruDoNrRef3;
        private string stalyTekstDoNrRef3;
        private bool ustawieniaNrRef3V2;
        private OpisSelloUstawienia nrRef3;
        /// <summary>
        /// Null until it is set. The class does not normalise case or length.
        /// </summary>
        private string domyslnyKodKrajuOdbiorcy;
        /// <summary>
        /// Insurance group: a V1 flag, a bool, a decimal amount defaulting to 0m and another bool,
        /// then a V2 flag and the nested Ubezpieczenie object.
        /// </summary>
        private bool ustawieniaUbezpieczenieV1;
        private bool ubezpieczenieZSello;
        private decimal domyslnaKwotaUbezpieczenia;
        private bool zwiekszajUbezpieczenieDoKwotyPobrania;
        private bool ustawieniaUbezpieczenieV2;
        private UbezpieczenieSelloUstawienia ubezpieczenie;
        /// <summary>
        /// An enum field that nothing in this class initialises, so it starts at the enum's zero
        /// value.
        /// </summary>
        private OdbiorWlasny odbiorWlasny;
        /// <summary>
        /// These plain bool fields start false and are changed only through their properties.
        /// </summary>
        private bool doRakWlasnych;
        private bool zwrotDokumentow;
        private bool doreczenieDoOsobyFizycznej;
        private bool paczkaDox;
        private bool uslugaWniesienia;
        private bool danePodpaczekZDefinicji;

        /// <summary>
        /// Runs each time an instance is created with new, so every instance gets its own nested
        /// objects and none are shared between instances.
        /// </summary>
        public SelloDoDpdUstawienia()
        {
            // Only the V1 flag of each group is set here. The matching V2 flag keeps its default
            // of false.
            ustawieniaWagiV1 = true;
            // Each nested object is freshly allocated, so its property starts non-null even though
            // the flat fields next to it are left at their defaults.
            waga = new WagaSelloUstawienia();

            ustawieniaWymiarowV1 = true;
            wymiary = new WymiarySelloUstawienia();

            ustawieniaOpisuV1 = true;
            // Opis, NrRef1, NrRef2 and NrRef3 share one type but get four separate instances, so
            // editing one of them does not change the others.
            opis = new OpisSelloUstawienia();

            ustawieniaNrRef1V1 = true;
            nrRef1 = new OpisSelloUstawienia();

            ustawieniaNrRef2V1 = true;
            nrRef2 = new OpisSelloUstawienia();

            ustawieniaNrRef3V1 = true;
            nrRef3 = new OpisSelloUstawienia();

            ustawieniaUbezpieczenieV1 = true;
            ubezpieczenie = new UbezpieczenieSelloUstawienia();

            // The only nested object created here without setting a flag first.
            liczbaPaczek = new LiczbaPaczekSelloUstawienia();
        }

         /// <summary>
         /// Replaces the whole nested object. Changes made later inside the object are not reported
         /// through this class's PropertyChanged, because the class never subscribes to the nested
         /// object.
         /// </summary>
         public LiczbaPaczekSelloUstawienia LiczbaPaczek
        {
            get => liczbaPaczek;
            set
            {
                // The static object.Equals returns true for the same reference or when both values
                // are null; otherwise it defers to the type's Equals. Assigning the instance
                // already held therefore raises nothing.
                if (Equals(liczbaPaczek, value))
                    return;
                liczbaPaczek = value;
                // The notification is raised after the assignment, so handlers that read the
                // property see the new value.
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// Toggling this flag changes none of the dimension values. Each member of the group keeps
         /// its own state.
         /// </summary>
         public bool UstawieniaWymiarowV1
        {
            get => ustawieniaWymiarowV1;
            set
            {
                // Assigning the value already held raises no event, so a handler that writes the
                // same value back does not start a notification loop.
                if (ustawieniaWymiarowV1 == value)
                    return;
                ustawieniaWymiarowV1 = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// There is no range check: 0, negative numbers and very large ints are stored exactly as
         /// given.
         /// </summary>
         public int DomyslnaDlugosc
        {
            get => domyslnaDlugosc;
            set
            {

                // Example: setting 30 when 30 is already stored returns here with no event;
                // setting 31 stores it and raises PropertyChanged with the name DomyslnaDlugosc.
                if (domyslnaDlugosc == value)
                    return;
                domyslnaDlugosc = value;
                OnPropertyChanged();
            }
        }

         public int DomyslnaWysokosc
        {
            get => domyslnaWysokosc;
            set
            {
                if (domyslnaWysokosc == value)
                    return;
                domyslnaWysokosc = value;
                OnPropertyChanged();
            }
        }

         public int DomyslnaSzerokosc
        {
            get => domyslnaSzerokosc;
            set
            {
                if (domyslnaSzerokosc == value)
                    return;
                domyslnaSzerokosc = value;
                OnPropertyChanged();
            }
        }

         public bool UstawieniaWymiarowV2
        {
            get => ustawieniaWymiarowV2;
            set
            {
                if (ustawieniaWymiarowV2 == value)
                    return;
                ustawieniaWymiarowV2 = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// Null is accepted. With a non-null value already stored, object.Equals(current, null) is
         /// false, so null is stored, the event fires and the getter returns null from then on.
         /// </summary>
         public WymiarySelloUstawienia Wymiary
        {
            get => wymiary;
            set
            {
                if (Equals(wymiary, value))
                    return;
                wymiary = value;
                // Changes to properties inside Wymiary do not reach this class's subscribers; only
                // assigning a different object does.
                OnPropertyChanged();
            }
        }

         public bool UstawieniaWagiV1
        {
            get => ustawieniaWagiV1;
            set
            {
                if (ustawieniaWagiV1 == value)
                    return;
                ustawieniaWagiV1 = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// A separate switch inside the weight group. Setting it changes none of the stored
         /// weights.
         /// </summary>
         public bool WagaZSello
        {
            get => wagaZSello;
            set
            {

                if (wagaZSello == value)
                    return;
                wagaZSello = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// There is no range check, so 0m and negative amounts are stored as given.
         /// </summary>
         public decimal DomyslnaWaga
        {
            get => domyslnaWaga;
            set
            {
                // decimal equality ignores scale. Assigning 2.50m when 2.5m is stored returns
                // here, no event fires and the stored value keeps the scale of 2.5m.
                if (decimal.Equals(domyslnaWaga, value))
                    return;
                domyslnaWaga = value;
                OnPropertyChanged();
            }
        }

         public bool UstawieniaWagiV2
        {
            get => ustawieniaWagiV2;
            set
            {
                if (ustawieniaWagiV2 == value)
                    return;
                ustawieniaWagiV2 = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// Replacing Waga follows the same rules as Wymiary: the same instance is ignored, null is
         /// accepted, and inner edits are not reported here.
         /// </summary>
         public WagaSelloUstawienia Waga
        {
            get => waga;
            set
            {
                if (Equals(waga, value))
                    return;
                waga = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// Description group V1 flag. It is independent of the six description members below and
         /// of UstawieniaOpisuV2.
         /// </summary>
         public bool UstawieniaOpisuV1

        {
            get => ustawieniaOpisuV1;
            set
            {
                if (ustawieniaOpisuV1 == value)
                    return;
                ustawieniaOpisuV1 = value;
                OnPropertyChanged();
            }
        }



    /// <summary>
    /// Each description bool notifies under its own property name, so subscribers can tell which
    /// part of the description changed.
    /// </summary>
    public bool DodajSYmbolPaczkiDoOpisu
        {
            get => dodajSYmbolPaczkiDoOpisu;
            set
            {
                if (dodajSYmbolPaczkiDoOpisu == value)
                    return;
                dodajSYmbolPaczkiDoOpisu = value;
                OnPropertyChanged();
            }
        }

         public bool DodaNumerDokumentuKoncowegoDoOpisu
        {
            get => dodaNumerDokumentuKoncowegoDoOpisu;
            set
            {

                if (dodaNumerDokumentuKoncowegoDoOpisu == value)
                    return;
                dodaNumerDokumentuKoncowegoDoOpisu = value;
                OnPropertyChanged();
            }
        }

         public bool DodajNickDoOpisu
        {
            get => dodajNickDoOpisu;
            set
            {
                if (dodajNickDoOpisu == value)
                    return;
                dodajNickDoOpisu = value;
                OnPropertyChanged();
            }
        }

         public bool DodajNumerAukcjiDoOpisu
        {
            get => dodajNumerAukcjiDoOpisu;
            set
            {
                if (dodajNumerAukcjiDoOpisu == value)
                    return;
                dodajNumerAukcjiDoOpisu = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// The setter compares ordinally, which is case-sensitive and does not treat null as equal
         /// to "". Example: stored null, new "" raises the event; stored "Abc", new "abc" raises it
         /// as well.
         /// </summary>
         public string DodajStalyTekstDoOpisu
        {
            get => dodajStalyTekstDoOpisu;
            set
            {

                // Only an exact ordinal match of characters, or both values null, skips the
                // assignment.
                if (string.Equals(dodajStalyTekstDoOpisu, value, StringComparison.Ordinal))
                    return;
                dodajStalyTekstDoOpisu = value;
                OnPropertyChanged();
            }
        }

         public bool DodajTytulAukcjiDoOpisu
        {
            get => dodajTytulAukcjiDoOpisu;
            set
            {
                if (dodajTytulAukcjiDoOpisu == value)
                    return;
                dodajTytulAukcjiDoOpisu = value;
                OnPropertyChanged();
            }
        }

         public bool DodajSymboleTowaruDoOpisu
        {
            get => dodajSymboleTowaruDoOpisu;
            set
            {
                if (dodajSymboleTowaruDoOpisu == value)
                    return;
                dodajSymboleTowaruDoOpisu = value;
                OnPropertyChanged();
            }
        }

         public bool UstawieniaOpisuV2
        {
            get => ustawieniaOpisuV2;
            set
            {
                if (ustawieniaOpisuV2 == value)
                    return;
                ustawieniaOpisuV2 = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// The nested description object of the V2 side. The same instance is ignored, null is
         /// accepted, and inner edits are not reported here.
         /// </summary>
         public OpisSelloUstawienia Opis
        {
            get => opis;
            set
            {
                if (Equals(opis, value))
                    return;
                opis = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// First reference-number group. Its members match the description group one for one, but
         /// without a title flag.
         /// </summary>
         public bool UstawieniaNrRef1V1

        {
            get => ustawieniaNrRef1V1;
            set
            {
                if (ustawieniaNrRef1V1 == value)
                    return;
                ustawieniaNrRef1V1 = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// The NrRef, NrRef2 and NrRef3 members are separate fields. Changing a switch in one
         /// group leaves the same switch in the other two groups unchanged.
         /// </summary>
         public bool DodajSymbolPaczkiDoNrRef
        {
            get => dodajSymbolPaczkiDoNrRef;
            set
            {
                if (dodajSymbolPaczkiDoNrRef == value)
                    return;
                dodajSymbolPaczkiDoNrRef = value;
                OnPropertyChanged();
            }
        }

         public bool DodajNumerKoncowyDoNrRef
        {
            get => dodajNumerKoncowyDoNrRef;
            set
            {
                if (dodajNumerKoncowyDoNrRef == value)
                    return;
                dodajNumerKoncowyDoNrRef = value;
                OnPropertyChanged();
            }
        }

         public bool DodajNumerAukcjiDoNrRef
        {
            get => dodajNumerAukcjiDoNrRef;
            set
            {
                if (dodajNumerAukcjiDoNrRef == value)
                    return;
                dodajNumerAukcjiDoNrRef = value;
                OnPropertyChanged();
            }
        }

         public bool DodajNickDoNrRef
        {
            get => dodajNickDoNrRef;
            set
            {
                if (dodajNickDoNrRef == value)
                    return;
                dodajNickDoNrRef = value;
                OnPropertyChanged();
            }
        }

         public bool DodajSymboleTowaruDoNrRef
        {
            get => dodajSymboleTowaruDoNrRef;
            set
            {
                if (dodajSymboleTowaruDoNrRef == value)
                    return;
                dodajSymboleTowaruDoNrRef = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// Ordinal comparison, so case and null versus "" both count as changes.
         /// </summary>
         public string StalyTekstDoNrRef
        {
            get => stalyTekstDoNrRef;
            set
            {

                if (string.Equals(stalyTekstDoNrRef, value, StringComparison.Ordinal))
                    return;
                stalyTekstDoNrRef = value;
                OnPropertyChanged();
            }
        }

         public bool UstawieniaNrRef1V2
        {
            get => ustawieniaNrRef1V2;
            set
            {
                if (ustawieniaNrRef1V2 == value)
                    return;
                ustawieniaNrRef1V2 = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// Holds the instance created in the constructor unless it is replaced. Replacing it with
         /// null is allowed and raises the event.
         /// </summary>
         public OpisSelloUstawienia NrRef1
        {
            get => nrRef1;
            set
            {
                if (Equals(nrRef1, value))
                    return;
                nrRef1 = value;
                OnPropertyChanged();
            }
        }


         /// <summary>
         /// Second reference-number group, with members parallel to the first group.
         /// </summary>
         public bool UstawieniaNrRef2V1
        {
            get => ustawieniaNrRef2V1;
            set
            {

                if (ustawieniaNrRef2V1 == value)
                    return;
                ustawieniaNrRef2V1 = value;
                OnPropertyChanged();
            }
        }

         public bool DodajSymbolPaczkiDoNrRef2
        {
            get => dodajSymbolPaczkiDoNrRef2;
            set
            {
                if (dodajSymbolPaczkiDoNrRef2 == value)
                    return;
                dodajSymbolPaczkiDoNrRef2 = value;
                OnPropertyChanged();
            }
        }

         public bool DodajNumerKoncowyDoNrRef2
        {
            get => dodajNumerKoncowyDoNrRef2;
            set
            {
                if (dodajNumerKoncowyDoNrRef2 == value)
                    return;
                dodajNumerKoncowyDoNrRef2 = value;
                OnPropertyChanged();
            }
        }

         public bool DodajNumerAukcjiDoNrRef2
        {
            get => dodajNumerAukcjiDoNrRef2;
            set
            {
                if (dodajNumerAukcjiDoNrRef2 == value)
                    return;
                dodajNumerAukcjiDoNrRef2 = value;
                OnPropertyChanged();
            }
        }

         public bool DodajNickDoNrRef2
        {
            get => dodajNickDoNrRef2;
            set
            {
                if (dodajNickDoNrRef2 == value)
                    return;
                dodajNickDoNrRef2 = value;
                OnPropertyChanged();
            }
        }

         public bool DodajSymboleTowaruDoNrRef2
        {
            get => dodajSymboleTowaruDoNrRef2;
            set
            {
                if (dodajSymboleTowaruDoNrRef2 == value)
                    return;
                dodajSymboleTowaruDoNrRef2 = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// Ordinal comparison, as for the other free-text fields.
         /// </summary>
         public string StalyTekstDoNrRef2
        {
            get => stalyTekstDoNrRef2;
            set
            {

                if (string.Equals(stalyTekstDoNrRef2, value, StringComparison.Ordinal))
                    return;
                stalyTekstDoNrRef2 = value;
                OnPropertyChanged();
            }
        }

         public bool UstawieniaNrRef2V2
        {
            get => ustawieniaNrRef2V2;
            set
            {
                if (ustawieniaNrRef2V2 == value)
                    return;
                ustawieniaNrRef2V2 = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// The nested object of the second reference-number group. Null is accepted and inner
         /// edits are not reported here.
         /// </summary>
         public OpisSelloUstawienia NrRef2
        {
            get => nrRef2;
            set
            {
                if (Equals(nrRef2, value))
                    return;
                nrRef2 = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// Third reference-number group, with members parallel to the first two.
         /// </summary>
         public bool UstawieniaNrRef3V1

        {
            get => ustawieniaNrRef3V1;
            set
            {
                if (ustawieniaNrRef3V1 == value)
                    return;
                ustawieniaNrRef3V1 = value;
                OnPropertyChanged();
            }
        }

         public bool DodajSymbolPaczkiDoNrRef3
        {
            get => dodajSymbolPaczkiDoNrRef3;
            set
            {
                if (dodajSymbolPaczkiDoNrRef3 == value)
                    return;
                dodajSymbolPaczkiDoNrRef3 = value;
                OnPropertyChanged();
            }
        }

         public bool DodajNumerKoncowyDoNrRef3
        {
            get => dodajNumerKoncowyDoNrRef3;
            set
            {
                if (dodajNumerKoncowyDoNrRef3 == value)
                    return;
                dodajNumerKoncowyDoNrRef3 = value;
                OnPropertyChanged();
            }
        }

         public bool DodajNumerAukcjiDoNrRef3
        {
            get => dodajNumerAukcjiDoNrRef3;
            set
            {
                if (dodajNumerAukcjiDoNrRef3 == value)
                    return;
                dodajNumerAukcjiDoNrRef3 = value;
                OnPropertyChanged();
            }
        }

         public bool DodajNickDoNrRef3
        {
            get => dodajNickDoNrRef3;
            set
            {
                if (dodajNickDoNrRef3 == value)
                    return;
                dodajNickDoNrRef3 = value;
                OnPropertyChanged();
            }
        }

         public bool DodajSymboleTowaruDoNrRef3
        {
            get => dodajSymboleTowaruDoNrRef3;
            set
            {
                if (dodajSymboleTowaruDoNrRef3 == value)
                    return;
                dodajSymboleTowaruDoNrRef3 = value;
                OnPropertyChanged();
            }
        }

         public string StalyTekstDoNrRef3
        {
            get => stalyTekstDoNrRef3;
            set
            {

                // Changing only the case of a character counts as a change, because the comparison
                // is ordinal.
                if (string.Equals(stalyTekstDoNrRef3, value, StringComparison.Ordinal))
                    return;
                stalyTekstDoNrRef3 = value;
                OnPropertyChanged();
            }
        }

         public bool UstawieniaNrRef3V2
        {
            get => ustawieniaNrRef3V2;
            set
            {
                if (ustawieniaNrRef3V2 == value)
                    return;
                ustawieniaNrRef3V2 = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// The nested object of the third reference-number group. It follows the same replacement
         /// rules as NrRef1 and NrRef2.
         /// </summary>
         public OpisSelloUstawienia NrRef3
        {
            get => nrRef3;
            set
            {
                if (Equals(nrRef3, value))
                    return;
                nrRef3 = value;
                OnPropertyChanged();
            }


        }

         /// <summary>
         /// Stored exactly as given, with no trimming or upper-casing. Example: after "PL",
         /// assigning "pl" raises the event and stores "pl".
         /// </summary>
         public string DomyslnyKodKrajuOdbiorcy
        {
            get => domyslnyKodKrajuOdbiorcy;
            set
            {
                if (string.Equals(domyslnyKodKrajuOdbiorcy, value, StringComparison.Ordinal))
                    return;
                domyslnyKodKrajuOdbiorcy = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// Insurance group V1 flag. Toggling it leaves the amount and the other insurance fields
         /// unchanged.
         /// </summary>
         public bool UstawieniaUbezpieczenieV1

        {
            get => ustawieniaUbezpieczenieV1;
            set
            {
                if (ustawieniaUbezpieczenieV1 == value)
                    return;
                ustawieniaUbezpieczenieV1 = value;
                OnPropertyChanged();
            }
        }

         public bool UbezpieczenieZSello
        {
            get => ubezpieczenieZSello;
            set
            {
                if (ubezpieczenieZSello == value)
                    return;
                ubezpieczenieZSello = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// No lower bound is enforced. As with DomyslnaWaga, assigning a value that differs only
         /// in scale (100m versus 100.00m) raises no event.
         /// </summary>
         public decimal DomyslnaKwotaUbezpieczenia
        {
            get => domyslnaKwotaUbezpieczenia;
            set
            {
                if (decimal.Equals(domyslnaKwotaUbezpieczenia, value))
                    return;
                domyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// Only this flag is stored here. No amount is raised or compared inside this class.
         /// </summary>
         public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get => zwiekszajUbezpieczenieDoKwotyPobrania;
            set
            {
                if (zwiekszajUbezpieczenieDoKwotyPobrania == value)
                    return;
                zwiekszajUbezpieczenieDoKwotyPobrania = value;
                OnPropertyChanged();
            }
        }

         public bool UstawieniaUbezpieczenieV2
        {
            get => ustawieniaUbezpieczenieV2;
            set
            {
                if (ustawieniaUbezpieczenieV2 == value)
                    return;
                ustawieniaUbezpieczenieV2 = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// The nested insurance object. The same instance is ignored, null is accepted, and
         /// changes inside it are not reported through this class.
         /// </summary>
         public UbezpieczenieSelloUstawienia Ubezpieczenie
        {
            get => ubezpieczenie;
            set
            {
                if (Equals(ubezpieczenie, value))
                    return;
                ubezpieczenie = value;
                OnPropertyChanged();
            }
        }


         /// <summary>
         /// Enum values compare with ==. A value cast from an int that no enum member defines is
         /// still stored and reported.
         /// </summary>
         public OdbiorWlasny OdbiorWlasny
        {
            get => odbiorWlasny;
            set
            {
                if (odbiorWlasny == value)
                    return;
                odbiorWlasny = value;
                OnPropertyChanged();
            }
        }

        /// <value>
        /// Przesyłka do rąk własnych
        /// </value>
         public bool DoRakWlasnych
        {
            // Same compare-then-notify pattern as the other bool properties.
            get => doRakWlasnych;
            set
            {
                if (doRakWlasnych == value)
                    return;
                doRakWlasnych = value;
                OnPropertyChanged();
            }
        }

        /// <value>
        /// Zwrot dokumentów lub dokumenty
        /// </value>
         public bool ZwrotDokumentow
        {
            // Same compare-then-notify pattern as the other bool properties.
            get => zwrotDokumentow;
            set
            {
                if (zwrotDokumentow == value)
                    return;
                zwrotDokumentow = value;
                OnPropertyChanged();
            }
        }

        /// <value>
        /// Doręczenie do osoby fizycznej
        /// </value>
         public bool DoreczenieDoOsobyFizycznej
        {
            get => doreczenieDoOsobyFizycznej;
            set
            {
                if (doreczenieDoOsobyFizycznej == value)
                    return;
                doreczenieDoOsobyFizycznej = value;
                OnPropertyChanged();
            }
        }


    /// <value>
    /// Paczka Dox
    /// </value>
    public bool PaczkaDox
    {
      // Same compare-then-notify pattern as the other bool properties.
      get => paczkaDox;
      set
      {
        if (paczkaDox == value)
          return;
        paczkaDox = value;
        OnPropertyChanged();
      }
    }

         /// <summary>
         /// A plain flag with no link to the other service flags; setting it clears or sets nothing
         /// else.
         /// </summary>
         public bool UslugaWniesienia
        {
            get => uslugaWniesienia;
            set
            {
                if (uslugaWniesienia == value)
                    return;
                uslugaWniesienia = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// A plain flag that starts false. This class does not read it anywhere.
         /// </summary>
         public bool DanePodpaczekZDefinicji
        {
            get => danePodpaczekZDefinicji;
            set
            {
                if (danePodpaczekZDefinicji == value)
                    return;
                danePodpaczekZDefinicji = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// This instance method returns the shared constant, so every instance reports the same
        /// file name.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #region DELEGACJE ZDARZEN

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field behind the
        /// event, so runtime serialization of a [Serializable] instance skips the subscribers.
        /// After that kind of deserialization the event has no subscribers until they attach again.
        /// </summary>
        [field: NonSerialized()] public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName makes the compiler pass the calling property's name, so the setters
        /// call this without an argument and renaming a property keeps its notifications correct.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string nazwaWlasnosci = "")
        {
            // The delegate is copied to a local first, so a subscriber detaching on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            // With no subscribers the call is skipped. A new PropertyChangedEventArgs is created
            // only when someone is listening.
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(nazwaWlasnosci));
        }
        #endregion
    }
}
