/*
 * Describes one Raben sub-package: ids linking it to a waybill and its history, weight,
 * dimensions, value and currency, package and transport-unit counts, package code and goods type.
 * Volume is not stored. It is recomputed from the three dimensions on every read, so each
 * dimension setter also raises a change for Objetosc. NadpiszParametryZeSlownika copies dimensions
 * and pallet places from a dictionary entry, scaling pallet places by
 * LiczbaJednostekTransportowych. Setters notify only on a real change, and the event field is not
 * serialized.
 */
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    [Serializable]
    public class PodpaczkaRaben : INotifyPropertyChanged
    {
        public PodpaczkaRaben()
        {
            // Default values. ZOpakowania later overwrites KodOpakowania but keeps the other two.
            LiczbaJednostekTransportowych = 1;
            KodOpakowania = "ep";
            TypTowaru = "neam";
        }

        public PodpaczkaRaben(DataRow dr)
        {

        }

        private int id;
        private long idHistorii;
        private int idListu;
        private decimal waga;
        private decimal dlugosc;
        private decimal szerokosc;
        private decimal wysokosc;
        private string opis;
        private decimal miejscPaletowych;
        private string wartoscWaluta;
        private decimal wartosc;
        private int liczbaOpakowan;
        private int liczbaOpakowanZwrotnych;
        private string kodOpakowania;
        private int liczbaJednostekTransportowych;
        private string typTowaru;

        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                if (id == value)
                    return;
                id = value;
                OnPropertyChanged(ArgumentyZmian.Id);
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
                if (idHistorii == value)
                    return;
                idHistorii = value;
                OnPropertyChanged(ArgumentyZmian.IdHistorii);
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
                if (idListu == value)
                    return;
                idListu = value;
                OnPropertyChanged(ArgumentyZmian.IdListu);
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
                // decimal.Equals compares numeric value, so 2.0 and 2.00 count as equal and raise
                // no notification.
                if (decimal.Equals(waga, value))
                    return;
                waga = value;
                OnPropertyChanged(ArgumentyZmian.Waga);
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
                if (decimal.Equals(dlugosc, value))
                    return;
                dlugosc = value;
                // Objetosc has no setter of its own, so every dimension change also announces it.
                // This lets listeners re-read the recomputed volume.
                OnPropertyChanged(ArgumentyZmian.Objetosc);
                OnPropertyChanged(ArgumentyZmian.Dlugosc);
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
                if (decimal.Equals(szerokosc, value))
                    return;
                szerokosc = value;
                OnPropertyChanged(ArgumentyZmian.Objetosc);
                OnPropertyChanged(ArgumentyZmian.Szerokosc);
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
                if (decimal.Equals(wysokosc, value))
                    return;
                wysokosc = value;
                OnPropertyChanged(ArgumentyZmian.Objetosc);
                OnPropertyChanged(ArgumentyZmian.Wysokosc);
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
                if (string.Equals(opis, value, StringComparison.Ordinal))
                    return;
                opis = value;
                OnPropertyChanged(ArgumentyZmian.Opis);
            }
        }

        /// <summary>
        /// Computed on each read and never cached. See WyliczObjetosc for the formula.
        /// </summary>
        public decimal Objetosc { get => WyliczObjetosc(); }

        public decimal MiejscPaletowych
        {
            get
            {
                return miejscPaletowych;
            }

            set
            {
                if (decimal.Equals(miejscPaletowych, value))
                    return;
                miejscPaletowych = value;
                OnPropertyChanged(ArgumentyZmian.MiejscPaletowych);
            }
        }
        public string WartoscWaluta
        {
            get
            {
                return wartoscWaluta;
            }

            set
            {
                if (string.Equals(wartoscWaluta, value, StringComparison.Ordinal))
                    return;
                wartoscWaluta = value;
                OnPropertyChanged(ArgumentyZmian.WartoscWaluta);
            }
        }
        public decimal Wartosc
        {
            get
            {
                return wartosc;
            }

            set
            {
                if (decimal.Equals(wartosc, value))
                    return;
                wartosc = value;
                OnPropertyChanged(ArgumentyZmian.Wartosc);
            }
        }
        public int LiczbaOpakowan
        {
            get
            {
                return liczbaOpakowan;
            }

            set
            {
                if (liczbaOpakowan == value)
                    return;
                liczbaOpakowan = value;
                OnPropertyChanged(ArgumentyZmian.LiczbaOpakowan);
            }
        }
        public int LiczbaOpakowanZwrotnych
        {
            get
            {
                return liczbaOpakowanZwrotnych;
            }

            set
            {
                if (liczbaOpakowanZwrotnych == value)
                    return;
                liczbaOpakowanZwrotnych = value;
                OnPropertyChanged(ArgumentyZmian.LiczbaOpakowanZwrotnych);
            }
        }
        public string KodOpakowania
        {
            get
            {
                return kodOpakowania;
            }
            set
            {
                if (string.Equals(kodOpakowania, value, StringComparison.Ordinal))
                    return;
                kodOpakowania = value;
                OnPropertyChanged(ArgumentyZmian.KodOpakowania);
            }
        }
        public int LiczbaJednostekTransportowych
        {
            get
            {
                return liczbaJednostekTransportowych;
            }
            set
            {
                if (liczbaJednostekTransportowych == value)
                    return;
                liczbaJednostekTransportowych = value;
                OnPropertyChanged(ArgumentyZmian.LiczbaJednostekTransportowych);
            }
        }

        public string TypTowaru
        {
            get
            {
                return typTowaru;
            }
            set
            {
                if (string.Equals(typTowaru, value, StringComparison.Ordinal))
                    return;
                typTowaru = value;
                OnPropertyChanged(ArgumentyZmian.TypTowaru);
            }
        }
        /// <summary>
        /// Divides each dimension by 100 to get metres, multiplies the three, and rounds to three
        /// decimals with decimal Math.Round, which rounds midpoints to even. For example, 120 x 80
        /// x 150 gives 1.2 x 0.8 x 1.5 = 1.44, and 33 x 33 x 33 gives 0.035937, rounded to 0.036.
        /// Any zero dimension gives 0.
        /// </summary>
        public decimal WyliczObjetosc()
        {
            decimal dlugoscmetry = Dlugosc / 100;
            decimal szerokoscmetry = Szerokosc / 100;
            decimal wysokoscmetry = Wysokosc / 100;
            decimal v = dlugoscmetry * szerokoscmetry * wysokoscmetry;
            return Math.Round(v, 3);
        }
        /// <summary>
        /// LiczbaJednostekTransportowych must already hold its final value before this call,
        /// because pallet places are the dictionary figure times that count: 0.5 per unit with 3
        /// units gives 1.5. Changing the unit count later does not update MiejscPaletowych.
        /// </summary>
        public void NadpiszParametryZeSlownika(PozycjaSlownikaOpakowaniaRaben wybraneOpakowanie)
        {
            Dlugosc = wybraneOpakowanie.Dlugosc;
            Szerokosc = wybraneOpakowanie.Szerokosc;
            // A dictionary height of zero or less keeps the current height instead of overwriting
            // it.
            if (wybraneOpakowanie.Wysokosc > 0)
                Wysokosc = wybraneOpakowanie.Wysokosc;
            MiejscPaletowych = wybraneOpakowanie.MiejscPaletowych * LiczbaJednostekTransportowych;
        }

        #region INotifyPropertyChanged
        /// <summary>
        /// Not serialized, so a deserialized sub-package has no subscribers until they attach
        /// again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler orig, prev;
                orig = this.propertyChanged;
                // Retries whenever another thread swapped the delegate between the read and the
                // exchange, so concurrent subscriptions are not lost.
                do
                {
                    prev = orig;
                    PropertyChangedEventHandler upd = (PropertyChangedEventHandler)Delegate.Combine(prev, value);
                    orig = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, upd, prev);
                }
                while (orig != prev);
            }

            remove
            {
                PropertyChangedEventHandler orig, prev;
                orig = this.propertyChanged;
                do
                {
                    prev = orig;
                    PropertyChangedEventHandler upd = (PropertyChangedEventHandler)Delegate.Remove(prev, value);
                    orig = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, upd, prev);
                }
                while (orig != prev);
            }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps the field from becoming null between the check and the call.
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion
    }
}
