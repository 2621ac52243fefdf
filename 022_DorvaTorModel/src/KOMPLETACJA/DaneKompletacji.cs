/*
 * Holds one stored run as a record: ID, audit data, a main source and extra sources, start and end
 * dates, a finished flag and an item count, plus duration, counters and a state inherited from
 * AktualneDaneKompletacji. Konwertuj builds a record from a DataRow, and GetDlaRozpoczecia builds
 * one from a source at the start of a run. The two Aktualizuj overloads return a result that adds
 * a running session's duration and counters onto this record. PrzygotujWartoscDoZapisu formats
 * chosen fields into one string, and PorownajDokumenty compares this record's sources with a
 * document's.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.KOMPLETACJA
{
    [Serializable]
    public class DaneKompletacji : AktualneDaneKompletacji, IAudytowalny
    {
        /// <summary>
        /// A new instance gets an Audyt object and an empty DodatkoweZrodla list, so its audit
        /// fields can be written and its extra sources read without null checks; Zrodlo stays null
        /// until it is set.
        /// </summary>
        public DaneKompletacji()
        {
            Audyt = new DaneAudytowe();
            DodatkoweZrodla = new List<DaneZrodla>();
        }




        private int _ID;
        public int ID
        {
            get { return _ID; }
            set
            {
                // As in every setter here, the value is stored and OnPropertyChanged is raised
                // only on a real change, so assigning the same ID twice notifies once.
                if (_ID != value)
                {
                    _ID = value;
                    OnPropertyChanged(jq.ID);
                }
            }
        }

        private DaneAudytowe _Audyt;
        public DaneAudytowe Audyt
        {
            get { return _Audyt; }
            set
            {
                // Object.Equals accepts null on either side and otherwise defers to the type's own
                // Equals, so replacing the object with an equal one raises no notification.
                if (!Object.Equals(_Audyt, value))
                {
                    _Audyt = value;
                    OnPropertyChanged(jq.Audyt);
                }
            }
        }

        private DaneZrodla _Zrodlo;
        public DaneZrodla Zrodlo
        {
            get { return _Zrodlo; }
            set
            {
                if (!Object.Equals(_Zrodlo, value))
                {
                    _Zrodlo = value;
                    OnPropertyChanged(jq.Zrodlo);
                }
            }
        }

        private List<DaneZrodla> _DodatkoweZrodla;
        public List<DaneZrodla> DodatkoweZrodla
        {
            get
            {
                return _DodatkoweZrodla;
            }
            set
            {
                // List<T> does not override Equals, so this is a reference check: assigning a new
                // list with the same items notifies, while adding to or removing from the current
                // list never does.
                if (!Object.Equals(_DodatkoweZrodla, value))
                {
                    _DodatkoweZrodla = value;
                    OnPropertyChanged(jq.DodatkoweZrodla);
                }
            }
        }

        private DateTime _DataRozpoczecia;
        public DateTime DataRozpoczecia
        {
            get { return _DataRozpoczecia; }
            set
            {
                // DateTime.Equals compares only ticks and ignores Kind, so a value that differs
                // from the stored one only in Kind is not stored and raises nothing.
                if (!DateTime.Equals(_DataRozpoczecia, value))
                {
                    _DataRozpoczecia = value;
                    OnPropertyChanged(jq.DataRozpoczecia);
                }
            }
        }

        private DateTime _DataZakonczenia;
        public DateTime DataZakonczenia
        {
            get { return _DataZakonczenia; }
            set
            {
                if (!DateTime.Equals(_DataZakonczenia, value))
                {
                    _DataZakonczenia = value;
                    OnPropertyChanged(jq.DataZakonczenia);
                }
            }
        }

        private bool _CzyZakonczona;
        public bool CzyZakonczona
        {
            get { return _CzyZakonczona; }
            set
            {
                if (_CzyZakonczona != value)
                {
                    _CzyZakonczona = value;
                    OnPropertyChanged(jq.CzyZakonczona);
                }
            }
        }

        private int _LiczbaPozycji;
        public int LiczbaPozycji
        {
            get { return _LiczbaPozycji; }
            set
            {
                if (_LiczbaPozycji != value)
                {
                    _LiczbaPozycji = value;
                    OnPropertyChanged(jq.LiczbaPozycji);
                }
            }
        }

        public static DaneKompletacji Konwertuj(DataRow dr, CultureInfo kultura)
        {
            DaneKompletacji dk = new DaneKompletacji();
            dk.ID = Convert.ToInt32(dr["ID"]);
            dk.Audyt = DaneAudytowe.Konwertuj(dr);
            // Only the exact text "1" counts as true; "0", any other text, or DBNull (whose
            // ToString is empty) gives false. CZY_ZAKONCZONA follows the same rule.
            dk.Audyt.CzyAktywny = dr["AKTYWNY"].ToString() == "1";
            dk.Zrodlo = new DaneZrodla();
            dk.Zrodlo.Id = dr["ID_EXT"].ToString();
            // The integer is cast to the Zrodlo enum without a range check, so a number with no
            // matching member is kept as is.
            dk.Zrodlo.Rodzaj = (Zrodlo)Convert.ToInt32(dr["PMS"]);
            dk.Zrodlo.NazwaBazy = dr["NAZWA_BAZY"].ToString();
            dk.Zrodlo.Numer = dr["NUMER_PMS"].ToString();
            // A null date is stored as DateTime.MinValue. Otherwise the value is turned into text
            // and parsed back with kultura, so kultura must be able to read the text that the
            // column value produces.
            dk.DataRozpoczecia = (dr["DATA_ROZPOCZECIA"] != DBNull.Value) ? DateTime.Parse(dr["DATA_ROZPOCZECIA"].ToString(), kultura) : DateTime.MinValue;
            dk.DataZakonczenia = (dr["DATA_ZAKONCZENIA"] != DBNull.Value) ? DateTime.Parse(dr["DATA_ZAKONCZENIA"].ToString(), kultura) : DateTime.MinValue;
            dk.CzasTrwania = Convert.ToDouble(dr["CZAS_TRWANIA"]);
            dk.CzyZakonczona = dr["CZY_ZAKONCZONA"].ToString() == "1";
            dk.LiczbaResetow = Convert.ToInt32(dr["LICZBA_RESETOW"]);
            dk.LiczbaBlednychSkanow = Convert.ToInt32(dr["LICZBA_BLEDOW"]);
            dk.LiczbaPozycji = Convert.ToInt32(dr["LICZBA_POZYCJI"]);
            dk.LiczbaNadmiarowych = Convert.ToInt32(dr["LICZBA_NADMIAROWYCH"]);
            dk.LiczbaSkanow = Convert.ToInt32(dr["LICZBA_SKANOW"]);

            // The cast requires the column to hold a byte array, which is read as UTF-8 JSON text.
            // Null, empty or whitespace-only text leaves StanTmp at whatever the new instance
            // already holds.
            string stan = (dr["STAN_TMP"] != DBNull.Value) ? Encoding.UTF8.GetString((byte[])dr["STAN_TMP"]) : string.Empty;
            if (!string.IsNullOrWhiteSpace(stan))
            {
                dk.StanTmp = Serializacja.DeSerializeObjectFromJsonString<AgregatStanuKompletacji>(stan);
            }

            return dk;
        }

        /// <summary>
        /// The record for a new run keeps ID at 0, DataZakonczenia at DateTime.MinValue and
        /// CzyZakonczona at false, and takes the local current time as its start.
        /// </summary>
        public static DaneKompletacji GetDlaRozpoczecia(DaneZrodla zrodlo)
        {
            DaneKompletacji dk = new DaneKompletacji();
            dk.Zrodlo = zrodlo;
            dk.DataRozpoczecia = DateTime.Now; ;

            return dk;
        }


        /// <summary>
        /// The chosen parts are collected in a fixed order (start date, duration, user name,
        /// workstation) and joined with "; ". A part that is not chosen, or whose text is blank,
        /// leaves no empty slot.
        /// </summary>
        public string PrzygotujWartoscDoZapisu(bool zapiszDateRozpoczecia, bool zapiszCzas, bool zapiszUzytkownika, string nazwaUzytkownika, bool zapiszStanowiskoPracy, string stanowiskoPracy)
        {
            List<string> wartosci = new List<string>();

            if (zapiszDateRozpoczecia)
            {
                // The custom format gives a 24-hour time, so five past two in the afternoon prints
                // as 14:05:09.
                wartosci.Add(DataRozpoczecia.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (zapiszCzas)
            {
                // CzasTrwania is read as seconds and truncated by the int cast, and
                // TimeSpan.ToString prints the constant format: 3725.9 gives 01:02:05, and 90000
                // gives 1.01:00:00.
                TimeSpan czas = new TimeSpan(0, 0, 0, (int)(CzasTrwania));
                wartosci.Add(czas.ToString());
            }

            if (zapiszUzytkownika && !string.IsNullOrWhiteSpace(nazwaUzytkownika))
            {
                wartosci.Add(nazwaUzytkownika);
            }

            if (zapiszStanowiskoPracy && !string.IsNullOrWhiteSpace(stanowiskoPracy))
            {
                wartosci.Add(stanowiskoPracy);
            }
            return Laczenie.ZlaczStringi(wartosci, "; ");
        }

        /// <summary>
        /// The end date, the finished flag, and the audit's modification date, modifying user and
        /// active flag all come from trwajaca. Duration and the reset, scan, error-scan and surplus
        /// counters are summed. ID, sources, start date and LiczbaPozycji stay as they are in the
        /// result of KlonujSerializujac.
        /// </summary>
        public DaneKompletacji Aktualizuj(DaneKompletacji trwajaca)
        {
            DaneKompletacji dkWynik = SerializacjaXml.KlonujSerializujac<DaneKompletacji>(this);

            dkWynik.DataZakonczenia = trwajaca.DataZakonczenia;
            dkWynik.CzyZakonczona = trwajaca.CzyZakonczona;
            // For example, CzasTrwania of 120 here and 30 in trwajaca gives 150, and LiczbaSkanow
            // of 10 and 4 gives 14.
            dkWynik.CzasTrwania = dkWynik.CzasTrwania + trwajaca.CzasTrwania;
            dkWynik.LiczbaNadmiarowych = dkWynik.LiczbaNadmiarowych + trwajaca.LiczbaNadmiarowych;
            dkWynik.LiczbaResetow = dkWynik.LiczbaResetow + trwajaca.LiczbaResetow;
            dkWynik.LiczbaSkanow = dkWynik.LiczbaSkanow + trwajaca.LiczbaSkanow;
            dkWynik.LiczbaBlednychSkanow = dkWynik.LiczbaBlednychSkanow + trwajaca.LiczbaBlednychSkanow;
            dkWynik.Audyt.DataModyfikacji = trwajaca.Audyt.DataModyfikacji;
            dkWynik.Audyt.IdUzytkownikaModyfikujacego = trwajaca.Audyt.IdUzytkownikaModyfikujacego;
            dkWynik.Audyt.CzyAktywny = trwajaca.Audyt.CzyAktywny;

            //nadpisanie stanu - w innym wypadku nie będzie zmiany wartości
            dkWynik.StanTmp = trwajaca.StanTmp;

            return dkWynik;
        }

        /// <summary>
        /// Counters and duration are summed as in the other overload. Here, though, the end date,
        /// the finished flag and the active flag stay as they were, and the audit is stamped with
        /// the current local time and the given user id.
        /// </summary>
        public DaneKompletacji Aktualizuj(AktualneDaneKompletacji trwajaca, int idUzytkownika)
        {
            DaneKompletacji dkWynik = SerializacjaXml.KlonujSerializujac<DaneKompletacji>(this);

            dkWynik.CzasTrwania = dkWynik.CzasTrwania + trwajaca.CzasTrwania;
            dkWynik.LiczbaNadmiarowych = dkWynik.LiczbaNadmiarowych + trwajaca.LiczbaNadmiarowych;
            dkWynik.LiczbaResetow = dkWynik.LiczbaResetow + trwajaca.LiczbaResetow;
            dkWynik.LiczbaSkanow = dkWynik.LiczbaSkanow + trwajaca.LiczbaSkanow;
            dkWynik.LiczbaBlednychSkanow = dkWynik.LiczbaBlednychSkanow + trwajaca.LiczbaBlednychSkanow;
            dkWynik.Audyt.DataModyfikacji = DateTime.Now;
            dkWynik.Audyt.IdUzytkownikaModyfikujacego = idUzytkownika;
            //nadpisanie stanu - w innym wypadku nie będzie zmiany wartości
            dkWynik.StanTmp = trwajaca.StanTmp;

            return dkWynik;
        }

        /// <summary>
        /// Despite the names, listaParametrowDokumentu holds this record's sources and
        /// listaParametrowKompletacji holds the document's. In both lists the main source comes
        /// first, followed by any extra ones.
        /// </summary>
        public bool PorownajDokumenty(IKompletowanyDokument dokument)
        {
            List<DaneZrodla> listaParametrowDokumentu = new List<DaneZrodla>();
            listaParametrowDokumentu.Add(Zrodlo);
            // The ?. and == true pair treats a null list like an empty one, so neither one adds
            // anything.
            if (DodatkoweZrodla?.Any() == true)
                listaParametrowDokumentu.AddRange(DodatkoweZrodla);

            List<DaneZrodla> listaParametrowKompletacji = new List<DaneZrodla>();
            listaParametrowKompletacji.Add(dokument.GetDaneZrodla());

            if (dokument.GetDodatkoweZrodla()?.Any() == true)
                listaParametrowKompletacji.AddRange(dokument.GetDodatkoweZrodla());

            // The outcome rests entirely on DaneZrodlaHelper.Porownaj applied to the two lists in
            // this order.
            return DaneZrodlaHelper.Porownaj(listaParametrowDokumentu, listaParametrowKompletacji);

        }
    }
}
