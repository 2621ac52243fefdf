/*
 * Collects three package dimensions as decimals and validates them before saving, writing the
 * first problem found into Komunikat. The flag passed to the constructor decides whether zero is
 * allowed: negatives are always rejected, and zero is rejected only when every dimension is
 * required. PrzedZapisem runs the three per-dimension checks in a fixed order and stops at the
 * first failure. Each passing check clears Komunikat.
 */
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    public class WpisanieWymiarowPaczkiViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Fixed at construction; nothing in this class changes it afterwards.
        /// </summary>
        private bool _wymagajWszystkichWymiarow;

        public WpisanieWymiarowPaczkiViewModel(string informacja, bool wymagajWszystkich)
        {
            Informacja = informacja;
            _wymagajWszystkichWymiarow = wymagajWszystkich;
        }

        #region PROPERTIES

        private string _informacja;

        public string Informacja
        {
            get { return _informacja; }

            set
            {
                if (string.Equals(_informacja, value))
                {
                    return;
                }

                _informacja = value;
                RaisePropertyChanged(ArgumentyZmian.Informacja);
            }
        }

        private string _komunikat;

        public string Komunikat
        {
            get { return _komunikat; }

            set
            {
                if (string.Equals(_komunikat, value))
                {
                    return;
                }

                _komunikat = value;
                RaisePropertyChanged(ArgumentyZmian.Komunikat);
            }
        }

        /// <summary>
        /// Decimal properties default to 0. So when all dimensions are required, a freshly built
        /// model fails at the first check.
        /// </summary>
        private decimal _dlugosc;

        public decimal Dlugosc
        {
            get { return _dlugosc; }

            set
            {
                if (decimal.Equals(_dlugosc, value))
                {
                    return;
                }

                _dlugosc = value;
                RaisePropertyChanged(ArgumentyZmian.Dlugosc);
            }
        }

        private decimal _szerokosc;

        public decimal Szerokosc
        {
            get { return _szerokosc; }

            set
            {
                if (decimal.Equals(_szerokosc, value))
                {
                    return;
                }

                _szerokosc = value;
                RaisePropertyChanged(ArgumentyZmian.Szerokosc);
            }
        }

        private decimal _wysokosc;

        public decimal Wysokosc
        {
            get { return _wysokosc; }

            set
            {
                if (decimal.Equals(_wysokosc, value))
                {
                    return;
                }

                _wysokosc = value;
                RaisePropertyChanged(ArgumentyZmian.Wysokosc);
            }
        }

        #endregion PROPERTIES

        /// <summary>
        /// Order matters because Komunikat is shared: each passing check clears it, so the message
        /// left behind belongs to the first failing dimension. Example: Dlugosc 30, Szerokosc 0,
        /// Wysokosc -1, all required. Dlugosc passes and clears the message, Szerokosc fails with
        /// its zero message, and Wysokosc is never checked.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (!WalidujDlugosc())
            {
                return false;
            }

            if (!WalidujSzerokosc())
            {
                return false;
            }

            if (!WalidujWysokosc())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Public, so a single dimension can be checked on its own. If this dimension passes,
        /// calling it after a failure elsewhere clears that failure's message.
        /// </summary>
        public bool WalidujDlugosc()
        {
            if (Dlugosc < 0)
            {
                Komunikat = "Długość nie moze być mniejsze od 0";
                return false;
            }

            // With the flag off, zero passes, for example a flat item with Wysokosc 0.
            if (Dlugosc == 0 && _wymagajWszystkichWymiarow)
            {
                Komunikat = "Dlugosc nie może być równa 0";
                return false;
            }

            Komunikat = string.Empty;
            return true;
        }

        /// <summary>
        /// Same rules as WalidujDlugosc, applied to Szerokosc.
        /// </summary>
        public bool WalidujSzerokosc()
        {
            if (Szerokosc < 0)
            {
                Komunikat = "Szerokość nie moze być mniejsze od 0";
                return false;
            }

            if (Szerokosc == 0 && _wymagajWszystkichWymiarow)
            {
                Komunikat = "Szerokość nie może być równa 0";
                return false;
            }

            Komunikat = string.Empty;
            return true;
        }

        /// <summary>
        /// Same rules again for Wysokosc, the last check in PrzedZapisem.
        /// </summary>
        public bool WalidujWysokosc()
        {
            if (Wysokosc < 0)
            {
                Komunikat = "Wysokość nie moze być mniejsze od 0";
                return false;
            }

            if (Wysokosc == 0 && _wymagajWszystkichWymiarow)
            {
                Komunikat = "Wysokość nie może być równa 0";
                return false;
            }

            Komunikat = string.Empty;
            return true;
        }
    }
}
