/*
 * Models a DHL return shipment: sender and recipient, parcels, service type, label format,
 * content, comment, reference numbers and an expiry date, with each property raising a change
 * notification only when its value actually changes. GetInsertQueryList and
 * GetInsertQueryPodpaczki produce SQL text that writes the shipment to DHL_LIST and its parcels to
 * DHL_PACZKA under the same caller-supplied id, and Konwertuj reads a DHL_LIST row back.
 * GetRekordHistorii and GetPodpaczkaHistorii turn the record into history entries. Parcel history
 * ids come from ZapiszIdPodpaczek, so it must run before GetPodpaczkaHistorii for those ids to be
 * filled.
 */
#region using

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.Model.HISTORIA.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
#endregion

namespace DorvaTor.Model.PRZEWOZNIK.DHL
{
    /// <summary>
    /// Return shipment record built on RekordNadaniaBase, which supplies the list number,
    /// identifiers, dates, status, change notification and Escape used below.
    /// </summary>
    public class ListZwrotnyDhl: RekordNadaniaBase,IZapytanieHistorii
    {
        /// <summary>
        /// Podpaczki starts as an empty list, so a new record can be counted and turned into parcel
        /// inserts without a null check; the setter can still put null back, after which
        /// GetInsertQueryPodpaczki cannot iterate it.
        /// </summary>
        public ListZwrotnyDhl()
        {
            Podpaczki = new List<PodpaczkaDhl24>();
        }
        /// <summary>
        /// Backing fields for the notifying properties; DataWygasniecia stays at DateTime.MinValue
        /// until set, and that value is what the insert writes in that case.
        /// </summary>
        private KontrahentDhl24 _nadawca;
        private KontrahentDhl24 _odbiorca;
        private bool _zamowienieKuriera;
        private TypUslugiZwrotuDhl _typUslugi;
        private string _komentarz;
        private FormatEtykietyDhl _formatEtykiety;
        private string _zawartosc;
        private List<PodpaczkaDhl24> _podpaczki;
        private string _numerListuPierwotnego;
        private string _numerReferencyjny;
        private string _mpk;
        private DateTime _dataWygasniecia;

        public KontrahentDhl24 Nadawca
        {
            get => _nadawca;
            set
            {
                // Uses object.Equals, so assigning the same instance (or one the contractor type
                // treats as equal) raises nothing; changing fields inside the assigned contractor
                // never notifies through this class.
                if (Equals(_nadawca, value))
                {
                    return;
                }

                _nadawca = value;
                OnPropertyChanged(nameof(Nadawca));
            }
        }

        public KontrahentDhl24 Odbiorca
        {
            get => _odbiorca;
            set
            {
                if (Equals(_odbiorca, value))
                {
                    return;
                }

                _odbiorca = value;
                OnPropertyChanged(nameof(Odbiorca));
            }
        }

        public bool ZamowienieKuriera
        {
            get => _zamowienieKuriera;
            set
            {
                if (_zamowienieKuriera == value)
                {
                    return;
                }

                _zamowienieKuriera = value;
                OnPropertyChanged(nameof(ZamowienieKuriera));
            }
        }

        public TypUslugiZwrotuDhl TypUslugi
        {
            get => _typUslugi;
            set
            {
                if (_typUslugi == value)
                {
                    return;
                }

                _typUslugi = value;
                OnPropertyChanged(nameof(TypUslugi));
            }
        }
        public string Komentarz
        {
            get => _komentarz;
            set
            {
                // Ordinal comparison: two nulls count as equal, but null and an empty string do
                // not, so switching between them still raises a notification.
                if (string.Equals(_komentarz, value, StringComparison.Ordinal))
                {
                    return;
                }

                _komentarz = value;
                OnPropertyChanged(nameof(Komentarz));
            }
        }
        public FormatEtykietyDhl FormatEtykiety
        {
            get => _formatEtykiety;
            set
            {
                if (_formatEtykiety == value)
                {
                    return;
                }

                _formatEtykiety = value;
                OnPropertyChanged(nameof(FormatEtykiety));
            }
        }

        public string Zawartosc
        {
            get => _zawartosc;
            set
            {
                if (string.Equals(_zawartosc, value, StringComparison.Ordinal))
                {
                    return;
                }

                _zawartosc = value;
                OnPropertyChanged(nameof(Zawartosc));
            }
        }

