/*
 * Holds one sub-parcel's ids, piece count, description, handling-unit code, reference number,
 * weight and dimensions. It raises PropertyChanged only when a setter receives a value different
 * from the stored one. Konwertuj builds an instance from a database row, and ObliczObjetosc
 * derives the volume from the three dimensions through ObliczanieObjetosciGeis. Each notification
 * passes prebuilt arguments taken from ArgumentyZmianNadan instead of creating new ones.
 */
using System;
using System.Data;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS
{
    /// <summary>
    /// The event field is marked NonSerialized below, so a serialized copy keeps the data but
    /// arrives with no subscribers.
    /// </summary>
    [Serializable]
    public class PodpaczkaGeis : System.ComponentModel.INotifyPropertyChanged
    {
        private int id;
        private int idListu;
        private long idHistorii;
        private string numerPodpaczki;
        private int liczbaSztuk;
        private string opis;
        private string kodJednostkiManipulacyjnej;
        private string numerReferencyjny;
        private decimal waga;
        private decimal objetosc;
        /// <summary>
        /// PodpaczkaGeisKonwerter fills these three dimensions with the package's dimensions
        /// divided by 100, and ObliczObjetosc reads them to set objetosc.
        /// </summary>
        private decimal wysokosc;
        private decimal szerokosc;
        private decimal dlugosc;
        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                // Assigning the current value again raises no event, so bulk reloads of unchanged
                // data stay quiet.
                if (id != value)
                {
                    id = value;
                    OnPropertyChanged(ArgumentyZmianNadan.Id);
                }
            }
        }

        public int IdListu
        {
            get
            {
                return idListu;
            }

            set
            {
                if (idListu != value)
                {
                    idListu = value;
                    OnPropertyChanged(ArgumentyZmianNadan.IdListu);
                }
            }
        }


        public long IdHistorii
        {
            get
            {
                return idHistorii;
            }

            set
            {
                if (idHistorii != value)
                {
                    idHistorii = value;
                    OnPropertyChanged(ArgumentyZmianNadan.IdHistorii);
                }
            }
        }

        public string NumerPodpaczki
        {
            get
            {
                return numerPodpaczki;
            }

            set
            {
            
                    // Ordinal comparison makes a change in letter case count as a change, and null
                    // and an empty string are treated as different values.
                    if (!String.Equals(numerPodpaczki, value, StringComparison.Ordinal))
                    {
                        if (!String.Equals(numerPodpaczki, value, StringComparison.Ordinal))
                        {
                            numerPodpaczki = value;
                            OnPropertyChanged(ArgumentyZmianNadan.NumerPodpaczki);
                        }

                    }
            }
        }

        public int LiczbaSztuk
        {
            get
            {
                return liczbaSztuk;
            }

            set
            {
                if (liczbaSztuk != value)
                {
                    liczbaSztuk = value;
                    OnPropertyChanged(ArgumentyZmianNadan.LiczbaSztuk);
                }
            }
        }

        public string Opis
        {
            get
            {
                return opis;
            }

            set
            {

                if (!String.Equals(opis, value, StringComparison.Ordinal))
                {
                    if (!String.Equals(opis, value, StringComparison.Ordinal))
                    {
                        opis = value;
                        OnPropertyChanged(ArgumentyZmianNadan.Opis);
                    }

                }
            }
        }

        public string KodJednostkiManipulacyjnej
        {
            get
            {
                return kodJednostkiManipulacyjnej;
            }

            set
            {

                if (!String.Equals(kodJednostkiManipulacyjnej, value, StringComparison.Ordinal))
                {
                    if (!String.Equals(kodJednostkiManipulacyjnej, value, StringComparison.Ordinal))
                    {
                        kodJednostkiManipulacyjnej = value;
                        OnPropertyChanged(ArgumentyZmianNadan.KodJednostkiManipulacyjnej);
                    }

                }
            }
        }

        public string NumerReferencyjny
        {
            get
            {
                return numerReferencyjny;
            }

            set
            {

                if (!String.Equals(numerReferencyjny, value, StringComparison.Ordinal))
                {
                    if (!String.Equals(numerReferencyjny, value, StringComparison.Ordinal))
                    {
                        numerReferencyjny = value;
                        OnPropertyChanged(ArgumentyZmianNadan.NumerReferencyjny);
                    }

                }
            }
        }

        public decimal Waga
        {
            get
            {
                return waga;
            }

            set
            {
                // Decimal equality compares numeric value, not scale, so replacing 1.0 with 1.00
                // stores nothing and raises no event.
                if (!Decimal.Equals(waga, value))
                {
                    waga = value;
                    OnPropertyChanged(ArgumentyZmianNadan.Waga);
                }
            }
        }

        public decimal Objetosc
        {
            get
            {
                return objetosc;
            }

            set
            {
                if (!Decimal.Equals(objetosc, value))
                {
                    objetosc = value;
                    OnPropertyChanged(ArgumentyZmianNadan.Objetosc);
                }
            }
        }

        public decimal Wysokosc
        {
            get
            {
                return wysokosc;
            }

            set
            {
                if (!Decimal.Equals(wysokosc, value))
                {
                    wysokosc = value;
                    OnPropertyChanged(ArgumentyZmianNadan.Wysokosc);
                }
            }
        }

        public decimal Szerokosc
        {
            get
            {
                return szerokosc;
            }

            set
            {
                if (!Decimal.Equals(szerokosc, value))
                {
                    szerokosc = value;
                    OnPropertyChanged(ArgumentyZmianNadan.Szerokosc);
                }
            }
        }

        public decimal Dlugosc
        {
            get
            {
                return dlugosc;
            }

            set
            {
                if (!Decimal.Equals(dlugosc, value))
                {
                    dlugosc = value;
                    OnPropertyChanged(ArgumentyZmianNadan.Dlugosc);
                }
            }
        }

    
        /// <summary>
        /// Maps one database row to a sub-parcel. ID and ID_LIST are converted directly, so a
        /// DBNull there makes Convert throw instead of defaulting. The numeric columns fall back to
        /// 0 on DBNull. The text columns use ToString, so DBNull becomes an empty string.
        /// IdHistorii is not read and stays 0. Objetosc is taken from the row as stored, not
        /// recomputed from the dimensions. The new object has no subscribers while the initializer
        /// runs, so no events fire.
        /// </summary>
        public  static PodpaczkaGeis Konwertuj(DataRow dr)
        {
            return new PodpaczkaGeis
            {
                Id = System.Convert.ToInt32(dr["ID"]),
                IdListu = System.Convert.ToInt32(dr["ID_LIST"]),
                NumerPodpaczki = dr["NUMER_PP"].ToString(),
                Waga = dr["WAGA"] != DBNull.Value ? Convert.ToDecimal(dr["WAGA"]) : 0,
                Dlugosc = dr["DLUGOSC"] != DBNull.Value ? Convert.ToDecimal(dr["DLUGOSC"]) : 0,
                Szerokosc = dr["SZEROKOSC"] != DBNull.Value ? Convert.ToDecimal(dr["SZEROKOSC"]) : 0,
                Wysokosc = dr["WYSOKOSC"] != DBNull.Value ? Convert.ToDecimal(dr["WYSOKOSC"]) : 0,
                Objetosc = dr["OBJETOSC"] != DBNull.Value ? Convert.ToDecimal(dr["OBJETOSC"]) : 0,
                LiczbaSztuk = dr["LICZBA"] != DBNull.Value ? System.Convert.ToInt32(dr["LICZBA"]) : 0,
                KodJednostkiManipulacyjnej = dr["KOD_JEDN"].ToString(),
                Opis = dr["OPIS"].ToString(),
                NumerReferencyjny = dr["REFERENCJA"].ToString()
            };
        }

        /// <summary>
        /// Overwrites any stored volume with one recomputed from the current dimensions. For
        /// example, 0.5 × 0.4 × 0.3 gives 0.06 before the helper rounds it. A zero dimension yields
        /// a zero product.
        /// </summary>
        public void ObliczObjetosc()
        {
            Objetosc = ObliczanieObjetosciGeis.Oblicz(Dlugosc, Szerokosc, Wysokosc);
        }
        /// <summary>
        /// Keeping handlers out of serialization means subscriber objects never need to be
        /// serializable themselves.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call does nothing when no one has subscribed, and it reads the
            // delegate once before invoking it.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
