/*
 * Describes one package record as a serializable object with notifying properties and builds it
 * from a DataRow through Konwertuj. Konwertuj reads named columns, converts each to the property's
 * type and assigns it through the setters. Optional measurement columns fall back to zero on
 * DBNull, while ID, LIST_ID and TYP must be convertible or the conversion throws. Every setter
 * compares with the stored value, returns if equal, and otherwise stores the value and notifies.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER
{
    [Serializable]
    public class PodpaczkaDelta : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// A fresh instance holds zeros, null strings, false and the enum's zero value. Konwertuj's
        /// DBNull fallbacks of 0 therefore equal the defaults, and those setters return early.
        /// </summary>
        private int                 id;
        private int                 idListu;
        private string              numerZewnetrzny;
        private string              numerPodpaczki;
        private decimal             waga;
        /// <summary>
        /// Filled by casting an integer in Konwertuj, so it may hold a number with no named enum
        /// member.
        /// </summary>
        private RodzajPaczkiDelta   rodzaj;
        /// <summary>
        /// The three dimensions are whole numbers. Konwertuj parses them from text with
        /// Convert.ToInt32, so a column value whose text is "12.5" throws FormatException instead
        /// of rounding.
        /// </summary>
        private int                 dlugosc;
        private int                 szerokosc;
        private int                 wysokosc;
        private bool                czyKsztalt;
        private decimal             wagaGabarytowa;

        #endregion

        #region Constructors

        public PodpaczkaDelta()
        {
        }

        #endregion

        #region Properties

        public int Id
        {
            get { return id; }
            set
            {
                if (id == value)
                {
                    return;
                }

                id = value;
                OnPropertyChanged(jq.Id);
            }
        }
        public int IdListu
        {
            get { return idListu; }
            set
            {
                if (idListu == value)
                {
                    return;
                }

                idListu = value;
                OnPropertyChanged(jq.IdListu);
            }
        }
        public string NumerZewnetrzny
        {
            get { return numerZewnetrzny; }
            set
            {
                if (string.Equals(numerZewnetrzny, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerZewnetrzny = value;
                OnPropertyChanged(jq.NumerZewnetrzny);
            }
        }
        public string NumerPodpaczki
        {
            get { return numerPodpaczki; }
            set
            {
                if (string.Equals(numerPodpaczki, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerPodpaczki = value;
                OnPropertyChanged(jq.NumerPodpaczki);
            }
        }
        public decimal Waga
        {
            get { return waga; }
            set
            {
                // Scale is ignored in the comparison, so 2.5m and 2.50m count as equal and no
                // event is raised.
                if (decimal.Equals(waga, value))
                {
                    return;
                }

                waga = value;
                OnPropertyChanged(jq.Waga);
            }
        }
        public RodzajPaczkiDelta Rodzaj
        {
            get { return rodzaj; }
            set
            {
                if (rodzaj == value)
                {
                    return;
                }

                rodzaj = value;
                OnPropertyChanged(jq.Rodzaj);
            }
        }
        public int Dlugosc
        {
            get { return dlugosc; }
            set
            {
                if (dlugosc == value)
                {
                    return;
                }

                dlugosc = value;
                OnPropertyChanged(jq.Dlugosc);
            }
        }
        public int Szerokosc
        {
            get { return szerokosc; }
            set
            {
                if (szerokosc == value)
                {
                    return;
                }

                szerokosc = value;
                OnPropertyChanged(jq.Szerokosc);
            }
        }
        public int Wysokosc
        {
            get { return wysokosc; }
            set
            {
                if (wysokosc == value)
                {
                    return;
                }

                wysokosc = value;
                OnPropertyChanged(jq.Wysokosc);
            }
        }
        /// <summary>
        /// Konwertuj sets this only from the exact text "1" in CZY_KSZTALT.
        /// </summary>
        public bool CzyKsztalt
        {
            get { return czyKsztalt; }
            set
            {
                if (czyKsztalt == value)
                {
                    return;
                }

                czyKsztalt = value;
                OnPropertyChanged(jq.CzyKsztalt);
            }
        }
        /// <summary>
        /// Stored as read; nothing here derives it from Waga or the dimensions, so changing
        /// Dlugosc, Szerokosc or Wysokosc leaves it unchanged.
        /// </summary>
        public decimal WagaGabarytowa
        {
            get { return wagaGabarytowa; }
            set
            {
                if (decimal.Equals(wagaGabarytowa, value))
                {
                    return;
                }

                wagaGabarytowa = value;
                OnPropertyChanged(jq.WagaGabarytowa);
            }
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Each of the eleven column names must exist in the row's table, since the DataRow indexer
        /// throws ArgumentException for an unknown name. ID is converted from the raw object, and
        /// LIST_ID and TYP from their text, so DBNull in any of them fails. Convert.ToInt32 throws
        /// InvalidCastException on DBNull itself and FormatException on its empty text. TYP is cast
        /// to RodzajPaczkiDelta without a range check.
        /// </summary>
        public static PodpaczkaDelta Konwertuj(System.Data.DataRow wierszPaczki)
        {
            // CZY_KSZTALT gives true only for the exact text "1"; "0", "true" or DBNull, whose
            // text is empty, all give false. NUMER_PP and NR_EXT become "" when DBNull. Each
            // measurement column is tested for DBNull before parsing, with 0 as the fallback. WAGA
            // and WAGA_GABARYTOWA go through ToString and decimal.Parse, which both use the
            // current culture. So a stored 2.5 becomes "2,5" under a Polish culture and parses
            // back to 2.5 under that same culture.
            return new PodpaczkaDelta
                   {
                       Id               = Convert.ToInt32(wierszPaczki["ID"]),
                       IdListu          = Convert.ToInt32(wierszPaczki["LIST_ID"].ToString()),
                       CzyKsztalt       = wierszPaczki["CZY_KSZTALT"].ToString() == "1",
                       NumerPodpaczki   = wierszPaczki["NUMER_PP"].ToString(),
                       NumerZewnetrzny  = wierszPaczki["NR_EXT"].ToString(),
                       Rodzaj           = (RodzajPaczkiDelta) Convert.ToInt32(wierszPaczki["TYP"].ToString()),
                       Dlugosc          = wierszPaczki["DLUGOSC"] != DBNull.Value ? Convert.ToInt32(wierszPaczki["DLUGOSC"].ToString()) : 0,
                       Szerokosc        = wierszPaczki["SZEROKOSC"] != DBNull.Value ? Convert.ToInt32(wierszPaczki["SZEROKOSC"].ToString()) : 0,
                       Wysokosc         = wierszPaczki["WYSOKOSC"] != DBNull.Value ? Convert.ToInt32(wierszPaczki["WYSOKOSC"].ToString()) : 0,
                       Waga             = wierszPaczki["WAGA"] != DBNull.Value ? decimal.Parse(wierszPaczki["WAGA"].ToString()) : decimal.Zero,
                       WagaGabarytowa   = wierszPaczki["WAGA_GABARYTOWA"] != DBNull.Value ? decimal.Parse(wierszPaczki["WAGA_GABARYTOWA"].ToString()) : decimal.Zero,
                   };
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// Handlers are excluded from serialization; OnPropertyChanged copes with the resulting
        /// null event.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // A local copy keeps the check and the invocation on one delegate even if a handler
            // unsubscribes meanwhile.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }
        #endregion
    }
}
