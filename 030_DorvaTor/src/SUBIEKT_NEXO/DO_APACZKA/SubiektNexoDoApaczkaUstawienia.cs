/*
 * Holds a flat set of defaults and switches (texts, flags, decimal sizes and values, one enum) and
 * stores them in a settings file. Each property setter first compares the new value with its
 * backing field. Only a real change updates the field and raises PropertyChanged, so bound views
 * refresh and repeated equal assignments stay silent. Odczytaj loads a saved instance, or falls
 * back to a new one holding the constructor defaults, and Zapisz writes the current instance back
 * to the same file. Subscribers are held in a field excluded from serialization, so saving stores
 * values and never the listeners.
 */
using DorvaTor.Model.APACZKA.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO.DO_APACZKA
{

    /// <summary>
    /// The class-level Serializable marker works together with the NonSerialized marker on the
    /// handler field below. A formatter that honors these attributes therefore stores the setting
    /// values but not the event subscribers.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoApaczkaUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj and Zapisz share this one file name, so they always read and write the same
        /// file. If the name changes, a previously saved file is no longer found by Odczytaj.
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_nexo_apaczka_ustawienia.xml";
        /// <summary>
        /// Each backing field is written only through its property setter, including in the
        /// constructor, so every change goes through the equality check and the notification.
        /// Fields not set in the constructor keep the runtime defaults: null for strings, false for
        /// flags, 0m for decimals and the zero value for the enum.
        /// </summary>
        private string domyślnaOsobaKontaktowa;
        private string godzinaOdbioruOd;
        private string godzinaOdbioruDo;
        /// <summary>
        /// WagaZDokumentu and WstawiajWageDomyslna are independent flags. Nothing in this class
        /// keeps them mutually exclusive, so both can be true at once, and any choice between them
        /// is made by the code that reads them.
        /// </summary>
        private bool wagaZDokumentu;
        private bool wstawiajWageDomyslna;
        private decimal domyslnaWaga;
        private TypPaczkiApaczka domyslnyTypPaczki;
        private decimal domyslnaDlugosc;
        private decimal domyslnaSzerokosc;
        private decimal domyslnaWysokosc;
        private bool zaznaczDuzaPaczka;
        private bool zaznaczNietypowaPaczka;
        /// <summary>
        /// WstawWartoscZDokumentu and WstawDomyslnaWartosc are likewise two separate flags with no
        /// rule linking them here. The constructor turns on only the first.
        /// </summary>
        private bool wstawWartoscZDokumentu;
        private bool wstawDomyslnaWartosc;
        private decimal domyslnaWartoscPaczki;
        private string numerRachunkuBankowego;
        private bool zaznaczZwrodDokumentow;
        private bool zaznaczDoreczenieDoOsPrywatnej;
        private bool dostawaWSobote;
        private bool dostarczenieWlasne;
        private bool podpisOsobyDoroslej;
        private bool dodajNumerDokumentuDoNrRef;
        private string stalyOpisZawartosci;
        private bool dodajNumerDokumentuDoOpisu;
        private bool nadanieWPaczkomacie;
        private string domyslnyPaczkomatNadawczy;
        private decimal domyslnaDlugoscPaczkomaty;
        private decimal domyslnaSzerokoscPaczkomaty;
        private decimal domyslnaWysokoscPaczkomaty;
        private bool symbolPaczkomatuZUwag;
        private string symbolPaczkomatuZUwagRegex;
        private bool symbolPaczkomatuZNazwy;
        private string symbolPaczkomatuZNazwyDoUsuniecia;

        /// <summary>
        /// The constructor turns on five flags by assigning through the properties. Because no
        /// handler can be subscribed yet, the events raised here reach nobody. Odczytaj also uses
        /// this constructor as its fallback, so these five true values are what a missing or
        /// unreadable save produces.
        /// </summary>
        public SubiektNexoDoApaczkaUstawienia()
        {
            this.WagaZDokumentu = true;
            this.WstawWartoscZDokumentu = true;
            this.DodajNumerDokumentuDoOpisu = true;
            this.DodajNumerDokumentuDoNrRef = true;
            this.NadanieWPaczkomacie = true;
        }

        /// <summary>
        /// Every string setter in this class follows the same pattern. An ordinal comparison means
        /// "abc" replacing "ABC" counts as a change and raises the event. Assigning null over null
        /// is silent, but null replaced by "" raises the event, because ordinal String.Equals
        /// treats null and "" as different.
        /// </summary>
        public string DomyślnaOsobaKontaktowa
        {
            get { return this.domyślnaOsobaKontaktowa; }
            set
            {
                if (String.Equals(this.domyślnaOsobaKontaktowa, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.domyślnaOsobaKontaktowa = value;
                // nameof on the fully qualified member yields only the final identifier,
                // "DomyślnaOsobaKontaktowa". Listeners must match on that exact name, including
                // its accented letter.
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.DomyślnaOsobaKontaktowa)));
            }
        }

        /// <summary>
        /// The pickup window bounds are free text with no format or ordering check. For example,
        /// "16:00" for this property and "08:00" for GodzinaOdbioruDo are both accepted.
        /// </summary>
        public string GodzinaOdbioruOd
        {
            get { return this.godzinaOdbioruOd; }
            set
            {
                if (String.Equals(this.godzinaOdbioruOd, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.godzinaOdbioruOd = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.GodzinaOdbioruOd)));
            }
        }

        public string GodzinaOdbioruDo
        {
            get { return this.godzinaOdbioruDo; }
            set
            {
                if (String.Equals(this.godzinaOdbioruDo, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.godzinaOdbioruDo = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.GodzinaOdbioruDo)));
            }
        }

        /// <summary>
        /// The bool setters raise the event only on a real transition, false to true or true to
        /// false. Setting the same value twice produces one notification at most.
        /// </summary>
        public bool WagaZDokumentu
        {
            get { return this.wagaZDokumentu; }
            set
            {
                if (this.wagaZDokumentu == value)
                {
                    return;
                }

                this.wagaZDokumentu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.WagaZDokumentu)));
            }
        }

        public bool WstawiajWageDomyslna
        {
            get { return this.wstawiajWageDomyslna; }
            set
            {
                if (this.wstawiajWageDomyslna == value)
                {
                    return;
                }

                this.wstawiajWageDomyslna = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.WstawiajWageDomyslna)));
            }
        }

        /// <summary>
        /// Decimal.Equals compares numeric value and ignores scale. If the field holds 1.0m,
        /// assigning 1.00m is treated as no change: no event fires and the stored value keeps the
        /// scale 1.0m. No range check is made, so zero or negative weights are accepted.
        /// </summary>
        public decimal DomyslnaWaga
        {
            get { return this.domyslnaWaga; }
            set
            {
                if (Decimal.Equals(this.domyslnaWaga, value))
                {
                    return;
                }

                this.domyslnaWaga = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.DomyslnaWaga)));
            }
        }

        /// <summary>
        /// Enum equality compares the underlying numbers. An integer cast to TypPaczkiApaczka that
        /// matches no named member is still stored and announced.
        /// </summary>
        public TypPaczkiApaczka DomyslnyTypPaczki
        {
            get { return this.domyslnyTypPaczki; }
            set
            {
                if (this.domyslnyTypPaczki == value)
                {
                    return;
                }

                this.domyslnyTypPaczki = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.DomyslnyTypPaczki)));
            }
        }

        /// <summary>
        /// This is the first of three default dimensions, all stored as plain decimals with no
        /// unit, range or consistency check. A zero means the value was never set or was set to
        /// zero; the two cases cannot be told apart.
        /// </summary>
        public decimal DomyslnaDlugosc
        {
            get { return this.domyslnaDlugosc; }
            set
            {
                if (Decimal.Equals(this.domyslnaDlugosc, value))
                {
                    return;
                }

                this.domyslnaDlugosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.DomyslnaDlugosc)));
            }
        }

        public decimal DomyslnaSzerokosc
        {
            get { return this.domyslnaSzerokosc; }
            set
            {
                if (Decimal.Equals(this.domyslnaSzerokosc, value))
                {
                    return;
                }

                this.domyslnaSzerokosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.DomyslnaSzerokosc)));
            }
        }

        public decimal DomyslnaWysokosc
        {
            get { return this.domyslnaWysokosc; }
            set
            {
                if (Decimal.Equals(this.domyslnaWysokosc, value))
                {
                    return;
                }

                this.domyslnaWysokosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.DomyslnaWysokosc)));
            }
        }

        /// <summary>
        /// This flag and ZaznaczNietypowaPaczka below are stored independently, and nothing here
        /// ties them to the dimension values.
        /// </summary>
        public bool ZaznaczDuzaPaczka
        {
            get { return this.zaznaczDuzaPaczka; }
            set
            {
                if (this.zaznaczDuzaPaczka == value)
                {
                    return;
                }

                this.zaznaczDuzaPaczka = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.ZaznaczDuzaPaczka)));
            }
        }

        public bool ZaznaczNietypowaPaczka
        {
            get { return this.zaznaczNietypowaPaczka; }
            set
            {
                if (this.zaznaczNietypowaPaczka == value)
                {
                    return;
                }

                this.zaznaczNietypowaPaczka = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.ZaznaczNietypowaPaczka)));
            }
        }

        public bool WstawWartoscZDokumentu
        {
            get { return this.wstawWartoscZDokumentu; }
            set
            {
                if (this.wstawWartoscZDokumentu == value)
                {
                    return;
                }

                this.wstawWartoscZDokumentu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.WstawWartoscZDokumentu)));
            }
        }

        public bool WstawDomyslnaWartosc
        {
            get { return this.wstawDomyslnaWartosc; }
            set
            {
                if (this.wstawDomyslnaWartosc == value)
                {
                    return;
                }

                this.wstawDomyslnaWartosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.WstawDomyslnaWartosc)));
            }
        }

        /// <summary>
        /// DomyslnaWartoscPaczki follows the same decimal pattern as DomyslnaWaga. A scale-only
        /// change such as 50m to 50.00m is silent and leaves the stored value unchanged.
        /// </summary>
        public decimal DomyslnaWartoscPaczki
        {
            get { return this.domyslnaWartoscPaczki; }
            set
            {
                if (Decimal.Equals(this.domyslnaWartoscPaczki, value))
                {
                    return;
                }

                this.domyslnaWartoscPaczki = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.DomyslnaWartoscPaczki)));
            }
        }

        /// <summary>
        /// The account number is stored exactly as typed, with no trimming or normalizing. "12 34"
        /// and "1234" are therefore different values and each raises the event.
        /// </summary>
        public string NumerRachunkuBankowego
        {
            get { return this.numerRachunkuBankowego; }
            set
            {
                if (String.Equals(this.numerRachunkuBankowego, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.numerRachunkuBankowego = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.NumerRachunkuBankowego)));
            }
        }

        /// <summary>
        /// The delivery and service flags from here through PodpisOsobyDoroslej all start as false.
        /// They change only when assigned or loaded from the saved file.
        /// </summary>
        public bool ZaznaczZwrodDokumentow
        {
            get { return this.zaznaczZwrodDokumentow; }
            set
            {
                if (this.zaznaczZwrodDokumentow == value)
                {
                    return;
                }

                this.zaznaczZwrodDokumentow = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.ZaznaczZwrodDokumentow)));
            }
        }

        public bool ZaznaczDoreczenieDoOsPrywatnej
        {
            get { return this.zaznaczDoreczenieDoOsPrywatnej; }
            set
            {
                if (this.zaznaczDoreczenieDoOsPrywatnej == value)
                {
                    return;
                }

                this.zaznaczDoreczenieDoOsPrywatnej = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.ZaznaczDoreczenieDoOsPrywatnej)));
            }
        }

        public bool DostawaWSobote
        {
            get { return this.dostawaWSobote; }
            set
            {
                if (this.dostawaWSobote == value)
                {
                    return;
                }

                this.dostawaWSobote = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.DostawaWSobote)));
            }
        }

        public bool DostarczenieWlasne
        {
            get { return this.dostarczenieWlasne; }
            set
            {
                if (this.dostarczenieWlasne == value)
                {
                    return;
                }

                this.dostarczenieWlasne = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.DostarczenieWlasne)));
            }
        }

        public bool PodpisOsobyDoroslej
        {
            get { return this.podpisOsobyDoroslej; }
            set
            {
                if (this.podpisOsobyDoroslej == value)
                {
                    return;
                }

                this.podpisOsobyDoroslej = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.PodpisOsobyDoroslej)));
            }
        }

        /// <summary>
        /// This flag starts as true from the constructor, so a fresh settings object has it on
        /// unless a saved file says otherwise.
        /// </summary>
        public bool DodajNumerDokumentuDoNrRef
        {
            get { return this.dodajNumerDokumentuDoNrRef; }
            set
            {
                if (this.dodajNumerDokumentuDoNrRef == value)
                {
                    return;
                }

                this.dodajNumerDokumentuDoNrRef = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.DodajNumerDokumentuDoNrRef)));
            }
        }

        /// <summary>
        /// StalyOpisZawartosci is a text independent of DodajNumerDokumentuDoOpisu. Setting one
        /// never changes the other.
        /// </summary>
        public string StalyOpisZawartosci
        {
            get { return this.stalyOpisZawartosci; }
            set
            {
                if (String.Equals(this.stalyOpisZawartosci, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.stalyOpisZawartosci = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.StalyOpisZawartosci)));
            }
        }

        public bool DodajNumerDokumentuDoOpisu
        {
            get { return this.dodajNumerDokumentuDoOpisu; }
            set
            {
                if (this.dodajNumerDokumentuDoOpisu == value)
                {
                    return;
                }

                this.dodajNumerDokumentuDoOpisu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.DodajNumerDokumentuDoOpisu)));
            }
        }

        /// <summary>
        /// This flag defaults to true in the constructor, like the two document-number flags above
        /// it.
        /// </summary>
        public bool NadanieWPaczkomacie
        {
            get { return this.nadanieWPaczkomacie; }
            set
            {
                if (this.nadanieWPaczkomacie == value)
                {
                    return;
                }

                this.nadanieWPaczkomacie = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.NadanieWPaczkomacie)));
            }
        }

        public string DomyslnyPaczkomatNadawczy
        {
            get { return this.domyslnyPaczkomatNadawczy; }
            set
            {
                if (String.Equals(this.domyslnyPaczkomatNadawczy, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.domyslnyPaczkomatNadawczy = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.DomyslnyPaczkomatNadawczy)));
            }
        }

        /// <summary>
        /// This second set of three dimensions is separate from DomyslnaDlugosc, DomyslnaSzerokosc
        /// and DomyslnaWysokosc. Changing one set never updates the other, and each raises only its
        /// own property name.
        /// </summary>
        public decimal DomyslnaDlugoscPaczkomaty
        {
            get { return this.domyslnaDlugoscPaczkomaty; }
            set
            {
                if (Decimal.Equals(this.domyslnaDlugoscPaczkomaty, value))
                {
                    return;
                }

                this.domyslnaDlugoscPaczkomaty = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.DomyslnaDlugoscPaczkomaty)));
            }
        }

        public decimal DomyslnaSzerokoscPaczkomaty
        {
            get { return this.domyslnaSzerokoscPaczkomaty; }
            set
            {
                if (Decimal.Equals(this.domyslnaSzerokoscPaczkomaty, value))
                {
                    return;
                }

                this.domyslnaSzerokoscPaczkomaty = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.DomyslnaSzerokoscPaczkomaty)));
            }
        }

        public decimal DomyslnaWysokoscPaczkomaty
        {
            get { return this.domyslnaWysokoscPaczkomaty; }
            set
            {
                if (Decimal.Equals(this.domyslnaWysokoscPaczkomaty, value))
                {
                    return;
                }

                this.domyslnaWysokoscPaczkomaty = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.DomyslnaWysokoscPaczkomaty)));
            }
        }

        /// <summary>
        /// SymbolPaczkomatuZUwag is paired with the pattern text below, but the setter does not
        /// require the pattern to be present when the flag is switched on.
        /// </summary>
        public bool SymbolPaczkomatuZUwag
        {
            get { return this.symbolPaczkomatuZUwag; }
            set
            {
                if (this.symbolPaczkomatuZUwag == value)
                {
                    return;
                }

                this.symbolPaczkomatuZUwag = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.SymbolPaczkomatuZUwag)));
            }
        }

        /// <summary>
        /// The pattern is kept as plain text. It is not compiled or validated here, so the setter
        /// accepts a malformed pattern or null without complaint.
        /// </summary>
        public string SymbolPaczkomatuZUwagRegex
        {
            get { return this.symbolPaczkomatuZUwagRegex; }
            set
            {
                if (String.Equals(this.symbolPaczkomatuZUwagRegex, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.symbolPaczkomatuZUwagRegex = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.SymbolPaczkomatuZUwagRegex)));
            }
        }

        /// <summary>
        /// Like the pair above, this flag and SymbolPaczkomatuZNazwyDoUsuniecia are stored
        /// independently, with no check that the text is set when the flag is on.
        /// </summary>
        public bool SymbolPaczkomatuZNazwy
        {
            get { return this.symbolPaczkomatuZNazwy; }
            set
            {
                if (this.symbolPaczkomatuZNazwy == value)
                {
                    return;
                }

                this.symbolPaczkomatuZNazwy = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.SymbolPaczkomatuZNazwy)));
            }
        }

        public string SymbolPaczkomatuZNazwyDoUsuniecia
        {
            get { return this.symbolPaczkomatuZNazwyDoUsuniecia; }
            set
            {
                if (String.Equals(this.symbolPaczkomatuZNazwyDoUsuniecia, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.symbolPaczkomatuZNazwyDoUsuniecia = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia.SymbolPaczkomatuZNazwyDoUsuniecia)));
            }
        }

        /// <summary>
        /// Each call builds a new instance from the saved file, so handlers attached to an earlier
        /// instance are not carried over. If the deserializer returns null, the ?? operator
        /// supplies a new object, and that object holds the five constructor defaults.
        /// </summary>
        public static SubiektNexoDoApaczkaUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<DorvaTor.SUBIEKT_NEXO.DO_APACZKA.SubiektNexoDoApaczkaUstawienia>(SubiektNexoDoApaczkaUstawienia.NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektNexoDoApaczkaUstawienia();
        }

        /// <summary>
        /// The whole current state is written on every call, with no dirty tracking, so calling it
        /// after no changes still rewrites the file. Values saved here are what the next Odczytaj
        /// returns.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, SubiektNexoDoApaczkaUstawienia.NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The handler field is kept out of serialization because the delegates it holds point at
        /// subscriber objects. Those objects belong to the running process and are not part of the
        /// saved settings.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;
        /// <summary>
        /// Custom accessors replace the compiler-generated ones while keeping the same lock-free
        /// pattern. Subscribing and unsubscribing from several threads therefore cannot lose a
        /// handler.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler oldHandler;
                // A snapshot of the current delegate is taken once. The loop then works on this
                // local copy and never rereads the field directly.
                PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                
                // The loop repeats until the compare-exchange succeeds. For example, thread A
                // reads null and thread B then stores h2; A's exchange returns h2, which is not
                // null, so A retries, combines with h2, and neither handler is lost.
                do
                {
                    oldHandler = propertyChanged;

                    // Delegate.Combine builds a new invocation list and leaves oldHandler
                    // untouched. Because delegates are immutable, a concurrent reader of the old
                    // snapshot never sees a half-built list.
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(oldHandler, value);
                    // The new list is stored only if the field still equals oldHandler. The value
                    // actually found is returned, and that value drives the loop test and the next
                    // attempt.
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, oldHandler);
                }
                while (propertyChanged != oldHandler);
            }
            remove
            {
                PropertyChangedEventHandler oldHandler;
                PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                do
                {
                    oldHandler = propertyChanged;

                    // Delegate.Remove drops the last occurrence of value from the list. Removing a
                    // handler that was never added leaves the list as it was, and removing the
                    // only handler yields null.
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(oldHandler, value);
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, oldHandler);
                }
                while (propertyChanged != oldHandler);
            }
        }
        /// <summary>
        /// Handlers run synchronously on the thread that called the setter, after the backing field
        /// has been updated. A handler that reads the property therefore sees the new value. The
        /// method is protected so derived classes can raise the same event.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional operator reads the field once. A handler removed by another
            // thread between the check and the call cannot cause a null reference; at worst the
            // old list is invoked one last time.
            this.propertyChanged?.Invoke(this, eventArgs);
        }
    }
}
