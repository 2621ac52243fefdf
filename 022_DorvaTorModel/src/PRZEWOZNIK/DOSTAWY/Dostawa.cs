/*
 * Models a delivery as a set of properties that raise PropertyChanged only when the value really
 * changes. Strings are compared ordinally, and reference types use object.Equals. The static
 * Konwertuj builds an instance from one DataRow. It maps DBNull to defaults, derives NumerPelny
 * from Numer and the audit creation year, and resolves Rodzaj against a supplied dictionary list.
 * Status is never set by Konwertuj, so a loaded delivery keeps the empty StatusWewnetrzny created
 * by the constructor.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.DOSTAWY
{
    [Serializable]
    public class Dostawa : IAudytowalny, IDaneImportowane, INotifyPropertyChanged
    {
        /// <summary>
        /// Audyt, Rodzaj and Status start as fresh objects so they are non-null before anything is
        /// loaded. Konwertuj later replaces Audyt and Rodzaj.
        /// </summary>
        public Dostawa()
        {
            Audyt = new DaneAudytowe();
            Rodzaj = new WartoscSlownika();
            Status = new StatusWewnetrzny();
        }
        public int ID
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.ID);
            }
        }
        public DaneAudytowe Audyt
        {
            get { return _audyt; }
            set
            {
                // object.Equals follows whatever equality DaneAudytowe defines, and two nulls
                // count as equal, so neither raises an event.
                if (Equals(_audyt, value)) return;
                _audyt = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Audyt);
            }
        }
        public Zrodlo Zrodlo
        {
            get { return _zrodlo; }
            set
            {
                if (_zrodlo == value) return;
                _zrodlo = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Zrodlo);
            }
        }
        public int IdZrodla
        {
            get { return _idZrodla; }
            set
            {
                if (_idZrodla == value) return;
                _idZrodla = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.IdZrodla);
            }
        }
        public string ZrodloNazwaBazy
        {
            get { return _zrodloNazwaBazy; }
            set
            {
                // Ordinal comparison treats a change of letter case as a real change. Null and
                // empty string count as different values.
                if (string.Equals(_zrodloNazwaBazy, value, StringComparison.Ordinal)) return;
                _zrodloNazwaBazy = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.ZrodloNazwaBazy);
            }
        }
        public string NumerZrodla
        {
            get { return _numerZrodla; }
            set
            {
                if (string.Equals(_numerZrodla, value, StringComparison.Ordinal)) return;
                _numerZrodla = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.NumerZrodla);
            }
        }
        public int Numer
        {
            get { return _numer; }
            set
            {
                if (_numer == value) return;
                _numer = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Numer);
            }
        }
        public string NumerPelny
        {
            get { return _numerPelny; }
            set
            {
                if (string.Equals(_numerPelny, value, StringComparison.Ordinal)) return;
                _numerPelny = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.NumerPelny);
            }
        }
        public WartoscSlownika Rodzaj
        {
            get { return _rodzaj; }
            set
            {
                if (Equals(_rodzaj, value)) return;
                _rodzaj = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Rodzaj);
            }
        }
        public string NumerDokumentu
        {
            get { return _numerDokumentu; }
            set
            {
                if (string.Equals(_numerDokumentu, value, StringComparison.Ordinal)) return;
                _numerDokumentu = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.NumerDokumentu);
            }
        }
        public string NazwaNadawcy
        {
            get { return _nazwaNadawcy; }
            set
            {
                if (string.Equals(_nazwaNadawcy, value, StringComparison.Ordinal)) return;
                _nazwaNadawcy = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.NazwaNadawcy);
            }
        }
        public string MiejsceOdbioru
        {
            get { return _miejsceOdbioru; }
            set
            {
                if (string.Equals(_miejsceOdbioru, value, StringComparison.Ordinal)) return;
                _miejsceOdbioru = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.MiejsceOdbioru);
            }
        }
        public DateTime PlanowanaDataPrzybycia
        {
            get { return _planowanaDataPrzybycia; }
            set
            {
                // DateTime equality compares ticks only, so changing only the Kind of an equal
                // instant raises no event.
                if (DateTime.Equals(_planowanaDataPrzybycia, value)) return;
                _planowanaDataPrzybycia = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.PlanowanaDataPrzybycia);
            }
        }
        public string Produkty
        {
            get { return _produkty; }
            set
            {
                if (string.Equals(_produkty, value, StringComparison.Ordinal)) return;
                _produkty = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Produkty);
            }
        }
        public string Uwaga
        {
            get { return _uwaga; }
            set
            {
                if (string.Equals(_uwaga, value, StringComparison.Ordinal)) return;
                _uwaga = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Uwaga);
            }
        }
        public StatusWewnetrzny Status
        {
            get { return _status; }
            set
            {
                if (Equals(_status, value)) return;
                _status = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Status);
            }
        }

        public static Dostawa Konwertuj(DataRow dr, List<WartoscSlownika> wartosciSlownikowe)
        {
            var dostawa = new Dostawa();
            // Convert.ToInt32 throws on DBNull, so ID, ID_RODZAJU and DATA_DOSTAWY must be
            // non-null in the row. The other numeric columns have explicit fallbacks.
            dostawa.ID = Convert.ToInt32(dr["ID"]);
            dostawa.Audyt = DaneAudytowe.Konwertuj(dr);
            // Only the exact text "1" marks the delivery active. Any other value, including DBNull
            // (which gives an empty string), leaves it inactive.
            dostawa.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";
            // A null ZRODLO falls back to the raw enum value 4 before the cast.
            dostawa.Zrodlo = (Zrodlo)(dr["ZRODLO"] != DBNull.Value ? Convert.ToInt32(dr["ZRODLO"]) : 4);
            dostawa.IdZrodla = dr["ID_ZRODLA"] != DBNull.Value ? Convert.ToInt32(dr["ID_ZRODLA"]) : 0;
            // ToString on DBNull gives an empty string, so null text columns load as "" rather
            // than null.
            dostawa.ZrodloNazwaBazy = dr["BAZA_ZRODLA"].ToString();
            dostawa.NumerZrodla = dr["NUMER_ZRODLOWY"].ToString();
            dostawa.Numer = dr["NUMER"] != DBNull.Value ? Convert.ToInt32(dr["NUMER"]) : 0;
            // This must run after Audyt is filled, since it reads DataUtworzenia. For example,
            // Numer 17 gives "17/" followed by the four-digit creation year, and a null NUMER
            // gives "0/" followed by that year.
            dostawa.NumerPelny = string.Format("{0}/{1}", dostawa.Numer, dostawa.Audyt.DataUtworzenia.ToString("yyyy"));
            var idRodzaju = Convert.ToInt32(dr["ID_RODZAJU"]);
            // When no dictionary entry has a matching ID, Rodzaj becomes null and replaces the
            // constructor's empty value. A null list makes FirstOrDefault throw.
            dostawa.Rodzaj = wartosciSlownikowe.FirstOrDefault(x => x.ID == idRodzaju);
            dostawa.NumerDokumentu = dr["NR_DOK_ZRODLOWEGO"].ToString();
            dostawa.NazwaNadawcy = dr["NAZWA_NADAWCY"].ToString();
            dostawa.MiejsceOdbioru = dr["MIEJSCE_DOSTAWY"].ToString();
            // String values are parsed with the current culture, and DBNull throws.
            dostawa.PlanowanaDataPrzybycia = Convert.ToDateTime(dr["DATA_DOSTAWY"]);
            dostawa.Produkty = dr["PRODUKTY"].ToString();
            dostawa.Uwaga = dr["UWAGA"].ToString();
            return dostawa;
        }
        /// <summary>
        /// Marking the backing field NonSerialized keeps subscribers out of binary serialization of
        /// the delivery.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate first means a handler that unsubscribes between the null check
            // and the call cannot cause a null invocation. Handlers run synchronously on the
            // setter's thread.
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        private int _id;
        private DaneAudytowe _audyt;
        private Zrodlo _zrodlo;
        private int _idZrodla;
        private string _zrodloNazwaBazy;
        private string _numerZrodla;
        private int _numer;
        private string _numerPelny;
        private WartoscSlownika _rodzaj;
        private string _numerDokumentu;
        private string _nazwaNadawcy;
        private string _miejsceOdbioru;
        private DateTime _planowanaDataPrzybycia;
        private string _produkty;
        private string _uwaga;
        private StatusWewnetrzny _status;
    }
}
