/*
 * Describes one item by weight, a RodzajPaczkiTba kind, three integer dimensions, a flag, a list
 * id and two identifying strings, and raises PropertyChanged when a setter gets a new value.
 * WagaGabarytowa is not stored. It is recomputed from the dimensions on each read, so each
 * dimension setter also notifies for WagaGabarytowa. Both shorter constructors leave the
 * dimensions at 0, so WagaGabarytowa reads 0 until all three are set positive.
 */
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.TBA
{
    [System.Serializable]
    public class PaczkaTba : INotifyPropertyChanged
    {
        /// <summary>
        /// Sets the same defaults as the next constructor, with weight 0 and kind Paczka.
        /// Assignments equal to a field's default value return early in the setter.
        /// </summary>
        public PaczkaTba()
        {
            IdListu = 0;
            Waga = 0;
            Rodzaj = RodzajPaczkiTba.Paczka;
            NumerZewnetrzny = string.Empty;
            CzyKsztalt = false;
            Dlugosc = 0;
            Szerokosc = 0;
            Wysokosc = 0;
            NumerPodpaczki = "";
        }
        public PaczkaTba(decimal waga, RodzajPaczkiTba rodzajPaczki)
        {
            IdListu = 0;
            Waga = waga;
            Rodzaj = rodzajPaczki;
            NumerZewnetrzny = string.Empty;
            CzyKsztalt = false;
            Dlugosc = 0;
            Szerokosc = 0;
            Wysokosc = 0;
            NumerPodpaczki = "";
        }

        /// <summary>
        /// Values go through the setters. The dimensions are supplied here, so WagaGabarytowa
        /// reflects them on the first read.
        /// </summary>
        public PaczkaTba(
            int idListu,
            string numerPodpaczki,
            decimal waga,
            RodzajPaczkiTba rodzaj,
            int dlugosc,
            int szerokosc,
            int wysokosc,
            bool czyKsztalt,
            decimal wagaGabarytowa,
            string numerZewnetrzny)
        {
            IdListu = idListu;
            CzyKsztalt = czyKsztalt;
            Dlugosc = dlugosc;
            NumerPodpaczki = numerPodpaczki;
            NumerZewnetrzny = numerZewnetrzny;
            Rodzaj = rodzaj;
            Szerokosc = szerokosc;
            Waga = waga;
            Wysokosc = wysokosc;
        }

        private string numerPodpaczki;
        public string NumerPodpaczki
        {
            get => numerPodpaczki;
            set
            {
                if (string.Equals(numerPodpaczki, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                numerPodpaczki = value;
                OnPropertyChanged(jq.NumerPodpaczki);
            }
        }

        private decimal waga;
        public decimal Waga
        {
            get => waga;
            set
            {
                // decimal.Equals compares the numeric value, not the scale. With 2.5m stored,
                // assigning 2.50m returns here, sends no notification and keeps the one-digit
                // scale.
                if (decimal.Equals(waga, value))
                {
                    return;
                }

                waga = value;
                OnPropertyChanged(jq.Waga);
            }
        }

        private RodzajPaczkiTba rodzaj;
        public RodzajPaczkiTba Rodzaj
        {
            get => rodzaj;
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

        private int dlugosc;
        public int Dlugosc
        {
            get => dlugosc;
            set
            {
                if (dlugosc == value)
                {
                    return;
                }

                dlugosc = value;
                // WagaGabarytowa is announced before Dlugosc. Because the field was assigned just
                // above, a listener reading WagaGabarytowa already sees the new length.
                OnPropertyChanged(jq.WagaGabarytowa);
                OnPropertyChanged(jq.Dlugosc);
            }
        }

        private int szerokosc;
        public int Szerokosc
        {
            get => szerokosc;
            set
            {
                if (szerokosc == value)
                {
                    return;
                }

                szerokosc = value;
                OnPropertyChanged(jq.WagaGabarytowa);
                OnPropertyChanged(jq.Szerokosc);
            }
        }

        private int wysokosc;
        public int Wysokosc
        {
            get => wysokosc;
            set
            {
                if (wysokosc == value)
                {
                    return;
                }

                wysokosc = value;
                OnPropertyChanged(jq.WagaGabarytowa);
                OnPropertyChanged(jq.Wysokosc);
            }
        }

        private bool czyKsztalt;
        public bool CzyKsztalt
        {
            get => czyKsztalt;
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

        public decimal WagaGabarytowa
        {
            get
            {
                // The volume formula is used only when all three dimensions are positive. If any
                // dimension is 0 or negative, the result is 0; for example, 30 x 40 x 0 gives 0.
                // Casting Dlugosc to decimal before multiplying also keeps large sizes such as
                // 2000 x 2000 x 1000 from overflowing int.
                if (Dlugosc > 0 && Szerokosc > 0 && Wysokosc > 0)
                {
                    // Product and division are decimal arithmetic, so the fraction is kept:
                    // 30 x 40 x 50 = 60000 gives 10, 20 x 30 x 45 = 27000 gives 4.5.
                    return ((decimal)Dlugosc * Szerokosc * Wysokosc) / 6000m;
                }
                else
                {
                    return 0;
                }
            }
        }

        private string numerZewnetrzny;
        public string NumerZewnetrzny
        {
            get => numerZewnetrzny;
            set
            {
                if (string.Equals(numerZewnetrzny, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                numerZewnetrzny = value;
                OnPropertyChanged(jq.NumerZewnetrzny);
            }
        }

        private int idListu;
        public int IdListu
        {
            get => idListu;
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

        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