        public List<PodpaczkaDhl24> Podpaczki
        {
            get => _podpaczki;
            set
            {
                // List<T> does not override Equals, so this is a reference check: only a different
                // list instance notifies, and adding or removing parcels in the current list does
                // not.
                if (Equals(_podpaczki, value))
                {
                    return;
                }

                _podpaczki = value;
                OnPropertyChanged(nameof(Podpaczki));
            }
        }

        public string NumerListuPierwotnego
        {
            get => _numerListuPierwotnego;
            set
            {
                if (string.Equals(_numerListuPierwotnego, value, StringComparison.Ordinal))
                {
                    return;
                }

                _numerListuPierwotnego = value;
                OnPropertyChanged(nameof(NumerListuPierwotnego));
            }
        }

        public string NumerReferencyjny
        {
            get => _numerReferencyjny;
            set
            {
                if (string.Equals(_numerReferencyjny, value, StringComparison.Ordinal))
                {
                    return;
                }

                _numerReferencyjny = value;
                OnPropertyChanged(nameof(NumerReferencyjny));
            }
        }

        public string Mpk
        {
            get => _mpk;
            set
            {
                if (string.Equals(_mpk, value, StringComparison.Ordinal))
                {
                    return;
                }

                _mpk = value;
                OnPropertyChanged(nameof(Mpk));
            }
        }

        public DateTime DataWygasniecia
        {
            get => _dataWygasniecia;
            set
            {
                // DateTime equality compares ticks only, so a value that differs just in Kind is
                // treated as unchanged and raises nothing.
                if (DateTime.Equals(_dataWygasniecia, value))
                {
                    return;
                }

                _dataWygasniecia = value;
                OnPropertyChanged(nameof(DataWygasniecia));
            }
        }

