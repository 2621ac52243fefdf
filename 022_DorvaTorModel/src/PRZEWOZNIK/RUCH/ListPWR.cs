/*
 * Holds one parcel record, with recipient, sender and return contacts, COD and value amounts,
 * return settings and result fields, and moves it between three forms. GetInsertQueryList writes
 * every property into one INSERT statement for RUCH_PWR_LIST. Konwertuj reads the same columns
 * back from a DataRow. GetRekordHistorii copies the recipient and the COD amount into a history
 * record. Every property setter compares the new value with the stored one and calls
 * OnPropertyChanged only on a change. Booleans travel as 1 or 0 in both directions, and the parcel
 * reports no sub-parcels.
 */
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.RUCH
{
    /// <summary>
    /// Reprezentacja przesyłki Valrovia (pobranym z bazydanych systemu CMF), wykorzystywana przez aplikację END
    /// </summary>
    [Serializable]
    public class ListPWR : RekordNadaniaBase, IZapytanieHistorii
    {
        /// <summary>
        /// Backing fields for the parcel identity, type, recipient point codes, COD and value. In
        /// this class they are written only through their property setters, which skip unchanged
        /// values.
        /// </summary>
        private string _KodPOPeR;
        private string _KodPOPeRAlt;
        private string _NumerZewnetrzny;
        private TypPaczkiPWR _TypPaczki;
        private string _TytulPrzelewuCOD;
        /// <summary>
        /// Amounts are kept as float. The insert prints them with two decimals, and the history
        /// record converts KwotaCOD to decimal.
        /// </summary>
        private float _KwotaCOD;
        private float _Wartosc;
        private bool _CzyUbezpieczenie;
        /// <summary>
        /// All three contacts are KontrahentPWR. The constructor makes each one non-null, and
        /// Konwertuj replaces each with a new instance.
        /// </summary>
        private KontrahentPWR _Odbiorca;
        private KontrahentPWR _Nadawca;

        /// <summary>
        /// Return settings, stored in the CZY_MOZE_ZWROCIC, ZWROT_ILOSC_P and ZWROT_RODZ_ADR
        /// columns.
        /// </summary>
        private bool _CzyMoznaNadacZwrot;
        private int _IloscPaczekWZwrocie;
        private AdresDoZwrotuPWR _AdresDoZwrotu;

        /// <summary>
        /// Return-parcel flag, its point code and the return contact, stored in CZY_LP_ZWROTNY,
        /// POPER_ZWROT and the ZWROT_ contact columns.
        /// </summary>
        private bool _CzyPaczkaZwrotna;
        private string _KodPOPeRZwrot;
        private KontrahentPWR _AdresZwrotu;

        /// <summary>
        /// Result values kept in the four RES_ columns: point code, price, PSD code and paid flag.
        /// </summary>
        private string _KodPoperZwrocony;
        private float _Cena;
        private string _KodPSD;
        private bool _CzyOplacona;

        /// <summary>
        /// Holds one Valrovia parcel that can be written as a database insert, read back from a row
        /// and turned into a history record. The default return-address kind is Nadania. All three
        /// contacts start non-null, so a new instance can be serialized before any contact is
        /// assigned.
        /// </summary>
        public ListPWR()
        {
            AdresDoZwrotu = AdresDoZwrotuPWR.Nadania;

            // Konwertuj assigns fresh contacts for all three, so the instances made here are
            // replaced whenever a row is loaded.
            Nadawca = new KontrahentPWR();
            Odbiorca = new KontrahentPWR();
            AdresZwrotu = new KontrahentPWR();
        }

        /// <summary>
        /// Kod oprawy odbiorcy
        /// </summary>
        public string KodPOPeR
        {
            get { return _KodPOPeR; }
            set
            {
                // The comparison is ordinal. Two nulls count as equal, so assigning null again
                // does nothing. A change only in letter case, such as ab to AB, counts as a change
                // and notifies.
                if (String.Equals(_KodPOPeR, value, StringComparison.Ordinal)) return;
                _KodPOPeR = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Kod oprawy odbiorcy, na który należy nadawać w przypadku niedoręczenia oprzesyłce zasadniczej, do kodu _POperOdb
        /// </summary>
        public string KodPOPeRAlt
        {
            get { return _KodPOPeRAlt; }
            set
            {
                if (String.Equals(_KodPOPeRAlt, value, StringComparison.Ordinal)) return;
                _KodPOPeRAlt = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Nr zewnętrzny wczytywany z bazydanych systemu CMF
        /// </summary>
        public string NumerZewnetrzny
        {
            get { return _NumerZewnetrzny; }
            set
            {
                if (String.Equals(_NumerZewnetrzny, value, StringComparison.Ordinal)) return;
                _NumerZewnetrzny = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Typ paczki, dostępne opcje to: dokument, koperta, paczka pocztowa, do kodu _TypPaczki
        /// </summary>
        public TypPaczkiPWR TypPaczki
        {
            get { return _TypPaczki; }
            set
            {
                // Enum values compare by their underlying number. A cast of an undefined number is
                // stored and notified like any other value.
                if (_TypPaczki == value) return;
                _TypPaczki = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Tytuł przelewu dla COD, jeżeli takowy jest dostępny
        /// </summary>
        public string TytulPrzelewuCOD
        {
            get { return _TytulPrzelewuCOD; }
            set
            {
                if (String.Equals(_TytulPrzelewuCOD, value, StringComparison.Ordinal)) return;

                _TytulPrzelewuCOD = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Kwota dla pobrania (COD) w PLN
        /// </summary>
        public float KwotaCOD
        {
            get { return _KwotaCOD; }
            set
            {
                // The float comparison is exact. Going from 10.0 to 10.0 does nothing, while 10.0
                // to 10.001 notifies. NaN never equals itself, so assigning NaN notifies every
                // time.
                if (_KwotaCOD == value) return;

                _KwotaCOD = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Wartość wysyłanej paczki w PLN wymagana przy wysyłce poleconej
        /// </summary>
        public float Wartosc
        {
            get { return _Wartosc; }
            set
            {
                if (_Wartosc == value) return;

                _Wartosc = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Czy wysyłka ubezpieczona
        /// </summary>
        public bool CzyUbezpieczenie
        {
            get { return _CzyUbezpieczenie; }
            set
            {
                if (_CzyUbezpieczenie == value) return;

                _CzyUbezpieczenie = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Odbiorca
        /// </summary>
        public KontrahentPWR Odbiorca
        {
            get { return _Odbiorca; }
            set
            {
                // The static Equals returns true for the same reference or for two nulls;
                // otherwise the result comes from KontrahentPWR's own Equals. A separate instance
                // with equal data therefore skips the notification only if that type compares by
                // value.
                if (Equals(_Odbiorca, value)) return;

                _Odbiorca = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Nadawca
        /// </summary>
        public KontrahentPWR Nadawca
        {
            get { return _Nadawca; }
            set
            {
                if (Equals(_Nadawca, value)) return;

                _Nadawca = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Czy moźna nadać zwrot dla danej przesyłki
        /// </summary>
        public bool CzyMoznaNadacZwrot
        {
            get { return _CzyMoznaNadacZwrot; }
            set
            {
                if (_CzyMoznaNadacZwrot == value) return;

                _CzyMoznaNadacZwrot = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Wymagana liczba paczek w zwrocie, jeżeli zwrot nadawany na nasze zlecenie nadania
        /// </summary>
        public int IloscPaczekWZwrocie
        {
            get { return _IloscPaczekWZwrocie; }
            set
            {
                // Any int is accepted here. Konwertuj reads the column back through
                // Convert.ToInt16, so only values from -32768 to 32767 survive a round trip
                // through the row.
                if (_IloscPaczekWZwrocie == value) return;

                _IloscPaczekWZwrocie = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Określa rodzaj adresu na, który ma być wysłana zwrotka, do kodu ZWROT_RODZ_ADR w bazie
        /// </summary>
        public AdresDoZwrotuPWR AdresDoZwrotu
        {
            get { return _AdresDoZwrotu; }
            set
            {
                if (_AdresDoZwrotu == value) return;

                _AdresDoZwrotu = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Czy paczka zwrotna, często decyduje o podmianie adresu zwrotnego
        /// </summary>
        public bool CzyPaczkaZwrotna
        {
            get { return _CzyPaczkaZwrotna; }
            set
            {
                if (_CzyPaczkaZwrotna == value) return;

                _CzyPaczkaZwrotna = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Kod frimy, do której należy nadać zwrot, jeżeli zwrot ma być nadawany na nasze zlecenie nadania, do kodu ZWROT_POPER
        /// </summary>
        public string KodPOPeRZwrot
        {
            get { return _KodPOPeRZwrot; }
            set
            {
                if (String.Equals(_KodPOPeRZwrot, value, StringComparison.Ordinal)) return;
                _KodPOPeRZwrot = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Adres na, który należy nadać zwrotkę, jeżeli zwrot ma być nadawany na nasze zlecenie nadania
        /// </summary>
        public KontrahentPWR AdresZwrotu
        {
            get { return _AdresZwrotu; }
            set
            {
                if (Equals(_AdresZwrotu, value)) return;

                _AdresZwrotu = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Kod poper zwrócony w VALROVIA API
        /// </summary>
        public string KodPoperZwrocony
        {
            get { return _KodPoperZwrocony; }
            set
            {
                if (String.Equals(_KodPoperZwrocony, value, StringComparison.Ordinal)) return;
                _KodPoperZwrocony = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Koszt nadania paczki wyrażony w PLN
        /// </summary>
        public float Cena
        {
            get { return _Cena; }
            set
            {
                if (_Cena == value) return;

                _Cena = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Kod sortera valroviau
        /// </summary>
        public string KodPSD
        {
            get { return _KodPSD; }
            set
            {
                if (String.Equals(_KodPSD, value, StringComparison.Ordinal)) return;
                _KodPSD = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Czy przesyłka opłacona
        /// </summary>
        public bool CzyOplacona
        {
            get { return _CzyOplacona; }
            set
            {
                if (_CzyOplacona == value) return;

                _CzyOplacona = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Generuje zapytanie insert dotyczące paczek do nadania
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            // Builds one statement: the column list, then one AppendLine per value. Each value
            // line ends in a comma except the last, which closes the VALUES list with );. Line
            // breaks therefore sit between the values of the statement.
            StringBuilder builder = new StringBuilder();

            // The list names 49 columns, and the lines below append 49 values. A value's position,
            // not its name, decides its column, so adding or moving a column means changing both
            // places in the same order.
            builder.AppendLine("INSERT INTO RUCH_PWR_LIST(ID, NUMER_LP, NUMER_ZEWNETRZNY, TYP_PACZKI, POPER_ODB, POPER_ODB_ALT, ODBIORCA_NAZWA, ODBIORCA_NAZWISKO, " +
                "ODBIORCA_IMIE, ODBIORCA_MIASTO, ODBIORCA_KOD_POCZTOWY, ODBIORCA_ULICA, ODBIORCA_NR_DOM, ODBIORCA_NR_LOKAL, ODBIORCA_TELEFON, ODBIORCA_EMAIL, " +
                "POBRANIE_KWOTA, POBRANIE_TYTUL, WARTOSC, CZY_UBEZPIECZENIE, NADAWCA_NAZWA, NADAWCA_NAZWISKO, NADAWCA_IMIE, NADAWCA_EMAIL, NADAWCA_TELEFON, " +
                "NADAWCA_KOD_POCZTOWY, NADAWCA_MIASTO, NADAWCA_ULICA, NADAWCA_NR_DOM, NADAWCA_NR_LOKAL, CZY_LP_ZWROTNY, POPER_ZWROT, CZY_MOZE_ZWROCIC, " +
                "ZWROT_ILOSC_P, ZWROT_RODZ_ADR, ZWROT_NAZWA, ZWROT_NAZWISKO, ZWROT_IMIE, ZWROT_EMAIL, ZWROT_TELEFON, ZWROT_KOD_POCZTOWY, ZWROT_MIASTO, ZWROT_ULICA, " +
                "ZWROT_NR_DOM, ZWROT_NR_LOKAL, RES_POPER, RES_CENA, RES_KOD_PSD, RES_OPLACONA) VALUES(");

            // The id parameter is written unquoted as the first value. The ID property is not used
            // here, and NumerListu comes from the base record.
            builder.AppendLine($"{id},");                                        // ID
            builder.AppendLine($"'{Escape(NumerListu)}',");                      // Numer LP
            builder.AppendLine($"'{Escape(NumerZewnetrzny, 100)}',");             // NUmer zewnetrzny
            builder.AppendLine($"{(int)TypPaczki},");               // Typ paczki
            builder.AppendLine($"'{Escape(KodPOPeR)}',");                        // Kod POPR
            builder.AppendLine($"'{Escape(KodPOPeRAlt)}',");                     // Kod POPR zastępczy
            // The null-conditional with ?? string.Empty turns a missing contact or a null field
            // into an empty quoted value. A recipient left null therefore still yields a complete
            // row.
            builder.AppendLine($"'{Escape(Odbiorca?.NazwaFirmy ?? string.Empty, 200)}',");          // Odbiorca - firma
            builder.AppendLine($"'{Escape(Odbiorca?.Nazwisko ?? string.Empty, 200)}',");            // Odbiorca - nazwisko
            builder.AppendLine($"'{Escape(Odbiorca?.Imie ?? string.Empty, 100)}',");                // Odbiorca - imię
            // The recipient columns run MIASTO before KOD_POCZTOWY and TELEFON before EMAIL, and
            // these lines follow that order. The sender and return groups below use a different
            // order.
            builder.AppendLine($"'{Escape(Odbiorca?.Miasto ?? string.Empty, 150)}',");              // Odbiorca - miasto
            builder.AppendLine($"'{Escape(Odbiorca?.KodPocztowy ?? string.Empty)}',");              // Odbiorca - kod pocztowy
            builder.AppendLine($"'{Escape(Odbiorca?.Ulica ?? string.Empty, 200)}',");               // Odbiorca - ulica
            builder.AppendLine($"'{Escape(Odbiorca?.NumerDomu ?? string.Empty, 20)}',");            // Odbiorca - numer domu
            builder.AppendLine($"'{Escape(Odbiorca?.NumerLokalu ?? string.Empty, 20)}',");          // Odbiorca - numer lokalu
            builder.AppendLine($"'{Escape(Odbiorca?.Telefon ?? string.Empty, 80)}',");              // Odbiorca - telefon
            builder.AppendLine($"'{Escape(Odbiorca?.Email ?? string.Empty, 300)}',");               // Odbiorca - email
            // Formatted with kultura and the pattern 0.00, so 12.5 becomes 12.50 with that
            // culture's decimal separator. The culture needs a dot separator here, since a comma
            // would split the number into two values of the list.
            builder.AppendLine(String.Format(kultura, "{0:0.00},", KwotaCOD));       // Kwota dla pobrania
            builder.AppendLine($"'{Escape(TytulPrzelewuCOD, 300)}',");            // Tytuł dla pobrania
            builder.AppendLine(String.Format(kultura, "{0:0.00},", Wartosc));        // Wartość przesyłki
            // Convert.ToInt16 maps true to 1 and false to 0, and the result is written in quotes.
            // True becomes '1', which is the exact text Konwertuj compares against when it reads
            // the flag back.
            builder.AppendLine($"'{Convert.ToInt16(CzyUbezpieczenie)}',");        // Czy ubezpieczona

            // The sender columns run NAZWA, NAZWISKO, IMIE, EMAIL, TELEFON, KOD_POCZTOWY, MIASTO,
            // ULICA, NR_DOM, NR_LOKAL, and these ten lines follow that order.
            builder.AppendLine($"'{Escape(Nadawca?.NazwaFirmy ?? string.Empty, 200)}',");           // Nadawca - nazwa
            builder.AppendLine($"'{Escape(Nadawca?.Nazwisko ?? string.Empty, 100)}',");             // Nadawca - nazwisko
            builder.AppendLine($"'{Escape(Nadawca?.Imie ?? string.Empty, 200)}',");                 // Nadawca - imie
            builder.AppendLine($"'{Escape(Nadawca?.Email ?? string.Empty, 300)}',");                // Nadawca - email
            builder.AppendLine($"'{Escape(Nadawca?.Telefon ?? string.Empty, 100)}',");              // Nadawca - telefon
            builder.AppendLine($"'{Escape(Nadawca?.KodPocztowy ?? string.Empty)}',");               // Nadawca - kod pocztowy
            builder.AppendLine($"'{Escape(Nadawca?.Miasto ?? string.Empty, 100)}',");               // Nadawca - miasto
            builder.AppendLine($"'{Escape(Nadawca?.Ulica ?? string.Empty, 200)}',");                // Nadawca - ulica
            builder.AppendLine($"'{Escape(Nadawca?.NumerDomu ?? string.Empty, 20)}',");             // Nadawca - numer domu
            builder.AppendLine($"'{Escape(Nadawca?.NumerLokalu ?? string.Empty, 20)}',");           // Nadawca - numer lokalu

            // Of the return values, the two booleans go in quotes as 1 or 0. The parcel count and
            // the return-address kind go as bare numbers, with the kind written as its enum
            // number.
            builder.AppendLine($"'{Convert.ToInt16(CzyPaczkaZwrotna)}',");        // Czy zwrotka
            builder.AppendLine($"'{Escape(KodPOPeRZwrot)}',");                   // Kod poper dla zwrotki
            builder.AppendLine($"'{Convert.ToInt16(CzyMoznaNadacZwrot)}',");      // Czy można nadać zwrot
            builder.AppendLine($"{IloscPaczekWZwrocie},");   // Ilość paczek w zwrocie
            builder.AppendLine($"{(int)AdresDoZwrotu},");      // Adres do zwrotu

            // The return contact uses the same column order as the sender group above.
            builder.AppendLine($"'{Escape(AdresZwrotu?.NazwaFirmy ?? string.Empty, 200)}',");       // Zwrot - nazwa
            builder.AppendLine($"'{Escape(AdresZwrotu?.Nazwisko ?? string.Empty, 100)}',");         // Zwrot - nazwisko
            builder.AppendLine($"'{Escape(AdresZwrotu?.Imie ?? string.Empty, 200)}',");             // Zwrot - imię
            builder.AppendLine($"'{Escape(AdresZwrotu?.Email ?? string.Empty, 300)}',");            // Zwrot - email
            builder.AppendLine($"'{Escape(AdresZwrotu?.Telefon ?? string.Empty, 100)}',");          // Zwrot - telefon
            builder.AppendLine($"'{Escape(AdresZwrotu?.KodPocztowy ?? string.Empty)}',");           // Zwrot - kod pocztowy
            builder.AppendLine($"'{Escape(AdresZwrotu?.Miasto ?? string.Empty, 100)}',");           // Zwrot - miasto
            builder.AppendLine($"'{Escape(AdresZwrotu?.Ulica ?? string.Empty, 200)}',");            // Zwrot - ulica
            builder.AppendLine($"'{Escape(AdresZwrotu?.NumerDomu ?? string.Empty, 20)}',");         // Zwrot - numer domu
            builder.AppendLine($"'{Escape(AdresZwrotu?.NumerLokalu ?? string.Empty, 20)}',");       // Zwrot - numer lokalu

            // The last four values fill the RES_ columns. The final line closes both the VALUES
            // list and the statement.
            builder.AppendLine($"'{Escape(KodPoperZwrocony)}',");                // Kod poper z API
            builder.AppendLine(String.Format(kultura, "{0:0.00},", Cena));           // Cena
            builder.AppendLine($"'{Escape(KodPSD)}',");                          // Kod - PSD
            builder.AppendLine($"'{Convert.ToInt16(CzyOplacona)}');");           // Czy opłacona

            return builder.ToString();
        }

        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            return string.Empty;
        }

        /// <summary>
        /// Dostarcz obiekt historii paczki
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            // Creates a history record, lets it take the base-record data through
            // ZapiszDaneZrodla, then fills the fields this type supplies.
            RekordHistorii his = new RekordHistorii();
            his.ZapiszDaneZrodla(this);

            his.CzyIgnorowany = false;
            // This is an explicit float-to-decimal conversion: 12.5f becomes 12.5m, while a NaN or
            // infinite amount throws OverflowException here.
            his.KwotaPobrania = (decimal)KwotaCOD;
            his.KwotaUbezpieczenia = decimal.Zero;
            // The external number fills the content description. The insurance amount, remarks,
            // NIP and weight are fixed at zero or empty.
            his.OpisZawartosci = NumerZewnetrzny;
            his.Uwagi = string.Empty;
            // One parcel is reported, matching GetLiczbaPodpaczek returning 0 and
            // GetPodpaczkaHistorii returning an empty list.
            his.LiczbaPaczek = 1;
            his.WagaPaczek = decimal.Zero;

            // Only the recipient goes into the history; the sender and the return contact are not
            // copied. Each missing recipient field becomes an empty string.
            his.NazwaOdbiorcy = Odbiorca?.NazwaFirmy ?? string.Empty;
            his.NumerNIPOdbiorcy = string.Empty;
            his.ImieOdbiorcy = Odbiorca?.Imie ?? string.Empty;
            his.NazwiskoOdbiorcy = Odbiorca?.Nazwisko ?? string.Empty;
            // The country is always PL. Its name comes from sloKraje, which must be non-null or
            // the next line throws NullReferenceException.
            his.KodKrajuOdbiorcy = "PL";
            his.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju("PL");
            his.KodPocztowyOdbiorcy = Odbiorca?.KodPocztowy ?? string.Empty;
            his.MiastoOdbiorcy = Odbiorca?.Miasto ?? string.Empty;
            his.UlicaOdbiorcy = Odbiorca?.Ulica ?? string.Empty;
            his.NumerDomuOdbiorcy = Odbiorca?.NumerDomu ?? string.Empty;
            his.NumerLokaluOdbiorcy = Odbiorca?.NumerLokalu ?? string.Empty;
            his.EmailOdbiorcy = Odbiorca?.Email ?? string.Empty;
            his.TelefonOdbiorcy = Odbiorca?.Telefon ?? string.Empty;
            // CzyFirma is set to false even when the recipient has a company name.
            his.CzyFirma = false;

            return his;
        }

        /// <summary>
        /// Liczba podpaczek
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return 0;
        }

        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
        }

        /// <summary>
        /// Pobierz wykaz podpaczek
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            return new List<PodpaczkaHistorii>();
        }

        /// <summary>
        /// Wstaw wartośći dał paczki do zapytania
        /// </summary>
        public void Konwertuj(DataRow wierszBazy, CultureInfo kultura, string formatDaty)
        {
            // Reads the columns that GetInsertQueryList writes, each keyed by its KLPWR member,
            // and assigns them through the property setters, so every changed value notifies. A
            // DBNull cell becomes an empty string through ToString. That is harmless for text, but
            // it makes int.Parse, float.Parse and Convert.ToInt16 throw FormatException.
            ID = int.Parse(wierszBazy[KLPWR.ID].ToString());
            NumerListu = wierszBazy[KLPWR.NUMER_LP].ToString();
            NumerZewnetrzny = wierszBazy[KLPWR.NUMER_ZEWNETRZNY].ToString();
            KodPOPeR = wierszBazy[KLPWR.POPER_ODB].ToString();
            KodPOPeRAlt = wierszBazy[KLPWR.POPER_ODB_ALT].ToString();
            // The cell goes through Convert.ToInt16 before the enum cast. A cell of 2 gives the
            // TypPaczkiPWR with value 2, whether defined or not, and text outside the short range
            // throws OverflowException.
            TypPaczki = (TypPaczkiPWR)Convert.ToInt16(wierszBazy[KLPWR.TYP_PACZKI].ToString());
            TytulPrzelewuCOD = wierszBazy[KLPWR.POBRANIE_TYTUL].ToString();
            // float.Parse is called without a provider, so it uses the current thread culture, and
            // the cell text must use that culture's decimal separator. For example, 12.50 parses
            // as 12.5 under a culture whose separator is a dot.
            KwotaCOD = float.Parse(wierszBazy[KLPWR.POBRANIE_KWOTA].ToString());
            Wartosc = float.Parse(wierszBazy[KLPWR.WARTOSC].ToString());
            // A flag is true only for the exact text 1. The values 0, empty or any other text give
            // false, which matches the 1 or 0 the insert writes.
            CzyUbezpieczenie = wierszBazy[KLPWR.CZY_UBEZPIECZENIE].ToString() == "1";

            // A new contact is assigned first, and then its fields are filled one by one through
            // the Odbiorca getter.
            Odbiorca = new KontrahentPWR();
            Odbiorca.NazwaFirmy = wierszBazy[KLPWR.ODBIORCA_NAZWA].ToString();
            Odbiorca.Nazwisko = wierszBazy[KLPWR.ODBIORCA_NAZWISKO].ToString();
            Odbiorca.Imie = wierszBazy[KLPWR.ODBIORCA_IMIE].ToString();
            Odbiorca.KodPocztowy = wierszBazy[KLPWR.ODBIORCA_KOD_POCZTOWY].ToString();
            Odbiorca.Miasto = wierszBazy[KLPWR.ODBIORCA_MIASTO].ToString();
            Odbiorca.Ulica = wierszBazy[KLPWR.ODBIORCA_ULICA].ToString();
            Odbiorca.NumerDomu = wierszBazy[KLPWR.ODBIORCA_NR_DOM].ToString();
            Odbiorca.NumerLokalu = wierszBazy[KLPWR.ODBIORCA_NR_LOKAL].ToString();
            Odbiorca.Email = wierszBazy[KLPWR.ODBIORCA_EMAIL].ToString();
            Odbiorca.Telefon = wierszBazy[KLPWR.ODBIORCA_TELEFON].ToString();

            // The sender is rebuilt the same way from its NADAWCA_ columns.
            Nadawca = new KontrahentPWR();
            Nadawca.NazwaFirmy = wierszBazy[KLPWR.NADAWCA_NAZWA].ToString();
            Nadawca.Nazwisko = wierszBazy[KLPWR.NADAWCA_NAZWISKO].ToString();
            Nadawca.Imie = wierszBazy[KLPWR.NADAWCA_IMIE].ToString();
            Nadawca.KodPocztowy = wierszBazy[KLPWR.NADAWCA_KOD_POCZTOWY].ToString();
            Nadawca.Miasto = wierszBazy[KLPWR.NADAWCA_MIASTO].ToString();
            Nadawca.Ulica = wierszBazy[KLPWR.NADAWCA_ULICA].ToString();
            Nadawca.NumerDomu = wierszBazy[KLPWR.NADAWCA_NR_DOM].ToString();
            Nadawca.NumerLokalu = wierszBazy[KLPWR.NADAWCA_NR_LOKAL].ToString();
            Nadawca.Email = wierszBazy[KLPWR.NADAWCA_EMAIL].ToString();
            Nadawca.Telefon = wierszBazy[KLPWR.NADAWCA_TELEFON].ToString();

            CzyMoznaNadacZwrot = wierszBazy[KLPWR.CZY_MOZE_ZWROCIC].ToString() == "1";
            // Read through Convert.ToInt16, so a count above 32767 throws OverflowException, and
            // an empty cell throws FormatException.
            IloscPaczekWZwrocie = Convert.ToInt16(wierszBazy[KLPWR.ZWROT_ILOSC_P].ToString());
            // Uses the same number-to-enum path as TypPaczki, so undefined numbers pass through
            // unchanged.
            AdresDoZwrotu = (AdresDoZwrotuPWR)Convert.ToInt16(wierszBazy[KLPWR.ZWROT_RODZ_ADR].ToString());

            CzyPaczkaZwrotna = wierszBazy[KLPWR.CZY_LP_ZWROTNY].ToString() == "1";
            KodPOPeRZwrot = wierszBazy[KLPWR.POPER_ZWROT].ToString();

            // The return contact is rebuilt the same way from the ZWROT_ columns.
            AdresZwrotu = new KontrahentPWR();
            AdresZwrotu.NazwaFirmy = wierszBazy[KLPWR.ZWROT_NAZWA].ToString();
            AdresZwrotu.Nazwisko = wierszBazy[KLPWR.ZWROT_NAZWISKO].ToString();
            AdresZwrotu.Imie = wierszBazy[KLPWR.ZWROT_IMIE].ToString();
            AdresZwrotu.KodPocztowy = wierszBazy[KLPWR.ZWROT_KOD_POCZTOWY].ToString();
            AdresZwrotu.Miasto = wierszBazy[KLPWR.ZWROT_MIASTO].ToString();
            AdresZwrotu.Ulica = wierszBazy[KLPWR.ZWROT_ULICA].ToString();
            AdresZwrotu.NumerDomu = wierszBazy[KLPWR.ZWROT_NR_DOM].ToString();
            AdresZwrotu.NumerLokalu = wierszBazy[KLPWR.ZWROT_NR_LOKAL].ToString();
            AdresZwrotu.Email = wierszBazy[KLPWR.ZWROT_EMAIL].ToString();
            AdresZwrotu.Telefon = wierszBazy[KLPWR.ZWROT_TELEFON].ToString();

            KodPoperZwrocony = wierszBazy[KLPWR.RES_POPER].ToString(); 
            // The price uses the same culture-dependent parse as the other amounts, so an empty
            // RES_CENA cell throws FormatException.
            Cena = float.Parse(wierszBazy[KLPWR.RES_CENA].ToString());
            KodPSD = wierszBazy[KLPWR.RES_KOD_PSD].ToString();
            // The paid flag reads true only for the text 1, like the other flags above.
            CzyOplacona = wierszBazy[KLPWR.RES_OPLACONA].ToString() == "1";
        }
    }
}
