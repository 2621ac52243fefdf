/*
 * Holds one consignment's data for the GEIS carrier and moves it between change-notifying
 * properties, SQL text and history records. GetInsertQueryList and GetInsertQueryPodpaczki build
 * literal INSERT statements for the GEIS_LIST and GEIS_PACZKA tables, and Konwertuj reads a
 * GEIS_LIST row back into the same properties using the matching column names. GetRekordHistorii
 * and GetPodpaczkaHistorii project the consignment and its parcels into history objects.
 * ZapiszIdPodpaczek writes history ids into the parcels by position, and GetInsertQueryPodpaczki
 * then emits them in the ID_LIST_PACZKA column, so it should run before that query is built. The
 * parcel list can be replaced wholesale, cleared and rebuilt from packaging, or extended one item
 * at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS
{
    /// <summary>
    /// Klasa która będzie przekazywnać dane do modułu GEIS
    /// </summary>
    [Serializable]
    public class ListGeis : RekordNadaniaBase, IZapytanieHistorii, IPrzyjmujacyOpakowanie
    {
        /// <summary>
        /// Written as '0' or '1' into NAD_INNY, and read back as true only when the stored text is
        /// exactly "1".
        /// </summary>
        private bool _innyAdresNadawcy;

        private AdresGeis _nadawca;

        private AdresGeis _odbiorca;

        private KontaktGeis _kontaktOdbiorcy;

        private KanalDystrybucjiGeis _kanalDystrybucji;

        private List<PodpaczkaGeis> _podpaczki;

        private UslugiGeis _uslugi;

        private string _uwagiDlaOdbiorcy;

        private string _uwagiDlaKierowcy;

        private string _numerZewnetrzny;

        private DateTime _dataOdbioru;

        private string _numerReferencyjny;

        /// <summary>
        /// Kept as text. GetInsertQueryList parses it with System.Guid, so it must hold a valid
        /// GUID string when that query is built.
        /// </summary>
        private string _guid;

        public bool InnyAdresNadawcy
        {
            get => _innyAdresNadawcy;
            set
            {
                if (_innyAdresNadawcy == value)
                    return;
                _innyAdresNadawcy = value;
                OnPropertyChanged(nameof(InnyAdresNadawcy));
            }
        }

        /// <summary>
        /// Setters compare with Equals, so nothing is raised when the new value is equal by that
        /// type's Equals. For types that do not override Equals, this means only the same instance
        /// is skipped.
        /// </summary>
        public AdresGeis Nadawca
        {
            get => _nadawca;
            set
            {
                if (Equals(_nadawca, value))
                    return;
                _nadawca = value;
                OnPropertyChanged(nameof(Nadawca));
            }
        }

        public AdresGeis Odbiorca
        {
            get => _odbiorca;
            set
            {
                if (Equals(_odbiorca, value))
                    return;
                _odbiorca = value;
                OnPropertyChanged(nameof(Odbiorca));
            }
        }

        public KontaktGeis KontaktOdbiorcy
        {
            get => _kontaktOdbiorcy;
            set
            {
                if (Equals(_kontaktOdbiorcy, value))
                    return;
                _kontaktOdbiorcy = value;
                OnPropertyChanged(nameof(KontaktOdbiorcy));
            }
        }

        public KanalDystrybucjiGeis KanalDystrybucji
        {
            get => _kanalDystrybucji;
            set
            {
                if (_kanalDystrybucji == value)
                    return;
                _kanalDystrybucji = value;
                OnPropertyChanged(nameof(KanalDystrybucji));
            }
        }

        /// <summary>
        /// List&lt;T&gt; keeps reference equality, so only assigning a different list instance
        /// raises a notification. Adding or removing items in place raises none.
        /// </summary>
        public List<PodpaczkaGeis> Podpaczki
        {
            get => _podpaczki;
            set
            {
                if (Equals(_podpaczki, value))
                    return;
                _podpaczki = value;
                OnPropertyChanged(nameof(Podpaczki));
            }
        }

        public UslugiGeis Uslugi
        {
            get => _uslugi;
            set
            {
                if (Equals(_uslugi, value))
                    return;
                _uslugi = value;
                OnPropertyChanged(nameof(Uslugi));
            }
        }

        public string UwagiDlaOdbiorcy
        {
            get => _uwagiDlaOdbiorcy;
            set
            {
                // The ordinal comparison treats a change in letter case as a change. Null and the
                // empty string count as different values, so switching between them notifies.
                if (string.Equals(_uwagiDlaOdbiorcy, value, StringComparison.Ordinal))
                    return;
                _uwagiDlaOdbiorcy = value;
                OnPropertyChanged(nameof(UwagiDlaOdbiorcy));
            }
        }

        public string UwagiDlaKierowcy
        {
            get => _uwagiDlaKierowcy;
            set
            {
                if (string.Equals(_uwagiDlaKierowcy, value, StringComparison.Ordinal))
                    return;
                _uwagiDlaKierowcy = value;
                OnPropertyChanged(nameof(UwagiDlaKierowcy));
            }
        }

        public string NumerZewnetrzny
        {
            get => _numerZewnetrzny;
            set
            {
                if (string.Equals(_numerZewnetrzny, value, StringComparison.Ordinal))
                    return;
                _numerZewnetrzny = value;
                OnPropertyChanged(nameof(NumerZewnetrzny));
            }
        }

        /// <summary>
        /// DateTime.Equals compares ticks only, so changing just the Kind of an equal instant
        /// raises no notification.
        /// </summary>
        public DateTime DataOdbioru
        {
            get => _dataOdbioru;
            set
            {
                if (DateTime.Equals(_dataOdbioru, value))
                    return;
                _dataOdbioru = value;
                OnPropertyChanged(nameof(DataOdbioru));
            }
        }

        public string NumerReferencyjny
        {
            get => _numerReferencyjny;
            set
            {
                if (string.Equals(_numerReferencyjny, value, StringComparison.Ordinal))
                    return;
                _numerReferencyjny = value;
                OnPropertyChanged(nameof(NumerReferencyjny));
            }
        }

        public string Guid
        {
            get => _guid;
            set
            {
                if (string.Equals(_guid, value, StringComparison.Ordinal))
                    return;
                _guid = value;
                OnPropertyChanged(nameof(Guid));
            }
        }

        /// <summary>
        /// The nested objects get defaults, so on a fresh instance the null fallbacks in the query
        /// and history methods are not hit. Each assignment runs its setter, which raises a change
        /// notification during construction.
        /// </summary>
        public ListGeis()
        {
            Nadawca = new AdresGeis();
            Odbiorca = new AdresGeis();
            KontaktOdbiorcy = new KontaktGeis();
            // The distribution channel defaults to Parcel. Its integer value is what goes into
            // KANAL_DYSTR.
            KanalDystrybucji = KanalDystrybucjiGeis.Parcel;
            Uslugi = new UslugiGeis();
            Podpaczki = new List<PodpaczkaGeis>();
        }

        /// <summary>
        /// Builds one INSERT statement as literal SQL text, with one value per line. id is written
        /// as the ID column. kultura and formatDaty decide how the pickup date and the decimal
        /// amounts are rendered. Missing nested objects or null strings fall back to empty text,
        /// false or 0, so each column still gets a value.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            StringBuilder sb = new StringBuilder();
            // The column list and the sequence of AppendLine calls below must stay aligned one to
            // one. Adding, removing or reordering a column on one side alone shifts every later
            // value into the wrong column.
            sb.AppendLine("INSERT INTO GEIS_LIST " +
                          "(ID, NUMER_LP, METODA_EKSPORTU, GUID, KANAL_DYSTR, UWAGA_ODB, UWAGA_KIEROWCA, NR_ZEWN, REFERENCJA, DATA_ODBIORU, " +
                          "NAD_INNY, NAD_NAZWA, NAD_NAZWA2, NAD_ADR_ULICA, NAD_ADR_KRAJ_KOD, NAD_ADR_KOD_POCZT, NAD_ADR_MIASTO, " +
                          "ODB_NAZWA, ODB_NAZWA2, ODB_ADR_ULICA, ODB_ADR_KRAJ_KOD, ODB_ADR_KOD_POCZT, ODB_ADR_MIASTO, " +
                          "ODB_CON_NAZWA, ODB_CON_EMAIL, ODB_CON_TEL, " +
                          "USL_SKAN_POD, USL_SKAN_POD_EMAIL, USL_POTW_DOST, USL_POTW_DOST_EMAIL, USL_AVIZO_USZK, USL_AVIZO_USZK_EMAIL, USL_ADRES_B2C, " +
                          "USL_ADRES_B2C_TEL, USL_POBR_KWOTA, USL_POBR_WALUTA, USL_POBR_IDENT, USL_POBR_KONTO, USL_POBR_BIC, USL_POBR_EKSPRES, USL_UBEZP_KWOTA, USL_UBEZP_WALUTA, " +
                          "USL_AVIZO_DOST_TEL, USL_AVIZO_DOST_TEL_NR, USL_AVIZO_DOST_SMS, USL_AVIZO_DOST_SMS_NR, " +
                          "KOD_PKT_ODB, USL_GWAR_DOST, USL_GWAR_DOST_EMAIL, USL_DOST_DO_12, USL_AVIZO_OPOZ, USL_AVIZO_OPUZ_EMAIL, " +
                          "USL_VDL, USL_B2P, USL_B2S, " +
                          "USL_DGR, USL_DPC, USL_DTR, " +
                          "USL_EDL, USL_EMA, USL_EXW, " +
                          "USL_FIX, USL_INS, USL_OSO, " +
                          "USL_PHO, USL_PHO_TEL, " +
                          "USL_RCO, USL_RDL, USL_VIP, USL_VSM, " +
                          "USL_HDS, USL_HDS_TEL, USL_HDP, USL_HDP_TEL" +
                          ") " +
                          "VALUES (");
            sb.AppendLine($"{id},");
            // NumerListu and MetodaEksportu are inherited. The enum is written as its integer
            // value without quotes.
            sb.AppendLine("'" + Escape(NumerListu) + "',");
            sb.AppendLine($"{(int) MetodaEksportu},");
            // The stored string is parsed into a System.Guid, which throws when it is null or
            // badly formed. The "N" format gives 32 hex digits with no hyphens, which are then
            // uppercased.
            sb.AppendLine("'" + new Guid(Guid).ToString("N").ToUpper().Replace("-", "") + "',");
            sb.AppendLine($"{(int) KanalDystrybucji},");
            // Text fields pass through Escape together with a per-column number, for example 100
            // here, 2 for country codes and 10 for postal codes.
            sb.AppendLine("'" + Escape(UwagiDlaOdbiorcy, 100) + "',");
            sb.AppendLine("'" + Escape(UwagiDlaKierowcy, 100) + "',");
            sb.AppendLine("'" + Escape(NumerZewnetrzny, 100) + "',");
            sb.AppendLine("'" + Escape(NumerReferencyjny, 100) + "',");
            // The date is formatted with the caller's pattern and culture. Konwertuj later parses
            // it back with the same culture.
            sb.AppendLine("'" + DataOdbioru.ToString(formatDaty, kultura) + "',");
            // Convert.ToInt16 on a bool gives 1 or 0, so the value is quoted as '1' or '0', which
            // is the text Konwertuj compares against "1".
            sb.AppendLine($"'{Convert.ToInt16(InnyAdresNadawcy)}',");
            sb.AppendLine("'" + Escape(Nadawca?.Nazwa1 ?? string.Empty, 200) + "',");
            sb.AppendLine("'" + Escape(Nadawca?.Nazwa2 ?? string.Empty, 100) + "',");
            sb.AppendLine("'" + Escape(Nadawca?.Ulica ?? string.Empty, 100) + "',");
            sb.AppendLine("'" + Escape(Nadawca?.KodKraju ?? string.Empty, 2) + "',");
            sb.AppendLine("'" + Escape(Nadawca?.KodPocztowy ?? string.Empty, 10) + "',");
            sb.AppendLine("'" + Escape(Nadawca?.Miasto ?? string.Empty, 100) + "',");
            sb.AppendLine("'" + Escape(Odbiorca?.Nazwa1 ?? string.Empty, 200) + "',");
            sb.AppendLine("'" + Escape(Odbiorca?.Nazwa2 ?? string.Empty, 100) + "',");
            sb.AppendLine("'" + Escape(Odbiorca?.Ulica ?? string.Empty, 100) + "',");
            sb.AppendLine("'" + Escape(Odbiorca?.KodKraju ?? string.Empty, 2) + "',");
            sb.AppendLine("'" + Escape(Odbiorca?.KodPocztowy ?? string.Empty, 10) + "',");
            sb.AppendLine("'" + Escape(Odbiorca?.Miasto ?? string.Empty, 100) + "',");
            sb.AppendLine("'" + Escape(KontaktOdbiorcy?.Nazwa ?? string.Empty, 100) + "',");
            sb.AppendLine("'" + Escape(KontaktOdbiorcy?.Email ?? string.Empty, 200) + "', ");
            sb.AppendLine("'" + Escape(KontaktOdbiorcy?.Telefon ?? string.Empty, 80) + "',");
            sb.AppendLine($"'{Convert.ToInt16(Uslugi?.SkanPod ?? false)}',");
            sb.AppendLine("'" + Escape(Uslugi?.SkanPodEmail ?? string.Empty, 255) + "',");
            sb.AppendLine($"'{Convert.ToInt16(Uslugi?.PotwierdzenieDostawy ?? false)}',");
            sb.AppendLine("'" + Escape(Uslugi?.PotwierdzenieDostawyTelEmail ?? string.Empty, 255) + "',");
            sb.AppendLine($"'{Convert.ToInt16(Uslugi?.AwizacjaUszkodzenia ?? false)}',");
            sb.AppendLine("'" + Escape(Uslugi?.AwizacjaUszkodzeniaTelEmail ?? string.Empty, 255) + "',");
            sb.AppendLine($"'{Convert.ToInt16(Uslugi?.AdresPrywatnyB2C ?? false)}',");
            sb.AppendLine("'" + Escape(Uslugi?.AdresPrywatnyB2CTel ?? string.Empty, 80) + "',");
            // Amounts are formatted with two decimals in the caller's culture, for example 12.5
            // becomes 12.50 with that culture's decimal separator. A missing Uslugi gives 0.00.
            sb.AppendLine(string.Format(kultura, "{0:0.00},", Uslugi?.KwotaPobrania ?? 0));
            sb.AppendLine("'" + Escape(Uslugi?.WalutaPobrania ?? string.Empty, 10) + "',");
            sb.AppendLine("'" + Escape(Uslugi?.KodIdentyfikacyjnyPlatnosci ?? string.Empty, 100) + "',");
            sb.AppendLine("'" + Escape(Uslugi?.NumerRachunkuBankowego ?? string.Empty, 50) + "',");
            sb.AppendLine("'" + Escape(Uslugi?.NumerBic ?? string.Empty, 20) + "',");
            sb.AppendLine($"'{Convert.ToInt16(Uslugi?.PobranieExpres ?? false)}',");
            sb.AppendLine(string.Format(kultura, "{0:0.00},", Uslugi?.KwotaUbezpieczenia ?? 0));
            sb.AppendLine("'" + Escape(Uslugi?.WalutaUbezpieczenia ?? string.Empty, 10) + "',");
            sb.AppendLine($"'{Convert.ToInt16(Uslugi?.AwizacjaTelefonicznaDostawy ?? false)}',");
            sb.AppendLine("'" + Escape(Uslugi?.AwizacjaTelefonicznaDostawyTel ?? string.Empty, 80) + "',");
            sb.AppendLine($"'{Convert.ToInt16(Uslugi?.AwizacjaSmsDostawy ?? false)}',");
            sb.AppendLine("'" + Escape(Uslugi?.AwizacjaSmsDostawyTel ?? string.Empty, 80) + "',");
            sb.AppendLine("'" + Escape(Uslugi?.KodPunktuOdbioru ?? string.Empty, 50) + "',");
            sb.AppendLine($"'{Convert.ToInt16(Uslugi?.GwarantowanaDostawa ?? false)}',");
            sb.AppendLine("'" + Escape(Uslugi?.GwarantowanaDostawaTelEmail ?? string.Empty, 255) + "',");
            sb.AppendLine($"'{Convert.ToInt16(Uslugi?.DostawaDo12 ?? false)}',");
            // Convert.ToInt32 on a bool also yields 1 or 0, so these flags produce the same '1' or
            // '0' text as the ToInt16 ones above.
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.AwizacjaOpoznienia ?? false)}',");
            sb.AppendLine("'" + Escape(Uslugi?.AwizacjaOpoznieniaTelEmail ?? string.Empty, 255) + "',");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.Vdl ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.WniesienieB2CB2p ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.UsuwanieUrzadzenB2CB2S ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.GwarantowaneDostawyDGR ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.TelefonPrzyProblemieDPC ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.TerminDostawyDTR ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.DokumentyElektroniczneEDL ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.EmailOdbiorcyEMA ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.PlaciOdbiorcaEXW ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.UstalonyTerminFIX ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.InstalacjaINS ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.OsobnyOdbiorOSO ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.AwizacjaTelefonicznaPHO ?? false)}', ");
            sb.AppendLine("'" + Escape(Uslugi?.AwizacjaTelefonicznaPHOTelefon ?? string.Empty, 80) + "', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.RezerwacjaOknaCzasowegoRCO ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.PonownaDostawaRDL ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.DostawaVIP ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.UmowaZPowrotemVSM ?? false)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.HomeDeliveryStandardHDS ?? false)}', ");
            sb.AppendLine("'" + Escape(Uslugi?.HomeDeliveryStandardHDSTel ?? string.Empty, 80) + "', ");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.HomeDeliveryPremiumHDP ?? false)}', ");
            // The last value closes the VALUES list and ends the statement with a semicolon.
            sb.AppendLine("'" + Escape(Uslugi?.HomeDeliveryPremiumHDPTel ?? string.Empty, 80) + "' ); ");

            return sb.ToString();
        }

        /// <summary>
        /// Produces one INSERT statement per parcel, concatenated in list order. An empty list
        /// gives an empty string, and a null Podpaczki list makes the foreach throw.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            StringBuilder sb = new StringBuilder();

            foreach (PodpaczkaGeis podpaczka in Podpaczki)
            {
                sb.AppendLine("INSERT INTO GEIS_PACZKA " +
                              "(ID, ID_LIST, NUMER_PP, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, OBJETOSC, LICZBA, KOD_JEDN, OPIS, REFERENCJA, ID_LIST_PACZKA) " +
                              "VALUES ( ");
                // The primary key comes from the database generator GEN_GEIS_PACZKA_ID incremented
                // by 1 inside the statement itself, so each parcel row gets a new key without a
                // value from this code.
                sb.AppendLine("gen_id(GEN_GEIS_PACZKA_ID,1),");
                // id is the consignment key and links every parcel row to its GEIS_LIST row.
                sb.AppendLine($"{id},");
                sb.AppendLine("'" + Escape(podpaczka.NumerPodpaczki) + "',");
                // Dimensions and weight are written with two decimals in the caller's culture, for
                // example a weight of 3 becomes 3.00.
                sb.AppendLine(string.Format(kultura, "{0:0.00},", podpaczka?.Waga ?? 0));
                sb.AppendLine(string.Format(kultura, "{0:0.00},", podpaczka?.Dlugosc ?? 0));
                sb.AppendLine(string.Format(kultura, "{0:0.00},", podpaczka?.Szerokosc ?? 0));
                sb.AppendLine(string.Format(kultura, "{0:0.00},", podpaczka?.Wysokosc ?? 0));
                sb.AppendLine(string.Format(kultura, "{0:0.00},", podpaczka?.Objetosc ?? 0));
                sb.AppendLine($"{podpaczka?.LiczbaSztuk ?? 0},");
                sb.AppendLine("'" + Escape(podpaczka?.KodJednostkiManipulacyjnej ?? string.Empty, 10) + "',");
                sb.AppendLine("'" + Escape(podpaczka?.Opis ?? string.Empty, 100) + "',");
                sb.AppendLine("'" + Escape(podpaczka?.NumerReferencyjny ?? string.Empty, 100) + "',");
                // IdHistorii is the value ZapiszIdPodpaczek assigned by position. Without that
                // call, whatever the parcel already held is written.
                sb.AppendLine($"{podpaczka.IdHistorii} );");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Copies the consignment into a new history record. The source data is stored first
        /// through ZapiszDaneZrodla, then the summary fields are filled, and fields this carrier
        /// has no data for are set to empty strings. slokraje turns the recipient's country code
        /// into a country name.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow slokraje)
        {
            RekordHistorii rh = new RekordHistorii();
            rh.ZapiszDaneZrodla(this);
            rh.CzyIgnorowany = false;
            rh.KwotaPobrania = Uslugi?.KwotaPobrania ?? 0;
            rh.KwotaUbezpieczenia = Uslugi?.KwotaUbezpieczenia ?? 0;
            rh.OpisZawartosci = NumerReferencyjny + " " + NumerReferencyjny;
            // Concatenating a null string adds nothing, so when both remarks are null this yields
            // a single space.
            rh.Uwagi = UwagiDlaOdbiorcy + " " + UwagiDlaKierowcy;
            // Parcel count and total weight fall back to 0 when there is no list. For example,
            // weights 2.5 and 4 give 6.5.
            rh.LiczbaPaczek = Podpaczki?.Count ?? 0;
            rh.WagaPaczek = (Podpaczki?.Sum(x => x.Waga) ?? 0);
            rh.NazwaOdbiorcy = Odbiorca?.Nazwa1 + " " + Odbiorca.Nazwa2;
            rh.NumerNIPOdbiorcy = string.Empty;
            rh.ImieOdbiorcy = string.Empty;
            // The recipient's contact name goes into the surname field, and the first name stays
            // empty.
            rh.NazwiskoOdbiorcy = KontaktOdbiorcy?.Nazwa ?? string.Empty;
            rh.KodKrajuOdbiorcy = Odbiorca?.KodKraju ?? string.Empty;
            rh.NazwakrajuOdbiorcy = slokraje.GetNazwaKraju(Odbiorca?.KodKraju);
            rh.KodPocztowyOdbiorcy = Odbiorca?.KodPocztowy ?? string.Empty;
            rh.MiastoOdbiorcy = Odbiorca?.Miasto ?? string.Empty;
            rh.UlicaOdbiorcy = Odbiorca?.Ulica ?? string.Empty;
            rh.NumerDomuOdbiorcy = string.Empty;
            rh.NumerLokaluOdbiorcy = string.Empty;
            rh.EmailOdbiorcy = KontaktOdbiorcy?.Email ?? string.Empty;
            rh.TelefonOdbiorcy = KontaktOdbiorcy?.Telefon ?? string.Empty;
            rh.CzyFirma = false;
            return rh;
        }

        /// <summary>
        /// Returns 0 when the parcel list is null.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return Podpaczki?.Count ?? 0;
        }

        /// <summary>
        /// Assigns ids by position: parcel i gets identyfikatory[i]. The id list needs at least as
        /// many items as there are parcels, or indexing throws. Extra ids are ignored, and a null
        /// or empty parcel list leaves everything unchanged.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            if (Podpaczki?.Any() ?? false)
            {
                for (int i = 0; i < Podpaczki.Count; i++)
                {
                    Podpaczki[i].IdHistorii = identyfikatory[i];
                }
            }
        }

        /// <summary>
        /// Builds one history parcel per parcel, in the same order. Optional values are added as
        /// "Name=value" descriptions only when they carry data, so a volume of 0, a count of 0 or
        /// blank text add nothing. A null or empty list returns an empty list, never null.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            List<PodpaczkaHistorii> lista = new List<PodpaczkaHistorii>();

            if (Podpaczki?.Any() ?? false)
            {
                foreach (PodpaczkaGeis pg in Podpaczki)
                {
                    PodpaczkaHistorii rh = new PodpaczkaHistorii();
                    rh.Id = pg.IdHistorii;
                    rh.IdListu = pg.IdListu;
                    rh.Numer = pg.NumerPodpaczki;
                    rh.Typ = pg.KodJednostkiManipulacyjnej;
                    rh.Waga = pg.Waga;
                    rh.Dlugosc = pg.Dlugosc;
                    rh.Szerokosc = pg.Szerokosc;
                    rh.Wysokosc = pg.Wysokosc;
                    // string.Format without a culture uses the current culture, so a volume of 0.5
                    // can be written as "Objetosc=0.5" or with a comma, depending on the thread's
                    // culture.
                    if (pg.Objetosc > 0)
                        rh.DodajOpis(string.Format("{0}={1}", HISTORIA.ENUMS.DodatkowePolaPodpaczki.Objetosc, pg.Objetosc));
                    if (pg.LiczbaSztuk > 0)
                        rh.DodajOpis(string.Format("{0}={1}", HISTORIA.ENUMS.DodatkowePolaPodpaczki.LiczbaOpakowan,
                            pg.LiczbaSztuk));
                    if (!string.IsNullOrWhiteSpace(pg.NumerReferencyjny))
                        rh.DodajOpis(string.Format("{0}={1}", HISTORIA.ENUMS.DodatkowePolaPodpaczki.Referencja,
                            pg.NumerReferencyjny));
                    if (!string.IsNullOrWhiteSpace(pg.Opis))
                        rh.DodajOpis(string.Format("{0}={1}", HISTORIA.ENUMS.DodatkowePolaPodpaczki.OpisZawartosci,
                            pg.Opis));
                    lista.Add(rh);
                }
            }

            return lista;
        }

        /// <summary>
        /// Fills this object from one GEIS_LIST row, using the column names that GetInsertQueryList
        /// writes. Each nested object is replaced by a new instance, and each setter raises its
        /// notification. A DBNull ID makes Convert.ToInt32 throw.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            ID = Convert.ToInt32(dr["ID"]);
            NumerListu = dr["NUMER_LP"].ToString();
            Guid = dr["GUID"].ToString();
            KanalDystrybucji = (KanalDystrybucjiGeis) Convert.ToInt32(dr["KANAL_DYSTR"]);
            UwagiDlaOdbiorcy = dr["UWAGA_ODB"].ToString();
            UwagiDlaKierowcy = dr["UWAGA_KIEROWCA"].ToString();
            NumerZewnetrzny = dr["NR_ZEWN"].ToString();
            NumerReferencyjny = dr["REFERENCJA"].ToString();
            // A null date becomes DateTime.MinValue. Otherwise the text is parsed with kultura,
            // and parsing throws if the stored text does not match that culture.
            DataOdbioru = dr["DATA_ODBIORU"] != DBNull.Value
                ? DateTime.Parse(dr["DATA_ODBIORU"].ToString(), kultura)
                : DateTime.MinValue;
            // A flag is true only when the stored text is exactly "1". DBNull turns into an empty
            // string, so it reads as false.
            InnyAdresNadawcy = dr["NAD_INNY"].ToString() == "1";
            Nadawca = new AdresGeis();
            Nadawca.Nazwa1 = dr["NAD_NAZWA"].ToString();
            Nadawca.Nazwa2 = dr["NAD_NAZWA2"].ToString();
            Nadawca.Ulica = dr["NAD_ADR_ULICA"].ToString();
            Nadawca.KodKraju = dr["NAD_ADR_KRAJ_KOD"].ToString();
            Nadawca.KodPocztowy = dr["NAD_ADR_KOD_POCZT"].ToString();
            Nadawca.Miasto = dr["NAD_ADR_MIASTO"].ToString();
            Odbiorca = new AdresGeis();
            Odbiorca.Nazwa1 = dr["ODB_NAZWA"].ToString();
            Odbiorca.Nazwa2 = dr["ODB_NAZWA2"].ToString();
            Odbiorca.Ulica = dr["ODB_ADR_ULICA"].ToString();
            Odbiorca.KodKraju = dr["ODB_ADR_KRAJ_KOD"].ToString();
            Odbiorca.KodPocztowy = dr["ODB_ADR_KOD_POCZT"].ToString();
            Odbiorca.Miasto = dr["ODB_ADR_MIASTO"].ToString();
            KontaktOdbiorcy = new KontaktGeis();
            KontaktOdbiorcy.Nazwa = dr["ODB_CON_NAZWA"].ToString();
            KontaktOdbiorcy.Email = dr["ODB_CON_EMAIL"].ToString();
            KontaktOdbiorcy.Telefon = dr["ODB_CON_TEL"].ToString();
            Uslugi = new UslugiGeis();
            Uslugi.SkanPod = dr["USL_SKAN_POD"].ToString() == "1";
            Uslugi.SkanPodEmail = dr["USL_SKAN_POD_EMAIL"].ToString();
            Uslugi.PotwierdzenieDostawy = dr["USL_POTW_DOST"].ToString() == "1";
            Uslugi.PotwierdzenieDostawyTelEmail = dr["USL_POTW_DOST_EMAIL"].ToString();
            Uslugi.AwizacjaUszkodzenia = dr["USL_AVIZO_USZK"].ToString() == "1";
            Uslugi.AwizacjaUszkodzeniaTelEmail = dr["USL_AVIZO_USZK_EMAIL"].ToString();
            Uslugi.AwizacjaOpoznienia = dr["USL_AVIZO_OPOZ"].ToString() == "1";
            Uslugi.AwizacjaOpoznieniaTelEmail = dr["USL_AVIZO_OPUZ_EMAIL"].ToString();
            Uslugi.AdresPrywatnyB2C = dr["USL_ADRES_B2C"].ToString() == "1";
            Uslugi.AdresPrywatnyB2CTel = dr["USL_ADRES_B2C_TEL"].ToString();
            // A null amount becomes 0. Otherwise Convert.ToDecimal converts the stored value.
            Uslugi.KwotaPobrania =
                dr["USL_POBR_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["USL_POBR_KWOTA"]) : 0;
            Uslugi.WalutaPobrania = dr["USL_POBR_WALUTA"].ToString();
            Uslugi.KodIdentyfikacyjnyPlatnosci = dr["USL_POBR_IDENT"].ToString();
            Uslugi.NumerRachunkuBankowego = dr["USL_POBR_KONTO"].ToString();
            Uslugi.NumerBic = dr["USL_POBR_BIC"].ToString();
            Uslugi.PobranieExpres = dr["USL_POBR_EKSPRES"].ToString() == "1";
            Uslugi.KwotaUbezpieczenia =
                dr["USL_UBEZP_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["USL_UBEZP_KWOTA"]) : 0;
            Uslugi.WalutaUbezpieczenia = dr["USL_UBEZP_WALUTA"].ToString();
            Uslugi.AwizacjaTelefonicznaDostawy = dr["USL_AVIZO_DOST_TEL"].ToString() == "1";
            Uslugi.AwizacjaTelefonicznaDostawyTel = dr["USL_AVIZO_DOST_TEL_NR"].ToString();
            Uslugi.AwizacjaSmsDostawy = dr["USL_AVIZO_DOST_SMS"].ToString() == "1";
            Uslugi.AwizacjaSmsDostawyTel = dr["USL_AVIZO_DOST_SMS_NR"].ToString();
            Uslugi.KodPunktuOdbioru = dr["KOD_PKT_ODB"].ToString();
            Uslugi.GwarantowanaDostawa = dr["USL_GWAR_DOST"].ToString() == "1";
            Uslugi.GwarantowanaDostawaTelEmail = dr["USL_GWAR_DOST_EMAIL"].ToString();
            Uslugi.DostawaDo12 = dr["USL_DOST_DO_12"].ToString() == "1";
            Uslugi.Vdl = dr["USL_VDL"].ToString() == "1";
            Uslugi.WniesienieB2CB2p = dr["USL_B2P"].ToString() == "1";
            Uslugi.UsuwanieUrzadzenB2CB2S = dr["USL_B2S"].ToString() == "1";
            Uslugi.GwarantowaneDostawyDGR = dr["USL_DGR"].ToString() == "1";
            Uslugi.TelefonPrzyProblemieDPC = dr["USL_DPC"].ToString() == "1";
            Uslugi.TerminDostawyDTR = dr["USL_DTR"].ToString() == "1";
            Uslugi.DokumentyElektroniczneEDL = dr["USL_EDL"].ToString() == "1";
            Uslugi.EmailOdbiorcyEMA = dr["USL_EMA"].ToString() == "1";
            Uslugi.PlaciOdbiorcaEXW = dr["USL_EXW"].ToString() == "1";
            Uslugi.UstalonyTerminFIX = dr["USL_FIX"].ToString() == "1";
            Uslugi.InstalacjaINS = dr["USL_INS"].ToString() == "1";
            Uslugi.OsobnyOdbiorOSO = dr["USL_OSO"].ToString() == "1";
            Uslugi.AwizacjaTelefonicznaPHO = dr["USL_PHO"].ToString() == "1";
            Uslugi.AwizacjaTelefonicznaPHOTelefon = dr["USL_PHO_TEL"].ToString();
            Uslugi.RezerwacjaOknaCzasowegoRCO = dr["USL_RCO"].ToString() == "1";
            Uslugi.PonownaDostawaRDL = dr["USL_RDL"].ToString() == "1";
            Uslugi.DostawaVIP = dr["USL_VIP"].ToString() == "1";
            Uslugi.UmowaZPowrotemVSM = dr["USL_VSM"].ToString() == "1";
            Uslugi.HomeDeliveryStandardHDS = dr["USL_HDS"].ToString() == "1";
            Uslugi.HomeDeliveryStandardHDSTel = dr["USL_HDS_TEL"].ToString();
            Uslugi.HomeDeliveryPremiumHDP = dr["USL_HDP"].ToString() == "1";
            Uslugi.HomeDeliveryPremiumHDPTel = dr["USL_HDP_TEL"].ToString();
        }

        /// <summary>
        /// Replaces the list reference without copying. The caller's list becomes the consignment's
        /// list, and later changes through either reference affect both.
        /// </summary>
        public void SetPaczki(List<PodpaczkaGeis> paczkiDoListu)
        {
            Podpaczki = paczkiDoListu;
        }

        /// <summary>
        /// Empties the current parcel list in place and rebuilds it from the packaging list in
        /// order. The parcel list must not be null, because Clear would throw. Null entries in
        /// opakowania are skipped by DodajPaczkeZOpakowania.
        /// </summary>
        public void NadpiszPaczkiOpakowaniami(List<Opakowanie> opakowania, MapowanieRodzajuOpakowaniaService mapowania)
        {
            Podpaczki.Clear();
            foreach (Opakowanie opakowanie in opakowania)
            {
                DodajPaczkeZOpakowania(opakowanie, mapowania);
            }
        }

        /// <summary>
        /// Converts one packaging item into a parcel through PodpaczkaGeisKonwerter and appends it.
        /// A null item is ignored, and adding requires a non-null parcel list.
        /// </summary>
        public void DodajPaczkeZOpakowania(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            if (opakowanie == null)
                return;

            PodpaczkaGeis podpaczka = PodpaczkaGeisKonwerter.ZOpakowania(opakowanie, mapowania);
            Podpaczki.Add(podpaczka);
        }

    }
}
