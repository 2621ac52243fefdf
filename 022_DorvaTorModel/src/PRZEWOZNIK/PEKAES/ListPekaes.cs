/*
 * Models one shipping list: sender, recipient, payer, pickup and delivery data, services and a
 * list of packages, with every property raising OnPropertyChanged only when its value really
 * changes. The object is turned into SQL text in two steps. GetInsertQueryList writes the list row
 * plus one notification row per Uslugi.Powiadomienia entry, and GetInsertQueryPodpaczki writes one
 * row per package. Konwertuj reads the list row back from a DataRow but does not load packages,
 * which arrive through SetPaczki. GetRekordHistorii and GetPodpaczkaHistorii map the data into
 * history types, and ZapiszIdPodpaczek stores ids by position into the packages' IdHistorii, which
 * GetInsertQueryPodpaczki then writes as ID_LIST_PACZKA.
 */
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.PEKAES
{
    /// <summary>
    /// [Serializable] lets formatters that honour the attribute serialize the private fields below,
    /// so each nested type held in them has to support serialization as well.
    /// </summary>
    [Serializable]
    public class ListPekaes : RekordNadaniaBase, IZapytanieHistorii, IGetHistory
    {
        /// <summary>
        /// Creates a fresh empty object for each nested part except KontaktNadawcy, so the insert
        /// and history code mostly meets non-null objects. KontaktNadawcy, Lokalizacja and Uwagi
        /// stay null, and KontaktNadawcy falls back to empty strings in GetInsertQueryList.
        /// Kategoria keeps the enum's numeric 0 value, while TypPlatnika is set explicitly to
        /// Nadawca.
        /// </summary>
        public ListPekaes()
        {
            Nadawca = new KontrahentPekaes();
            TypPlatnika = TypPlatnikaPekaes.Nadawca;

            Platnik = new PlatnikPekaes();
            Podjecie = new DanePodjeciaPekaes();
            Doreczenie = new DaneDoreczeniaPekaes();
            Odbiorca = new KontrahentPekaes();
            // Starts empty rather than null, because GetInsertQueryPodpaczki iterates it without a
            // null check; for a new list that method returns an empty string.
            Podpaczki = new List<PodpaczkaPekaes>();
            Uslugi = new UslugiPekaes();
            Referencja = new ReferencjaPekaes();
        }

        #region Propercje 
        /// <summary>
        /// Kategoria - wagowa lub listowa
        /// </summary>
        private KategoriaPekaes kategoria;
        public KategoriaPekaes Kategoria
        {
            get { return kategoria; }
            set
            {
                // Every setter uses this guard: an equal value returns before assignment, so no
                // change event fires for it. Enums, bools and decimals compare with ==, strings
                // with ordinal string.Equals, and objects with static object.Equals, which treats
                // two nulls as equal and otherwise defers to the type's Equals.
                if (kategoria == value) return;

                kategoria = value;
                OnPropertyChanged(nameof(this.Kategoria));
            }
        }
        /// <summary>
        /// Dane kontaktowe nadawcy
        /// </summary>
        private DaneKontaktowaPekaes kontaktNadawcy;
        public DaneKontaktowaPekaes KontaktNadawcy
        {
            get { return kontaktNadawcy; }
            set
            {
                if (Equals(kontaktNadawcy, value)) return;

                kontaktNadawcy = value;
                OnPropertyChanged(nameof(this.KontaktNadawcy));
            }
        }
        /// <summary>
        /// Daje info czy to inny adres nadawcy wówczas pojawi sie dodatkowa sekcja infomracji na temat nadawcy
        /// </summary>
        private bool innyAdresNadania;
        public bool InnyAdresNadania
        {
            get { return innyAdresNadania; }
            set
            {
                if (innyAdresNadania == value) return;

                innyAdresNadania = value;
                OnPropertyChanged(nameof(this.InnyAdresNadania));
            }
        }

        /// <summary>
        /// Nadawca 
        /// </summary>
        private KontrahentPekaes nadawca;
        public KontrahentPekaes Nadawca
        {
            get { return nadawca; }
            set
            {
                if (Equals(nadawca, value)) return;

                nadawca = value;
                OnPropertyChanged(nameof(this.Nadawca));
            }
        }

        /// <summary>
        /// Typ platnika
        /// </summary>
        private TypPlatnikaPekaes typPlatnika;
        public TypPlatnikaPekaes TypPlatnika
        {
            get { return typPlatnika; }
            set
            {
                if (typPlatnika == value) return;

                typPlatnika = value;
                OnPropertyChanged(nameof(this.TypPlatnika));
            }
        }

        /// <summary>
        /// Platnik pekaes
        /// </summary>
        private PlatnikPekaes platnik;
        public PlatnikPekaes Platnik
        {
            get { return platnik; }
            set
            {
                if (Equals(platnik, value)) return;

                platnik = value;
                OnPropertyChanged(nameof(this.Platnik));
            }
        }
        /// <summary>
        /// Lokalizacja
        /// </summary>
        private string lokalizacja;
        public string Lokalizacja
        {
            get { return lokalizacja; }
            set
            {
                // string.Equals is ordinal and case-sensitive, and null differs from an empty
                // string, so switching null to "" still raises a change.
                if (string.Equals(lokalizacja, value)) return;

                lokalizacja = value;
                OnPropertyChanged(nameof(this.Lokalizacja));
            }
        }

        /// <summary>
        /// referencja (na czym opiera się nadanie, np. na zamówieniu)
        /// </summary>
        private ReferencjaPekaes referencja;
        public ReferencjaPekaes Referencja
        {
            get { return referencja; }
            set
            {
                if (Equals(referencja, value)) return;

                referencja = value;
                OnPropertyChanged(nameof(this.Referencja));
            }
        }


        /// <summary>
        /// Dane dotyczące podjęcia 
        /// </summary>
        private DanePodjeciaPekaes podjecie;
        public DanePodjeciaPekaes Podjecie
        {
            get { return podjecie; }
            set
            {
                if (Equals(podjecie, value)) return;

                podjecie = value;
                OnPropertyChanged(nameof(this.Podjecie));
            }
        }

        /// <summary>
        /// Dane dotyczące doreczenia 
        /// </summary>
        private DaneDoreczeniaPekaes doreczenie;
        public DaneDoreczeniaPekaes Doreczenie
        {
            get { return doreczenie; }
            set
            {
                if (Equals(doreczenie, value)) return;

                doreczenie = value;
                OnPropertyChanged(nameof(this.Doreczenie));
            }
        }

        /// <summary>
        /// Odbiorca
        /// </summary>
        private KontrahentPekaes odbiorca;
        public KontrahentPekaes Odbiorca
        {
            get { return odbiorca; }
            set
            {
                if (Equals(odbiorca, value)) return;

                odbiorca = value;
                OnPropertyChanged(nameof(this.Odbiorca));
            }
        }
        /// <summary>
        /// Paczki które się znajdują na liscie przewozowegio
        /// </summary>
        private List<PodpaczkaPekaes> podpaczki;
        public List<PodpaczkaPekaes> Podpaczki
        {
            get { return podpaczki; }
            set
            {
                // List<T> does not override Equals, so this compares references. Assigning a
                // different list instance notifies, but adding or removing packages in the current
                // list raises nothing.
                if (Equals(podpaczki, value)) return;

                podpaczki = value;
                OnPropertyChanged(nameof(this.Podpaczki));
            }
        }

        /// <summary>
        /// Uwagi na temat nadania jeżeli faktrycznie istnieją i trzeba coś dodatkowo poinformować przewoznika
        /// </summary>
        private string uwagi;
        public string Uwagi
        {
            get { return uwagi; }
            set
            {

                if (string.Equals(uwagi, value)) return;


                uwagi = value;
                OnPropertyChanged(nameof(this.Uwagi));
            }
        }

        /// <summary>
        /// Kwota pobrania na temat nadania
        /// </summary>
        private decimal kwotaPobrania;
        public decimal KwotaPobrania
        {
            get { return kwotaPobrania; }
            set
            {
                // Decimal == ignores scale, so setting 10.00 while 10.0 is stored counts as equal:
                // the old scale is kept and no event is raised.
                if (kwotaPobrania == value) return;


                kwotaPobrania = value;
                OnPropertyChanged(nameof(this.KwotaPobrania));
            }
        }


        /// <summary>
        /// Deklarowana wartość 
        /// </summary>
        private decimal deklarowanaWartosc;
        public decimal DeklarowanaWartosc
        {
            get { return deklarowanaWartosc; }
            set
            {
                if (deklarowanaWartosc == value) return;


                deklarowanaWartosc = value;
                OnPropertyChanged(nameof(this.DeklarowanaWartosc));
            }
        }

        /// <summary>
        /// Uslugi
        /// </summary>
        private UslugiPekaes uslugi;
        public UslugiPekaes Uslugi
        {
            get { return uslugi; }
            set
            {
                if (Equals(uslugi, value)) return;

                uslugi = value;
                OnPropertyChanged(nameof(this.Uslugi));
            }
        }
        #endregion

        /// <summary>
        /// Zapytanie insert list pekaes
        /// </summary>
        public string GetInsertQueryList(int id, System.Globalization.CultureInfo kultura, string formatDaty)
        {
            // Returns one SQL script in a single string: the PEKAES_LIST insert first, then one
            // PEKAES_POWIADOMIENIA insert per notification. All values are written inline as
            // literals rather than as parameters.
            StringBuilder builder = new StringBuilder();

            // The VALUES items below must follow this column list exactly, one to one, so a new
            // column needs its value added at the same position.
            builder.AppendLine(@"INSERT INTO PEKAES_LIST(ID,  
                NUMER_LP, UWAGI, KATEGORIA, TYP_PLATNIKA, PLATNIK_NUMER, PLATNIK_NAZWA, REF_TYP, REF_NUMER, 
                ODBIORCA_NAZWA, ODBIORCA_SYMBOL, ODBIORCA_OS_KONT, ODBIORCA_MIASTO, ODBIORCA_KOD_POCZTOWY, 
                ODBIORCA_KOD_KRAJU, ODBIORCA_ULICA, ODBIORCA_NR_DOMU, ODBIORCA_NR_LOKALU, ODBIORCA_TELEFON, 
                ODBIORCA_EMAIL, NADAWCA_LOKALIZACJA, NADAWCA_SYMBOL, NADAWCA_NAZWA, NADAWCA_OS_KONTAKT, 
                NADAWCA_EMAIL, NADAWCA_TELEFON, NADAWCA_KOD_KRAJU, NADAWCA_KOD_POCZTOWY, NADAWCA_MIASTO, 
                NADAWCA_ULICA, NADAWCA_NR_DOMU, NADAWCA_NR_LOKALU, PODJ_DATA, PODJ_GODZ_OD, PODJ_GODZ_DO, 
                PODJ_TERMINAL, DOR_DATA, DOR_DATA_AKT, DOR_GODZ_OD, DOR_GODZ_DO, DOR_TEMINAL, KWOTA_POBRANIA,
                DEKL_WARTOSC, USL_SMS, USL_EMAIL, USL_WNIESIENIE, USL_WWIEZIENIE, USL_ZWROT_DOK,
                INNY_NADAWCA, KONT_OS_KONTAKT, KONT_EMAIL, KONT_TELEFON) VALUES(");

            // The list key comes from the caller; unlike the notification rows, no generator is
            // used for it.
            builder.AppendLine($"{id},");
            // Text columns are wrapped in single quotes after Escape. For nested objects, the ?.
            // and ?? pair turns a missing owner or a null value into string.Empty before Escape is
            // called.
            builder.AppendLine($"'{Escape(this.NumerListu, 30)}',");
            builder.AppendLine($"'{Escape(this.Uwagi, 300)}',");
            // Enums are stored unquoted as their underlying int, and Konwertuj casts the same int
            // back, so reordering enum members would change the meaning of stored rows.
            builder.AppendLine($"{(int)this.Kategoria},");
            builder.AppendLine($"{(int)this.TypPlatnika},");
            builder.AppendLine($"'{Escape(this.Platnik?.Numer ?? string.Empty, 30)}',");
            builder.AppendLine($"'{Escape(this.Platnik?.Nazwa ?? string.Empty, 100)}',");
            builder.AppendLine($"'{Escape(this.Referencja?.Typ ?? string.Empty, 30)}',");
            builder.AppendLine($"'{Escape(this.Referencja?.Numer ?? string.Empty, 200)}',");
            builder.AppendLine($"'{Escape(this.Odbiorca?.Nazwa ?? string.Empty, 200)}',");
            builder.AppendLine($"'{Escape(this.Odbiorca?.Symbol ?? string.Empty, 30)}',");
            builder.AppendLine($"'{Escape(this.Odbiorca?.OsKontaktowa ?? string.Empty, 200)}',");
            builder.AppendLine($"'{Escape(this.Odbiorca?.Miasto ?? string.Empty, 150)}',");
            builder.AppendLine($"'{Escape(this.Odbiorca?.KodPocztowy ?? string.Empty, 20)}',");
            builder.AppendLine($"'{Escape(this.Odbiorca?.KodKraju ?? string.Empty, 2)}',");
            builder.AppendLine($"'{Escape(this.Odbiorca?.Ulica ?? string.Empty, 200)}',");
            builder.AppendLine($"'{Escape(this.Odbiorca?.NumerDomu ?? string.Empty, 30)}',");
            builder.AppendLine($"'{Escape(this.Odbiorca?.NumerLokalu ?? string.Empty, 30)}',");
            builder.AppendLine($"'{Escape(this.Odbiorca?.Telefon ?? string.Empty, 80)}',");
            builder.AppendLine($"'{Escape(this.Odbiorca?.Email ?? string.Empty, 200)}',");
            builder.AppendLine($"'{Escape(this.Lokalizacja ?? string.Empty, 50)}',");
            builder.AppendLine($"'{Escape(this.Nadawca?.Symbol ?? string.Empty, 30)}',");
            builder.AppendLine($"'{Escape(this.Nadawca?.Nazwa ?? string.Empty, 200)}',");
            builder.AppendLine($"'{Escape(this.Nadawca?.OsKontaktowa ?? string.Empty, 200)}',");
            builder.AppendLine($"'{Escape(this.Nadawca?.Email ?? string.Empty, 200)}',");
            builder.AppendLine($"'{Escape(this.Nadawca?.Telefon ?? string.Empty, 100)}',");
            builder.AppendLine($"'{Escape(this.Nadawca?.KodKraju ?? string.Empty, 2)}',");
            builder.AppendLine($"'{Escape(this.Nadawca?.KodPocztowy ?? string.Empty, 10)}',");
            builder.AppendLine($"'{Escape(this.Nadawca?.Miasto ?? string.Empty, 100)}',");
            builder.AppendLine($"'{Escape(this.Nadawca?.Ulica ?? string.Empty, 200)}',");
            builder.AppendLine($"'{Escape(this.Nadawca?.NumerDomu ?? string.Empty, 30)}',");
            builder.AppendLine($"'{Escape(this.Nadawca?.NumerLokalu ?? string.Empty, 30)}',");
            // When Podjecie is null, ?. makes the whole first expression null and ?? formats
            // DateTime.MinValue instead. Otherwise the date is formatted with formatDaty and
            // kultura, so the database has to accept that text as a date.
            builder.AppendLine($"'{this.Podjecie?.SugerowanaData.ToString(formatDaty, kultura) ?? DateTime.MinValue.ToString(formatDaty, kultura)}',");
            builder.AppendLine($"'{Escape(this.Podjecie?.GodzinaOd ?? string.Empty, 5)}',");
            builder.AppendLine($"'{Escape(this.Podjecie?.GodzinaDo ?? string.Empty, 5)}',");
            // Booleans become 1 or 0 through Convert, and a null owner counts as false. Konwertuj
            // reads these back as true only when the stored text is "1".
            builder.AppendLine($"{Convert.ToInt16(this.Podjecie?.DowozDoTerminala ?? false)},");
            builder.AppendLine($"'{this.Doreczenie?.SugerowanaData.ToString(formatDaty, kultura) ?? DateTime.MinValue.ToString(formatDaty, kultura)}',");
            builder.AppendLine($"{Convert.ToInt32(this.Doreczenie?.SugerowanaDataAktywna ?? false)},");
            builder.AppendLine($"'{Escape(this.Doreczenie?.GodzinaOd ?? string.Empty, 5)}',");
            builder.AppendLine($"'{Escape(this.Doreczenie?.GodzinaDo ?? string.Empty, 5)}',");
            builder.AppendLine($"{Convert.ToInt16(this.Doreczenie?.OdbiorWTerminalu ?? false)},");
            // Decimals are written unquoted in kultura's number format, e.g. 12.5 formatted with
            // the invariant culture stays 12.5.
            builder.AppendLine($"{this.KwotaPobrania.ToString(kultura)},");
            builder.AppendLine($"{this.DeklarowanaWartosc.ToString(kultura)},");
            // These service flags and INNY_NADAWCA are written quoted ('0'/'1'), unlike the pickup
            // and delivery flags above; Konwertuj reads both shapes back by comparing the text
            // with "1".
            builder.AppendLine($"'{Convert.ToInt32(this.Uslugi?.PowiadomienieSms ?? false)}',");
            builder.AppendLine($"'{Convert.ToInt32(this.Uslugi?.PowiadomienieEmail ?? false)}',");
            builder.AppendLine($"'{Convert.ToInt32(this.Uslugi?.Wniesienie ?? false)}',");
            builder.AppendLine($"'{Convert.ToInt32(this.Uslugi?.Wwiezienie ?? false)}',");
            builder.AppendLine($"'{Convert.ToInt32(this.Uslugi?.DokumentyZwrotne ?? false)}',");
            builder.AppendLine($"'{Convert.ToInt32(this.InnyAdresNadania)}',");
            builder.AppendLine($"'{Escape(this.KontaktNadawcy?.OsKontaktowa ?? string.Empty, 100)}',");
            builder.AppendLine($"'{Escape(this.KontaktNadawcy?.Email ?? string.Empty, 200)}',");
            builder.AppendLine($"'{Escape(this.KontaktNadawcy?.Telefon ?? string.Empty, 80)}');");

            // Uslugi is dereferenced without ?. here, so this step expects Uslugi to be non-null,
            // as the constructor provides.
            if (this.Uslugi.Powiadomienia.Any())
            {
                foreach (var z in this.Uslugi.Powiadomienia)
                {
                    builder.AppendLine(@"INSERT INTO PEKAES_POWIADOMIENIA(ID, ID_LIST, WARTOSC, TYP, O_PRZYJECIU, O_WYDANIU)  VALUES( ");
                    // gen_id advances the GEN_PEKAES_POWIADOMIENIA_ID generator by 1 and uses the
                    // new value as the row key. ID_LIST repeats the list id, so each notification
                    // points at its list.
                    builder.AppendLine("gen_id(GEN_PEKAES_POWIADOMIENIA_ID,1),");
                    builder.AppendLine($"{id},");
                    builder.AppendLine($"'{Escape(z?.Wartosc ?? string.Empty, 200)}',");
                    builder.AppendLine($"{(int)z.Typ},");
                    builder.AppendLine($"'{Convert.ToInt32(z?.PowiadomienieOPrzyjeciu ?? false)}',");
                    builder.AppendLine($"'{Convert.ToInt32(z?.PowiadomienieOWydaniu ?? false)}');");
                }
            }

            // With no notifications the result is only the list insert ending in ");". With two
            // notifications it holds three statements separated by semicolons and line breaks.
            return builder.ToString();
        }

        /// <summary>
        /// Zapytanie podpaczki list pekaes
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, System.Globalization.CultureInfo kultura, string formatDaty)
        {
            // Produces one PEKAES_PACZKA insert per entry of Podpaczki, in list order. Each row is
            // keyed by the GEN_PEKAES_PACZKA_ID generator and tied to the list through the given
            // id. An empty Podpaczki gives an empty string.
            StringBuilder builder = new StringBuilder();

            foreach (var z in this.Podpaczki)
            {
                builder.AppendLine(@"INSERT INTO PEKAES_PACZKA(ID, ID_LIST, NUMER_PP, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, OBJETOSC, SYMBOL_OPAK, LI_OPAK_ZWROT, PAL_PLACES, LICZ_OPAK, WAGA_CALK, OBJ_CALK, ID_LIST_PACZKA) VALUES( ");
                builder.AppendLine("gen_id(GEN_PEKAES_PACZKA_ID,1),");
                builder.AppendLine($"{id},");

                builder.AppendLine($"'{Escape(z.NumerPodpaczki, 30)}',");
                // Measurements are formatted with kultura and written unquoted, in the same order
                // as the columns WAGA through OBJETOSC.
                builder.AppendLine(z.Waga.ToString(kultura) + ",");
                builder.AppendLine(z.Dlugosc.ToString(kultura) + ",");
                builder.AppendLine(z.Szerokosc.ToString(kultura) + ",");
                builder.AppendLine(z.Wysokosc.ToString(kultura) + ",");
                builder.AppendLine(z.Objetosc.ToString(kultura) + ",");

                builder.AppendLine($"'{Escape(z.SymbolOpakowania, 20)}',");
                builder.AppendLine($"{z.LiczbaOpakowanZwrotnych},");
                builder.AppendLine(z.IloscMiejscaPaletowego.ToString(kultura) + ",");
                builder.AppendLine($"{z.LiczbaOpakowan},");
                builder.AppendLine($"{z.WagaCalkowita.ToString(kultura)},");
                builder.AppendLine(z.ObjetoscCalkowita.ToString(kultura) + ",");
                // ID_LIST_PACZKA takes IdHistorii, which ZapiszIdPodpaczek fills. Calling this
                // method before it writes whatever IdHistorii held until then.
                builder.AppendLine($"{z.IdHistorii} );");
            }

            return builder.ToString();
        }

        /// <summary>
        /// Pobiera rekord historii
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            // Maps the list into a history record. ZapiszDaneZrodla receives this object first, so
            // the fields assigned below take precedence over anything it may set. CzyIgnorowany
            // and CzyFirma are always false.
            var rekord = new RekordHistorii();

            rekord.ZapiszDaneZrodla(this);

            rekord.CzyIgnorowany = false;
            rekord.KwotaPobrania = this.KwotaPobrania;
            // Insurance is fixed at zero, and DeklarowanaWartosc is not carried into the history
            // record.
            rekord.KwotaUbezpieczenia = decimal.Zero;
            // The content description is taken from Referencja.Numer, or is empty when Referencja
            // is null.
            rekord.OpisZawartosci = Referencja?.Numer ?? string.Empty;
            rekord.Uwagi = this.Uwagi;
            // Both totals sum per-package fields rather than counting entries. Packages with
            // LiczbaOpakowan 3 and 2 and WagaCalkowita 10.5 and 4 give LiczbaPaczek 5 and
            // WagaPaczek 14.5. A null Podpaczki gives 0, and an empty list also sums to 0.
            rekord.LiczbaPaczek = this.Podpaczki?.Sum(x => x.LiczbaOpakowan) ?? 0;
            rekord.WagaPaczek = this.Podpaczki?.Sum(x => x.WagaCalkowita) ?? decimal.Zero;
            rekord.NazwaOdbiorcy = this.Odbiorca?.Nazwa ?? string.Empty;
            rekord.NumerNIPOdbiorcy = string.Empty;
            rekord.ImieOdbiorcy = string.Empty;
            // The whole contact person text goes to the surname field and ImieOdbiorcy stays
            // empty, since the recipient data holds no separate first name.
            rekord.NazwiskoOdbiorcy = this.Odbiorca?.OsKontaktowa ?? string.Empty;
            rekord.KodKrajuOdbiorcy = this.Odbiorca?.KodKraju ?? string.Empty;
            // sloKraje is called unconditionally, so it must not be null. It receives the raw
            // country code, which is null when Odbiorca is null.
            rekord.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(this.Odbiorca?.KodKraju);
            rekord.KodPocztowyOdbiorcy = this.Odbiorca?.KodPocztowy ?? string.Empty;
            rekord.MiastoOdbiorcy = this.Odbiorca?.Miasto ?? string.Empty;
            rekord.UlicaOdbiorcy = this.Odbiorca?.Ulica ?? string.Empty;
            rekord.NumerDomuOdbiorcy = this.Odbiorca?.NumerDomu ?? string.Empty;
            rekord.NumerLokaluOdbiorcy = this.Odbiorca?.NumerLokalu ?? string.Empty;
            rekord.EmailOdbiorcy = this.Odbiorca?.Email ?? string.Empty;
            rekord.TelefonOdbiorcy = this.Odbiorca?.Telefon ?? string.Empty;
            rekord.CzyFirma = false;

            return rekord;
        }

        /// <summary>
        /// Zwraca ilsoć podpaczek
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            // Counts package entries, not LiczbaOpakowan, and returns 0 when Podpaczki is null.
            return this.Podpaczki?.Count ?? 0;
        }

        /// <summary>
        /// Zapisuje identyfikatory paczek któe zajęły jego miejsce w Historii
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            // Matches ids to packages by index only: with three packages and ids 101, 102, 103,
            // package 0 gets 101 and package 2 gets 103. identyfikatory needs at least
            // Podpaczki.Count items, or the List indexer throws ArgumentOutOfRangeException
            // partway, after the earlier packages have already been updated. Extra ids are
            // ignored, and a null or empty Podpaczki changes nothing.
            if (Podpaczki?.Any() ?? false)
            {
                for (var i = 0; i < Podpaczki.Count; i++)
                {
                    this.Podpaczki[i].IdHistorii = identyfikatory[i];
                }
            }
        }

        /// <summary>
        /// Zwraca podpaczki w stukturze do Historii
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            // Always returns a list: empty when Podpaczki is null or empty, otherwise one
            // PodpaczkaHistorii per package in Podpaczki order.
            var lista = new List<PodpaczkaHistorii>();

            if (Podpaczki != null && Podpaczki.Any())
            {
                foreach (var x in Podpaczki)
                {
                    // Id is the package's IdHistorii, so the history entries carry the ids stored
                    // by ZapiszIdPodpaczek. IdListu is converted with an explicit cast to long.
                    var paczka = new PodpaczkaHistorii()
                    {
                        IdListu = (long)x.IdListu,
                        Id = x.IdHistorii,
                        Numer = x.NumerPodpaczki,
                        Typ = x.SymbolOpakowania,
                        Dlugosc = x.Dlugosc,
                        Szerokosc = x.Szerokosc,
                        Wysokosc = x.Wysokosc,
                        Waga = x.Waga
                    };

                    // Fields with no matching PodpaczkaHistorii property are added as name=value
                    // text. The value is formatted with the current culture, so 0.5 appears as 0,5
                    // under a culture that uses a comma as the decimal separator.
                    paczka.DodajOpis($"{DodatkowePolaPodpaczki.Objetosc}={x.Objetosc}");
                    paczka.DodajOpis($"{DodatkowePolaPodpaczki.LiczbaOpakowan}={x.LiczbaOpakowan}");
                    paczka.DodajOpis($"{DodatkowePolaPodpaczki.LiczbaOpakowanZwrotnych}={x.LiczbaOpakowanZwrotnych}");
                    paczka.DodajOpis($"{DodatkowePolaPodpaczki.IloscMiejscaPaletowego}={x.IloscMiejscaPaletowego}");

                    lista.Add(paczka);
                }
            }

            return lista;
        }

        /// <summary>
        /// Konwertuje
        /// </summary>
        public void Konwertuj(DataRow dr, System.Globalization.CultureInfo kultura, string formatDaty)
        {
            // Reads back the columns that GetInsertQueryList writes, going through the property
            // setters, so changed values raise change events. ID, KATEGORIA and TYP_PLATNIKA go
            // through Convert.ToInt32, which throws on DBNull, so those columns must hold values.
            this.ID = Convert.ToInt32(dr["ID"]);
            this.NumerListu = dr["NUMER_LP"].ToString();
            // Text columns use ToString, and DBNull.Value.ToString() returns an empty string, so a
            // null text column becomes "" here rather than null.
            this.Uwagi = dr["UWAGI"].ToString();
            this.Kategoria = (KategoriaPekaes)Convert.ToInt32(dr["KATEGORIA"]);
            this.TypPlatnika = (TypPlatnikaPekaes)Convert.ToInt32(dr["TYP_PLATNIKA"]);
            // Each nested part is replaced by a new object built from the row, so references held
            // elsewhere to the previous objects no longer reflect this list.
            this.Platnik = new PlatnikPekaes()
            {
                Numer = dr["PLATNIK_NUMER"].ToString(),
                Nazwa = dr["PLATNIK_NAZWA"].ToString()
            };
            this.Referencja = new ReferencjaPekaes()
            {
                Typ = dr["REF_TYP"].ToString(),
                Numer = dr["REF_NUMER"].ToString()
            };
            this.Odbiorca = new KontrahentPekaes()
            {
                Nazwa = dr["ODBIORCA_NAZWA"].ToString(),
                Symbol = dr["ODBIORCA_SYMBOL"].ToString(),
                OsKontaktowa = dr["ODBIORCA_OS_KONT"].ToString(),
                Miasto = dr["ODBIORCA_MIASTO"].ToString(),
                KodPocztowy = dr["ODBIORCA_KOD_POCZTOWY"].ToString(),
                KodKraju = dr["ODBIORCA_KOD_KRAJU"].ToString(),
                Ulica = dr["ODBIORCA_ULICA"].ToString(),
                NumerDomu = dr["ODBIORCA_NR_DOMU"].ToString(),
                NumerLokalu = dr["ODBIORCA_NR_LOKALU"].ToString(),
                Telefon = dr["ODBIORCA_TELEFON"].ToString(),
                Email = dr["ODBIORCA_EMAIL"].ToString()
            };
            this.Lokalizacja = dr["NADAWCA_LOKALIZACJA"].ToString();

            this.KontaktNadawcy = new DaneKontaktowaPekaes()
            {
                OsKontaktowa = dr["KONT_OS_KONTAKT"].ToString(),
                Email = dr["KONT_EMAIL"].ToString(),
                Telefon = dr["KONT_TELEFON"].ToString()
            };

            // Flags are true only for the text "1"; null, "0" or any other text gives false.
            this.InnyAdresNadania = dr["INNY_NADAWCA"].ToString() == "1";

            this.Nadawca = new KontrahentPekaes()
            {
                Symbol = dr["NADAWCA_SYMBOL"].ToString(),
                Nazwa = dr["NADAWCA_NAZWA"].ToString(),
                OsKontaktowa = dr["NADAWCA_OS_KONTAKT"].ToString(),
                Email = dr["NADAWCA_EMAIL"].ToString(),
                Telefon = dr["NADAWCA_TELEFON"].ToString(),
                KodKraju = dr["NADAWCA_KOD_KRAJU"].ToString(),
                KodPocztowy = dr["NADAWCA_KOD_POCZTOWY"].ToString(),
                Miasto = dr["NADAWCA_MIASTO"].ToString(),
                Ulica = dr["NADAWCA_ULICA"].ToString(),
                NumerDomu = dr["NADAWCA_NR_DOMU"].ToString(),
                NumerLokalu = dr["NADAWCA_NR_LOKALU"].ToString()
            };

            // A null date becomes DateTime.MinValue, matching the fallback GetInsertQueryList
            // writes for a missing object. Otherwise the value's text is parsed with kultura.
            this.Podjecie = new DanePodjeciaPekaes()
            {
                SugerowanaData = dr["PODJ_DATA"] != DBNull.Value ? DateTime.Parse(dr["PODJ_DATA"].ToString(), kultura) : DateTime.MinValue,
                GodzinaOd = dr["PODJ_GODZ_OD"].ToString(),
                GodzinaDo = dr["PODJ_GODZ_DO"].ToString(),
                DowozDoTerminala = dr["PODJ_TERMINAL"].ToString() == "1"
            };

            this.Doreczenie = new DaneDoreczeniaPekaes()
            {
                SugerowanaData = dr["DOR_DATA"] != DBNull.Value ? DateTime.Parse(dr["DOR_DATA"].ToString(), kultura) : DateTime.MinValue,
                SugerowanaDataAktywna = dr["DOR_DATA_AKT"].ToString() == "1",
                GodzinaOd = dr["DOR_GODZ_OD"].ToString(),
                GodzinaDo = dr["DOR_GODZ_DO"].ToString(),
                OdbiorWTerminalu = dr["DOR_TEMINAL"].ToString() == "1"
            };
            // A null amount becomes zero; otherwise Convert.ToDecimal converts the stored value.
            this.KwotaPobrania = dr["KWOTA_POBRANIA"] != DBNull.Value ? Convert.ToDecimal(dr["KWOTA_POBRANIA"]) : Decimal.Zero;
            this.DeklarowanaWartosc = dr["DEKL_WARTOSC"] != DBNull.Value ? Convert.ToDecimal(dr["DEKL_WARTOSC"]) : Decimal.Zero;
            // Uslugi is rebuilt from the five flags only, so Powiadomienia is whatever a new
            // UslugiPekaes starts with. Notification rows are not read here, and neither are
            // packages, which come through SetPaczki.
            this.Uslugi = new UslugiPekaes()
            {
                PowiadomienieSms = dr["USL_SMS"].ToString() == "1",
                PowiadomienieEmail = dr["USL_EMAIL"].ToString() == "1",
                Wniesienie = dr["USL_WNIESIENIE"].ToString() == "1",
                Wwiezienie = dr["USL_WWIEZIENIE"].ToString() == "1",
                DokumentyZwrotne = dr["USL_ZWROT_DOK"].ToString() == "1"
            };
        }

        /// <summary>
        /// Ustawia paczki listu
        /// </summary>
        public void SetPaczki(List<PodpaczkaPekaes> paczkiDoListu)
        {
            // Stores the caller's list itself, not a copy, so later changes to that list show up
            // here. Passing the list already held raises no change event. Passing null makes
            // GetInsertQueryPodpaczki throw in its foreach.
            this.Podpaczki = paczkiDoListu;
        }
    }
}