        /// <summary>
        /// Builds one INSERT for DHL_LIST with 38 columns; the values are appended strictly in
        /// column-list order, so adding or moving a column means moving its value line to the same
        /// position. Text values go through Escape, with a second argument that varies per column
        /// (2 for country codes, 255 for e-mail).
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty = "M/d/yyyy")
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(
                "INSERT INTO DHL_LIST (ID, NUMER_LP, REFERENCJA, DATA_ODBIORU, GODZ_ODB_OD, GODZ_ODB_DO, POBRANIE, UBEZPIECZENIE, ZAWARTOSC, NAD_NAZWA, NAD_KOD_KRAJU, NAD_KOD_POCZTOWY, NAD_MIASTO, NAD_NR_DOM, NAD_NR_LOKAL, NAD_NAZWISKO, NAD_EMAIL, NAD_TELEFON, ODB_NAZWA, ODB_KRAJ, ODB_KOD_POCZTOWY, ODB_MIASTO, ODB_ULICA, ODB_NR_DOM, ODB_NR_LOKAL, ODB_NAZWISKO, ODB_EMAIL, ODB_TELEFON, USL_PREAWIZO, USL_TYP, USL_INF_PRZED_DOR, USL_POTW_DOR, NAD_ULICA, KOMENTARZ, ZWROT_NR_LP_PIER, MPK, ZWROT_DATA_WYG, ZWROT_TYP_USLUGI) VALUES(");
            sb.AppendLine($"{id},");
            // NumerListu comes from the base record and, like NumerListuPierwotnego below, is
            // escaped without a length argument.
            sb.AppendLine(
                $"'{Escape(this.NumerListu)}',");
            sb.AppendLine(
                $"'{Escape(NumerReferencyjny, 50)}',");
            // Pickup date is written as SQL null and the two pickup hour columns as empty strings.
            sb.AppendLine($"null,");
            sb.AppendLine($"'',");
            sb.AppendLine($"'',");
            // The cash-on-delivery and insurance amounts are fixed at zero and formatted with
            // kultura into an unquoted value; kultura must use a point as decimal separator, since
            // "0,00" would be read as two separate values and shift every later column.
            sb.AppendLine(
                $"{0.0.ToString("0.00", kultura)}, ");
            sb.AppendLine(
                $"{0.0.ToString("0.00", kultura)}, ");
            sb.AppendLine(
                $"'{Escape(Zawartosc, 255)}',");
            // Sender fields use ?. and ?? so a missing Nadawca writes empty strings instead of
            // throwing; the sender street is not written here but later, at the NAD_ULICA
            // position.
            sb.AppendLine(
                $"'{Escape(Nadawca?.Nazwa ?? string.Empty, 200)}',");
            sb.AppendLine(
                $"'{Escape(Nadawca?.KodKraju ?? string.Empty, 2)}',");
            sb.AppendLine(
                $"'{Escape(Nadawca?.KodPocztowy ?? string.Empty, 10)}',");
            sb.AppendLine(
                $"'{Escape(Nadawca?.Miasto ?? string.Empty, 200)}',");
            sb.AppendLine(
                $"'{Escape(Nadawca?.NumerDomu ?? string.Empty, 50)}',");
            sb.AppendLine(
                $"'{Escape(Nadawca?.NumerLokalu ?? string.Empty, 50)}',");
            sb.AppendLine(
                $"'{Escape(Nadawca?.Nazwisko ?? string.Empty, 100)}',");
            sb.AppendLine(
                $"'{Escape(Nadawca?.Email ?? string.Empty, 255)}',");
            sb.AppendLine(
                $"'{Escape(Nadawca?.Telefon ?? string.Empty, 50)}',");
            sb.AppendLine(
                $"'{Escape(Odbiorca?.Nazwa ?? string.Empty, 200)}',");
            sb.AppendLine(
                $"'{Escape(Odbiorca?.KodKraju ?? string.Empty, 2)}',");
            sb.AppendLine(
                $"'{Escape(Odbiorca?.KodPocztowy ?? string.Empty, 20)}',");
            sb.AppendLine(
                $"'{Escape(Odbiorca?.Miasto ?? string.Empty, 200)}',");
            sb.AppendLine(
                $"'{Escape(Odbiorca?.Ulica ?? string.Empty, 255)}',");
            sb.AppendLine(
                $"'{Escape(Odbiorca?.NumerDomu ?? string.Empty, 50)}',");
            sb.AppendLine(
                $"'{Escape(Odbiorca?.NumerLokalu ?? string.Empty, 50)}',");
            sb.AppendLine(
                $"'{Escape(Odbiorca?.Nazwisko ?? string.Empty, 200)}',");
            sb.AppendLine(
                $"'{Escape(Odbiorca?.Email ?? string.Empty, 255)}',");
            sb.AppendLine(
                $"'{Escape(Odbiorca?.Telefon ?? string.Empty, 50)}',");
            // The four service flag columns (USL_PREAWIZO to USL_POTW_DOR) are always written as
            // the quoted text '0'.
            sb.AppendLine($"'0',");
            sb.AppendLine($"'0',");
            sb.AppendLine($"'0',");
            sb.AppendLine($"'0',");
            sb.AppendLine(
                $"'{Escape(Nadawca?.Ulica ?? string.Empty, 255)}',");
            sb.AppendLine(
                $"'{Escape(Komentarz, 255)}',");
            sb.AppendLine($"'{Escape(NumerListuPierwotnego ?? string.Empty)}', ");
            sb.AppendLine(
                $"'{Escape(Mpk, 50)}', ");
            // In a custom format, "/" is replaced by kultura's date separator, so the default
            // "M/d/yyyy" gives 1/1/0001 for an unset date with the invariant culture but 1.1.0001
            // with a culture whose separator is a point.
            sb.AppendLine(
               $"'{DataWygasniecia.ToString(formatDaty, kultura)}',");
            // The service type goes in as its numeric enum value; this line also closes the VALUES
            // list and the statement.
            sb.AppendLine($"{(int)TypUslugi} );");
            return sb.ToString();
        }

        /// <summary>
        /// Emits one INSERT per parcel, each taking its own key from the GEN_DHL_PACZKA_ID
        /// generator through gen_id and linking to the list through LIST_ID = id; with no parcels
        /// the result is an empty string. Numeric fields are interpolated with the current thread
        /// culture, not kultura.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty = "M/d/yyyy")
        {
            StringBuilder sb = new StringBuilder();
            foreach (var p in Podpaczki)
            {
                sb.AppendLine("INSERT INTO DHL_PACZKA(ID, LIST_ID, LICZBA_OPAKOWAN, NUMER_PP, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, NIESTANDARD, TYP) VALUES( ");
                sb.AppendLine($"gen_id(GEN_DHL_PACZKA_ID,1),");
                sb.AppendLine($"{id},");
                sb.AppendLine($"{p.Liczba},");
                // Parcel number is escaped without a length argument; a null number becomes an
                // empty string.
                sb.AppendLine($"'" + Escape(p.Numer ?? string.Empty) + "',");
                sb.AppendLine($"{p.Waga},");
                sb.AppendLine($"{p.Dlugosc},");
                sb.AppendLine($"{p.Szerokosc},");
                sb.AppendLine($"{p.Wysokosc},");
                // The non-standard flag becomes '1' or '0', quoted like the list's service flags.
                sb.AppendLine($"'{Convert.ToInt32(p.CzyNiestandard)}',");
                sb.AppendLine($"{(int) p.Typ});");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Copies the base identification and dates, fixes amounts at zero, marks the record as a
        /// company and not ignored, and fills recipient data. Unlike the insert, Odbiorca and
        /// sloKraje are dereferenced directly, so both must be set. Parcel count and weight come
        /// from Podpaczki, e.g. weights 2 and 3.5 give LiczbaPaczek 2 and WagaPaczek 5.5, and a
        /// null list gives 0 for both.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            RekordHistorii h = new RekordHistorii();
            h.ID = this.ID;
            h.IdPms = this.IdPms;
            h.Pms = this.Pms;
            h.NumerPms = this.NumerPms;
            h.MetodaEksportu = this.MetodaEksportu;
            h.NazwaBazy = this.NazwaBazy;
            h.GuidKonta = this.GuidKonta;
            h.NazwaKonta = this.NazwaKonta;
            h.NumerListu = this.NumerListu;
            h.NumerZamkniecia = this.NumerZamkniecia;
            h.DataEksportu = this.DataEksportu;
            h.DataImportu = this.DataImportu;
            h.DataZamkniecia = this.DataZamkniecia;
            h.CzyIgnorowany = false;
            h.KwotaPobrania = 0.0M;
            h.KwotaUbezpieczenia = 0.0M;
            h.OpisZawartosci = Zawartosc;
            h.Uwagi = Komentarz;
            h.LiczbaPaczek = Podpaczki?.Count ?? 0;
            h.WagaPaczek = Podpaczki?.Sum(x=>x.Waga) ?? 0;
            h.Status = base.Status;
            h.NazwaOdbiorcy = Odbiorca.Nazwa;
            h.NumerNIPOdbiorcy = string.Empty;
            h.ImieOdbiorcy = string.Empty;
            h.NazwiskoOdbiorcy = Odbiorca.Nazwisko;
            h.KodKrajuOdbiorcy = Odbiorca.KodKraju;
            // The country name is looked up through the supplied dictionary from the recipient's
            // country code; only the code is stored on the record itself.
            h.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(Odbiorca.KodKraju);
            h.KodPocztowyOdbiorcy = Odbiorca.KodPocztowy;
            h.MiastoOdbiorcy = Odbiorca.Miasto;
            h.UlicaOdbiorcy = Odbiorca.Ulica;
            h.NumerDomuOdbiorcy = Odbiorca.NumerDomu;
            h.NumerLokaluOdbiorcy = Odbiorca.NumerLokalu;
            h.EmailOdbiorcy = Odbiorca.Email;
            h.TelefonOdbiorcy =
                Odbiorca.Telefon; 
            h.CzyFirma = true;
            return h;
        }

        /// <summary>
        /// Same count as GetRekordHistorii uses, with 0 for a null list.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return Podpaczki?.Count ?? 0;
        }

        /// <summary>
        /// Stores history ids on parcels by position. Nothing is written if either list is null or
        /// there are more ids than parcels; with fewer ids only the leading parcels change, e.g.
        /// three parcels and ids [10, 11] set the first two and leave the third as it was.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            if(identyfikatory==null || Podpaczki==null || identyfikatory.Count> Podpaczki.Count)
                return;
            for (int i = 0; i < identyfikatory.Count; i++)
            {
                Podpaczki[i].IdHistorii = identyfikatory[i];
            }
        }

        /// <summary>
        /// Builds one history entry per parcel in list order, copying IdHistorii set by
        /// ZapiszIdPodpaczek; a null or empty list yields an empty list, not null.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            List<PodpaczkaHistorii> res = new List<PodpaczkaHistorii>();
            if(Podpaczki?.Any()==true)
            {
                foreach (var p in Podpaczki)
                {
                    var podHis= new PodpaczkaHistorii();
                    podHis.IdListu = p.IdListu;
                    podHis.Id = p.IdHistorii;
                    podHis.Dlugosc=p.Dlugosc;
                    podHis.Szerokosc = p.Szerokosc;
                    podHis.Wysokosc = p.Wysokosc;
                    podHis.Waga = p.Waga;
                    // The type is stored as the enum's text name, not its number as in the
                    // DHL_PACZKA insert.
                    podHis.Typ = p.Typ.ToString();
                    podHis.Numer = p.Numer;
                    // Only non-standard parcels get the Niestandard marker; every parcel then gets
                    // a key=value note such as LiczbaOpakowan=2.
                    if (p.CzyNiestandard)
                    {
                        podHis.DodajOpis(DodatkowePolaPodpaczki.Niestandard.ToString());
                    }

                    podHis.DodajOpis($"{DodatkowePolaPodpaczki.LiczbaOpakowan.ToString()}={p.Liczba}");
                    res.Add(podHis);
                }

            }

            return res;
        }

        /// <summary>
        /// Reads the record back from a row of DHL_LIST; kultura is used to read a textual expiry
        /// date, formatDaty is not used here, and parcels are not restored.
        /// </summary>
        public void Konwertuj(System.Data.DataRow dr, CultureInfo kultura, string formatDaty)
        {
            // Convert.ToInt32 throws on a DBNull ID, so the row must carry one; text columns use
            // ToString, which turns DBNull into an empty string rather than null.
            this.ID = Convert.ToInt32(dr["ID"]);
            // A new contractor is assigned through the setter before its fields are filled, so the
            // notification fires once, before those fields hold values.
            Nadawca = new KontrahentDhl24();
            Nadawca.Nazwa = dr["NAD_NAZWA"].ToString();
            Nadawca.KodKraju = dr["NAD_KOD_KRAJU"].ToString();
            Nadawca.KodPocztowy = dr["NAD_KOD_POCZTOWY"].ToString();
            Nadawca.Miasto = dr["NAD_MIASTO"].ToString();
            Nadawca.Ulica = dr["NAD_ULICA"].ToString();
            Nadawca.NumerDomu= dr["NAD_NR_DOM"].ToString();
            Nadawca.NumerLokalu = dr["NAD_NR_LOKAL"].ToString();
            Nadawca.Nazwisko = dr["NAD_NAZWISKO"].ToString();
            Nadawca.Email = dr["NAD_EMAIL"].ToString();
            Nadawca.Telefon = dr["NAD_TELEFON"].ToString();

            Odbiorca = new KontrahentDhl24();
            Odbiorca.Nazwa = dr["ODB_NAZWA"].ToString();
            Odbiorca.KodKraju= dr["ODB_KRAJ"].ToString();
            Odbiorca.KodPocztowy = dr["ODB_KOD_POCZTOWY"].ToString();
            Odbiorca.Miasto = dr["ODB_MIASTO"].ToString();
            Odbiorca.Ulica = dr["ODB_ULICA"].ToString();
            Odbiorca.NumerDomu = dr["ODB_NR_DOM"].ToString();
            Odbiorca.NumerLokalu = dr["ODB_NR_LOKAL"].ToString();
            Odbiorca.Nazwisko = dr["ODB_NAZWISKO"].ToString();
            Odbiorca.Email = dr["ODB_EMAIL"].ToString();
            Odbiorca.Telefon = dr["ODB_TELEFON"].ToString();
            Zawartosc= dr["ZAWARTOSC"].ToString();
            NumerReferencyjny = dr["REFERENCJA"].ToString();
            Komentarz = dr["KOMENTARZ"].ToString();
            Mpk = dr["MPK"].ToString();
            NumerListuPierwotnego = dr["ZWROT_NR_LP_PIER"].ToString();
            // A DBNull expiry date leaves DataWygasniecia as it was; a DateTime column value is
            // taken as is, and a text value is parsed with kultura.
            var dataWyg = dr["ZWROT_DATA_WYG"];
            if (!(dataWyg is DBNull))
            {
                DataWygasniecia = Convert.ToDateTime(dataWyg, kultura);
            }
            var typUslugi = dr["ZWROT_TYP_USLUGI"];
            if (!(typUslugi is DBNull))
            {
                // The stored number is cast to the enum without checking that it names a defined
                // member; a DBNull leaves TypUslugi unchanged.
                TypUslugi = (TypUslugiZwrotuDhl)Convert.ToInt32(typUslugi);
            }
        }


    }
}
