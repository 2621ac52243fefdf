/*
 * Holds one shipping-list record for Patron and turns it into three other forms: bindable
 * properties that raise change notifications, SQL INSERT text for the PATRON_LIST and
 * PATRON_PACZKA tables, and history records. Konwertuj loads the list fields from a DataRow using
 * the column names kept in KlPatron, but leaves the sub-package list empty, so the sub-packages
 * must be set separately, for example through SetPaczki. GetInsertQueryList writes the list row
 * under an id the caller supplies. GetInsertQueryPodpaczki then writes one row per sub-package
 * that points at that id and carries each sub-package's IdHistorii, so ZapiszIdPodpaczek has to
 * run first for those ids to reach the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;


namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE
{

    /// <summary>
    /// Shipment record for Patron whose setters report changes through the inherited
    /// OnPropertyChanged. Every setter returns early when the new value equals the old one, so
    /// re-assigning the same value raises no notification.
    /// </summary>
    [Serializable]
    public class ListPatron : ModelSTD.COMON.ABSTRAKTY.RekordNadaniaBase, IGetHistory, IZapytanieHistorii
    {


        #region  PROPERTIES

        #region variables

        /// <summary>
        /// Backing fields for the notifying properties below; assign through the properties, not
        /// these fields, or bound listeners will not hear of the change.
        /// </summary>
        private SerwisPatron _serwisKurierski;

        private string _numerZewnetrzny;

        private string _mpk;

        private LokacjaPatron _nadawca;

        private LokacjaPatron _odbiorca;

        /// <summary>
        /// Only replacing the whole list raises notifications. Adding or removing items in the
        /// current list raises nothing, LiczbaPaczek included.
        /// </summary>
        private List<PodpaczkaPatron> _paczki;

        private UslugiDodatkowePatron _uslugi;

        private FormatEtykietyPatron _formatEtykiety;

        private decimal _kwotaUbezpieczenia;

        private string _opisZawartosci;

        private PobraniePatron _pobranie;



        #endregion


        /// <summary>
        /// Reference-type properties compare with Equals, so the same object, or one its type
        /// counts as equal, is ignored.
        /// </summary>
        public SerwisPatron SerwisKurierski
        {
            get => _serwisKurierski;
            set
            {
                if (Equals(_serwisKurierski, value)) return;
                _serwisKurierski = value;
                OnPropertyChanged(nameof(SerwisKurierski));
            }
        }

        public string NumerZewnetrzny
        {
            get => _numerZewnetrzny;
            set
            {
                // Ordinal comparison is case-sensitive: changing "abc" to "ABC" still counts as a
                // change and raises a notification.
                if (string.Equals(_numerZewnetrzny, value, StringComparison.Ordinal)) return;
                _numerZewnetrzny = value;
                OnPropertyChanged(nameof(NumerZewnetrzny));
            }
        }

        public string Mpk
        {
            get => _mpk;
            set
            {
                if (string.Equals(_mpk, value, StringComparison.Ordinal)) return;
                _mpk = value;
                OnPropertyChanged(nameof(Mpk));
            }
        }
        public LokacjaPatron Nadawca
        {
            get => _nadawca;
            set
            {
                if (Equals(_nadawca, value)) return;
                _nadawca = value;
                OnPropertyChanged(nameof(Nadawca));
            }
        }

        public LokacjaPatron Odbiorca
        {
            get => _odbiorca;
            set
            {
                if (Equals(_odbiorca, value)) return;
                _odbiorca = value;
                OnPropertyChanged(nameof(Odbiorca));
            }
        }

        public List<PodpaczkaPatron> Paczki
        {
            get => _paczki;
            set
            {
                if (Equals(_paczki, value)) return;
                _paczki = value;
                // LiczbaPaczek is computed from Paczki and has no setter of its own, so this
                // setter raises its notification as well.
                OnPropertyChanged(nameof(LiczbaPaczek));
                OnPropertyChanged(nameof(Paczki));
            }
        }

        public UslugiDodatkowePatron Uslugi
        {
            get => _uslugi;
            set
            {
                if (Equals(_uslugi, value)) return;
                _uslugi = value;
                OnPropertyChanged(nameof(Uslugi));
            }
        }

        public FormatEtykietyPatron FormatEtykiety
        {
            get => _formatEtykiety;
            set
            {
                // The label format is stored as an integer through the cast in GetInsertQueryList
                // and parsed back with the same cast in Konwertuj.
                if (_formatEtykiety == value) return;
                _formatEtykiety = value;
                OnPropertyChanged(nameof(FormatEtykiety));
            }
        }


        public decimal KwotaUbezpieczenia
        {
            get => _kwotaUbezpieczenia;
            set
            {
                // Decimal equality ignores scale, so setting 1.00m over 1.0m is treated as no
                // change and raises nothing.
                if (decimal.Equals(_kwotaUbezpieczenia, value)) return;
                _kwotaUbezpieczenia = value;
                OnPropertyChanged(nameof(KwotaUbezpieczenia));
            }
        }

        public string OpisZawartosci
        {
            get => _opisZawartosci;
            set
            {
                if (string.Equals(_opisZawartosci, value, StringComparison.Ordinal)) return;
                _opisZawartosci = value;
                OnPropertyChanged(nameof(OpisZawartosci));
            }
        }

        public PobraniePatron Pobranie
        {
            get => _pobranie;
            set
            {
                if (Equals(_pobranie, value)) return;
                _pobranie = value;
                OnPropertyChanged(nameof(Pobranie));
            }
        }

        public int LiczbaPaczek
        {
            get
            {
                // Returns 0 rather than throwing when no list is assigned; GetLiczbaPodpaczek
                // gives the same answer.
                return Paczki?.Count ?? 0;
            }
        }


        #endregion

        /// <summary>
        /// Starts with non-null sub-objects so that the null-unsafe members below, such as
        /// SetOdbiorca and GetRekordHistorii, work on a fresh instance. FormatEtykiety and
        /// KwotaUbezpieczenia keep their default values.
        /// </summary>
        public ListPatron()
        {
            SerwisKurierski = new SerwisPatron();
            Nadawca=new LokacjaPatron();
            Odbiorca=new LokacjaPatron();
            Paczki = new List<PodpaczkaPatron>();
            Uslugi=new UslugiDodatkowePatron();
            Status= new RekordStatusu();
            Pobranie=new PobraniePatron();
        }

        /// <summary>
        /// Replaces the list through the property, which raises the Paczki and LiczbaPaczek
        /// notifications.
        /// </summary>
        public void SetPaczki(List<PodpaczkaPatron> paczki)
        {
            Paczki=paczki;
        }

        /// <summary>
        /// Copies the fields into the existing Odbiorca object instead of replacing it, so anything
        /// holding that instance sees the new data. Both Odbiorca and the argument must be
        /// non-null.
        /// </summary>
        internal void SetOdbiorca(LokacjaPatron rekordOdbiorcy)
        {
            Odbiorca.CzyFirma=rekordOdbiorcy.CzyFirma;
            Odbiorca.Email = rekordOdbiorcy.Email;
            Odbiorca.KodKraju = rekordOdbiorcy.KodKraju;
            Odbiorca.KodPocztowy = rekordOdbiorcy.KodPocztowy;
            Odbiorca.Miasto = rekordOdbiorcy.Miasto;
            Odbiorca.Nazwa = rekordOdbiorcy.Nazwa;
            Odbiorca.Nazwisko = rekordOdbiorcy.Nazwisko;
            Odbiorca.NumerDomu = rekordOdbiorcy.NumerDomu;
            Odbiorca.NumerLokalu=rekordOdbiorcy.NumerLokalu;
            Odbiorca.Telefon=rekordOdbiorcy.Telefon;
            Odbiorca.NazwaUlicy=rekordOdbiorcy.NazwaUlicy;
        }

        /// <summary>
        /// Builds one INSERT for PATRON_LIST under the caller's id. Each value below is appended in
        /// the same position as its column in this list, so adding or moving a column means moving
        /// its value too.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura,string formatDaty)
        {

            StringBuilder strSql = new StringBuilder();

            strSql.AppendLine("INSERT INTO PATRON_LIST"+


                "(ID, NUMER_LP, \r\n                ODBIORCA_NAZWA, ODBIORCA_CZY_FIRMA, ODBIORCA_NAZWISKO, "+
                "ODBIORCA_MIASTO, ODBIORCA_KOD_POCZTOWY, ODBIORCA_KOD_KRAJU, ODBIORCA_ULICA, \r\n" +
                "                ODBIORCA_TELEFON, ODBIORCA_EMAIL, POBRANIE_KWOTA, POBRANIE_NR_KONTA, " +
                        "KWOTA_UBEZPIECZENIA, OPIS_ZAWARTOSCI, MPK, NADAWCA_NAZWISKO,\r\n                NADAWCA_NAZWA, " +
                        "NADAWCA_EMAIL, NADAWCA_TELEFON, NADAWCA_KOD_POCZTOWY, NADAWCA_MIASTO, NADAWCA_ULICA, NADAWCA_KOD_KRAJU, \r\n                " +
                        "NADAWCA_CZY_FIRMA, FORMAT_ETYKIETY, NUMER_ZEWNETRZNY, SERWIS_ID, SERWIS_NAZWA, " +
                        "USLUGA_DOR_W_SOBOTE, USLUGA_SERWIS_EMAIL, \r\n                " +
                        "USLUGA_SERWIS_SMS, USLUGA_ZWROT_DOKUMENTOW)"+

                "  VALUES(");


            strSql.AppendLine($"{id},");

            // Text values are passed through the inherited Escape and wrapped in single quotes. A
            // missing Odbiorca, Nadawca or SerwisKurierski is written as empty text or 0.
            strSql.AppendLine("'" + Escape(NumerListu) + "'," );

            strSql.AppendLine("'"+Escape( Odbiorca?.Nazwa ?? string.Empty )+ "'," );
            // Convert.ToInt16 turns a flag into 1 or 0, and it is written as quoted text ('1' or
            // '0'). Konwertuj reads these back with int.Parse or a comparison with "1".
            strSql.AppendLine($"'{Convert.ToInt16(Odbiorca?.CzyFirma ?? false)}'," );

            strSql.AppendLine("'" + Escape(Odbiorca?.Nazwisko ?? string.Empty ) + "'," );
            strSql.AppendLine("'" + Escape(Odbiorca?.Miasto ?? string.Empty) + "'," );
            strSql.AppendLine("'" + Escape(Odbiorca?.KodPocztowy ?? string.Empty) + "'," );
            strSql.AppendLine("'" + Escape(Odbiorca?.KodKraju ?? string.Empty) + "'," );
            strSql.AppendLine( "'" + Escape(Odbiorca?.NazwaUlicy ?? string.Empty) + "'," );
            strSql.AppendLine("'" + Escape(Odbiorca?.Telefon ?? string.Empty) + "',");
            strSql.AppendLine("'" + Escape(Odbiorca?.Email ?? string.Empty) + "'," );
            // The decimal separator comes from kultura. For example, 12.5 is written as 12.50
            // under the invariant culture, but as 12,50 under a culture that uses a comma.
            strSql.AppendLine(string.Format( kultura,"{0:0.00},",Pobranie?.Kwota ?? Decimal.Zero));
            // When Pobranie is null, the whole chain yields null and an empty string is written
            // instead.
            strSql.AppendLine("'" + Escape(Pobranie?.NumerKonta.ToString() ?? string.Empty) + "'," );


            strSql.AppendLine(string.Format( kultura, "{0:0.00},", KwotaUbezpieczenia));


            strSql.AppendLine("'" + Escape(OpisZawartosci) + "'," );
            strSql.AppendLine("'" + Escape(Mpk) + "'," );

            strSql.AppendLine("'" + Escape(Nadawca?.Nazwisko ?? string.Empty) + "'," );
            strSql.AppendLine("'" + Escape(Nadawca?.Nazwa ?? string.Empty) + "'," );
            strSql.AppendLine("'" + Escape(Nadawca?.Email ?? string.Empty) + "'," );
            strSql.AppendLine("'" + Escape(Nadawca?.Telefon ?? string.Empty) + "'," );
            strSql.AppendLine("'" + Escape(Nadawca?.KodPocztowy ?? string.Empty) + "'," );
            strSql.AppendLine("'" + Escape(Nadawca?.Miasto ?? string.Empty) + "'," );
            strSql.AppendLine("'" + Escape(Nadawca?.NazwaUlicy ?? string.Empty) + "'," );

            strSql.AppendLine("'" + Escape(Nadawca?.KodKraju ?? string.Empty )+ "'," );
            strSql.AppendLine($"'{Convert.ToInt16(Nadawca?.CzyFirma ?? false)}'," );


            // The label format is written as its integer value without quotes.
            strSql.AppendLine($"{(int)FormatEtykiety},");
            strSql.AppendLine("'" + Escape(NumerZewnetrzny) + "'," );

            strSql.AppendLine($"{SerwisKurierski?.ID??0},");
            strSql.AppendLine("'" + Escape(SerwisKurierski?.Nazwa??string.Empty)+ "'," );

            strSql.AppendLine($"'{Convert.ToInt16(Uslugi?.DoreczenieNaSobote ?? false)}'," );
            strSql.AppendLine($"'{Convert.ToInt16(Uslugi?.SerwisEmail ?? false)}'," );
            strSql.AppendLine($"'{Convert.ToInt16(Uslugi?.SerwisSms ?? false)}'," );
            // The last value closes the VALUES list and ends the statement with a semicolon.
            strSql.AppendLine($"'{Convert.ToInt16(Uslugi?.ZwrotDokumentow ?? false)}');"  );


            return strSql.ToString();
        }

        /// <summary>
        /// Emits one INSERT per sub-package, all linked to idListu through LIST_ID. An empty list
        /// yields an empty string, while a null Paczki throws in the foreach.
        /// </summary>
        public string GetInsertQueryPodpaczki(int idListu, CultureInfo kultura,string formatDaty)
        {
            StringBuilder strSql = new StringBuilder();


            foreach (var podpaczkaPatron in Paczki)
            {
                strSql.AppendLine("INSERT INTO PATRON_PACZKA" +
                                  "(ID, LIST_ID, NUMER_PP, WAGA, DLUGOSC, TYP, " +
                                  "\r\n                    " +
                                  "SZEROKOSC, WYSOKOSC, WYSOKOSC1, CZY_NIESTANDARD, ID_LIST_PACZKA) " +

                                  " VALUES(");

                // The row ID is taken from the GEN_PATRON_PACZKA_ID generator inside the database,
                // not from the model.
                strSql.AppendLine("gen_id(GEN_PATRON_PACZKA_ID,1),");
                strSql.AppendLine($"{idListu},");
                strSql.AppendLine("'" + Escape(podpaczkaPatron.Numer) + "',");
                strSql.AppendLine(string.Format(kultura, "{0:0.00},", podpaczkaPatron.Waga));
                strSql.AppendLine(string.Format(kultura, "{0:0.00},", podpaczkaPatron.Dlugosc));
                strSql.AppendLine($"{(int)podpaczkaPatron.Rodzaj},");

                strSql.AppendLine(string.Format(kultura, "{0:0.00},", podpaczkaPatron.Szerokosc));
                strSql.AppendLine(string.Format(kultura, "{0:0.00},", podpaczkaPatron.Wysokosc));
                strSql.AppendLine(string.Format(kultura, "{0:0.00},", podpaczkaPatron.Wysokosc));


                strSql.AppendLine($"'{Convert.ToInt16(podpaczkaPatron.CzyNiestandardowa)}',");
                // ID_LIST_PACZKA receives IdHistorii, which is only filled in by
                // ZapiszIdPodpaczek. If that has not run, the value the sub-package already held
                // is written.
                strSql.AppendLine($"{podpaczkaPatron.IdHistorii} );");

            }



            return  strSql.ToString();
        }

        /// <summary>
        /// Maps the list onto a history record. Paczki, Odbiorca and sloKraje must all be non-null
        /// here, because none of them is checked.
        /// </summary>
        public ModelSTD.HISTORIA.RekordHistorii GetRekordHistorii(ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow sloKraje)
        {
            ModelSTD.HISTORIA.RekordHistorii outPut = new ModelSTD.HISTORIA.RekordHistorii();

            // The source data is handed over first, and the individual fields set below are
            // assigned after that.
            outPut.ZapiszDaneZrodla(this);

            outPut.CzyIgnorowany = false;
            outPut.KwotaPobrania = Pobranie?.Kwota??decimal.Zero;
            outPut.KwotaUbezpieczenia = KwotaUbezpieczenia;
            outPut.OpisZawartosci = OpisZawartosci;
            outPut.Uwagi = string.Empty;
            outPut.LiczbaPaczek = Paczki.Count;
            // Total weight is the sum of the sub-package weights, for example 2.5 and 1.25 give
            // 3.75. An empty list gives a count of 0 and a weight of 0.
            outPut.WagaPaczek = Paczki.Sum(x=>x.Waga);
              

            outPut.NazwaOdbiorcy = Odbiorca.Nazwa;
            outPut.NumerNIPOdbiorcy = string.Empty;
            outPut.ImieOdbiorcy = string.Empty;
            outPut.NazwiskoOdbiorcy = Odbiorca.Nazwisko;

            outPut.KodKrajuOdbiorcy = Odbiorca.KodKraju;

            // The country name is looked up from the recipient's country code through the supplied
            // dictionary.
            outPut.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(Odbiorca.KodKraju);
            outPut.KodPocztowyOdbiorcy = Odbiorca.KodPocztowy;
            outPut.MiastoOdbiorcy =Odbiorca.Miasto;


            outPut.UlicaOdbiorcy = Odbiorca.NazwaUlicy;
            outPut.NumerDomuOdbiorcy = Odbiorca.NumerDomu;
            outPut.NumerLokaluOdbiorcy = Odbiorca.NumerLokalu;
            outPut.EmailOdbiorcy = Odbiorca.Email;
            outPut.TelefonOdbiorcy = Odbiorca.Telefon;

            outPut.CzyFirma=Odbiorca.CzyFirma;


            return outPut;
        }

        public int GetLiczbaPodpaczek()
        {
            return Paczki?.Count??0;
        }

        /// <summary>
        /// Assigns ids by position, so identyfikatory[i] goes to Paczki[i]. The list must be in the
        /// same order as Paczki and hold at least as many items, or the indexer throws. Nothing
        /// happens when Paczki is null or empty.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            if (Paczki?.Any()==true)
            {
                for (int i = 0; i < Paczki.Count; i++)
                {
                    Paczki[i].IdHistorii= identyfikatory[i];
                }
            }

        }

        /// <summary>
        /// Returns an empty list when Paczki is null or empty. Otherwise it returns one history
        /// entry per sub-package, in the same order.
        /// </summary>
        public override List<DorvaTor.ModelSTD.HISTORIA.PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var listaPodpaczek = new List<ModelSTD.HISTORIA.PodpaczkaHistorii>();

            if( Paczki!=null && Paczki.Any())
                foreach (var podpaczkaPatron in Paczki)
                {
                    var pod = new ModelSTD.HISTORIA.PodpaczkaHistorii();

                    pod.IdListu = podpaczkaPatron.IdListu;
                    pod.Id = podpaczkaPatron.IdHistorii;

                    pod.Numer=podpaczkaPatron.Numer;

                    // Typ stores the enum member's name as text, not the integer that
                    // GetInsertQueryPodpaczki writes.
                    pod.Typ = podpaczkaPatron.Rodzaj.ToString();
                    pod.Dlugosc = podpaczkaPatron.Dlugosc;
                    pod.Szerokosc = podpaczkaPatron.Szerokosc;
                    pod.Wysokosc = podpaczkaPatron.Wysokosc;
                    pod.Waga = podpaczkaPatron.Waga;

                    // A non-standard sub-package is marked by adding the Niestandard name as a
                    // description.
                    if (podpaczkaPatron.CzyNiestandardowa)
                    {
                        pod.DodajOpis(ModelSTD.HISTORIA.ENUMS.DodatkowePolaPodpaczki.Niestandard.ToString());
                    }

                    listaPodpaczek.Add(pod);
                }

            return listaPodpaczek;
        }

        /// <summary>
        /// Replaces the record's fields with values from a database row read by the column names in
        /// KlPatron. A DBNull column gives an empty string, which makes the int.Parse and
        /// decimal.Parse calls throw.
        /// </summary>
        public void Konwertuj(DataRow wierszBazy, CultureInfo kultura, string dateTimeString)
        {
            FormatEtykiety = (FormatEtykietyPatron) int.Parse(wierszBazy[KlPatron.FORMAT_ETYKIETY].ToString());
            ID = int.Parse(wierszBazy[KlPatron.ID].ToString());
            // decimal.Parse is called without a format provider here, so it follows the thread's
            // current culture.
            KwotaUbezpieczenia = decimal.Parse(wierszBazy[KlPatron.KWOTA_UBEZPIECZENIA].ToString());
            Mpk = (wierszBazy[KlPatron.MPK].ToString());
            // New LokacjaPatron objects replace the old ones instead of being filled in place as
            // SetOdbiorca does. House and flat numbers have no column and are set to empty.
            Nadawca = new LokacjaPatron()
            {
                CzyFirma = Convert.ToBoolean(int.Parse(wierszBazy[KlPatron.NADAWCA_CZY_FIRMA].ToString())),
                Email = (wierszBazy[KlPatron.NADAWCA_EMAIL].ToString()),
                KodKraju = (wierszBazy[KlPatron.NADAWCA_KOD_KRAJ].ToString()),
                KodPocztowy = (wierszBazy[KlPatron.NADAWCA_KOD_POCZTOWY].ToString()),
                Miasto = (wierszBazy[KlPatron.NADAWCA_MIASTO].ToString()),
                Nazwa = (wierszBazy[KlPatron.NADAWCA_NAZWA].ToString()),
                NazwaUlicy = (wierszBazy[KlPatron.NADAWCA_ULICA].ToString()),
                Nazwisko = (wierszBazy[KlPatron.NADAWCA_NAZWISKO].ToString()),
                NumerDomu = string.Empty,
                NumerLokalu = string.Empty,
                Telefon = (wierszBazy[KlPatron.NADAWCA_TELEFON].ToString()),

            };

            NumerListu = (wierszBazy[KlPatron.NUMER_LP].ToString());
            NumerZewnetrzny = (wierszBazy[KlPatron.NUMER_ZEWNETRZNY].ToString());
            Odbiorca = new LokacjaPatron()
            {
                CzyFirma = Convert.ToBoolean(int.Parse(wierszBazy[KlPatron.ODBIORCA_CZY_FIRMA].ToString())),
                Email = (wierszBazy[KlPatron.ODBIORCA_EMAIL].ToString()),
                KodKraju = (wierszBazy[KlPatron.ODBIORCA_KOD_KRAJU].ToString()),
                KodPocztowy = (wierszBazy[KlPatron.ODBIORCA_KOD_POCZTOWY].ToString()),
                Miasto = (wierszBazy[KlPatron.ODBIORCA_MIASTO].ToString()),
                Nazwa = (wierszBazy[KlPatron.ODBIORCA_NAZWA].ToString()),
                NazwaUlicy = (wierszBazy[KlPatron.ODBIORCA_ULICA].ToString()),
                Nazwisko = (wierszBazy[KlPatron.ODBIORCA_NAZWISKO].ToString()),
                NumerDomu = string.Empty,
                NumerLokalu = string.Empty,
                Telefon = (wierszBazy[KlPatron.ODBIORCA_TELEFON].ToString()),
            };
            OpisZawartosci = (wierszBazy[KlPatron.OPIS_ZAWARTOSCI].ToString());
            // Sub-packages are not part of this row, so the list starts empty and must be filled
            // separately.
            Paczki = new List<PodpaczkaPatron>();
            Pobranie = new PobraniePatron() {
                Kwota = decimal.Parse(wierszBazy[KlPatron.POBRANIE_KWOTA].ToString()),
                NumerKonta = decimal.Parse(wierszBazy[KlPatron.POBRANIE_NR_KONTA].ToString())
            };
           
            SerwisKurierski = new SerwisPatron()
            {
                ID = int.Parse(wierszBazy[KlPatron.SERWIS_ID].ToString()),
                Nazwa = (wierszBazy[KlPatron.SERWIS_NAZWA].ToString()),
            };
            // A service counts as enabled only when the stored text is exactly "1", which matches
            // the quoted '1' that GetInsertQueryList writes.
            Uslugi = new UslugiDodatkowePatron() {
                DoreczenieNaSobote = wierszBazy[KlPatron.USLUGA_DOR_W_SOBOTE].ToString() == "1",
                SerwisEmail = wierszBazy[KlPatron.USLUGA_SERWIS_EMAIL].ToString() == "1",
                SerwisSms = wierszBazy[KlPatron.USLUGA_SERWIS_SMS].ToString() == "1",
                ZwrotDokumentow = wierszBazy[KlPatron.USLUGA_ZWROT_DOKUMENTOW].ToString() == "1"
            };
        }
    }
}
