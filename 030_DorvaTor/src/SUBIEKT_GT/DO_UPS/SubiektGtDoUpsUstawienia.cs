/*
 * Holds the options for building UPS shipments from documents. These cover address checking,
 * service and packaging codes, weight, parcel size, declared value, description text, which
 * document numbers go into the REF1 and REF2 reference fields, and shortening of the recipient
 * surname. Each option is a property whose setter stores the value and raises PropertyChanged only
 * when the value actually changes. Bound views can therefore react to edits without receiving
 * repeated notifications. The whole object is loaded with Odczytaj and written back with Zapisz
 * under one fixed file name. Edits made through the setters stay in memory until Zapisz is called.
 */
using System;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.ComponentModel;
using DorvaTor.Model.COMON;

namespace DorvaTor.SUBIEKT_GT.DO_UPS
{
    /// <summary>
    /// Marked serializable so the settings object can be written to and read from the settings
    /// file. The event's backing field is excluded below so that subscribers are not written out
    /// with the values.
    /// </summary>
    [System.Serializable]
    public class SubiektGtDoUpsUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Sets the starting values for a fresh instance, used when nothing can be read back from
        /// the file. Any field not assigned here keeps its type default: false for flags, zero for
        /// sizes, weights and values, and null for StalyOpis. Each assignment goes through the
        /// property setter, but no handler can be attached yet, so no PropertyChanged is raised
        /// during construction.
        /// </summary>
        public SubiektGtDoUpsUstawienia()
        {
            this.DomyslnaFormaPobrania = FormaZwrotuPobraniaUps.Cash;
            this.WagaZDokumentu = true;

            // Only REF1 gets the document number by default. The other REF1 flags, and every REF2
            // flag, start false.
            this.DodajNumerDokumentuDoRef1 = true;

            this.CzyDomyslnaUsluga = true;
            // Both codes are stored as text rather than numbers, so leading zeros as in "02" are
            // preserved. The setters later accept any string, including null or an empty string.
            this.DomyslnyKodUslugi = "11";
            this.DomyslnyKodOpakowania = "02";


        }

        /// <summary>
        /// Nazwa pliku w którym trzymane jest ustawienie aplikacji.
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_gt_ups_ustawienia.xml";

