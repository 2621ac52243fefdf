/*
 * Holds one GLS waybill record: sender and recipient addresses, the selected services and the list
 * of parcels, each behind a setter that skips unchanged values and otherwise calls
 * OnPropertyChanged. The record is written to the database as SQL text, with GetInsertQueryList
 * producing one GLS_LIST row and GetInsertQueryPodpaczki one GLS_PACZKA row per parcel. Konwertuj
 * reads a GLS_LIST row back; it leaves the parcels alone, and SetPaczki supplies them. For the
 * shipment history, GetRekordHistorii and GetPodpaczkaHistorii copy the record and its parcels
 * into history types. ZapiszIdPodpaczek stores the history ids on the parcels, which both the
 * parcel INSERT and GetPodpaczkaHistorii then read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
// ReSharper disable UnusedParameter.Local
// ReSharper disable VirtualMemberCallInConstructor
// ReSharper disable once CheckNamespace
namespace DorvaTor.Model.PRZEWOZNIK.GLS
{
    /// <summary>
    /// GLS: rekord listu
    /// </summary>
    /// <inheritdoc />
    [Serializable]
    public class ListGls : RekordNadaniaBase, IZapytanieHistorii
    {
        /// <summary>
        /// Dorvator: osłonięty identyfikator PrzygotowalniNAdanie.PaczkaListGls.Id
        /// </summary>
        private int _idPrzygotowalni;

        /// <summary>
        /// Dorvator: osłonięty identyfikator PrzygotowaneDoWysłania.PaczkaListGls.Id
        /// </summary>
        private int _idWPrzygotowanych;

        /// <summary>
        /// Komunikat WAX:Nadawca.
        /// </summary>
        private AdresZKontaktemGls _adresNadawcy;

        /// <summary>
        /// Komunikat WAX:Odbiorca.
        /// </summary>
        private AdresZKontaktemGls _adresOdbiorcy;

        /// <summary>
        /// Komunikat WAX: Numer referencyjny
        /// </summary>
        private string _numerReferencyjny;

        /// <summary>
        /// Komunikat WAX:Uwagi.
        /// </summary>
        private string _uwagi;

        /// <summary>
        /// Osłonięte pole - dokładne przypisanie nie jest znane
        /// </summary>
        private string _mpk;

        /// <summary>
        /// Obsługiwane przez GLS zgłoszenia Pick&amp;Show, Pick&amp;Return, Exchange;Drop off point;transporty.
        /// </summary>
        private UslugiGls _uslugi;

        /// <summary>
        /// Dorvator: Kolekcja podpaczek
        /// </summary>
        private List<PodpaczkaGls> _podpaczki;

        /// <summary>
        /// Initializes a new instance of the <see cref="ListGls" /> class.
        /// </summary>
        public ListGls()
        {
            // Every reference-typed member starts non-null, so a fresh instance can go straight
            // into GetRekordHistorii, which reads AdresOdbiorcy members without null checks. The
            // values go through the setters, so OnPropertyChanged is called once for each of them
            // during construction.
            this.Uslugi = new UslugiGls();
            this.AdresNadawcy = new AdresZKontaktemGls();
            this.AdresOdbiorcy = new AdresZKontaktemGls();
            this.Podpaczki = new List<PodpaczkaGls>();
        }

        /// <summary>
        /// Gets or sets the Proxy for the Id in class at a path PrzygotowalniNAdanie.PaczkaListGls
        /// </summary>
        public int IdPrzygotowalni
        {
            get
            {
                return this._idPrzygotowalni;
            }

            set
            {
                // The value-typed setters compare with == and return early, so assigning the same
                // id twice raises no second change notification.
                if (this._idPrzygotowalni == value)
                {
                    return;
                }

                this._idPrzygotowalni = value;
                this.OnPropertyChanged(ArgumentyZmian.IdPrzygotowalni);
            }
        }

        /// <summary>
        /// Gets or sets the Proxy for the Id in class at a path PrzygotowaneDoWysłania.PaczkaListGls
        /// </summary>
        public int IdWPrzygotowanych
        {
            get
            {
                return this._idWPrzygotowanych;
            }

            set
            {
                if (this._idWPrzygotowanych == value)
                {
                    return;
                }

                this._idWPrzygotowanych = value;
                this.OnPropertyChanged(ArgumentyZmian.IdWPrzygotowanych);
            }
        }

        /// <summary>
        /// Gets or sets the nadawca.
        /// </summary>
        public AdresZKontaktemGls AdresNadawcy
        {
            get
            {
                return this._adresNadawcy;
            }

            set
            {
                // Equals here is the static object.Equals. It compares references unless the
                // address type overrides Equals, so assigning another instance with identical
                // contents may still raise a notification.
                if (Equals(this._adresNadawcy, value))
                {
                    return;
                }

                this._adresNadawcy = value;
                this.OnPropertyChanged(ArgumentyZmian.AdresNadawcy);
            }
        }

        /// <summary>
        /// Gets or sets the odbiorca.
        /// </summary>
        public AdresZKontaktemGls AdresOdbiorcy
        {
            get
            {
                return this._adresOdbiorcy;
            }

            set
            {
                if (Equals(this._adresOdbiorcy, value))
                {
                    return;
                }

                this._adresOdbiorcy = value;
                this.OnPropertyChanged(ArgumentyZmian.AdresOdbiorcy);
            }
        }

        // ReSharper disable once IdentifierTypo
        /// <summary>
        /// Gets or sets the numer referencyjny.
        /// </summary>
        public string NumerReferencyjny
        {
            get
            {
                return this._numerReferencyjny;
            }

            set
            {
                // Ordinal comparison treats strings that differ only in case or culture as
                // different and notifies for them; null and null count as equal.
                if (string.Equals(this._numerReferencyjny, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._numerReferencyjny = value;
                this.OnPropertyChanged(ArgumentyZmian.NumerReferencyjny);
            }
        }

        /// <summary>
        /// Gets or sets the uwagi.
        /// </summary>
        public string Uwagi
        {
            get
            {
                return this._uwagi;
            }

            set
            {
                if (string.Equals(this._uwagi, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._uwagi = value;
                this.OnPropertyChanged(ArgumentyZmian.Uwagi);
            }
        }

        /// <summary>
        /// Gets or sets the mpk.
        /// </summary>
        public string Mpk
        {
            get
            {
                return this._mpk;
            }

            set
            {
                if (string.Equals(this._mpk, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._mpk = value;
                this.OnPropertyChanged(ArgumentyZmian.Mpk);
            }
        }

        /// <summary>
        /// Gets or sets the uslugi.
        /// </summary>
        public UslugiGls Uslugi
        {
            get
            {
                return this._uslugi;
            }

            set
            {
                if (Equals(this._uslugi, value))
                {
                    return;
                }

                this._uslugi = value;
                this.OnPropertyChanged(ArgumentyZmian.Uslugi);
            }
        }

        /// <summary>
        /// Gets or sets the kolekcja podpaczek dla przesyłki.
        /// </summary>
        public List<PodpaczkaGls> Podpaczki
        {
            get
            {
                return this._podpaczki;
            }

            set
            {
                // Only replacing the list object is noticed here. Adding or removing parcels in
                // the existing List changes nothing in this setter and raises no notification.
                if (Equals(this._podpaczki, value))
                {
                    return;
                }

                this._podpaczki = value;
                this.OnPropertyChanged(ArgumentyZmian.Podpaczki);
            }
        }

        /// <summary>
        /// Zwraca zapamiętany stan listu jako polecenie wstawienia go do bazy danych
        /// </summary>
        /// <param name="id">Idnetyfikator pod którym zapisywany jest list w bazie</param>
        /// <param name="kultura">The kultura.</param>
        /// <param name="formatDaty">The format daty.</param>
        /// <returns>
        /// polecenie SQL
        /// </returns>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {

            // Emits a single INSERT with its 41 values in exactly the order of the column list,
            // one value per line. Each line ends in a comma except the last; the statement is
            // closed separately at the end. Adding a column means adding a value line at the
            // matching position.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("INSERT INTO GLS_LIST(ID, NUMER_LP, ID_POCZEKALNI, ID_PRZYGOTOWANEGO, REFERENCJA, UWAGI, MPK, NADAWCA_NAZWA1, NADAWCA_NAZWA2, NADAWCA_NAZWA3, NADAWCA_KOD_KRAJU, NADAWCA_KOD_POCZTOWY, NADAWCA_MIASTO, NADAWCA_ULICA, ODBIORCA_NAZWA1, ODBIORCA_NAZWA2, ODBIORCA_NAZWA3, ODBIORCA_KOD_KRAJU, ODBIORCA_KOD_POCZTOWY, ODBIORCA_MIASTO, ODBIORCA_ULICA, ODBIORCA_TELEFON, ODBIORCA_OS_KONTAKT, KWOTA_POBRANIA, WALUTA_POBRANIA, PLACI_ODBIORCA, ZWROT_DOKUMENTOW, POTW_DOSTAWY, DOR_DO_10, DOR_DO_12, DOST_W_SOBOTE, ODBIOR_WLASNY, EXC_ZWROTNA, SERWIS_WEWNETRZNY, NADAWCA_TELEFON, NADAWCA_KONTAKT, PICK_SHIP, PICK_RETURN, EXCHANGE, SHOP_DELIVERY, SHOP_DELIVERY_PUNKT)  VALUES( ");
            // The caller chooses the row id, and the same id must later be passed to
            // GetInsertQueryPodpaczki as the parcels' LIST_ID.
            sb.AppendLine($"{id},");
            sb.AppendLine("'" + this.Escape(this.NumerListu) + "',");
            // Both ids are integers, so they are written unquoted. On reading, Konwertuj turns
            // DBNull in these columns into 0.
            sb.AppendLine($"{this.IdPrzygotowalni},");
            sb.AppendLine($"{this.IdWPrzygotowanych},");
            sb.AppendLine("'" + this.Escape(this.NumerReferencyjny) + "',");
            sb.AppendLine("'" + this.Escape(this.Uwagi) + "',");
            sb.AppendLine("'" + this.Escape(this.Mpk) + "',");
            // Nadawca
            sb.AppendLine("'" + this.Escape(this.AdresNadawcy?.Nazwa1 ?? string.Empty) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresNadawcy?.Nazwa2 ?? string.Empty) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresNadawcy?.Nazwa3 ?? string.Empty) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresNadawcy?.KodKraju ?? string.Empty) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresNadawcy?.KodPocztowy ?? string.Empty) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresNadawcy?.Miasto ?? string.Empty) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresNadawcy?.Ulica ?? string.Empty) + "',");
            // Odbiorca
            sb.AppendLine("'" + this.Escape(this.AdresOdbiorcy?.Nazwa1 ?? string.Empty) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresOdbiorcy?.Nazwa2 ?? string.Empty) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresOdbiorcy?.Nazwa3 ?? string.Empty) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresOdbiorcy?.KodKraju ?? string.Empty) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresOdbiorcy?.KodPocztowy ?? string.Empty) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresOdbiorcy?.Miasto ?? string.Empty) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresOdbiorcy?.Ulica ?? string.Empty) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresOdbiorcy?.Telefon ?? string.Empty) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresOdbiorcy?.OsobaKontaktowa ?? string.Empty) + "',");
            // Usługi 
            sb.AppendLine(string.Format(kultura, "{0:0.00},", this.Uslugi?.KwotaPobrania ?? 0M));
            sb.AppendLine("'" + this.Escape(this.Uslugi?.WalutaPobrania ?? string.Empty) + "',");
            // Convert.ToInt32 on a bool gives 1 or 0, written as the quoted text '1' or '0'.
            // Konwertuj restores a flag as true only when the stored text is exactly "1".
            sb.AppendLine($"'{Convert.ToInt32(this.Uslugi?.PlaciOdbiorca ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(this.Uslugi?.ZwrotDokumentow ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(this.Uslugi?.PotwierdzenieDostawy ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(this.Uslugi?.DoreczenieDo10 ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(this.Uslugi?.DoreczenieDo12 ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(this.Uslugi?.DostawaWSobote ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(this.Uslugi?.OdbiorWlasny ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(this.Uslugi?.ZwrotWParcelShow ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(this.Uslugi?.OdbiorWlasny ?? false)}',");
            // The sender's phone and contact come after the service flags here because
            // NADAWCA_TELEFON and NADAWCA_KONTAKT follow SERWIS_WEWNETRZNY in the column list.
            sb.AppendLine("'" + this.Escape(this.AdresNadawcy?.Telefon ?? string.Empty) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresNadawcy?.OsobaKontaktowa ?? string.Empty) + "',");
            sb.AppendLine($"'{Convert.ToInt32(this.Uslugi?.PickAndShip ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(this.Uslugi?.PickAndReturn ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(this.Uslugi?.Exchange ?? false)}',");
            // SHOP_DELIVERY is written through FormatujBool and read back in Konwertuj through
            // FirebirdBool.Bool, unlike the other flags, so those two must stay matched. The
            // trailing SQL comments name the column for anyone reading the generated text.
            sb.AppendLine("'" + this.FormatujBool(this.Uslugi.ShopDelivery) + "', -- SHOP_DELIVERY");
            sb.AppendLine("'" + this.Escape(this.Uslugi.ShopDeliveryKodPunktu, 100) + "' -- SHOP_DELIVERY_PUNKT");

            // The final value has no trailing comma, so this line alone closes the VALUES list and
            // ends the statement.
            sb.AppendLine(");");

            return sb.ToString();
        }

        /// <summary>
        /// Zwraca zapamiętany stan podpaczek listu jako polecenie wstawienia go do bazy danych
        /// </summary>
        /// <param name="id">Idnetyfikator pod którym zapisywany jest list w bazie</param>
        /// <param name="kultura">The kultura.</param>
        /// <param name="formatDaty">The format daty.</param>
        /// <returns>
        /// polecenie SQL
        /// </returns>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            // Concatenates one complete INSERT per parcel in list order; an empty parcel list
            // yields an empty string.
            var sb = new StringBuilder();
            foreach (var paczka in this.Podpaczki)
            {
                sb.AppendLine("INSERT INTO GLS_PACZKA(ID, LIST_ID, NUMER_PP, WAGA, REFERENCJA, ID_LIST_PACZKA) VALUES( ");
                // The parcel's own ID comes from the database generator via Firebird's gen_id,
                // incremented by one for each row, not from PodpaczkaGls.Id.
                sb.AppendLine($"gen_id(GEN_GLS_PACZKA_ID,1),");
                sb.AppendLine($"{id},");
                sb.AppendLine("'" + this.Escape(paczka.Numer) + "',");
                sb.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Waga));
                sb.AppendLine("'" + this.Escape(paczka.Referencja) + "',");
                // ID_LIST_PACZKA receives the history id. It stays 0 unless ZapiszIdPodpaczek ran
                // before this call.
                sb.AppendLine($"{paczka.IdHistorii} );");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Zwraca rekord historii dla list nadania
        /// </summary>
        /// <param name="sloKraje">Słownik kodów krajów</param>
        /// <returns>
        /// RekordHistorii
        /// </returns>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            // Builds the shipment history entry from the current state. Insurance, NIP, first
            // name, house and flat numbers are fixed to zero or empty, and CzyFirma is always
            // false.
            var historia = new RekordHistorii();
            historia.ZapiszDaneZrodla(this);
            historia.CzyIgnorowany = false;
            historia.KwotaPobrania = (this.Uslugi?.KwotaPobrania ?? decimal.Zero);
            historia.KwotaUbezpieczenia = decimal.Zero;
            historia.OpisZawartosci = this.NumerReferencyjny;
            historia.Uwagi = this.Uwagi;
            // With parcels weighing 1.5 and 2.25, LiczbaPaczek is 2 and WagaPaczek is 3.75. A null
            // parcel list gives 0 for both.
            historia.LiczbaPaczek = this.Podpaczki?.Count ?? 0;
            historia.WagaPaczek = this.Podpaczki?.Sum(x => x.Waga) ?? 0M;
            // The three name parts are always joined with single spaces, even when some are empty.
            // So "ABC", "", "" becomes "ABC" followed by two spaces.
            historia.NazwaOdbiorcy = this.AdresOdbiorcy.Nazwa1 + " " + this.AdresOdbiorcy.Nazwa2 + " " + this.AdresOdbiorcy.Nazwa3;
            historia.NumerNIPOdbiorcy = string.Empty;
            historia.ImieOdbiorcy = string.Empty;
            historia.NazwiskoOdbiorcy = this.AdresOdbiorcy.OsobaKontaktowa;
            historia.KodKrajuOdbiorcy = this.AdresOdbiorcy.KodKraju;
            // Only the country code is stored on the waybill, so the country name comes from the
            // dictionary the caller passes in.
            historia.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(this.AdresOdbiorcy.KodKraju);
            historia.KodPocztowyOdbiorcy = this.AdresOdbiorcy.KodPocztowy;
            historia.MiastoOdbiorcy = this.AdresOdbiorcy.Miasto;
            historia.UlicaOdbiorcy = this.AdresOdbiorcy.Ulica;
            historia.NumerDomuOdbiorcy = string.Empty;
            historia.NumerLokaluOdbiorcy = string.Empty;
            historia.EmailOdbiorcy = this.AdresOdbiorcy.OsobaKontaktowa;
            historia.TelefonOdbiorcy = this.AdresOdbiorcy.Telefon;
            historia.CzyFirma = false;


            return historia;
        }

        /// <summary>
        /// Pobierz liczbę paczek listu
        /// </summary>
        /// <returns>Właściwość Paczki</returns>
        public int GetLiczbaPodpaczek()
        {
            // A null parcel list counts as zero parcels instead of throwing.
            return this.Podpaczki?.Count ?? 0;
        }

        /// <summary>
        /// Numbers of the parcels of this waybill, in parcel order; parcels without a number are
        /// skipped and a null parcel list gives an empty result.
        /// </summary>
        public List<string> GetNumeryZPaczkami()
        {
            // For parcel numbers "A1", null and " " in that order, the result is a one-element
            // list holding "A1".
            return this.Podpaczki?.Select(x => x.Numer).Where(x => !string.IsNullOrWhiteSpace(x)).ToList() ?? new List<string>();
        }

        /// <summary>
        /// Zapisz informacje odnośnie identyfikatorów paczek w bazie historii nadań
        /// </summary>
        /// <param name="identyfikatory">The identyfikatory.</param>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            // The ids are paired with parcels by position: identyfikatory[i] goes to Podpaczki[i].
            // The list must therefore hold at least as many ids as there are parcels, in the same
            // order; otherwise the indexer throws ArgumentOutOfRangeException. A null or empty
            // parcel list leaves the ids untouched.
            if (this.Podpaczki?.Any() ?? false)
            {
                for (var i = 0; i < this.Podpaczki.Count; i++)
                {
                    this.Podpaczki[i].IdHistorii = identyfikatory[i];
                }
            }
        }

        /// <summary>
        /// Zwraca informacje o podpaczkach dla listu
        /// </summary>
        /// <returns>
        /// Rekordy Podpaczki do zapisania w bazie historii nadań
        /// </returns>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            // Builds one history parcel per parcel in list order. A null or empty list returns an
            // empty list, never null.
            var result = new List<PodpaczkaHistorii>();
            if (this.Podpaczki != null && this.Podpaczki.Any())
            {
                foreach (var paczka in this.Podpaczki)
                {
                    var his = new PodpaczkaHistorii();
                    his.IdListu = paczka.IdListu;
                    // The history row id is the IdHistorii set by ZapiszIdPodpaczek, while IdListu
                    // is copied from the parcel itself.
                    his.Id = paczka.IdHistorii;
                    his.Numer = paczka.Numer;
                    his.Waga = paczka.Waga;

                    // A reference is added as a single "key=value" description only when it is not
                    // blank, so parcels without one carry no extra description.
                    if (!string.IsNullOrWhiteSpace(paczka.Referencja))
                    {
                        his.DodajOpis(string.Format("{0}={1}", DodatkowePolaPodpaczki.Referencja, paczka.Referencja));
                    }


                    result.Add(his);
                }
            }

            return result;
        }

        /// <summary>
        /// Konwertuje zawartość otrzymanego wiersza danych do wewnętrznej reprezentacji implementowanego typu.
        /// </summary>
        /// <param name="dr">The kontener danych.</param>
        /// <param name="kultura">The kultura.</param>
        /// <param name="formatDaty">The format daty.</param>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            // Expects a row with the GLS_LIST column names used by GetInsertQueryList. The string
            // indexer throws ArgumentException if any read column is missing.
            this.ID = Convert.ToInt32(dr["ID"]);
            this.NumerListu = dr["NUMER_LP"].ToString();
            this.IdPrzygotowalni = dr["ID_POCZEKALNI"] != DBNull.Value ? Convert.ToInt32(dr["ID_POCZEKALNI"]) : 0;
            this.IdWPrzygotowanych = dr["ID_PRZYGOTOWANEGO"] != DBNull.Value ? Convert.ToInt32(dr["ID_PRZYGOTOWANEGO"]) : 0;
            // DBNull.ToString() returns an empty string, so NULL text columns load as "" rather
            // than null.
            this.NumerReferencyjny = dr["REFERENCJA"].ToString();
            this.Uwagi = dr["UWAGI"].ToString();
            this.Mpk = dr["MPK"].ToString();

            // New address and service objects are created instead of filling the existing ones.
            // Any previously handed-out instances therefore keep their old values, and the setters
            // raise notifications for the replacements.
            this.AdresNadawcy = new AdresZKontaktemGls();
            // Nadawca
            this.AdresNadawcy.Nazwa1 = dr["NADAWCA_NAZWA1"].ToString();
            this.AdresNadawcy.Nazwa2 = dr["NADAWCA_NAZWA2"].ToString();
            this.AdresNadawcy.Nazwa3 = dr["NADAWCA_NAZWA3"].ToString();
            this.AdresNadawcy.KodKraju = dr["NADAWCA_KOD_KRAJU"].ToString();
            this.AdresNadawcy.KodPocztowy = dr["NADAWCA_KOD_POCZTOWY"].ToString();
            this.AdresNadawcy.Miasto = dr["NADAWCA_MIASTO"].ToString();
            this.AdresNadawcy.Ulica = dr["NADAWCA_ULICA"].ToString();
            this.AdresNadawcy.Telefon = dr["NADAWCA_TELEFON"].ToString();
            this.AdresNadawcy.OsobaKontaktowa = dr["NADAWCA_KONTAKT"].ToString();


            this.AdresOdbiorcy = new AdresZKontaktemGls();
            // Odbiorca
            this.AdresOdbiorcy.Nazwa1 = dr["ODBIORCA_NAZWA1"].ToString();
            this.AdresOdbiorcy.Nazwa2 = dr["ODBIORCA_NAZWA2"].ToString();
            this.AdresOdbiorcy.Nazwa3 = dr["ODBIORCA_NAZWA3"].ToString();
            this.AdresOdbiorcy.KodKraju = dr["ODBIORCA_KOD_KRAJU"].ToString();
            this.AdresOdbiorcy.KodPocztowy = dr["ODBIORCA_KOD_POCZTOWY"].ToString();
            this.AdresOdbiorcy.Miasto = dr["ODBIORCA_MIASTO"].ToString();
            this.AdresOdbiorcy.Ulica = dr["ODBIORCA_ULICA"].ToString();
            this.AdresOdbiorcy.Telefon = dr["ODBIORCA_TELEFON"].ToString();
            this.AdresOdbiorcy.OsobaKontaktowa = dr["ODBIORCA_OS_KONTAKT"].ToString();


            this.Uslugi = new UslugiGls();
            // Usługi 
            this.Uslugi.KwotaPobrania = dr["KWOTA_POBRANIA"] != DBNull.Value ? Convert.ToDecimal(dr["KWOTA_POBRANIA"]) : 0M;
            this.Uslugi.WalutaPobrania = dr["WALUTA_POBRANIA"].ToString();
            this.Uslugi.PlaciOdbiorca = dr["PLACI_ODBIORCA"].ToString() == "1";
            this.Uslugi.ZwrotDokumentow = dr["ZWROT_DOKUMENTOW"].ToString() == "1";
            this.Uslugi.PotwierdzenieDostawy = dr["POTW_DOSTAWY"].ToString() == "1";
            this.Uslugi.DoreczenieDo10 = dr["DOR_DO_10"].ToString() == "1";
            this.Uslugi.DoreczenieDo12 = dr["DOR_DO_12"].ToString() == "1";
            this.Uslugi.DostawaWSobote = dr["DOST_W_SOBOTE"].ToString() == "1";
            this.Uslugi.OdbiorWlasny = dr["ODBIOR_WLASNY"].ToString() == "1";
            this.Uslugi.ZwrotWParcelShow = dr["EXC_ZWROTNA"].ToString() == "1";
            this.Uslugi.PickAndShip = dr["PICK_SHIP"].ToString() == "1";
            this.Uslugi.PickAndReturn = dr["PICK_RETURN"].ToString() == "1";
            this.Uslugi.Exchange = dr["EXCHANGE"].ToString() == "1";
            // This flag alone uses FirebirdBool.Bool, mirroring FormatujBool on the write side.
            this.Uslugi.ShopDelivery = FirebirdBool.Bool(dr["SHOP_DELIVERY"].ToString());
            this.Uslugi.ShopDeliveryKodPunktu = dr["SHOP_DELIVERY_PUNKT"].ToString();

        }

        /// <summary>
        /// Uzupełnij informacje o paczkach
        /// </summary>
        /// <param name="paczkiDoListu">The paczki do listu.</param>
        public void SetPaczki(List<PodpaczkaGls> paczkiDoListu)
        {
            // The caller's list object is stored as it is, so later changes made through that list
            // show up in this record; null is accepted.
            this.Podpaczki = paczkiDoListu;
        }

        /// <summary>
        /// Zamienia rolami miejscami nadawcę i odbiorcę
        /// </summary>
        public void ZamienOdbiorceZNadawca()
        {
            // Both addresses go through KlonujSerializujac before they are assigned crosswise, so
            // each side receives the object that call returns rather than the instance the other
            // side held. Both setters then raise their notifications.
            var nad = Model.COMON.Serializacja.KlonujSerializujac(this.AdresNadawcy);
            var odb = Model.COMON.Serializacja.KlonujSerializujac(this.AdresOdbiorcy);
            this.AdresNadawcy = odb;
            this.AdresOdbiorcy = nad;
        }

    }
}
