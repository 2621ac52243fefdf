/*
 * Models one GEIS consignment note: sender and recipient addresses, recipient contact,
 * distribution channel, optional services, notes and a list of sub-parcels. Each setter raises a
 * change notification only when the value actually changes. The same object is turned into SQL
 * text for the GEIS_LIST and GEIS_PACZKA tables, rebuilt from a GEIS_LIST DataRow, and projected
 * into history records. Sub-parcel history identifiers should be stored with ZapiszIdPodpaczek
 * before GetInsertQueryPodpaczki runs, because each parcel row copies IdHistorii into its
 * ID_LIST_PACZKA column. Booleans travel as the text 0 or 1 in both directions, so a flag written
 * by the insert reads back unchanged.
 */
using DorvaTor.Model.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.GEIS
{
    [Serializable]
    public class ListGeis : RekordNadaniaBase, IZapytanieHistorii
    {
        /// <summary>
        /// Starts with empty sender, recipient, contact and services objects and the Parcel
        /// channel, so the SQL builders normally find these parts non-null. Podpaczki is not
        /// created here and stays null until SetPaczki or the setter assigns a list.
        /// </summary>
        public ListGeis() : base()
        {
            Nadawca = new AdresGeis();
            Odbiorca = new AdresGeis();
            KontaktOdbiorcy = new KontaktGeis();
            KanalDystrybucji = KanalDystrybucjiGeis.Parcel;
            Uslugi = new UslugiGeis();
        }

        private bool innyAdresNadawcy;
        public bool InnyAdresNadawcy
        {
            get { return innyAdresNadawcy; }
            set
            {
                // The notification fires only on a real change, so assigning the same flag twice
                // raises nothing.
                if (innyAdresNadawcy != value)
                {
                    innyAdresNadawcy = value;
                    NotifyPropertyChanged(_.InnyAdresNadawcy);
                }
            }
        }

        private AdresGeis nadawca;
        public AdresGeis Nadawca
        {
            get { return nadawca; }
            set
            {
                // The static Equals treats two nulls as equal and never calls a method on a null
                // side, so setting or clearing the address does not throw. Whether two distinct
                // AdresGeis instances count as equal depends on that type's Equals.
                if (!Equals(nadawca, value))
                {
                    nadawca = value;
                    NotifyPropertyChanged(_.Nadawca);
                }
            }
        }

        private AdresGeis odbiorca;
        public AdresGeis Odbiorca
        {
            get { return odbiorca; }
            set
            {
                if (!Equals(odbiorca, value))
                {
                    odbiorca = value;
                    NotifyPropertyChanged(_.Odbiorca);
                }
            }
        }

        private KontaktGeis kontaktOdbiorcy;
        public KontaktGeis KontaktOdbiorcy
        {
            get { return kontaktOdbiorcy; }
            set
            {
                if (!Equals(kontaktOdbiorcy, value))
                {
                    kontaktOdbiorcy = value;
                    NotifyPropertyChanged(_.KontaktOdbiorcy);
                }
            }
        }

        private KanalDystrybucjiGeis kanalDystrybucji;
        public KanalDystrybucjiGeis KanalDystrybucji
        {
            get { return kanalDystrybucji; }
            set
            {
                if (kanalDystrybucji != value)
                {
                    kanalDystrybucji = value;
                    NotifyPropertyChanged(_.KanalDystrybucji);
                }
            }
        }

        /// <summary>
        /// Null by default. GetLiczbaPodpaczek, ZapiszIdPodpaczek, GetPodpaczkaHistorii and
        /// GetRekordHistorii tolerate null, while GetInsertQueryPodpaczki enumerates it directly
        /// and needs a list.
        /// </summary>
        private List<PodpaczkaGeis> podpaczki;
        public List<PodpaczkaGeis> Podpaczki
        {
            get { return podpaczki; }
            set
            {
                // List<T> compares by reference, so replacing the list with another holding the
                // same items still notifies, while changing items inside the current list does
                // not.
                if (!Equals(podpaczki, value))
                {
                    podpaczki = value;
                    NotifyPropertyChanged(_.Podpaczki);
                }
            }
        }

        private UslugiGeis uslugi;
        public UslugiGeis Uslugi
        {
            get { return uslugi; }
            set
            {
                if (!Equals(uslugi, value))
                {
                    uslugi = value;
                    NotifyPropertyChanged(_.Uslugi);
                }
            }
        }

        private string uwagiDlaOdbiorcy;
        public string UwagiDlaOdbiorcy
        {
            get { return uwagiDlaOdbiorcy; }
            set
            {
                // The comparison is ordinal, so a change in letter case alone counts as a change
                // and raises the notification.
                if (!string.Equals(uwagiDlaOdbiorcy, value, StringComparison.Ordinal))
                {
                    uwagiDlaOdbiorcy = value;
                    NotifyPropertyChanged(_.UwagiDlaOdbiorcy);
                }
            }
        }

        private string uwagiDlaKierowcy;
        public string UwagiDlaKierowcy
        {
            get { return uwagiDlaKierowcy; }
            set
            {
                if (!string.Equals(uwagiDlaKierowcy, value, StringComparison.Ordinal))
                {
                    uwagiDlaKierowcy = value;
                    NotifyPropertyChanged(_.UwagiDlaKierowcy);
                }
            }
        }

        private string numerZewnetrzny;
        public string NumerZewnetrzny
        {
            get { return numerZewnetrzny; }
            set
            {
                if (!string.Equals(numerZewnetrzny, value, StringComparison.Ordinal))
                {
                    numerZewnetrzny = value;
                    NotifyPropertyChanged(_.NumerZewnetrzny);
                }
            }
        }

        private DateTime dataOdbioru;
        public DateTime DataOdbioru
        {
            get { return dataOdbioru; }
            set
            {
                // DateTime.Equals compares ticks only, so two values differing just in Kind are
                // treated as equal and raise no notification.
                if (!DateTime.Equals(dataOdbioru, value))
                {
                    dataOdbioru = value;
                    NotifyPropertyChanged(_.DataOdbioru);
                }
            }
        }

        private string numerReferencyjny;
        public string NumerReferencyjny
        {
            get { return numerReferencyjny; }
            set
            {
                if (!string.Equals(numerReferencyjny, value, StringComparison.Ordinal))
                {
                    numerReferencyjny = value;
                    NotifyPropertyChanged(_.NumerReferencyjny);
                }
            }
        }

        private string guid;
        /// <summary>
        /// Holds the GUID as text. GetInsertQueryList parses it, so it must be in a form the Guid
        /// constructor accepts.
        /// </summary>
        public string Guid
        {
            get { return guid; }
            set
            {
                if (!string.Equals(guid, value, StringComparison.Ordinal))
                {
                    guid = value;
                    NotifyPropertyChanged(_.Guid);
                }
            }
        }

        /// <summary>
        /// Builds one INSERT for GEIS_LIST as a single string, with one value per line. The value
        /// order must stay aligned with the column list, since nothing maps values to columns by
        /// name. id is the row key supplied by the caller, kultura drives decimal and date
        /// formatting, and formatDaty is the pattern for DATA_ODBIORU.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            var s = new StringBuilder();

            s.AppendLine(@"INSERT INTO GEIS_LIST (ID, NUMER_LP, METODA_EKSPORTU, GUID, KANAL_DYSTR, UWAGA_ODB, UWAGA_KIEROWCA, NR_ZEWN, REFERENCJA, " +
              "DATA_ODBIORU, NAD_INNY, NAD_NAZWA, NAD_NAZWA2, NAD_ADR_ULICA, NAD_ADR_KRAJ_KOD, NAD_ADR_KOD_POCZT, NAD_ADR_MIASTO, ODB_NAZWA, ODB_NAZWA2, " +
              "ODB_ADR_ULICA, ODB_ADR_KRAJ_KOD, ODB_ADR_KOD_POCZT, ODB_ADR_MIASTO, ODB_CON_NAZWA, ODB_CON_EMAIL, ODB_CON_TEL, USL_SKAN_POD, USL_SKAN_POD_EMAIL, " +
              "USL_POTW_DOST, USL_POTW_DOST_EMAIL, USL_AVIZO_USZK, USL_AVIZO_USZK_EMAIL, USL_ADRES_B2C, USL_ADRES_B2C_TEL, USL_POBR_KWOTA, USL_POBR_WALUTA, " +
              "USL_POBR_IDENT, USL_POBR_KONTO, USL_POBR_BIC, USL_POBR_EKSPRES, USL_UBEZP_KWOTA, USL_UBEZP_WALUTA, USL_AVIZO_DOST_TEL, USL_AVIZO_DOST_TEL_NR, " +
              "USL_AVIZO_DOST_SMS, USL_AVIZO_DOST_SMS_NR, KOD_PKT_ODB, USL_GWAR_DOST, USL_GWAR_DOST_EMAIL, USL_DOST_DO_12, USL_AVIZO_OPOZ, USL_AVIZO_OPUZ_EMAIL, " +
              "USL_AVIS_DOST_RECIPIENT_ONLY ) VALUES (");

            // The key and the export method enum go in unquoted as integers; the other values are
            // written as quoted text.
            s.AppendLine($"{id},");
            s.AppendLine($"'{Escape(NumerListu)}',");
            s.AppendLine($"{(int)MetodaEksportu},");

            // System.Guid has to be written in full because the Guid property hides the type name
            // here. The constructor throws when the stored text is null or not a valid GUID, so
            // building the query fails instead of producing a row.
            var parsowanyGuid = new System.Guid(this.Guid);

            // Format N yields 32 hex digits with no hyphens, and upper-casing gives one stable
            // form. For example, 3f2504e0-4f89-11d3-9a0c-0305e82c3301 becomes
            // 3F2504E04F8911D39A0C0305E82C3301.
            s.AppendLine($"'{parsowanyGuid.ToString("N").ToUpper().Replace("-","")}',");
            s.AppendLine($"{(int)KanalDystrybucji},");
            // Each text passes through the inherited Escape, together with a per-column number,
            // before being placed between quotes.
            s.AppendLine($"'{Escape(UwagiDlaOdbiorcy, 100)}',");
            s.AppendLine($"'{Escape(UwagiDlaKierowcy, 100)}',");
            s.AppendLine($"'{Escape(NumerZewnetrzny, 100)}',");
            s.AppendLine($"'{Escape(NumerReferencyjny, 100)}',");
            // The date text depends entirely on formatDaty and kultura. No parameter binding is
            // involved, so this pair must produce a form the database accepts.
            s.AppendLine($"'{DataOdbioru.ToString(formatDaty, kultura)}',");
            // Booleans become '0' or '1' through Convert.ToInt16; for example, true gives '1'.
            // Konwertuj reads them back by comparing the text with 1.
            s.AppendLine($"'{Convert.ToInt16(InnyAdresNadawcy)}',");
            // A missing sender, recipient, contact or services object degrades to empty strings
            // through ?. and ??, so these arguments to Escape are never null.
            s.AppendLine($"'{Escape(Nadawca?.Nazwa1 ?? string.Empty, 200)}',");
            s.AppendLine($"'{Escape(Nadawca?.Nazwa2 ?? string.Empty, 100)}',");
            s.AppendLine($"'{Escape(Nadawca?.Ulica ?? string.Empty, 100)}',");
            s.AppendLine($"'{Escape(Nadawca?.KodKraju ?? string.Empty, 2)}',");
            s.AppendLine($"'{Escape(Nadawca?.KodPocztowy ?? string.Empty, 10)}',");
            s.AppendLine($"'{Escape(Nadawca?.Miasto ?? string.Empty, 100)}',");
            s.AppendLine($"'{Escape(Odbiorca?.Nazwa1 ?? string.Empty, 200)}',");
            s.AppendLine($"'{Escape(Odbiorca?.Nazwa2 ?? string.Empty, 100)}',");
            s.AppendLine($"'{Escape(Odbiorca?.Ulica ?? string.Empty, 100)}',");
            s.AppendLine($"'{Escape(Odbiorca?.KodKraju ?? string.Empty, 2)}',");
            s.AppendLine($"'{Escape(Odbiorca?.KodPocztowy ?? string.Empty, 10)}',");
            s.AppendLine($"'{Escape(Odbiorca?.Miasto ?? string.Empty, 100)}',");
            s.AppendLine($"'{Escape(KontaktOdbiorcy?.Nazwa ?? string.Empty, 100)}',");
            s.AppendLine($"'{Escape(KontaktOdbiorcy?.Email ?? string.Empty, 200)}', ");
            s.AppendLine($"'{Escape(KontaktOdbiorcy?.Telefon ?? string.Empty, 80)}',");
            s.AppendLine($"'{Convert.ToInt16(Uslugi?.SkanPod ?? false)}',");
            s.AppendLine($"'{Escape(Uslugi?.SkanPodEmail ?? string.Empty, 255)}',");
            s.AppendLine($"'{Convert.ToInt16(Uslugi?.PotwierdzenieDostawy ?? false)}',");
            s.AppendLine($"'{Escape(Uslugi?.PotwierdzenieDostawyTelEmail ?? string.Empty, 255)}',");
            s.AppendLine($"'{Convert.ToInt16(Uslugi?.AwizacjaUszkodzenia ?? false)}',");
            s.AppendLine($"'{Escape(Uslugi?.AwizacjaUszkodzeniaTelEmail ?? string.Empty, 255)}',");
            s.AppendLine($"'{Convert.ToInt16(Uslugi?.AdresPrywatnyB2C ?? false)}',");
            s.AppendLine($"'{Escape(Uslugi?.AdresPrywatnyB2CTel ?? string.Empty, 80)}',");
            // Amounts use the 0.00 pattern with kultura. For example, 12.5 becomes 12,50 under a
            // comma-decimal culture and 12.50 under the invariant culture, and the database must
            // convert that quoted text.
            s.AppendLine($"'{(Uslugi?.KwotaPobrania ?? 0m).ToString("0.00", kultura)}',");
            s.AppendLine($"'{Escape(Uslugi?.WalutaPobrania ?? string.Empty, 10)}',");
            s.AppendLine($"'{Escape(Uslugi?.KodIdentyfikacyjnyPlatnosci ?? string.Empty, 100)}',");
            s.AppendLine($"'{Escape(Uslugi?.NumerRachunkuBankowego ?? string.Empty, 50)}',");
            s.AppendLine($"'{Escape(Uslugi?.NumerBic ?? string.Empty, 20)}',");
            s.AppendLine($"'{Convert.ToInt16(Uslugi?.PobranieExpres ?? false)}',");
            s.AppendLine($"'{(Uslugi?.KwotaUbezpieczenia ?? 0m).ToString("0.00", kultura)}',");
            s.AppendLine($"'{Escape(Uslugi?.WalutaUbezpieczenia ?? string.Empty, 10)}',");
            s.AppendLine($"'{Convert.ToInt16(Uslugi?.AwizacjaTelefonicznaDostawy ?? false)}',");
            s.AppendLine($"'{Escape(Uslugi?.AwizacjaTelefonicznaDostawyTel ?? string.Empty, 80)}',");
            s.AppendLine($"'{Convert.ToInt16(Uslugi?.AwizacjaSmsDostawy ?? false)}',");
            s.AppendLine($"'{Escape(Uslugi?.AwizacjaSmsDostawyTel ?? string.Empty, 80)}',");
            s.AppendLine($"'{Escape(Uslugi?.KodPunktuOdbioru ?? string.Empty, 50)}',");
            s.AppendLine($"'{Convert.ToInt16(Uslugi?.GwarantowanaDostawa ?? false)}',");
            s.AppendLine($"'{Escape(Uslugi?.GwarantowanaDostawaTelEmail ?? string.Empty, 255)}',");
            s.AppendLine($"'{Convert.ToInt16(Uslugi?.DostawaDo12 ?? false)}',");
            // Convert.ToInt32 here still yields the text 0 or 1, the same as the Int16 conversions
            // around it.
            s.AppendLine($"'{Convert.ToInt32(Uslugi?.AwizacjaOpoznienia ?? false)}',");
            s.AppendLine($"'{Escape(Uslugi?.AwizacjaOpoznieniaTelEmail ?? string.Empty, 255)}',");
            // The last value closes both the VALUES list and the statement with a semicolon.
            s.AppendLine($"'{Convert.ToInt16(Uslugi?.AwizacjaTelefonicznaODostawieTylkoDlaOdbiorcy ?? false)}');");

            return s.ToString();
        }

        /// <summary>
        /// Emits one INSERT into GEIS_PACZKA per sub-parcel, concatenated into one string. An empty
        /// list gives an empty string, and a null Podpaczki throws when the loop starts. id is the
        /// owning list key, written to ID_LIST.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            var s = new StringBuilder();

            foreach (var paczka in Podpaczki)
            {
                s.AppendLine(@"INSERT INTO GEIS_PACZKA (ID, ID_LIST, NUMER_PP, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, OBJETOSC, LICZBA, KOD_JEDN, OPIS, REFERENCJA, ID_LIST_PACZKA) VALUES ( ");

                // The row key is drawn from the GEN_GEIS_PACZKA_ID generator with gen_id when the
                // statement executes, so the caller does not supply parcel keys.
                s.AppendLine("gen_id(GEN_GEIS_PACZKA_ID,1),");
                s.AppendLine($"{id},");
                s.AppendLine($"'{Escape(paczka.NumerPodpaczki)}',");
                s.AppendLine($"'{(paczka?.Waga ?? 0m).ToString("0.00", kultura)}',");
                // The 0 pattern rounds dimensions to whole numbers, so 30.6 becomes 31, while
                // weight and volume keep two decimals.
                s.AppendLine($"'{(paczka?.Dlugosc ?? 0m).ToString("0", kultura)}',");
                s.AppendLine($"'{(paczka?.Szerokosc ?? 0m).ToString("0", kultura)}',");
                s.AppendLine($"'{(paczka?.Wysokosc ?? 0m).ToString("0", kultura)}',");
                s.AppendLine($"'{(paczka?.Objetosc ?? 0m).ToString("0.00", kultura)}',");
                // The piece count is numeric and unquoted, unlike the other measurements.
                s.AppendLine($"{(paczka?.LiczbaSztuk ?? 0)},");
                s.AppendLine($"'{Escape(paczka?.KodJednostkiManipulacyjnej ?? string.Empty, 10)}',");
                s.AppendLine($"'{Escape(paczka?.Opis ?? string.Empty, 100)}',");
                s.AppendLine($"'{Escape(paczka?.NumerReferencyjny ?? string.Empty, 100)}',");
                // IdHistorii holds whatever ZapiszIdPodpaczek stored earlier. Without that call,
                // the column receives the property's current value.
                s.AppendLine($"{paczka.IdHistorii} );");
            }

            return s.ToString();
        }

        /// <summary>
        /// Projects the note into a RekordHistorii for the shipment history. ZapiszDaneZrodla first
        /// records this object as the source, and then the summary fields are filled in. Fields
        /// GEIS does not carry, such as tax number, first name and house numbers, are set to empty
        /// strings, and the record is always marked as not ignored and not a company.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow slokraje)
        {
            var historia = new RekordHistorii();
            historia.ZapiszDaneZrodla(this);

            historia.CzyIgnorowany = false;
            historia.KwotaPobrania = Uslugi?.KwotaPobrania ?? 0m;
            historia.KwotaUbezpieczenia = Uslugi?.KwotaUbezpieczenia ?? 0m;
            historia.OpisZawartosci = NumerReferencyjny + " " + NumerReferencyjny;
            historia.Uwagi = UwagiDlaOdbiorcy + " " + UwagiDlaKierowcy;
            
            // Count and total weight are 0 when no sub-parcels are attached. For example, parcels
            // weighing 2.5 and 4 give LiczbaPaczek 2 and WagaPaczek 6.5.
            historia.LiczbaPaczek = Podpaczki?.Count ?? 0;
            historia.WagaPaczek = Podpaczki?.Sum(x => x.Waga) ?? 0;

            historia.NazwaOdbiorcy= Odbiorca?.Nazwa1 + " " + Odbiorca.Nazwa2;
            historia.NumerNIPOdbiorcy = string.Empty;
            historia.ImieOdbiorcy = string.Empty;
            // The contact's single name is placed in the surname field.
            historia.NazwiskoOdbiorcy = KontaktOdbiorcy?.Nazwa ?? string.Empty;
            historia.KodKrajuOdbiorcy = Odbiorca?.KodKraju ?? string.Empty;
            // The country name comes from the dictionary lookup. The code passed may be null when
            // Odbiorca is null, and the dictionary decides what that returns.
            historia.NazwakrajuOdbiorcy = slokraje.GetNazwaKraju(Odbiorca?.KodKraju);
            historia.KodPocztowyOdbiorcy = Odbiorca?.KodPocztowy ?? string.Empty; ;
            historia.MiastoOdbiorcy = Odbiorca?.Miasto ?? string.Empty;
            historia.UlicaOdbiorcy = Odbiorca?.Ulica ?? string.Empty;
            historia.NumerDomuOdbiorcy = string.Empty;
            historia.NumerLokaluOdbiorcy = string.Empty;
            historia.EmailOdbiorcy = KontaktOdbiorcy?.Email ?? string.Empty;
            historia.TelefonOdbiorcy = KontaktOdbiorcy?.Telefon ?? string.Empty;
            historia.CzyFirma = false;

            return historia;
        }

        /// <summary>
        /// Returns 0 instead of failing when no list is attached; this is the number of identifiers
        /// ZapiszIdPodpaczek reads.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return Podpaczki?.Count ?? 0;
        }

        /// <summary>
        /// Copies identifiers onto sub-parcels by position, so the i-th id goes to the i-th parcel.
        /// identyfikatory must be in parcel order and hold at least as many items as Podpaczki, or
        /// indexing throws ArgumentOutOfRangeException. Extra ids are ignored, and a null or empty
        /// parcel list leaves everything untouched.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            if (Podpaczki?.Any() ?? false)
            {
                for(var i= 0;  i < Podpaczki.Count; i++)
                {
                    Podpaczki[i].IdHistorii = identyfikatory[i];
                }
            }
        }

        /// <summary>
        /// Maps each sub-parcel to a PodpaczkaHistorii, copying keys and dimensions directly and
        /// adding optional attributes to the description as key=value entries. An empty or missing
        /// list yields an empty list, never null.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var wynik = new List<PodpaczkaHistorii>();

            if (Podpaczki?.Any() ?? false)
            {
                foreach (var podpaczka in Podpaczki)
                {
                    var rekord = new PodpaczkaHistorii();

                    rekord.Id = podpaczka.IdHistorii;
                    rekord.IdListu = podpaczka.IdListu;
                    rekord.Numer = podpaczka.NumerPodpaczki;
                    rekord.Typ = podpaczka.KodJednostkiManipulacyjnej;
                    rekord.Waga = podpaczka.Waga;
                    rekord.Dlugosc = podpaczka.Dlugosc;
                    rekord.Szerokosc = podpaczka.Szerokosc;
                    rekord.Wysokosc =podpaczka.Wysokosc;

                    // Only meaningful attributes are added: positive volume and count, and
                    // non-blank reference and description. For example, volume 0.12 with count 3
                    // adds two entries, the first being the Objetosc key followed by = and 0.12
                    // formatted with the current culture.
                    if(podpaczka.Objetosc > 0)
                    {
                        rekord.DodajOpis(String.Format("{0}={1}", DodatkowePolaPodpaczki.Objetosc, podpaczka.Objetosc));
                    }

                    if (podpaczka.LiczbaSztuk > 0)
                    {
                        rekord.DodajOpis(String.Format("{0}={1}", DodatkowePolaPodpaczki.LiczbaOpakowan, podpaczka.LiczbaSztuk));
                    }

                    if (!String.IsNullOrWhiteSpace(podpaczka.NumerReferencyjny))
                    {
                        rekord.DodajOpis(String.Format("{0}={1}", DodatkowePolaPodpaczki.Referencja, podpaczka.NumerReferencyjny));
                    }

                    if (!String.IsNullOrWhiteSpace(podpaczka.Opis))
                    {
                        rekord.DodajOpis(String.Format("{0}={1}", DodatkowePolaPodpaczki.OpisZawartosci, podpaczka.Opis));
                    }

                    wynik.Add(rekord);
                }
            }

            return wynik;
        }

        /// <summary>
        /// Rebuilds the note from a GEIS_LIST row, creating fresh sender, recipient, contact and
        /// services objects so no earlier values survive in them. Sub-parcels are not touched.
        /// Every assignment goes through a setter, so a change notification fires for each value
        /// that differs.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            ID = Convert.ToInt32(dr["ID"]);

            // ToString on a DBNull column yields an empty string, so null text columns load as
            // empty strings, not null.
            NumerListu = dr["NUMER_LP"].ToString();
            Guid = dr["GUID"].ToString();

            // The integer is cast to the enum without a range check, so an unknown number is kept
            // as an undefined enum value.
            KanalDystrybucji = (KanalDystrybucjiGeis)Convert.ToInt32(dr["KANAL_DYSTR"]);
            UwagiDlaOdbiorcy = dr["UWAGA_ODB"].ToString();
            UwagiDlaKierowcy = dr["UWAGA_KIEROWCA"].ToString();
            NumerZewnetrzny = dr["NR_ZEWN"].ToString();
            NumerReferencyjny = dr["REFERENCJA"].ToString();

            // A null date becomes DateTime.MinValue. Otherwise the stored value's text is parsed
            // with kultura, so it must be readable in that culture.
            DataOdbioru = dr["DATA_ODBIORU"] != DBNull.Value ? DateTime.Parse(dr["DATA_ODBIORU"].ToString(), kultura) : DateTime.MinValue;

            // Flags are true only for the exact text 1; 0, null and any other value give false.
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
            // Amounts fall back to 0 for a null column; otherwise Convert.ToDecimal converts the
            // stored value.
            Uslugi.KwotaPobrania = dr["USL_POBR_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["USL_POBR_KWOTA"]) : 0m;
            Uslugi.WalutaPobrania = dr["USL_POBR_WALUTA"].ToString();
            Uslugi.KodIdentyfikacyjnyPlatnosci = dr["USL_POBR_IDENT"].ToString();
            Uslugi.NumerRachunkuBankowego = dr["USL_POBR_KONTO"].ToString();
            Uslugi.NumerBic = dr["USL_POBR_BIC"].ToString();
            Uslugi.PobranieExpres = dr["USL_POBR_EKSPRES"].ToString() == "1";
            Uslugi.KwotaUbezpieczenia = dr["USL_UBEZP_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["USL_UBEZP_KWOTA"]) : 0m;
            Uslugi.WalutaUbezpieczenia = dr["USL_UBEZP_WALUTA"].ToString();
            Uslugi.AwizacjaTelefonicznaDostawy = dr["USL_AVIZO_DOST_TEL"].ToString() == "1";
            Uslugi.AwizacjaTelefonicznaDostawyTel = dr["USL_AVIZO_DOST_TEL_NR"].ToString();
            Uslugi.AwizacjaSmsDostawy = dr["USL_AVIZO_DOST_SMS"].ToString() == "1";
            Uslugi.AwizacjaSmsDostawyTel = dr["USL_AVIZO_DOST_SMS_NR"].ToString();
            Uslugi.KodPunktuOdbioru = dr["KOD_PKT_ODB"].ToString();
            Uslugi.GwarantowanaDostawa = dr["USL_GWAR_DOST"].ToString() == "1";
            Uslugi.GwarantowanaDostawaTelEmail = dr["USL_GWAR_DOST_EMAIL"].ToString();
            Uslugi.DostawaDo12 = dr["USL_DOST_DO_12"].ToString() == "1";
        }

        /// <summary>
        /// Goes through the Podpaczki setter, so the caller's list is held by reference and a
        /// notification fires only when a different list object is passed.
        /// </summary>
        public void SetPaczki(List<PodpaczkaGeis> paczkiDoListu)
        {
            Podpaczki = paczkiDoListu;
        }
    }
}
