/*
 * Describes one record with identifiers, a packaging count and symbol, weight, three dimensions, a
 * returnable-package count and a stacking flag, each behind a setter that raises PropertyChanged
 * only when its value changes. Instances are either built empty and filled through the setters, or
 * read from a DataRow whose column names are fixed in the second constructor. PrzypiszPaczkiSuus
 * later groups them by IdListu under their lists. The DataRow constructor assigns through the
 * properties, so each loaded value passes through the change check, though no handler can be
 * attached during construction.
 */
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using System.ComponentModel;
using System.Data;

namespace DorvaTor.Model.PRZEWOZNIK.SUUS
{ 
    [System.Serializable]
    public class PodpaczkaSuus : INotifyPropertyChanged
    {
        #region CZLONKOWIE

        int _Id;
        int _IdListu;
        long _IdHistorii;
        bool _CzyPietrowanie;
        int _LiczbaOpZwrotnych;
        int _Wysokosc;
        int _Szerokosc;
        int _Dlugosc;
        decimal _Waga;
        int _LiczbaOpakowan;
        SymbolOpakowaniaSuus _SymbolOpakowania;
        string _Numer;
        /// <summary>
        /// The event field is not serialized, so a deserialized record has no subscribers until
        /// they attach again.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region KONSTRUKTORY

        public PodpaczkaSuus()
        {

        }

        /// <summary>
        /// Every column here except SYBOL_OPAKOWANIA and CZY_PIETROWANIE goes through Convert,
        /// which throws InvalidCastException on DBNull, so those columns must hold values. A column
        /// name missing from the table makes the DataRow indexer throw ArgumentException.
        /// IdHistorii and Numer are not read and keep their defaults, 0 and null.
        /// </summary>
        public PodpaczkaSuus(DataRow dr)
        {
            this.Id = System.Convert.ToInt32(dr["ID"]);
            this.IdListu = System.Convert.ToInt32(dr["LIST_ID"]);

            // A DBNull symbol falls back to enum value 2. Any other integer is cast without a
            // check, so a number with no matching enum member is stored as it is.
            this.SymbolOpakowania = (SymbolOpakowaniaSuus)(dr["SYBOL_OPAKOWANIA"] != System.DBNull.Value ? System.Convert.ToInt32(dr["SYBOL_OPAKOWANIA"]) : 2);
            this.LiczbaOpakowan = System.Convert.ToInt32(dr["LICZBA_OPAKOWAN"]);
            this.Waga = System.Convert.ToDecimal(dr["WAGA"]);
            this.Dlugosc = System.Convert.ToInt32(dr["DLUGOSC"]);
            this.Szerokosc = System.Convert.ToInt32(dr["SZEROKOSC"]);
            this.Wysokosc = System.Convert.ToInt32(dr["WYSOKOSC"]);
            this.LiczbaOpZwrotnych = System.Convert.ToInt32(dr["LI_OPAK_ZWROTNYCH"]);
            // Only text exactly equal to "1" gives true. An integer 1 or the string "1" yields
            // true, while 0, "True" or DBNull (whose ToString is empty) yield false.
            this.CzyPietrowanie = (dr["CZY_PIETROWANIE"].ToString() == "1") ? true : false;
        }

        #endregion

        #region WLASCIWOSCI

        public int Id
        {
            get { return _Id; }
            set
            {
                // Same guard in every setter below: an unchanged value returns before the
                // assignment and the event.
                if (_Id == value)
                    return;
                _Id = value;


                this.NotifyPropertyChanged(jq.Id);
            }
        }



        public int IdListu
        {
            get { return _IdListu; }
            set
            {
                if (_IdListu == value)
                    return;
                _IdListu = value;


                this.NotifyPropertyChanged(jq.IdListu);
            }
        }


        public long IdHistorii
        {
            get { return _IdHistorii; }
            set
            {
                if (_IdHistorii == value)
                    return;
                _IdHistorii = value;


                this.NotifyPropertyChanged(jq.IdHistorii);
            }
        }



        public bool CzyPietrowanie
        {
            get { return _CzyPietrowanie; }
            set
            {
                if (_CzyPietrowanie == value)
                    return;
                _CzyPietrowanie = value;


                this.NotifyPropertyChanged(jq.CzyPietrowanie);
            }
        }

        public int LiczbaOpZwrotnych
        {
            get { return _LiczbaOpZwrotnych; }
            set
            {
                if (_LiczbaOpZwrotnych == value)
                    return;
                _LiczbaOpZwrotnych = value;


                this.NotifyPropertyChanged(jq.LiczbaOpZwrotnych);
            }
        }

        public int Wysokosc
        {
            get { return _Wysokosc; }
            set
            {
                if (_Wysokosc == value)
                    return;
                _Wysokosc = value;


                this.NotifyPropertyChanged(jq.Wysokosc);
            }
        }

        public int Szerokosc
        {
            get { return _Szerokosc; }
            set
            {
                if (_Szerokosc == value)
                    return;
                _Szerokosc = value;


                this.NotifyPropertyChanged(jq.Szerokosc);
            }
        }

        public int Dlugosc
        {
            get { return _Dlugosc; }
            set
            {
                if (_Dlugosc == value)
                    return;
                _Dlugosc = value;


                this.NotifyPropertyChanged(jq.Dlugosc);
            }
        }

        public decimal Waga
        {
            get { return _Waga; }
            set
            {
                // Decimal equality compares numeric value, so setting 2.50 when 2.5 is stored
                // counts as equal and raises no event, even though the scale differs.
                if (_Waga == value)
                    return;
                _Waga = value;


                this.NotifyPropertyChanged(jq.Waga);
            }
        }

        public int LiczbaOpakowan
        {
            get { return _LiczbaOpakowan; }
            set
            {
                if (_LiczbaOpakowan == value)
                    return;
                _LiczbaOpakowan = value;


                this.NotifyPropertyChanged(jq.LiczbaOpakowan);
            }
        }

        public SymbolOpakowaniaSuus SymbolOpakowania
        {
            get { return _SymbolOpakowania; }
            set
            {
                // Enum values compare by their underlying number, so only a different member
                // raises the event.
                if (_SymbolOpakowania == value)
                    return;
                _SymbolOpakowania = value;


                this.NotifyPropertyChanged(jq.SymbolOpakowania);
            }
        }


        public string Numer
        {
            get { return _Numer; }
            set
            {
                // Ordinal comparison, so a difference only in letter case still counts as a
                // change.
                if (string.Equals(_Numer, value, System.StringComparison.Ordinal))
                    return;
                _Numer = value;


                this.NotifyPropertyChanged(jq.Numer);
            }
        }

        #endregion

        #region METODY

        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps the null check and the call on the same delegate, even if a
            // handler unsubscribes concurrently.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }

}
