/*
 * Represents one row of a delivery import. It holds the row's source Id and number, a new Dostawa
 * built from that row, and an InformacjaODostawie for the existing delivery, which this code only
 * initialises. Konwertuj requires the ID and NUMER columns and treats the rest as optional,
 * checking each with Columns.Contains. Because of that, rows from tables with different column
 * sets can be mapped, and missing fields keep their Dostawa defaults. NumerPelny and Status are
 * not set here.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.DOSTAWY
{
    public class RekordImportuDostawy : INotifyPropertyChanged
    {
        public RekordImportuDostawy()
        {
            PrzetworzonaDostawa = new Dostawa();
            IstniejacaDostawa = new InformacjaODostawie();
        }

        public int Id
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Id);
            }
        }

        public string NumerZrodlowy
        {
            get { return _numerZrodlowy; }
            set
            {
                if (string.Equals(_numerZrodlowy, value, StringComparison.Ordinal)) return;
                _numerZrodlowy = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.NumerZrodlowy);
            }
        }

        public Dostawa PrzetworzonaDostawa
        {
            get { return _przetworzonaDostawa; }
            set
            {
                if (Equals(_przetworzonaDostawa, value)) return;
                _przetworzonaDostawa = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.PrzetworzonaDostawa);
            }
        }
        public InformacjaODostawie IstniejacaDostawa
        {
            get { return _istniejacaDostawa; }
            set
            {
                if (Equals(_istniejacaDostawa, value)) return;
                _istniejacaDostawa = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.IstniejacaDostawa);
            }
        }

        public static RekordImportuDostawy Konwertuj(DataRow dr, string nazwaBazy, List<WartoscSlownika> rodzajeDostawy)
        {
            // ID and NUMER are read unconditionally, so a missing column or a DBNull ID throws.
            var rekord = new RekordImportuDostawy
            {
                Id = Convert.ToInt32(dr["ID"]),
                NumerZrodlowy = dr["NUMER"].ToString()
            };
            // ID is 0 and Zrodlo is always Inne whatever the row holds. Audit data is created for
            // the user returned by AdminPrefs. The row's ID fills IdZrodla, and NUMER fills both
            // NumerZrodla and NumerDokumentu.
            var dostawa = new Dostawa
            {
                ID = 0,
                Audyt = new DaneAudytowe(AdminPrefs.Instance.GetIdZalogowanego()),
                Zrodlo = Zrodlo.Inne,
                IdZrodla = Convert.ToInt32(dr["ID"]),
                NumerZrodla = dr["NUMER"].ToString(),
                ZrodloNazwaBazy = nazwaBazy,
                NumerDokumentu = dr["NUMER"].ToString(),
            };
            // An absent optional column leaves its property at the default: a null string,
            // DateTime.MinValue for the date, and the constructor's empty WartoscSlownika for
            // Rodzaj. A present but null text column becomes "".
            if (dr.Table.Columns.Contains("MIEJSCE_DOSTAWY")) dostawa.MiejsceOdbioru = dr["MIEJSCE_DOSTAWY"].ToString();
            if (dr.Table.Columns.Contains("NAZWA_NADAWCY")) dostawa.NazwaNadawcy = dr["NAZWA_NADAWCY"].ToString();
            // A present but null date falls back to today at midnight.
            if (dr.Table.Columns.Contains("DATA_PRZYBYCIA")) dostawa.PlanowanaDataPrzybycia = dr["DATA_PRZYBYCIA"] != DBNull.Value ? Convert.ToDateTime(dr["DATA_PRZYBYCIA"]) : DateTime.Today;
            if (dr.Table.Columns.Contains("LISTA_PRODUKTOW")) dostawa.Produkty = dr["LISTA_PRODUKTOW"].ToString();
            if (dr.Table.Columns.Contains("UWAGA")) dostawa.Uwaga = dr["UWAGA"].ToString();
            // An unmatched RODZAJ id falls back to the first entry. For example, 7 with no entry
            // of ID 7 gives rodzajeDostawy[0]. An empty list then throws, and a DBNull RODZAJ
            // throws in Convert.ToInt32.
            if (dr.Table.Columns.Contains("RODZAJ"))
            {
                var idRodzaju = Convert.ToInt32(dr["RODZAJ"]);
                var wartoscSlownika = rodzajeDostawy.FirstOrDefault(x => x.ID == idRodzaju);
                dostawa.Rodzaj = (wartoscSlownika != null) ? wartoscSlownika : rodzajeDostawy[0];
            }
            // This replaces the empty Dostawa created in the constructor and raises the
            // PrzetworzonaDostawa change. IstniejacaDostawa keeps its fresh empty object.
            rekord.PrzetworzonaDostawa = dostawa;
            return rekord;
        }
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        private int _id;
        private string _numerZrodlowy;
        private Dostawa _przetworzonaDostawa;
        private InformacjaODostawie _istniejacaDostawa;
    }
}
