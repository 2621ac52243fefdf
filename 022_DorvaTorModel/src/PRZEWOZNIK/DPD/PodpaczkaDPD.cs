/*
 * Holds the identifiers, a number, text fields, three integer dimensions and a decimal weight of
 * one package, and reports each property change through INotifyPropertyChanged so bound views stay
 * current. An instance is either created empty and filled by setters, as PaczkaDoDpdKonwerter does
 * with weight and dimensions, or built from a DataRow whose columns map onto the properties. Every
 * setter compares the new value with its field and calls OnPropertyChanged only when they differ.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace DorvaTor.Model.PRZEWOZNIK.DPD
{
    public class PodpaczkaDPD : INotifyPropertyChanged
    {
        int m_Id;
        int m_IdListu;
        long m_IdHistorii;
        string m_Numer;
        long m_IdDPD;
        string m_OpisZawartosci;
        string m_DaneKlienta1;
        int m_Dlugosc;
        int m_Wysokosc;
        int m_Szerokosc;
        decimal m_Waga;

        public PodpaczkaDPD() { }

        /// <summary>
        /// Maps a database row onto the properties. The row must contain every column read here, or
        /// the DataRow indexer throws, and IdHistorii is not read, so it stays 0.
        /// </summary>
        public PodpaczkaDPD(DataRow dr)
        {
            // ID and ID_LIST must hold a value: DBNull.ToString() gives an empty string, which
            // Convert.ToInt32 rejects with a FormatException.
            this.Id = Convert.ToInt32(dr["ID"].ToString());
            this.IdListu = Convert.ToInt32(dr["ID_LIST"].ToString());
            // For text columns a DBNull cell becomes an empty string rather than null.
            this.Numer = dr["NUMER_PP"].ToString();
            // Optional numeric columns here and below fall back to 0 when DBNull. Otherwise the
            // value is formatted and re-parsed, both in the current culture, so a WAGA of 12.5
            // comes back as 12.5m, while a DBNull WAGA gives 0.
            this.IdDPD = dr["ID_DPD"] != DBNull.Value ? long.Parse(dr["ID_DPD"].ToString()) : 0;
            this.OpisZawartosci = dr["ZAWARTOSC"].ToString();
            this.DaneKlienta1 = dr["DANE_KLIENTA"].ToString();
            this.Dlugosc = dr["DLUGOSC"] != DBNull.Value ? int.Parse(dr["DLUGOSC"].ToString()) : 0;
            this.Szerokosc = dr["SZEROKOSC"] != DBNull.Value ? int.Parse(dr["SZEROKOSC"].ToString()) : 0;
            this.Wysokosc = dr["WYSOKOSC"] != DBNull.Value ? int.Parse(dr["WYSOKOSC"].ToString()) : 0;
            this.Waga = dr["WAGA"] != DBNull.Value ? decimal.Parse(dr["WAGA"].ToString()) : 0;
        }

        public int Id
        {
            get { return m_Id; }
            set
            {
                if (m_Id != value)
                {
                    m_Id = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Id)));
                }
            }
        }
        public int IdListu
        {
            get { return m_IdListu; }
            set
            {
                if (m_IdListu != value)
                {
                    m_IdListu = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.IdListu)));
                }
            }
        }
        public long IdHistorii
        {
            get { return m_IdHistorii; }
            set
            {
                if (m_IdHistorii != value)
                {
                    m_IdHistorii = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.IdHistorii)));
                }
            }
        }
        public string Numer
        {
            get { return m_Numer; }
            set
            {
                // String != compares contents, so assigning an equal string held in a different
                // instance raises no event.
                if (m_Numer != value)
                {
                    m_Numer = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Numer)));
                }
            }
        }
        public long IdDPD
        {
            get { return m_IdDPD; }
            set
            {
                if (m_IdDPD != value)
                {
                    m_IdDPD = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.IdDPD)));
                }
            }
        }
        public string OpisZawartosci
        {
            get { return m_OpisZawartosci; }
            set
            {
                if (m_OpisZawartosci != value)
                {
                    m_OpisZawartosci = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.OpisZawartosci)));
                }
            }
        }
        public string DaneKlienta1
        {
            get { return m_DaneKlienta1; }
            set
            {
                if (m_DaneKlienta1 != value)
                {
                    m_DaneKlienta1 = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DaneKlienta1)));
                }
            }
        }
        public int Dlugosc
        {
            get { return m_Dlugosc; }
            set
            {
                if (m_Dlugosc != value)
                {
                    m_Dlugosc = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Dlugosc)));
                }
            }
        }
        public int Wysokosc
        {
            get { return m_Wysokosc; }
            set
            {
                if (m_Wysokosc != value)
                {
                    m_Wysokosc = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Wysokosc)));
                }
            }
        }
        public int Szerokosc
        {
            get { return m_Szerokosc; }
            set
            {
                if (m_Szerokosc != value)
                {
                    m_Szerokosc = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Szerokosc)));
                }
            }
        }
        public decimal Waga
        {
            get { return m_Waga; }
            set
            {
                // Decimal equality ignores scale, so setting Waga from 2.0m to 2.00m raises
                // nothing and keeps the stored 2.0m.
                if (m_Waga != value)
                {
                    m_Waga = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Waga)));
                }
            }
        }

        /// <summary>
        /// Targets the compiler-generated delegate field behind the event, so subscribers are
        /// excluded from field-based serialization of the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the delegate into a local and invoking with ?. raises nothing when no
            // handler is attached, including in the DataRow constructor, where the setters run
            // before anyone can subscribe.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
