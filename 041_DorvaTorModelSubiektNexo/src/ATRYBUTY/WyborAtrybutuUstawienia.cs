/*
 * Holds bindable settings for how attributes are chosen. There are three flags: never choose,
 * always choose, and choose when a condition holds. The settings also hold the attributes and text
 * used for that condition, the comparison mode, and the list of attributes to use. Each setter
 * stores the value and raises PropertyChanged only when the value really changes. The three flags
 * are independent booleans, and nothing here keeps them mutually exclusive. ToString settles
 * overlaps by precedence.
 */
namespace DorvaTor.Model.SubiektNexo.ATRYBUTY
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable]
    public class WyborAtrybutuUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// True by default, so a new instance means "do not choose".
        /// </summary>
        private bool _nieWybieraj = true;

        public bool NieWybieraj
        {
            get { return _nieWybieraj; }
            set
            {
                if (_nieWybieraj == value)
                {
                    return;
                }

                _nieWybieraj = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieWybieraj)));
            }
        }

        private bool _wybierajZawsze;

        public bool WybierajZawsze
        {
            get { return _wybierajZawsze; }
            set
            {
                if (_wybierajZawsze == value)
                {
                    return;
                }

                _wybierajZawsze = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybierajZawsze)));
            }
        }

        private bool _wybierajGdy;

        public bool WybierajGdy
        {
            get { return _wybierajGdy; }
            set
            {
                if (_wybierajGdy == value)
                {
                    return;
                }

                _wybierajGdy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybierajGdy)));
            }
        }

        private List<AtrybutSubiektNexoBase> _wybierajGdyAtrybuty = new List<AtrybutSubiektNexoBase>();

        public List<AtrybutSubiektNexoBase> WybierajGdyAtrybuty
        {
            get { return _wybierajGdyAtrybuty; }
            set
            {
                // Equals on lists compares references. Assigning the same list raises nothing, and
                // adding or removing items in place raises no PropertyChanged either.
                if (Equals(_wybierajGdyAtrybuty, value))
                {
                    return;
                }

                _wybierajGdyAtrybuty = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybierajGdyAtrybuty)));
            }
        }

        private string _wybierajGdyWartoscPorownawcza;

        public string WybierajGdyWartoscPorownawcza
        {
            get { return _wybierajGdyWartoscPorownawcza; }
            set
            {
                // Ordinal comparison makes a case-only change count as a change, while null
                // replacing null does not.
                if (string.Equals(_wybierajGdyWartoscPorownawcza, value, StringComparison.Ordinal))
                {
                    return;
                }

                _wybierajGdyWartoscPorownawcza = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybierajGdyWartoscPorownawcza)));
            }
        }

        /// <summary>
        /// Defaults to RownaSie, the member numbered 0.
        /// </summary>
        private RodzajPorownaniaAtrybutuSubiektNexo _wybierajGdyRodzajPorownania;

        public RodzajPorownaniaAtrybutuSubiektNexo WybierajGdyRodzajPorownania
        {
            get { return _wybierajGdyRodzajPorownania; }
            set
            {
                if (_wybierajGdyRodzajPorownania == value)
                {
                    return;
                }

                _wybierajGdyRodzajPorownania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybierajGdyRodzajPorownania)));
            }
        }

        private List<AtrybutSubiektNexoBase> _atrybuty = new List<AtrybutSubiektNexoBase>();

        public List<AtrybutSubiektNexoBase> Atrybuty
        {
            get { return _atrybuty; }
            set
            {
                if (Equals(_atrybuty, value))
                {
                    return;
                }

                _atrybuty = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Atrybuty)));
            }
        }

        public override string ToString()
        {
            // NieWybieraj takes precedence over WybierajZawsze. With only WybierajGdy set, the
            // text is "Nieznane".
            if (NieWybieraj)
            {
                return "Nie wybieraj";
            }

            if (WybierajZawsze)
            {
                // Lists the names from Atrybuty, not from WybierajGdyAtrybuty.
                return ListaAtrybutowSubiektNexoKonwerter.GetNazwy(Atrybuty);
            }

            return "Nieznane";
        }

        #region INotifyPropertyChanged

        /// <summary>
        /// Handlers are left out of serialization, so bound views are not serialized with the
        /// settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
