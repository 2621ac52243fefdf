/*
 * Holds one SkyLogistic shipment and moves it between memory, SQL text and the shipment history.
 * It carries the recipient, delivery type, totals, declared value, cash-on-delivery amount,
 * operator identifiers and a list of goods. Each property setter stores a value only when it
 * differs from the current one, then raises a change notification through the base class.
 * GetInsertQueryList writes the shipment row and GetInsertQueryPodpaczki writes one row per item
 * under the same id. Konwertuj reads the shipment row back, and items are attached separately
 * through SetPaczki. GetRekordHistorii copies the recipient and totals into a history record.
 */
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC
{
    /// <summary>
    /// ID, NumerListu and OnPropertyChanged are used below without being declared here, so they
    /// come from RekordNadaniaBase. The query and history methods serve IZapytanieHistorii.
    /// </summary>
    [Serializable]
    public class ListSkyLogistic : RekordNadaniaBase, IZapytanieHistorii
    {
        private OdbiorcaSkyLogistic odbiorca;

        private TypDostawySkyLogistic typDostawy;

        private string uwagi;

        private string numerDokumentu;

        private decimal lacznaWaga;

        private WartoscSkyLogistic deklarowanaWartosc;

        private WartoscSkyLogistic pobranie;

        private int lacznaLiczba;

        /// <summary>
        /// Items of the shipment. GetInsertQueryPodpaczki writes one SKY_LOGISTIC_TOWAR row for
        /// each of them.
        /// </summary>
        private List<TowarSkyLogictic> listaTowarowa;

        private string idPaczkiOperatora;

        private string numerZamowieniaOperatora;

        private string numerTrackinguOperatora;

        private string numerWysylki;

        private string idWysylki;

        /// <summary>
        /// An empty list is created up front so the foreach in GetInsertQueryPodpaczki and the Add
        /// in GetPrzyklad do not meet null. The assignment goes through the setter, so a
        /// ListaTowarowa change notification is already raised during construction.
        /// </summary>
        public ListSkyLogistic()
        {
            this.ListaTowarowa = new List<TowarSkyLogictic>();
        }

        public OdbiorcaSkyLogistic Odbiorca
        {
            get
            {
                return this.odbiorca;
            }

            set
            {
                // OdbiorcaSkyLogistic does not override Equals, so this compares references.
                // Assigning a new recipient with identical fields still notifies, while editing
                // fields of the current recipient raises nothing on this object.
                if (object.Equals(this.odbiorca, value))
                {
                    return;
                }

                this.odbiorca = value;
                this.PibieniePowiadomienieOZmianie(ListaSkyLogisticPamiecContext.Odbiorca);
            }
        }

        public TypDostawySkyLogistic TypDostawy
        {
            get
            {
                return this.typDostawy;
            }

            set
            {
                if (this.typDostawy == value)
                {
                    return;
                }

                this.typDostawy = value;
                this.PibieniePowiadomienieOZmianie(ListaSkyLogisticPamiecContext.TypDostawy);
            }
        }

        public string Uwagi
        {
            get
            {
                return this.uwagi;
            }

            set
            {
                // string.Equals is ordinal and case-sensitive, and null equals null. Changing null
                // to an empty string counts as a change and notifies.
                if (string.Equals(this.uwagi, value))
                {
                    return;
                }

                this.uwagi = value;
                this.PibieniePowiadomienieOZmianie(ListaSkyLogisticPamiecContext.Uwagi);
            }
        }

        public string NumerDokumentu
        {
            get
            {
                return this.numerDokumentu;
            }

            set
            {
                if (string.Equals(this.numerDokumentu, value))
                {
                    return;
                }

                this.numerDokumentu = value;
                this.PibieniePowiadomienieOZmianie(ListaSkyLogisticPamiecContext.NumerDokumentu);
            }
        }

        public decimal LacznaWaga
        {
            get
            {
                return this.lacznaWaga;
            }

            set
            {
                // Decimal equality ignores scale, so setting 2.80m over 2.8m is treated as no
                // change and raises no notification.
                if (decimal.Equals(this.lacznaWaga, value))
                {
                    return;
                }

                this.lacznaWaga = value;
                this.PibieniePowiadomienieOZmianie(ListaSkyLogisticPamiecContext.LacznaWaga);
            }
        }

        public WartoscSkyLogistic DeklarowanaWartosc
        {
            get
            {
                return this.deklarowanaWartosc;
            }

            set
            {
                if (object.Equals(this.deklarowanaWartosc, value))
                {
                    return;
                }

                this.deklarowanaWartosc = value;
                this.PibieniePowiadomienieOZmianie(ListaSkyLogisticPamiecContext.DeklarowanaWartosc);
            }
        }

        public WartoscSkyLogistic Pobranie
        {
            get
            {
                return this.pobranie;
            }

            set
            {
                if (object.Equals(this.pobranie, value))
                {
                    return;
                }

                this.pobranie = value;
                this.PibieniePowiadomienieOZmianie(ListaSkyLogisticPamiecContext.Pobranie);
            }
        }

        public int LacznaLiczba
        {
            get
            {
                return this.lacznaLiczba;
            }

            set
            {
                if (this.lacznaLiczba == value)
                {
                    return;
                }

                this.lacznaLiczba = value;
                this.PibieniePowiadomienieOZmianie(ListaSkyLogisticPamiecContext.LacznaLiczba);
            }
        }

        public List<TowarSkyLogictic> ListaTowarowa
        {
            get
            {
                return this.listaTowarowa;
            }

            set
            {
                // List<T> does not override Equals, so only assigning a different list instance
                // notifies. Adding or removing items in the current list never raises this
                // notification.
                if (object.Equals(this.listaTowarowa, value))
                {
                    return;
                }

                this.listaTowarowa = value;
                this.PibieniePowiadomienieOZmianie(ListaSkyLogisticPamiecContext.ListaTowarowa);
            }
        }

        public string IdPaczkiOperatora
        {
            get
            {
                return this.idPaczkiOperatora;
            }

            set
            {
                if (string.Equals(this.idPaczkiOperatora, value))
                {
                    return;
                }

                this.idPaczkiOperatora = value;
                this.PibieniePowiadomienieOZmianie(ListaSkyLogisticPamiecContext.IdPaczkiOperatora);
            }
        }

        public string NumerZamowieniaOperatora
        {
            get
            {
                return this.numerZamowieniaOperatora;
            }

            set
            {
                if (string.Equals(this.numerZamowieniaOperatora, value))
                {
                    return;
                }

                this.numerZamowieniaOperatora = value;
                this.PibieniePowiadomienieOZmianie(ListaSkyLogisticPamiecContext.NumerZamowieniaOperatora);
            }
        }

        public string NumerTrackinguOperatora
        {
            get
            {
                return this.numerTrackinguOperatora;
            }

            set
            {
                if (string.Equals(this.numerTrackinguOperatora, value))
                {
                    return;
                }

                this.numerTrackinguOperatora = value;
                this.PibieniePowiadomienieOZmianie(ListaSkyLogisticPamiecContext.NumerTrackinguOperatora);
            }
        }

        public string NumerWysylki
        {
            get
            {
                return this.numerWysylki;
            }

            set
            {
                if (string.Equals(this.numerWysylki, value))
                {
                    return;
                }

                this.numerWysylki = value;
                this.PibieniePowiadomienieOZmianie(ListaSkyLogisticPamiecContext.NumerWysylki);
            }
        }

        public string IdWysylki
        {
            get
            {
                return this.idWysylki;
            }

            set
            {
                if (string.Equals(this.idWysylki, value))
                {
                    return;
                }

                this.idWysylki = value;
                this.PibieniePowiadomienieOZmianie(ListaSkyLogisticPamiecContext.IdWysylki);
            }
        }

        /// <inheritdoc />
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            var zapytanie = new StringBuilder();
            // The 26 column names must stay in the same order as the values appended below. A
            // column added here needs its value at the matching position.
            zapytanie.AppendLine(" INSERT INTO SKY_LOGISTIC_LIST(ID, ODB_NAZWA, ODB_ID_ODDZ, ODB_KOD, ODB_ID_REG, ODB_MIASTO, ODB_ULICA, ODB_DOM, ODB_LOKAL, ODB_TEL, TYP_DOSTAWY, UWAGI, NUMER_DOKUMENTU, LACZNA_WAGA, WARTOSC_KWOTA, WARTOSC_WALUTA, POBRANIE_KWOTA, POBRANIE_WALUTA, LACZNA_LICZBA, ID_PACZKI, NR_TRACKINGU, NR_ZLECENIA, NR_LISTU, ID_DISPATCH, NR_DISPATCH, ODB_REF_REG)  VALUES( ");

            // The row id comes from the caller, not from this.ID. The same id must be passed to
            // GetInsertQueryPodpaczki so the item rows point at this row.
            zapytanie.AppendLine($"{id}, ");
            // Odbiorca is read without a null check, so it must be set before this call.
            zapytanie.AppendLine($"'{this.Escape(this.Odbiorca.Nazwa, 200)}', ");
            // Integer ids are written as quoted text and passed through Escape like the other
            // strings.
            zapytanie.AppendLine($"'{this.Escape(this.Odbiorca.IdOddzialu.ToString(), 10)}', ");
            zapytanie.AppendLine($"'{this.Escape(this.Odbiorca.KodPocztowy, 10)}', ");
            zapytanie.AppendLine($"'{this.Escape(this.Odbiorca.IdRegionu.ToString(), 10)}', ");
            zapytanie.AppendLine($"'{this.Escape(this.Odbiorca.Miejscowosc, 200)}', ");
            zapytanie.AppendLine($"'{this.Escape(this.Odbiorca.Ulica, 255)}', ");
            zapytanie.AppendLine($"'{this.Escape(this.Odbiorca.NumerDomu, 50)}', ");
            zapytanie.AppendLine($"'{this.Escape(this.Odbiorca.NumerLokalu, 50)}', ");
            zapytanie.AppendLine($"'{this.Escape(this.Odbiorca.Telefon, 80)}', ");
            // The delivery type is stored as the enum's underlying integer, which Konwertuj casts
            // back.
            zapytanie.AppendLine($"{(int)this.TypDostawy}, ");
            zapytanie.AppendLine($"'{this.Escape(this.Uwagi, 255)}', ");
            zapytanie.AppendLine($"'{this.Escape(this.NumerDokumentu, 100)}', ");
            // kultura decides the decimal separator. LacznaWaga 2.8 becomes 2.80 under an
            // invariant-style culture, but 2,80 under a culture that uses a comma.
            zapytanie.AppendLine($"{string.Format(kultura, "{0:0.00}", this.LacznaWaga)},");
            // A missing declared value is written as amount 0 with an empty currency, and the same
            // holds for Pobranie two lines below.
            zapytanie.AppendLine($"{string.Format(kultura, "{0:0.00}", (this.DeklarowanaWartosc?.Kwota ?? 0))},");
            zapytanie.AppendLine($"'{this.Escape(this.DeklarowanaWartosc?.Waluta ?? string.Empty, 5)}', ");
            zapytanie.AppendLine($"{string.Format(kultura, "{0:0.00}", (this.Pobranie?.Kwota ?? 0))},");
            zapytanie.AppendLine($"'{this.Escape(this.Pobranie?.Waluta ?? string.Empty, 5)}', ");
            zapytanie.AppendLine($"{this.LacznaLiczba}, ");
            // Operator identifiers skip Escape and only have single quotes doubled, so O'K becomes
            // 'O''K'. A null value interpolates as nothing and is stored as ''.
            zapytanie.AppendLine($"'{this.IdPaczkiOperatora?.Replace("'", "''")}', ");
            zapytanie.AppendLine($"'{this.NumerTrackinguOperatora?.Replace("'", "''")}', ");
            zapytanie.AppendLine($"'{this.NumerZamowieniaOperatora?.Replace("'", "''")}', ");
            zapytanie.AppendLine($"'{NumerListu?.Replace("'", "''")}', ");
            // The last three values use Append instead of AppendLine, so they share one line,
            // which ends the statement with ");".
            zapytanie.Append($"'{this.IdWysylki?.Replace("'", "''")}', ");
            zapytanie.Append($"'{this.NumerWysylki?.Replace("'", "''")}', ");
            // A null recipient or null RefOddzialu falls back to an empty string before quotes are
            // doubled.
            zapytanie.Append($"'{(this.Odbiorca?.RefOddzialu ?? string.Empty).Replace("'", "''")}' ); ");
            return zapytanie.ToString();
        }

        /// <inheritdoc />
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            var zapytanie = new StringBuilder();
            // Each item adds its own complete INSERT statement to the same text. An empty list
            // yields an empty string.
            foreach (var towar in this.ListaTowarowa)
            {
                zapytanie.AppendLine(" INSERT INTO SKY_LOGISTIC_TOWAR(ID, ID_LISTU, WARTOSC_KWOTA, WARTOSC_WALUTA, POBRANIE_KWOTA, POBRANIE_WALUTA, NAZWA, UWAGI, CODCN, WAGA, LICZBA, KURS_WARTOSCI, KURS_POBRANIA, KURS_EURO)  VALUES( ");
                // The item row id is drawn from the database generator per statement, so every
                // item gets a fresh id independent of the caller's id.
                zapytanie.AppendLine($"gen_id(GEN_SKY_LOG_PACZKA_ID,1), ");
                zapytanie.AppendLine($"{id}, ");
                zapytanie.AppendLine($"{string.Format(kultura, "{0:0.00}", (towar.DeklarowanaWartosc?.Kwota ?? 0))},");
                zapytanie.AppendLine($"'{this.Escape(towar.DeklarowanaWartosc?.Waluta ?? string.Empty, 5)}', ");
                // Amounts are rounded to two decimals. The sample Pobranie 0.32893457892525 from
                // GetPrzyklad is written as 0.33.
                zapytanie.AppendLine($"{string.Format(kultura, "{0:0.00}", towar.Pobranie?.Kwota ?? 0)},");
                zapytanie.AppendLine($"'{this.Escape(towar.Pobranie?.Waluta ?? string.Empty, 5)}', ");
                zapytanie.AppendLine($"'{this.Escape(towar.Nazwa, 255)}', ");
                zapytanie.AppendLine($"'{this.Escape(towar.Uwagi, 255)}', ");
                zapytanie.AppendLine($"'{this.Escape(towar.Codcn, 255)}', ");
                zapytanie.AppendLine($"{string.Format(kultura, "{0:0.00}", towar.Waga)},");
                zapytanie.AppendLine($"{towar.Liczba}, ");
                // Exchange rates keep five decimals, so 33.0043 is written as 33.00430.
                zapytanie.AppendLine($"{string.Format(kultura, "{0:0.00000}", towar.KursDeklarowanejWartosci)},");
                zapytanie.AppendLine($"{string.Format(kultura, "{0:0.00000}", towar.KursPobrania)},");
                zapytanie.AppendLine($"{string.Format(kultura, "{0:0.00000}", towar.KursEUR)} );");
            }

            return zapytanie.ToString();
        }

        /// <inheritdoc />
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow slownikKrajow)
        {
            var ret = new RekordHistorii();
            ret.ZapiszDaneZrodla(this);
            ret.CzyIgnorowany = false;
            // Pobranie and Odbiorca are dereferenced directly, so both must be non-null. Konwertuj
            // and GetPrzyklad always create them.
            ret.KwotaPobrania = this.Pobranie.Kwota;
            // Insurance, contents, tax number, first and last name and email are not kept by this
            // shipment type, so they are filled with zero or empty values.
            ret.KwotaUbezpieczenia = 0m;
            ret.OpisZawartosci = string.Empty;
            ret.Uwagi = this.Uwagi;
            ret.LiczbaPaczek = this.LacznaLiczba;
            ret.WagaPaczek = this.LacznaWaga;
            ret.NazwaOdbiorcy = this.Odbiorca.Nazwa;
            ret.NumerNIPOdbiorcy = string.Empty;
            ret.ImieOdbiorcy = string.Empty;
            ret.NazwiskoOdbiorcy = string.Empty;
            // The recipient country is fixed rather than read from the shipment.
            ret.KodKrajuOdbiorcy = "UA";
            ret.NazwakrajuOdbiorcy = "Ukraina";
            ret.KodPocztowyOdbiorcy = this.Odbiorca.KodPocztowy;
            ret.MiastoOdbiorcy = this.Odbiorca.Miejscowosc;
            ret.UlicaOdbiorcy = this.Odbiorca.Ulica;
            ret.NumerDomuOdbiorcy = this.Odbiorca.NumerDomu;
            ret.NumerLokaluOdbiorcy = this.Odbiorca.NumerLokalu;
            ret.EmailOdbiorcy = string.Empty;
            ret.TelefonOdbiorcy = this.Odbiorca.Telefon;
            ret.CzyFirma = false;

            return ret;
        }

        /// <summary>
        /// Zero sub-parcels are reported, matching the empty list from GetPodpaczkaHistorii, so the
        /// items in ListaTowarowa do not reach the history as sub-parcels.
        /// </summary>
        public int GetLiczbaPodpaczek() => 0;

        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
        }

        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            return new List<PodpaczkaHistorii>();
        }

        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            // ID and TYP_DOSTAWY have no DBNull check, and Convert throws InvalidCastException if
            // either column is null.
            this.ID = Convert.ToInt32(dr["ID"]);
            // Fresh recipient and value objects are created on every call, so after loading they
            // are never null and no data from a previous load survives.
            this.Odbiorca = new OdbiorcaSkyLogistic();
            // Text columns use ToString, which turns DBNull into an empty string rather than null.
            this.Odbiorca.Nazwa = dr["ODB_NAZWA"].ToString();
            // Nullable numeric columns fall back to 0 when the column holds DBNull.
            this.Odbiorca.IdOddzialu = dr["ODB_ID_ODDZ"] != DBNull.Value ? Convert.ToInt32(dr["ODB_ID_ODDZ"]) : 0;
            this.Odbiorca.RefOddzialu = dr["ODB_REF_REG"].ToString();
            this.Odbiorca.KodPocztowy = dr["ODB_KOD"].ToString();
            this.Odbiorca.IdRegionu = dr["ODB_ID_REG"] != DBNull.Value ? Convert.ToInt32(dr["ODB_ID_REG"]) : 0;
            this.Odbiorca.Miejscowosc = dr["ODB_MIASTO"].ToString();
            this.Odbiorca.Ulica = dr["ODB_ULICA"].ToString();
            this.Odbiorca.NumerDomu = dr["ODB_DOM"].ToString();
            this.Odbiorca.NumerLokalu = dr["ODB_LOKAL"].ToString();
            this.Odbiorca.Telefon = dr["ODB_TEL"].ToString();
            // The stored integer is cast back to the enum without checking that it names a defined
            // member.
            this.TypDostawy = (TypDostawySkyLogistic)Convert.ToInt16(dr["TYP_DOSTAWY"]);
            this.Uwagi = dr["UWAGI"].ToString();
            this.NumerDokumentu = dr["NUMER_DOKUMENTU"].ToString();
            this.LacznaWaga = dr["LACZNA_WAGA"] != DBNull.Value ? Convert.ToDecimal(dr["LACZNA_WAGA"]) : 0;
            this.DeklarowanaWartosc = new WartoscSkyLogistic();
            this.DeklarowanaWartosc.Kwota = dr["WARTOSC_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["WARTOSC_KWOTA"]) : 0;
            this.DeklarowanaWartosc.Waluta = dr["WARTOSC_WALUTA"].ToString();
            this.Pobranie = new WartoscSkyLogistic();
            this.Pobranie.Kwota = dr["POBRANIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["POBRANIE_KWOTA"]) : 0;
            this.Pobranie.Waluta = dr["POBRANIE_WALUTA"].ToString();
            this.LacznaLiczba = dr["LACZNA_LICZBA"] != DBNull.Value ? Convert.ToInt32(dr["LACZNA_LICZBA"]) : 0;
            this.IdPaczkiOperatora = dr["ID_PACZKI"].ToString();
            this.NumerTrackinguOperatora = dr["NR_TRACKINGU"].ToString();
            this.NumerZamowieniaOperatora = dr["NR_ZLECENIA"].ToString();
            this.NumerListu = dr["NR_LISTU"].ToString();
            this.IdWysylki = dr["ID_DISPATCH"].ToString();
            // ListaTowarowa is left untouched here. Item rows are attached afterwards through
            // SetPaczki.
            this.NumerWysylki = dr["NR_DISPATCH"].ToString();
        }

        public void SetPaczki(List<TowarSkyLogictic> towaryDoLisu)
        {
            // This stores the caller's list reference, not a copy, so later changes to that list
            // show up in this shipment. Passing null would make the foreach in
            // GetInsertQueryPodpaczki throw.
            this.ListaTowarowa = towaryDoLisu;
        }

        public static ListSkyLogistic GetPrzyklad()
        {
            // Builds a filled-in example shipment with one item, covering every field the insert
            // queries write except the operator identifiers and RefOddzialu.
            var list = new ListSkyLogistic();
            list.Odbiorca = new OdbiorcaSkyLogistic();
            list.Odbiorca.Nazwa = "Petro Prykladenko";
            list.Odbiorca.IdOddzialu = 10;
            list.Odbiorca.KodPocztowy = "02140";
            list.Odbiorca.IdRegionu = 10;
            list.Odbiorca.Miejscowosc = "Kiev";
            list.Odbiorca.Ulica = "Testova";
            list.Odbiorca.NumerDomu = "44";
            list.Odbiorca.NumerLokalu = "276";
            list.Odbiorca.Telefon =  "0501234567";

            list.TypDostawy = TypDostawySkyLogistic.DoOddzialu;
            list.Uwagi = "Notes";
            list.NumerDokumentu = "12345";

            list.LacznaWaga = 2.8m;

            list.DeklarowanaWartosc = new WartoscSkyLogistic();
            list.DeklarowanaWartosc.Waluta = "EUR";
            list.DeklarowanaWartosc.Kwota = 1m;

            list.Pobranie = new WartoscSkyLogistic();
            list.Pobranie.Waluta = "UAH";
            list.Pobranie.Kwota = 2m;

            list.LacznaLiczba = 10;

            var towar = new TowarSkyLogictic();
            towar.DeklarowanaWartosc = new WartoscSkyLogistic();
            towar.DeklarowanaWartosc.Kwota = 1;
            towar.DeklarowanaWartosc.Waluta = "UAH";
            towar.Pobranie = new WartoscSkyLogistic();
            towar.Pobranie.Kwota = 0.32893457892525m;
            towar.Pobranie.Waluta = "EUR";
            towar.Nazwa = "TESTS";
            towar.Waga = 0.9m;
            towar.Liczba = 5;
            towar.KursDeklarowanejWartosci = 1;
            towar.KursPobrania = 33.0043m;
            towar.KursEUR = 33.0043m;
            list.ListaTowarowa.Add(towar);

            return list;
        }

        /// <summary>
        /// Every setter above funnels through this method into the base class's OnPropertyChanged.
        /// The ListaSkyLogisticPamiecContext members it receives are PropertyChangedEventArgs
        /// instances.
        /// </summary>
        protected void PibieniePowiadomienieOZmianie(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
