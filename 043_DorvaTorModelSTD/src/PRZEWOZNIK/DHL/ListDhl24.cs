/*
 * Holds one DHL shipment record and converts it between three forms: SQL INSERT text for the
 * DHL_LIST and DHL_PACZKA tables, a DataRow read back from DHL_LIST, and history records built for
 * the history module. The record covers sender, recipient and neighbour addresses, service flags,
 * the pickup window, amounts, the payer and a list of sub-packages. Every public property setter
 * skips unchanged values and otherwise raises a change notification. ZapiszIdPodpaczek stores
 * sub-package history ids, and both GetInsertQueryPodpaczki and GetPodpaczkaHistorii read them
 * back, so those ids must be saved first. Sub-packages come from SetPaczki or from converted
 * packagings; Konwertuj does not load them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    /// <summary>
    /// Shipment record that can be written to and read from the DHL tables, turned into history
    /// entries, and filled from packagings. ID and NumerListu are not declared in this class;
    /// Konwertuj assigns them and GetInsertQueryList writes NumerListu to NUMER_LP.
    /// </summary>
    [Serializable]
    public class ListDhl24 : RekordNadaniaBase, IZapytanieHistorii, IPrzyjmujacyOpakowanie
    {
        /// <summary>
        /// Single funnel for all setter notifications, forwarding the property name to
        /// OnPropertyChanged.
        /// </summary>
        private void NotifyPropertyChanged(string nazwaWlasciwosci)
        {
            OnPropertyChanged(nazwaWlasciwosci);
        }

        /// <summary>
        /// Backing fields for the notifying properties below; the setters write them only when the
        /// new value differs.
        /// </summary>
        private string _numerPrzesylki;
        private KontrahentDhl24 _nadawca;
        private KontrahentDhl24 _odbiorca;
        private DaneSasiadaDhl24 _daneSasiada;
        private List<PodpaczkaDhl24> _podpaczki;
        private UslugiDhl24 _uslugi;
        private string _poczatekZakresuOdbioru;
        private string _koniecZakresuOdbioru;
        private DateTime _dataOdbioru;
        private decimal _kwotaPobrania;
        private decimal _kwotaUbezpieczenia;
        private string _zawartosc;
        private string _komentarz;
        private string _numerReferencyjny;
        private string _mpk;
        private FormatEtykietyDhl _formatEtykiety;
        private TypPlatnikaDhl24 _platnik;
        private int _numerPlatnika;


        /// <summary>
        /// Creates empty nested objects so the getters and GetRekordHistorii start from non-null
        /// sender, recipient, neighbour, services and sub-package list. DataOdbioru starts at
        /// DateTime.MinValue and both amounts start at zero.
        /// </summary>
        public ListDhl24()
        {
            Podpaczki = new List<PodpaczkaDhl24>();
            Nadawca = new KontrahentDhl24();
            Odbiorca = new KontrahentDhl24();
            DaneSasiada = new DaneSasiadaDhl24();
            Uslugi = new UslugiDhl24();
        }

        public string NumerPrzesylki
        {
            get => _numerPrzesylki;
            set
            {
                // string.Equals is ordinal and case-sensitive and treats two nulls as equal, so
                // changing "abc" to "ABC" still raises a notification.
                if (string.Equals(_numerPrzesylki, value)) return;
                _numerPrzesylki = value;
                NotifyPropertyChanged(nameof(NumerPrzesylki));
            }
        }

        public KontrahentDhl24 Nadawca
        {
            get => _nadawca;
            set
            {
                // Static object.Equals treats two nulls as equal and otherwise defers to the
                // type's Equals, so assigning the same instance raises no notification.
                if (Equals(_nadawca, value)) return;
                _nadawca = value;
                NotifyPropertyChanged(nameof(Nadawca));
            }
        }

        public KontrahentDhl24 Odbiorca
        {
            get => _odbiorca;
            set
            {
                if (Equals(_odbiorca, value)) return;
                _odbiorca = value;
                NotifyPropertyChanged(nameof(Odbiorca));
            }
        }

        public DaneSasiadaDhl24 DaneSasiada
        {
            get => _daneSasiada;
            set
            {
                if (Equals(_daneSasiada, value)) return;
                _daneSasiada = value;
                NotifyPropertyChanged(nameof(DaneSasiada));
            }
        }

        public List<PodpaczkaDhl24> Podpaczki
        {
            get => _podpaczki;
            set
            {
                // For a List this is reference equality, so replacing the list with a new one
                // holding identical items still notifies, while changing items inside the list
                // never does.
                if (Equals(_podpaczki, value)) return;
                _podpaczki = value;
                NotifyPropertyChanged(nameof(Podpaczki));
            }
        }

        public UslugiDhl24 Uslugi
        {
            get => _uslugi;
            set
            {
                if (Equals(_uslugi, value)) return;
                _uslugi = value;
                NotifyPropertyChanged(nameof(Uslugi));
            }
        }

        public string PoczatekZakresuOdbioru
        {
            get => _poczatekZakresuOdbioru;
            set
            {
                if (string.Equals(_poczatekZakresuOdbioru, value)) return;
                _poczatekZakresuOdbioru = value;
                NotifyPropertyChanged(nameof(PoczatekZakresuOdbioru));
            }
        }

        public string KoniecZakresuOdbioru
        {
            get => _koniecZakresuOdbioru;
            set
            {
                if (string.Equals(_koniecZakresuOdbioru, value)) return;
                _koniecZakresuOdbioru = value;
                NotifyPropertyChanged(nameof(KoniecZakresuOdbioru));
            }
        }

        public DateTime DataOdbioru
        {
            get => _dataOdbioru;
            set
            {
                // DateTime.Equals compares ticks only, so two values that differ only in Kind
                // count as equal and raise no notification.
                if (DateTime.Equals(_dataOdbioru, value)) return;
                _dataOdbioru = value;
                NotifyPropertyChanged(nameof(DataOdbioru));
            }
        }

        public decimal KwotaPobrania
        {
            get => _kwotaPobrania;
            set
            {
                // Decimal.Equals ignores scale, so changing 1.0m to 1.00m is treated as no change
                // and the stored value keeps the old scale.
                if (Decimal.Equals(_kwotaPobrania, value)) return;
                _kwotaPobrania = value;
                NotifyPropertyChanged(nameof(KwotaPobrania));
            }
        }

        public decimal KwotaUbezpieczenia
        {
            get => _kwotaUbezpieczenia;
            set
            {
                if (Decimal.Equals(_kwotaUbezpieczenia, value)) return;
                _kwotaUbezpieczenia = value;
                NotifyPropertyChanged(nameof(KwotaUbezpieczenia));
            }
        }

        public string Zawartosc
        {
            get => _zawartosc;
            set
            {
                if (string.Equals(_zawartosc, value)) return;
                _zawartosc = value;
                NotifyPropertyChanged(nameof(Zawartosc));
            }
        }

        public string Komentarz
        {
            get => _komentarz;
            set
            {
                if (string.Equals(_komentarz, value)) return;
                _komentarz = value;
                NotifyPropertyChanged(nameof(Komentarz));
            }
        }

        public string NumerReferencyjny
        {
            get => _numerReferencyjny;
            set
            {
                if (string.Equals(_numerReferencyjny, value)) return;
                _numerReferencyjny = value;
                NotifyPropertyChanged(nameof(NumerReferencyjny));
            }
        }

        public string Mpk
        {
            get => _mpk;
            set
            {
                if (string.Equals(_mpk, value)) return;
                _mpk = value;
                NotifyPropertyChanged(nameof(Mpk));
            }
        }

        public FormatEtykietyDhl FormatEtykiety
        {
            get => _formatEtykiety;
            set
            {
                // Enum and integer properties compare with ==, the simplest form of the same
                // skip-if-unchanged rule.
                if (_formatEtykiety == value) return;
                _formatEtykiety = value;
                NotifyPropertyChanged(nameof(FormatEtykiety));
            }
        }

        public TypPlatnikaDhl24 Platnik
        {
            get => _platnik;
            set
            {
                if (_platnik == value) return;
                _platnik = value;
                NotifyPropertyChanged(nameof(Platnik));
            }
        }

        public int NumerPlatnika
        {
            get => _numerPlatnika;
            set
            {
                if (_numerPlatnika == value) return;
                _numerPlatnika = value;
                NotifyPropertyChanged(nameof(NumerPlatnika));
            }
        }

        /// <summary>
        /// Builds one INSERT for DHL_LIST with the caller's id as the key. Values are positional,
        /// so each value line must stay at the same index as its column name; adding a column means
        /// adding a value at the matching position.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            var query = new StringBuilder();
            // The sender's street and country code come after the service columns rather than
            // beside the other sender fields, so their values appear later in the list below.
            query.AppendLine("INSERT INTO DHL_LIST (ID, NUMER_LP, REFERENCJA, DATA_ODBIORU, GODZ_ODB_OD, GODZ_ODB_DO, POBRANIE, UBEZPIECZENIE, ZAWARTOSC, NAD_NAZWA, NAD_KOD_POCZTOWY, NAD_MIASTO, NAD_NR_DOM, NAD_NR_LOKAL, NAD_NAZWISKO, NAD_EMAIL, NAD_TELEFON, ODB_NAZWA, ODB_KRAJ, ODB_KOD_POCZTOWY, ODB_MIASTO, ODB_ULICA, ODB_NR_DOM, ODB_NR_LOKAL, ODB_NAZWISKO, ODB_EMAIL, ODB_TELEFON, USL_PREAWIZO, USL_TYP, USL_INF_PRZED_DOR, USL_POTW_DOR, NAD_ULICA, KOMENTARZ, MPK, NAD_KOD_KRAJU, SAS_NAZWA, SAS_KOD_POCZTOWY, SAS_MIASTO, SAS_ULICA, SAS_NR_DOM, SAS_NR_LOKAL, SAS_TELEFON, SAS_EMAIL, USL_ZWROT_DOK, USL_ZWROT_DOK_NAZWA, USL_DOR_DO_SAS, USL_DOR_W_SOB, USL_NAD_W_SOB, USL_ODB_WLASNY, PLACI_TYP, PLACI_NUMER, NUMER_PRZESYLKI) VALUES(");
            query.AppendLine($"{id},");
            query.AppendLine("'" + Escape(NumerListu) + "',");
            query.AppendLine("'" + Escape(NumerReferencyjny) + "',");
            // The date is written as quoted text in the caller's format and culture; Konwertuj
            // parses it back with DateTime.Parse in a given culture, so reading it back relies on
            // a compatible culture.
            query.AppendLine("'" + DataOdbioru.ToString(formatDaty, kultura) + "',");
            query.AppendLine("'" + Escape(PoczatekZakresuOdbioru) + "',");
            query.AppendLine("'" + Escape(KoniecZakresuOdbioru) + "',");
            // Amounts use the "0.00" pattern in the supplied culture and are left unquoted; with a
            // culture whose decimal separator is a period, 12.5 becomes "12.50" and 3 becomes
            // "3.00".
            query.AppendLine(string.Format(kultura, "{0:0.00}, ", KwotaPobrania));
            query.AppendLine(string.Format(kultura, "{0:0.00}, ", KwotaUbezpieczenia));
            query.AppendLine("'" + Escape(Zawartosc) + "',");
            // Missing sender or recipient objects fall back to empty strings through ?. and ??, so
            // a null contact writes blank columns instead of stopping the build.
            query.AppendLine("'" + Escape((Nadawca?.Nazwa ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Nadawca?.KodPocztowy ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Nadawca?.Miasto ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Nadawca?.NumerDomu ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Nadawca?.NumerLokalu ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Nadawca?.Nazwisko ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Nadawca?.Email ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Nadawca?.Telefon ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Odbiorca?.Nazwa ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Odbiorca?.KodKraju ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Odbiorca?.KodPocztowy ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Odbiorca?.Miasto ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Odbiorca?.Ulica ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Odbiorca?.NumerDomu ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Odbiorca?.NumerLokalu ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Odbiorca?.Nazwisko ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Odbiorca?.Email ?? string.Empty)) + "',");
            query.AppendLine("'" + Escape((Odbiorca?.Telefon ?? string.Empty)) + "',");
            // Booleans become the quoted text 1 or 0 through Convert.ToInt32; Konwertuj reads a
            // flag back as true only when the stored text is exactly "1".
            query.AppendLine($"'{Convert.ToInt32(Uslugi?.Preawizacja??false)}',");
            // The service type is stored as its numeric enum value; Konwertuj casts that number
            // back to TypUslugiDhl24.
            query.AppendLine($"'{(int)Uslugi.TypUslugiPrzewozowej}',");
            query.AppendLine($"'{Convert.ToInt32(Uslugi?.InformacjaPrzedDoreczeniem??false)}',");
            query.AppendLine($"'{Convert.ToInt32(Uslugi?.PotwierdzenieDoreczenia??false)}',");
            query.AppendLine("'" + Escape((Nadawca?.Ulica ?? string.Empty)) + "', ");
            // From here on some fields go through the two-argument Escape with a per-column
            // number, for example 255 for the comment and 50 for Mpk.
            query.AppendLine("'" + Escape(Komentarz, 255) + "' ,");
            query.AppendLine("'" + Escape(Mpk, 50) + "', ");
            query.AppendLine("'" + Escape(Nadawca?.KodKraju ?? string.Empty) + "', ");
            query.AppendLine("'" + Escape((DaneSasiada?.Nazwa ?? string.Empty), 200) + "',");
            query.AppendLine("'" + Escape((DaneSasiada?.KodPocztowy ?? string.Empty), 10) + "',");
            query.AppendLine("'" + Escape((DaneSasiada?.Miejscowosc ?? string.Empty), 200) + "',");
            query.AppendLine("'" + Escape((DaneSasiada?.Ulica ?? string.Empty), 255) + "',");
            query.AppendLine("'" + Escape((DaneSasiada?.NumerDomu ?? string.Empty), 50) + "',");
            query.AppendLine("'" + Escape((DaneSasiada?.NumerLokalu ?? string.Empty), 50) + "',");
            query.AppendLine("'" + Escape((DaneSasiada?.Telefon ?? string.Empty), 80) + "',");
            query.AppendLine("'" + Escape((DaneSasiada?.Email ?? string.Empty), 255) + "',");
            // Convert.ToInt16 on a bool also yields 1 or 0, which matches the "1" test Konwertuj
            // applies when reading these flags.
            query.AppendLine($"'{Convert.ToInt16(Uslugi.ZwrotDokumentow)}',");
            query.AppendLine("'" + Escape((Uslugi?.ZwrotDokumentowNazwa ?? string.Empty), 100) + "',");
            query.AppendLine($"'{Convert.ToInt16(Uslugi.DoreczenieDoSasiada)}',");
            query.AppendLine($"'{Convert.ToInt16(Uslugi.DoreczenieWSobote)}',");
            query.AppendLine($"'{Convert.ToInt16(Uslugi.NadanieWSobote)}',");
            query.AppendLine($"'{Convert.ToInt16(Uslugi.OdbiorWlasny)}', ");
            // The payer type and payer number are written as bare integers, unlike the quoted
            // flags above.
            query.AppendLine(string.Format("{0}, ", (int) Platnik));
            query.AppendLine(string.Format("{0} ,", NumerPlatnika));
            // The last value closes the VALUES parenthesis and ends the statement with a
            // semicolon.
            query.AppendLine("'" + Escape(NumerPrzesylki, 30) + "' );");
            return query.ToString();
        }

        /// <summary>
        /// Produces one INSERT per sub-package, joined into one text, and returns an empty string
        /// when the list is empty. Podpaczki must not be null because it is enumerated directly.
        /// </summary>
        public string GetInsertQueryPodpaczki(int idListu, CultureInfo kultura, string formatDaty)
        {
            var query = new StringBuilder();
            foreach (var podpaczka in Podpaczki)
            {
                query.AppendLine("INSERT INTO DHL_PACZKA(ID, LIST_ID, LICZBA_OPAKOWAN, NUMER_PP, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, NIESTANDARD, TYP, ID_LIST_PACZKA, ZWROT_PALET) VALUES( ");
                // The row key comes from the database generator GEN_DHL_PACZKA_ID, so only the
                // parent list id has to be supplied.
                query.AppendLine("gen_id(GEN_DHL_PACZKA_ID,1),");
                query.AppendLine($"{idListu},");
                query.AppendLine($"{podpaczka.Liczba},");
                query.AppendLine("'" + Escape(podpaczka.Numer) + "',");
                query.AppendLine($"{podpaczka.Waga},");
                query.AppendLine($"{podpaczka.Dlugosc},");
                query.AppendLine($"{podpaczka.Szerokosc},");
                query.AppendLine($"{podpaczka.Wysokosc},");
                query.AppendLine($"'{Convert.ToInt32(podpaczka.CzyNiestandard)}',");
                query.AppendLine($"{(int) podpaczka.Typ},");
                // IdHistorii holds whatever ZapiszIdPodpaczek last stored; if it has not run, the
                // property's default is written.
                query.AppendLine($"{podpaczka.IdHistorii}, ");
                // ZwrotPalet is formatted by FormatujBool, while CzyNiestandard above is written
                // as 1 or 0 through Convert.ToInt32.
                query.AppendLine("'" + FormatujBool(podpaczka.ZwrotPalet) + "' );");
            }
            return query.ToString();
        }

        /// <summary>
        /// Copies the shipment header and recipient data into a new history record. Odbiorca is
        /// dereferenced without a null check, so it must be set; the constructor and Konwertuj both
        /// ensure that.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            var rekord = new RekordHistorii();
            // The record first takes source data from this object through ZapiszDaneZrodla, then
            // the assignments below fill the shipment-specific fields.
            rekord.ZapiszDaneZrodla(this);

            rekord.CzyIgnorowany = false;
            rekord.KwotaPobrania = KwotaPobrania;
            rekord.KwotaUbezpieczenia = KwotaUbezpieczenia;
            rekord.OpisZawartosci = Zawartosc;
            rekord.Uwagi = Komentarz;
            // Count and total weight are 0 when Podpaczki is null; with two sub-packages weighing
            // 2.5 and 4, LiczbaPaczek is 2 and WagaPaczek is 6.5.
            rekord.LiczbaPaczek = Podpaczki?.Count ?? 0;
            rekord.WagaPaczek = Podpaczki?.Sum(x => x.Waga) ?? 0;

            rekord.NazwaOdbiorcy = Odbiorca.Nazwa;
            // Tax number and first name are always blank and CzyFirma is always true; only the
            // surname comes from the recipient.
            rekord.NumerNIPOdbiorcy = string.Empty;
            rekord.ImieOdbiorcy = string.Empty;
            rekord.NazwiskoOdbiorcy = Odbiorca.Nazwisko;
            rekord.KodKrajuOdbiorcy = Odbiorca.KodKraju;
            // The country name is looked up from the recipient's country code through the supplied
            // dictionary.
            rekord.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(Odbiorca.KodKraju);
            rekord.KodPocztowyOdbiorcy = Odbiorca.KodPocztowy;
            rekord.MiastoOdbiorcy = Odbiorca.Miasto;
            rekord.UlicaOdbiorcy = Odbiorca.Ulica;
            rekord.NumerDomuOdbiorcy = Odbiorca.NumerDomu;
            rekord.NumerLokaluOdbiorcy = Odbiorca.NumerLokalu;
            rekord.EmailOdbiorcy = Odbiorca.Email;
            rekord.TelefonOdbiorcy = Odbiorca.Telefon;
            rekord.CzyFirma = true;

            return rekord;
        }

        /// <summary>
        /// Returns 0 for a null list, using the same count rule as LiczbaPaczek in
        /// GetRekordHistorii.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return Podpaczki?.Count ?? 0;
        }

        /// <summary>
        /// Pairs ids with sub-packages by position: identyfikatory[0] goes to the first
        /// sub-package, and so on. The list must contain at least as many entries as Podpaczki, and
        /// extra ids are ignored.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            if (Podpaczki?.Any() == true)
                for (int i = 0; i < Podpaczki.Count; i++)
                {
                    Podpaczki[i].IdHistorii = identyfikatory[i];
                }
        }

        /// <summary>
        /// Maps each sub-package to a history entry and returns an empty list when Podpaczki is
        /// null or empty.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var podpaczki = new List<PodpaczkaHistorii>();

            if (Podpaczki != null)
            {
                if (Podpaczki.Any())
                {
                    foreach (var podpaczka in Podpaczki)
                    {
                        var p = new PodpaczkaHistorii();
                        p.IdListu = podpaczka.IdListu;
                        // The history id stored by ZapiszIdPodpaczek becomes the entry's Id.
                        p.Id = podpaczka.IdHistorii;
                        p.Dlugosc = podpaczka.Dlugosc;
                        p.Szerokosc = podpaczka.Szerokosc;
                        p.Wysokosc = podpaczka.Wysokosc;
                        p.Waga = podpaczka.Waga;
                        // The type is stored by enum name, not by number as in the DHL_PACZKA
                        // insert.
                        p.Typ = podpaczka.Typ.ToString();
                        p.Numer = podpaczka.Numer;
                        p.Niestandard = podpaczka.CzyNiestandard;
                        // Description tags are added in a fixed order: the Niestandard tag if
                        // flagged, then always the package count as name=value (for example
                        // LiczbaOpakowan=3 when Liczba is 3), then the ZwrotPalet tag if set.
                        if (podpaczka.CzyNiestandard)
                        {
                            p.DodajOpis(DodatkowePolaPodpaczki.Niestandard.ToString());
                        }
                        p.DodajOpis(string.Format("{0}={1}", DodatkowePolaPodpaczki.LiczbaOpakowan.ToString(), podpaczka.Liczba));
                        if (podpaczka.ZwrotPalet) p.DodajOpis(DodatkowePolaPodpaczki.ZwrotPalet.ToString());
                        podpaczki.Add(p);
                    }
                }
            }
            

            return podpaczki;
        }


        /// <summary>
        /// Refills the record from a DHL_LIST row, mirroring the columns written by
        /// GetInsertQueryList. New nested objects replace the old ones, so earlier references are
        /// not changed. Each assignment goes through a setter and may raise a notification.
        /// Sub-packages are left as they were.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            ID = Convert.ToInt32(dr["ID"]);
            // Text columns use ToString, so a DBNull column becomes an empty string rather than
            // null.
            NumerListu = dr["NUMER_LP"].ToString();
            NumerPrzesylki = dr["NUMER_PRZESYLKI"].ToString();

            Nadawca = new KontrahentDhl24();
            Nadawca.Nazwa = dr["NAD_NAZWA"].ToString();
            Nadawca.KodKraju = dr["NAD_KOD_KRAJU"].ToString();
            Nadawca.KodPocztowy = dr["NAD_KOD_POCZTOWY"].ToString();
            Nadawca.Miasto = dr["NAD_MIASTO"].ToString();
            Nadawca.Ulica = dr["NAD_ULICA"].ToString();
            Nadawca.NumerDomu = dr["NAD_NR_DOM"].ToString();
            Nadawca.NumerLokalu = dr["NAD_NR_LOKAL"].ToString();
            Nadawca.Nazwisko = dr["NAD_NAZWISKO"].ToString();
            Nadawca.Email = dr["NAD_EMAIL"].ToString();
            Nadawca.Telefon = dr["NAD_TELEFON"].ToString();

            Odbiorca = new KontrahentDhl24();
            Odbiorca.Nazwa = dr["ODB_NAZWA"].ToString();
            Odbiorca.KodKraju = dr["ODB_KRAJ"].ToString();
            Odbiorca.KodPocztowy = dr["ODB_KOD_POCZTOWY"].ToString();
            Odbiorca.Miasto = dr["ODB_MIASTO"].ToString();
            Odbiorca.Ulica = dr["ODB_ULICA"].ToString();
            Odbiorca.NumerDomu = dr["ODB_NR_DOM"].ToString();
            Odbiorca.NumerLokalu = dr["ODB_NR_LOKAL"].ToString();
            Odbiorca.Nazwisko = dr["ODB_NAZWISKO"].ToString();
            Odbiorca.Email = dr["ODB_EMAIL"].ToString();
            Odbiorca.Telefon = dr["ODB_TELEFON"].ToString();

            DaneSasiada = new DaneSasiadaDhl24();
            DaneSasiada.Nazwa = dr["SAS_NAZWA"].ToString();
            DaneSasiada.KodPocztowy = dr["SAS_KOD_POCZTOWY"].ToString();
            DaneSasiada.Miejscowosc = dr["SAS_MIASTO"].ToString();
            DaneSasiada.Ulica = dr["SAS_ULICA"].ToString();
            DaneSasiada.NumerDomu = dr["SAS_NR_DOM"].ToString();
            DaneSasiada.NumerLokalu = dr["SAS_NR_LOKAL"].ToString();
            DaneSasiada.Email = dr["SAS_EMAIL"].ToString();
            DaneSasiada.Telefon = dr["SAS_TELEFON"].ToString();

            Uslugi = new UslugiDhl24();
            Uslugi.Preawizacja = dr["USL_PREAWIZO"].ToString() == "1";
            // USL_TYP has no DBNull fallback: a null column gives an empty string, which
            // Convert.ToInt32 rejects with an exception, so this column must hold a number.
            Uslugi.TypUslugiPrzewozowej = (TypUslugiDhl24) Convert.ToInt32(dr["USL_TYP"].ToString());
            Uslugi.InformacjaPrzedDoreczeniem = dr["USL_INF_PRZED_DOR"].ToString() == "1";
            Uslugi.PotwierdzenieDoreczenia = dr["USL_POTW_DOR"].ToString() == "1";
            Uslugi.ZwrotDokumentow = dr["USL_ZWROT_DOK"].ToString() == "1";
            Uslugi.ZwrotDokumentowNazwa = dr["USL_ZWROT_DOK_NAZWA"].ToString();
            Uslugi.DoreczenieDoSasiada = dr["USL_DOR_DO_SAS"].ToString() == "1";
            Uslugi.DoreczenieWSobote = dr["USL_DOR_W_SOB"].ToString() == "1";
            Uslugi.NadanieWSobote = dr["USL_NAD_W_SOB"].ToString() == "1";
            Uslugi.OdbiorWlasny = dr["USL_ODB_WLASNY"].ToString() == "1";


            PoczatekZakresuOdbioru = dr["GODZ_ODB_OD"].ToString();
            KoniecZakresuOdbioru = dr["GODZ_ODB_DO"].ToString();
            // DATA_ODBIORU, the amounts and the payer fields have explicit DBNull checks and fall
            // back to DateTime.MinValue, zero and payer type 0 respectively.
            DataOdbioru = dr["DATA_ODBIORU"] != DBNull.Value
                ? DateTime.Parse(dr["DATA_ODBIORU"].ToString(), kultura)
                : DateTime.MinValue;
            KwotaPobrania = dr["POBRANIE"] != DBNull.Value ? Convert.ToDecimal(dr["POBRANIE"]) : decimal.Zero;
            KwotaUbezpieczenia = dr["UBEZPIECZENIE"] != DBNull.Value
                ? Convert.ToDecimal(dr["UBEZPIECZENIE"])
                : decimal.Zero;
            Zawartosc = dr["ZAWARTOSC"].ToString();
            NumerReferencyjny = dr["REFERENCJA"].ToString();
            Komentarz = dr["KOMENTARZ"].ToString();
            Mpk = dr["MPK"].ToString();
            NumerPlatnika = dr["PLACI_NUMER"] != DBNull.Value ? Convert.ToInt32(dr["PLACI_NUMER"]) : 0;
            // A PLACI_TYP value of DBNull becomes 0 before the cast, so the enum member with value
            // 0 is chosen.
            Platnik = (TypPlatnikaDhl24) (dr["PLACI_TYP"] == DBNull.Value ? 0 : Convert.ToInt16(dr["PLACI_TYP"]));
        }

        /// <summary>
        /// Stores the caller's list reference without copying it, so later changes to that list
        /// show up here. A null list is accepted; the count methods then return 0, but
        /// GetInsertQueryPodpaczki would fail when it enumerates it.
        /// </summary>
        public void SetPaczki(List<PodpaczkaDhl24> paczkiDoListu)
        {
            Podpaczki = paczkiDoListu;
        }

        /// <summary>
        /// Discards the current sub-packages by creating a new list first, which
        /// DodajPaczkeZOpakowania then appends to; an empty packaging list leaves no sub-packages.
        /// </summary>
        public void NadpiszPaczkiOpakowaniami(List<Opakowanie> opakowania, MapowanieRodzajuOpakowaniaService mapowania)
        {
            Podpaczki = new List<PodpaczkaDhl24>();
            foreach (var opakowanie in opakowania)
            {
                DodajPaczkeZOpakowania(opakowanie, mapowania);
            }
        }


        /// <summary>
        /// Converts one packaging through PaczkaDhlKonwerter with the supplied type mapping and
        /// appends it. Podpaczki must not be null at this point.
        /// </summary>
        public void DodajPaczkeZOpakowania(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            var paczka = PaczkaDhlKonwerter.Konwertuj(opakowanie, mapowania);
            Podpaczki.Add(paczka);
        }
    }
}
