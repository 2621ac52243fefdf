/*
 * Represents one record with identifiers, per-unit dimensions, weight and volume, package counts
 * and stored totals. Each property raises PropertyChanged only when its value really changes.
 * Instances come either from the constructor, which sets the count to 1, or from Konwertuj, which
 * copies a DataRow column by column. The totals are plain stored values that only
 * PrzeliczWartosciCalkowite recomputes. Events are not serialized, so a deserialized copy starts
 * with no listeners.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace DorvaTor.Model.PRZEWOZNIK.PEKAES
{
    [Serializable]
    public class PodpaczkaPekaes : INotifyPropertyChanged
    {
        /// <summary>
        /// Id and IdListu are ints and IdHistorii is a long; all start at 0.
        /// </summary>
        private int f_Id;
        private int f_IdListu;
        /// <summary>
        /// Konwertuj does not read IdHistorii, so it stays 0 on every converted row unless set
        /// afterwards.
        /// </summary>
        private long f_IdHistorii;
        private string f_NumerPodpaczki;
        private string f_SymbolOpakowania;
        private Decimal f_Wysokosc;
        private Decimal f_Dlugosc;
        private Decimal f_Szerokosc;
        private Decimal f_Waga;
        private Decimal f_Objetosc;
        private int f_LiczbaOpakowanZwrotnych;
        private Decimal f_IloscMiejscaPaletowego;
        private int f_LiczbaOpakowan;
        private Decimal f_WagaCalkowita;
        private Decimal f_ObjetoscCalkowita;

        /// <summary>
        /// The count starts at 1, so totals computed before any edit equal the per-unit values. No
        /// event is raised here because no handler can be attached yet.
        /// </summary>
        public PodpaczkaPekaes()
        {
            this.LiczbaOpakowan = 1;
        }

        public int Id
        {
            get
            {
                return this.f_Id;
            }
            set
            {
                if (this.f_Id == value)
                    return;
                this.f_Id = value;
                this.OnPropertyChanged(jq.Id);
            }
        }

        public int IdListu
        {
            get
            {
                return this.f_IdListu;
            }
            set
            {
                if (this.f_IdListu == value)
                    return;
                this.f_IdListu = value;
                this.OnPropertyChanged(jq.IdListu);
            }
        }

        public long IdHistorii
        {
            get
            {
                return this.f_IdHistorii;
            }
            set
            {
                if (this.f_IdHistorii == value)
                    return;
                this.f_IdHistorii = value;
                this.OnPropertyChanged(jq.IdHistorii);
            }
        }

        public string NumerPodpaczki
        {
            get
            {
                return this.f_NumerPodpaczki;
            }
            set
            {
                if (string.Equals(this.f_NumerPodpaczki, value, StringComparison.Ordinal))
                    return;
                this.f_NumerPodpaczki = value;
                this.OnPropertyChanged(jq.NumerPodpaczki);
            }
        }

        public string SymbolOpakowania
        {
            get
            {
                return this.f_SymbolOpakowania;
            }
            set
            {
                if (string.Equals(this.f_SymbolOpakowania, value, StringComparison.Ordinal))
                    return;
                this.f_SymbolOpakowania = value;
                this.OnPropertyChanged(jq.SymbolOpakowania);
            }
        }

        public Decimal Wysokosc
        {
            get
            {
                return this.f_Wysokosc;
            }
            set
            {
                // Decimal.Equals compares numeric value, not scale. Changing Wysokosc from 2.5 to
                // 2.50 counts as no change, so the stored value keeps its old scale and no event
                // fires.
                if (Decimal.Equals(this.f_Wysokosc, value))
                    return;
                this.f_Wysokosc = value;
                this.OnPropertyChanged(jq.Wysokosc);
            }
        }

        public Decimal Dlugosc
        {
            get
            {
                return this.f_Dlugosc;
            }
            set
            {
                if (Decimal.Equals(this.f_Dlugosc, value))
                    return;
                this.f_Dlugosc = value;
                this.OnPropertyChanged(jq.Dlugosc);
            }
        }

        public Decimal Szerokosc
        {
            get
            {
                return this.f_Szerokosc;
            }
            set
            {
                if (Decimal.Equals(this.f_Szerokosc, value))
                    return;
                this.f_Szerokosc = value;
                this.OnPropertyChanged(jq.Szerokosc);
            }
        }

        public Decimal Waga
        {
            get
            {
                return this.f_Waga;
            }
            set
            {
                if (Decimal.Equals(this.f_Waga, value))
                    return;
                this.f_Waga = value;
                this.OnPropertyChanged(jq.Waga);
            }
        }

        public Decimal Objetosc
        {
            get
            {
                return this.f_Objetosc;
            }
            set
            {
                if (Decimal.Equals(this.f_Objetosc, value))
                    return;
                this.f_Objetosc = value;
                this.OnPropertyChanged(jq.Objetosc);
            }
        }

        public int LiczbaOpakowanZwrotnych
        {
            get
            {
                return this.f_LiczbaOpakowanZwrotnych;
            }
            set
            {
                // The integer setters compare with ==, and negative counts are accepted without
                // any check.
                if (this.f_LiczbaOpakowanZwrotnych == value)
                    return;
                this.f_LiczbaOpakowanZwrotnych = value;
                this.OnPropertyChanged(jq.LiczbaOpakowanZwrotnych);
            }
        }

        public Decimal IloscMiejscaPaletowego
        {
            get
            {
                return this.f_IloscMiejscaPaletowego;
            }
            set
            {
                if (Decimal.Equals(this.f_IloscMiejscaPaletowego, value))
                    return;
                this.f_IloscMiejscaPaletowego = value;
                this.OnPropertyChanged(jq.IloscMiejscaPaletowego);
            }
        }

        public int LiczbaOpakowan
        {
            get
            {
                return this.f_LiczbaOpakowan;
            }
            set
            {
                // Changing the count does not touch WagaCalkowita or ObjetoscCalkowita. With Waga
                // 12.5 and totals computed at count 4 (50.0), setting the count to 2 leaves
                // WagaCalkowita at 50.0 until PrzeliczWartosciCalkowite brings it to 25.0.
                if (this.f_LiczbaOpakowan == value)
                    return;
                this.f_LiczbaOpakowan = value;
                this.OnPropertyChanged(jq.LiczbaOpakowan);
            }
        }

        public Decimal WagaCalkowita
        {
            get
            {
                return this.f_WagaCalkowita;
            }
            set
            {
                if (Decimal.Equals(this.f_WagaCalkowita, value))
                    return;
                this.f_WagaCalkowita = value;
                this.OnPropertyChanged(jq.WagaCalkowita);
            }
        }

        public Decimal ObjetoscCalkowita
        {
            get
            {
                return this.f_ObjetoscCalkowita;
            }
            set
            {
                if (Decimal.Equals(this.f_ObjetoscCalkowita, value))
                    return;
                this.f_ObjetoscCalkowita = value;
                this.OnPropertyChanged(jq.ObjetoscCalkowita);
            }
        }

        /// <summary>
        /// Recomputes both totals from the per-unit values times LiczbaOpakowan. For
        /// example, Waga 12.5 with a count of 4 gives WagaCalkowita 50.0, and a count of 0 gives
        /// totals of 0. Each total notifies only if it changed. A product beyond the decimal range
        /// throws OverflowException.
        /// </summary>
        public void PrzeliczWartosciCalkowite()
        {
            // Weight is assigned first. If the weight product overflows, neither total changes; if
            // only the volume product overflows, WagaCalkowita has already been updated and
            // notified. A negative count yields negative totals.
            this.WagaCalkowita = this.Waga * (Decimal)this.LiczbaOpakowan;
            this.ObjetoscCalkowita = this.Objetosc * (Decimal)this.LiczbaOpakowan;
        }

        /// <summary>
        /// Builds an instance from a DataRow that must contain every column named below. A missing
        /// column throws ArgumentException, and DBNull in a numeric column makes Convert throw
        /// InvalidCastException. DBNull in a string column becomes an empty string through
        /// ToString.
        /// </summary>
        public static PodpaczkaPekaes Konwertuj(DataRow dr)
        {
            // The initializer runs after the constructor, so LiczbaOpakowan from the row replaces
            // the default 1. The totals are copied from WAGA_CALK and OBJ_CALK rather than
            // recomputed, so they may disagree with the per-unit values times the count. String
            // values in numeric columns are parsed with the current culture.
            return new PodpaczkaPekaes()
            {
                Id = Convert.ToInt32(dr["ID"]),
                IdListu = Convert.ToInt32(dr["ID_LIST"]),
                NumerPodpaczki = dr["NUMER_PP"].ToString(),
                Waga = Convert.ToDecimal(dr["WAGA"]),
                Dlugosc = Convert.ToDecimal(dr["DLUGOSC"]),
                Szerokosc = Convert.ToDecimal(dr["SZEROKOSC"]),
                Wysokosc = Convert.ToDecimal(dr["WYSOKOSC"]),
                Objetosc = Convert.ToDecimal(dr["OBJETOSC"]),
                SymbolOpakowania = dr["SYMBOL_OPAK"].ToString(),
                LiczbaOpakowanZwrotnych = Convert.ToInt32(dr["LI_OPAK_ZWROT"]),
                IloscMiejscaPaletowego = Convert.ToDecimal(dr["PAL_PLACES"]),
                LiczbaOpakowan = Convert.ToInt32(dr["LICZ_OPAK"]),
                WagaCalkowita = Convert.ToDecimal(dr["WAGA_CALK"]),
                ObjetoscCalkowita = Convert.ToDecimal(dr["OBJ_CALK"])
            };
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads the event once into a local, so a concurrent unsubscribe cannot null it between
        /// the check and the call. Handlers run on the thread that called the setter.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged(this, eventArgs);
        }
    }
}