        /// <summary>
        /// Central point through which every setter reports a change. It is protected, so a derived
        /// class can raise the same event for its own properties. The argument object comes from
        /// ArgumentyZmian, so no new event-args instance is built per change.
        /// </summary>
        protected void OnRaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler list is copied to a local first. If the last subscriber detaches on
            // another thread between the null check and the call, the invocation then uses the
            // copy instead of throwing on a null delegate.
            var raisePropertyChanged = this.PropertyChanged;
            if (raisePropertyChanged != null)
            {
                raisePropertyChanged(this, eventArgs);
            }
        }

        /// <summary>
        /// Wyłącza walidację poprawności adresu.
        /// </summary>
        public bool WylaczajWalidacjeAdresu
        {
            get { return this.wylaczajWalidacjeAdresu; }
            // Every setter in this class follows the same order: compare, return early if equal,
            // store, then notify. Storing before notifying means a handler that reads the property
            // already sees the new value.
            set
            {
                // Assigning the value the property already holds returns here, so repeated
                // assignments, such as a binding writing back the same value, raise no event.
                if (this.wylaczajWalidacjeAdresu == value)
                    return;
                this.wylaczajWalidacjeAdresu = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.WylaczajWalidacjeAdresu);
            }
        }
        /// <summary>
        /// Left false by the constructor, so address validation stays switched on unless this is
        /// changed.
        /// </summary>
        private bool wylaczajWalidacjeAdresu;

        /// <summary>
        /// Czy ustawiac domyślne usługi
        /// </summary>
        public bool CzyDomyslnaUsluga
        {
            get { return this.czyDomyslnaUsluga; }
            set
            {
                if (this.czyDomyslnaUsluga == value)
                    return;
                this.czyDomyslnaUsluga = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.CzyDomyslnaUsluga);
            }
        }
        private bool czyDomyslnaUsluga;

        /// <summary>
        /// Domyślny kod usługi
        /// </summary>
        public string DomyslnyKodUslugi
        {
            get { return this.domyslnyKodUslugi; }
            set
            {
                // The comparison is ordinal, so it is case-sensitive and culture-independent.
                // Changing "11" to "11" raises nothing, while changing null to "" counts as a
                // change and does raise the event.
                if (string.Equals(this.domyslnyKodUslugi, value, StringComparison.Ordinal))
                    return;
                this.domyslnyKodUslugi = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DomyslnyKodUslugi);
            }
        }
        /// <summary>
        /// Set to "11" by the constructor and used only when CzyDomyslnaUsluga is relevant to the
        /// caller. This class does not link the two.
        /// </summary>
        private string domyslnyKodUslugi;

        /// <summary>
        /// Określa domyślna usługę dla danego kraju
        /// </summary>
        public bool CzyDomyslnaUslugaDlaKraju
        {
            get { return this.czyDomyslnaUslugaDlaKraju; }
            set
            {
                if (this.czyDomyslnaUslugaDlaKraju == value)
                    return;
                this.czyDomyslnaUslugaDlaKraju = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.CzyDomyslnaUslugaDlaKraju);
            }
        }
        /// <summary>
        /// Starts false, since the constructor does not set it. It is independent of
        /// CzyDomyslnaUsluga, and both flags can be true at the same time.
        /// </summary>
        private bool czyDomyslnaUslugaDlaKraju;

        /// <summary>
        /// Domyślna forma zwrotu dla pobrania
        /// </summary>
        public FormaZwrotuPobraniaUps DomyslnaFormaPobrania
        {
            get { return this.domyslnaFormaPobrania; }
            set
            {
                // Enum values are compared by their underlying number. An assignment of the same
                // member, including one read back from the file, raises no event.
                if (this.domyslnaFormaPobrania == value)
                    return;
                this.domyslnaFormaPobrania = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DomyslnaFormaPobrania);
            }
        }
        /// <summary>
        /// The field's own default would be the enum member with value zero. The constructor
        /// replaces it with Cash.
        /// </summary>
        private FormaZwrotuPobraniaUps domyslnaFormaPobrania;

        /// <summary>
        /// Zaznaczaj w programie konieczność zwrotu dokumentu
        /// </summary>
        public bool ZaznaczajZwrotDokumentow
        {
            get { return this.zaznaczajZwrotDokumentow; }
            set
            {
                if (this.zaznaczajZwrotDokumentow == value)
                    return;
                this.zaznaczajZwrotDokumentow = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.ZaznaczajZwrotDokumentow);
            }
        }
        private bool zaznaczajZwrotDokumentow;

        /// <summary>
        /// Zaznaczaj w programie konieczność doreczenia przesyłki w sobote
        /// </summary>
        public bool ZaznaczajDoreczenieWSobote
        {
            get { return this.zaznaczajDoreczenieWSobote; }
            set
            {
                if (this.zaznaczajDoreczenieWSobote == value)
                    return;
                this.zaznaczajDoreczenieWSobote = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.ZaznaczajDoreczenieWSobote);
            }
        }
        private bool zaznaczajDoreczenieWSobote;

        /// <summary>
        /// Włącza pobieranie wagi z dokumentu
        /// </summary>
        public bool WagaZDokumentu
        {
            get { return this.wagaZDokumentu; }
            set
            {
                if (this.wagaZDokumentu == value)
                    return;
                this.wagaZDokumentu = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.WagaZDokumentu);
            }
        }
        /// <summary>
        /// Starts true, so the weight is taken from the document unless the user switches this off.
        /// This flag and WstawiajWageDomyslna are stored independently.
        /// </summary>
        private bool wagaZDokumentu;

        /// <summary>
        /// Gdy jest zaznaczone ustawiane jest domyślna waga
        /// </summary>
        public bool WstawiajWageDomyslna
        {
            get { return this.wstawiajWageDomyslna; }
            set
            {
                if (this.wstawiajWageDomyslna == value)
                    return;
                this.wstawiajWageDomyslna = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.WstawiajWageDomyslna);
            }
        }
        private bool wstawiajWageDomyslna;

        /// <summary>
        /// Wartość domyślnej wagi
        /// </summary>
        public decimal WagaDomyslna
        {
            get { return this.wagaDomyslna; }
            set
            {
                // Decimal equality ignores scale. For example, if WagaDomyslna holds 1.0 and 1.00
                // is assigned, the values compare equal: the setter returns, the stored value
                // keeps its 1.0 form, and no event is raised.
                if (this.wagaDomyslna == value)
                    return;
                this.wagaDomyslna = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.WagaDomyslna);
            }
        }
        /// <summary>
        /// Starts at zero. The setter enforces no range, so negative weights are stored as given.
        /// </summary>
        private decimal wagaDomyslna;

        /// <summary>
        /// Domyślny kod opakowania
        /// </summary>
        public string DomyslnyKodOpakowania
        {
            get { return this.domyslnyKodOpakowania; }
            set
            {
                if (string.Equals(this.domyslnyKodOpakowania, value, StringComparison.Ordinal))
                    return;
                this.domyslnyKodOpakowania = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DomyslnyKodOpakowania);
            }
        }
        private string domyslnyKodOpakowania;

        /// <summary>
        /// Domyślna długość paczki
        /// </summary>
        public int DomyslnaDlugosc
        {
            get { return this.domyslnaDlugosc; }
            set
            {
                // The three parcel dimensions are plain integers with no bounds check. Zero, the
                // starting value, and negative numbers are all accepted and reported like any
                // other change.
                if (this.domyslnaDlugosc == value)
                    return;
                this.domyslnaDlugosc = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DomyslnaDlugosc);
            }
        }
        private int domyslnaDlugosc;

        /// <summary>
        /// Domyślna szerokość paczki
        /// </summary>
        public int DomyslnaSzerokosc
        {
            get { return this.domyslnaSzerokosc; }
            set
            {
                if (this.domyslnaSzerokosc == value)
                    return;
                this.domyslnaSzerokosc = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DomyslnaSzerokosc);
            }
        }
        private int domyslnaSzerokosc;

        /// <summary>
        /// Domyślna wysokość paczki
        /// </summary>
        public int DomyslnaWysokosc
        {
            get { return this.domyslnaWysokosc; }
            set
            {
                if (this.domyslnaWysokosc == value)
                    return;
                this.domyslnaWysokosc = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DomyslnaWysokosc);
            }
        }
        private int domyslnaWysokosc;

        /// <summary>
        /// Określa czy wartość towaru ozgłoszonego do odprawy ma wynikać z wartości dokumentu
        /// </summary>
        public bool UstawWartoscZDokumentu
        {
            get { return this.ustawWartoscZDokumentu; }
            set
            {
                if (this.ustawWartoscZDokumentu == value)
                    return;
                this.ustawWartoscZDokumentu = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.UstawWartoscZDokumentu);
            }
        }
        /// <summary>
        /// Starts false. Like the pairs around it, this flag and UstawDomyslnaWartosc are not kept
        /// mutually exclusive by this class.
        /// </summary>
        private bool ustawWartoscZDokumentu;

        /// <summary>
        /// Określa czy zostanie ustawiona domyślna wartość
        /// </summary>
        public bool UstawDomyslnaWartosc
        {
            get { return this.ustawDomyslnaWartosc; }
            set
            {
                if (this.ustawDomyslnaWartosc == value)
                    return;
                this.ustawDomyslnaWartosc = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.UstawDomyslnaWartosc);
            }
        }
        private bool ustawDomyslnaWartosc;

        /// <summary>
        /// Określa wartość domyślną
        /// </summary>
        public decimal DomyslnaWartosc
        {
            get { return this.domyslnaWartosc; }
            set
            {
                // Follows the same decimal rule as WagaDomyslna: 5 and 5.00 count as equal, so no
                // notification is raised between them.
                if (this.domyslnaWartosc == value)
                    return;
                this.domyslnaWartosc = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DomyslnaWartosc);
            }
        }
        private decimal domyslnaWartosc;

        /// <summary>
        /// Stały opis dodawany do opisu przesyłki
        /// </summary>
        public string StalyOpis
        {
            get { return this.staly_opis; }
            set
            {
                // StalyOpis starts as null rather than an empty string. Setting it to "" is
                // therefore reported as a change.
                if (string.Equals(this.staly_opis, value, StringComparison.Ordinal))
                    return;
                this.staly_opis = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.StalyOpis);
            }
        }
        private string staly_opis;

        /// <summary>
        /// Określa czy dodać na końcu opisu towaru numer dokumentu
        /// </summary>
        public bool DodajNumerDokumentuDoOpisu
        {
            get { return this.dodajNumerDokumentuDoOpisu; }
            set
            {
                if (this.dodajNumerDokumentuDoOpisu == value)
                    return;
                this.dodajNumerDokumentuDoOpisu = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DodajNumerDokumentuDoOpisu);
            }
        }
        /// <summary>
        /// The four description flags below are separate booleans. Any combination, including all
        /// four or none, can be stored.
        /// </summary>
        private bool dodajNumerDokumentuDoOpisu;

        /// <summary>
        /// Określa czy dodać na końcu opisu towaru numer źródłowy dokumentu
        /// </summary>
        public bool DodajNumerZrodlowyDoOpisu
        {
            get { return this.dodajNumerZrodlowyDoOpis; }
            set
            {
                // This field is named without the final letter of its property. The notification
                // still uses the argument named after the property, DodajNumerZrodlowyDoOpisu.
                if (this.dodajNumerZrodlowyDoOpis == value)
                    return;
                this.dodajNumerZrodlowyDoOpis = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DodajNumerZrodlowyDoOpisu);
            }
        }
        private bool dodajNumerZrodlowyDoOpis;

        /// <summary>
        /// Określa czy dodać na końcu opisu towaru numer końcowy / ostateczny dokumentu
        /// </summary>
        public bool DodajNumerKoncowyDoOpis
        {
            get { return this.dodajNumerKoncowyDoOpis; }
            set
            {
                if (this.dodajNumerKoncowyDoOpis == value)
                    return;
                this.dodajNumerKoncowyDoOpis = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DodajNumerKoncowyDoOpis);
            }
        }
        private bool dodajNumerKoncowyDoOpis;

        /// <summary>
        /// Określa czy dodać na końcu opisu towaru numer evenetualnego oryginału
        /// </summary>
        public bool DodajNumerOryginaluDoOpisu
        {
            get { return this.dodajNumerOryginaluDoOpisu; }
            set
            {
                if (this.dodajNumerOryginaluDoOpisu == value)
                    return;
                this.dodajNumerOryginaluDoOpisu = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DodajNumerOryginaluDoOpisu);
            }
        }
        private bool dodajNumerOryginaluDoOpisu;

        /// <summary>
        /// Określa czy dodać do zawartości pola UPS/REF1 numer dokumentu
        /// </summary>
        public bool DodajNumerDokumentuDoRef1
        {
            get { return this.dodajNumerDokumentuDoRef1; }
            set
            {
                if (this.dodajNumerDokumentuDoRef1 == value)
                    return;
                this.dodajNumerDokumentuDoRef1 = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DodajNumerDokumentuDoRef1);
            }
        }
        /// <summary>
        /// The only reference-field flag that starts true, set by the constructor. A fresh instance
        /// therefore puts just the document number into REF1.
        /// </summary>
        private bool dodajNumerDokumentuDoRef1;

        /// <summary>
        /// Określa czy dodać do zawartości pola UPS/REF1 numer zródłowy dokumentu
        /// </summary>
        public bool DodajNumerZrodlowyDoRef1
        {
            get { return this.dodajNumerZrodlowyDoRef1; }
            set
            {
                if (this.dodajNumerZrodlowyDoRef1 == value)
                    return;
                this.dodajNumerZrodlowyDoRef1 = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DodajNumerZrodlowyDoRef1);
            }
        }
        private bool dodajNumerZrodlowyDoRef1;

        /// <summary>
        /// Określa czy dodać do zawartości pola UPS/REF1 numer końcowy / ostateczny dokumentu
        /// </summary>
        public bool DodajNumerKoncowyDoRef1
        {
            get { return this.dodajNumerKoncowyDoRef1; }
            set
            {
                if (this.dodajNumerKoncowyDoRef1 == value)
                    return;
                this.dodajNumerKoncowyDoRef1 = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DodajNumerKoncowyDoRef1);
            }
        }
        private bool dodajNumerKoncowyDoRef1;

        /// <summary>
        /// Określa czy dodać do zawartości pola UPS/REF1 numer ewentualnego oryginału
        /// </summary>
        public bool DodajNumerOryginaluDoRef1
        {
            get { return this.dodajNumerOryginaluDoRef1; }
            set
            {
                if (this.dodajNumerOryginaluDoRef1 == value)
                    return;
                this.dodajNumerOryginaluDoRef1 = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DodajNumerOryginaluDoRef1);
            }
        }
        private bool dodajNumerOryginaluDoRef1;

        /// <summary>
        /// Określa czy dodać do zawartości pola UPS/REF2 numer dokumentu
        /// </summary>
        public bool DodajNumerDokumentuDoRef2
        {
            get { return this.dodajNumerDokumentuDoRef2; }
            set
            {
                if (this.dodajNumerDokumentuDoRef2 == value)
                    return;
                this.dodajNumerDokumentuDoRef2 = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DodajNumerDokumentuDoRef2);
            }
        }
        /// <summary>
        /// The REF2 flags mirror the REF1 set one for one. Each starts false and is stored and
        /// notified independently.
        /// </summary>
        private bool dodajNumerDokumentuDoRef2;

        /// <summary>
        /// Określa czy dodać do zawartości pola UPS/REF2 numer zródłowy dokumentu
        /// </summary>
        public bool DodajNumerZrodlowyDoRef2
        {
            get { return this.dodajNumerZrodlowyDoRef2; }
            set
            {
                if (this.dodajNumerZrodlowyDoRef2 == value)
                    return;
                this.dodajNumerZrodlowyDoRef2 = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DodajNumerZrodlowyDoRef2);
            }
        }
        private bool dodajNumerZrodlowyDoRef2;

        /// <summary>
        /// Określa czy dodać do zawartości pola UPS/REF2 numer końcowy / ostateczny dokumentu
        /// </summary>
        public bool DodajNumerKoncowyDoRef2
        {
            get { return this.dodajNumerKoncowyDoRef2; }
            set
            {
                if (this.dodajNumerKoncowyDoRef2 == value)
                    return;
                this.dodajNumerKoncowyDoRef2 = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DodajNumerKoncowyDoRef2);
            }
        }
        private bool dodajNumerKoncowyDoRef2;

        /// <summary>
        /// Określa czy dodać do zawartości pola UPS/REF2 numer ewentualnego oryginału
        /// </summary>
        public bool DodajNumerOryginaluDoRef2
        {
            get { return this.dodajNumerOryginaluDoRef2; }
            set
            {
                if (this.dodajNumerOryginaluDoRef2 == value)
                    return;
                this.dodajNumerOryginaluDoRef2 = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.DodajNumerOryginaluDoRef2);
            }
        }
        private bool dodajNumerOryginaluDoRef2;

        /// <summary>
        /// Określa czy przepisać zawartość pola Nazwa do pola Nazwisko Odbiorcy
        /// </summary>
        public bool PrzepisujZawartoscPolaNazwaDoPolaNazwisko
        {
            get { return this.przepisujZawartoscPolaNazwaDoPolaNazwisko; }
            set
            {
                if (this.przepisujZawartoscPolaNazwaDoPolaNazwisko == value)
                    return;
                this.przepisujZawartoscPolaNazwaDoPolaNazwisko = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.PrzepisujZawartoscPolaNazwaDoPolaNazwisko);
            }
        }
        /// <summary>
        /// Starts false, so the Nazwa content is not copied into the surname field unless enabled.
        /// </summary>
        private bool przepisujZawartoscPolaNazwaDoPolaNazwisko;

        /// <summary>
        /// Określa czy automatycznie skracać zawartość pola nazwisko
        /// </summary>
        public bool SkracajZawartoscPolaNazwisko
        {
            get { return this.skracajZawartoscPolaNazwisko; }
            set
            {
                if (this.skracajZawartoscPolaNazwisko == value)
                    return;
                this.skracajZawartoscPolaNazwisko = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.SkracajZawartoscPolaNazwisko);
            }
        }
        /// <summary>
        /// Turning this on does not check the length value below. Both settings are stored as given
        /// and are left for whoever reads them to combine.
        /// </summary>
        private bool skracajZawartoscPolaNazwisko;

        /// <summary>
        /// Określa ilość znaków do jakich skracana jest zawartość pola nazwisko odbiorcy
        /// </summary>
        public int SkracajZawartoscPolaNazwiskoIloscZnakow
        {
            get { return this.skracajZawartoscPolaNazwiskoIloscZnakow; }
            set
            {
                // The length limit accepts any int, including its starting value of zero and
                // negative numbers.
                if (this.skracajZawartoscPolaNazwiskoIloscZnakow == value)
                    return;
                this.skracajZawartoscPolaNazwiskoIloscZnakow = value;
                this.OnRaisePropertyChanged(ArgumentyZmian.SkracajZawartoscPolaNazwiskoIloscZnakow);
            }
        }
        private int skracajZawartoscPolaNazwiskoIloscZnakow;

        /// <summary>
        /// Powoduje odczytanie konfiguracji aplikacji z pliku.       
        /// Gdy plik nie istnieje, tworzona jest nowa instancja i ustawiane są domyślne wartości properties.
        /// </summary>
        public static SubiektGtDoUpsUstawienia Odczytaj()
        {
            // Reads the fixed file from the settings location. If the deserializer yields null, a
            // new instance is returned that carries the constructor defaults. Callers therefore
            // always receive a non-null object, as long as the read call itself does not throw.
            return Serializacja.DeSerializeObject<SubiektGtDoUpsUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektGtDoUpsUstawienia();
        }

        public void Zapisz()
        {
            // Writes the current state of this instance over the same file that Odczytaj reads.
            // The event's backing field is excluded, so only the option values are written, not
            // attached handlers.
            Serializacja.SerializeObject<SubiektGtDoUpsUstawienia>(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The field: target applies NonSerialized to the event's compiler-generated delegate
        /// field. Handlers such as bound views therefore are not written into the settings file.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
