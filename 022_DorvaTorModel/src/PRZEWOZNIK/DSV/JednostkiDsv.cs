/*
 * Holds five unit settings, each behind a setter that stores the new value and raises
 * PropertyChanged only when it differs from the current one. GetDomyslne builds an instance preset
 * with one fixed value per property. The event's backing field is left out of serialization, so a
 * deserialized object starts with no subscribers.
 */
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    [Serializable]
    public class JednostkiDsv : INotifyPropertyChanged
    {
        #region Fields
        private WymiaryJmDsvEnum _wymiaryJednostka;
        private MiejscePaletoweJmDsv _miejscePaletoweJednostka;
        private TemperaturaJmDsv _temperaturaJednostka;
        private ObjetoscJmDsv _objetoscJednostka;
        private WagaJmDsv _wagaJednostka;
        #endregion
        #region Properties
        public WymiaryJmDsvEnum WymiaryJednostka
        {
            get => _wymiaryJednostka;
            set
            {
                // The early return means assigning the same value again produces no notification;
                // the other four setters follow the same pattern.
                if (_wymiaryJednostka == value) return;
                _wymiaryJednostka = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WymiaryJednostka)));
            }
        }

        public MiejscePaletoweJmDsv MiejscePaletoweJednostka
        {
            get => _miejscePaletoweJednostka;
            set
            {
                if (_miejscePaletoweJednostka == value) return;
                _miejscePaletoweJednostka = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MiejscePaletoweJednostka)));
            }
        }

        public TemperaturaJmDsv TemperaturaJednostka
        {
            get => _temperaturaJednostka;
            set
            {
                if (_temperaturaJednostka == value) return;
                _temperaturaJednostka = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TemperaturaJednostka)));
            }
        }
        public ObjetoscJmDsv ObjetoscJednostka
        {
            get => _objetoscJednostka;
            set
            {
                if (_objetoscJednostka == value) return;
                _objetoscJednostka = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ObjetoscJednostka)));
            }
        }
        public WagaJmDsv WagaJednostka
        {
            get => _wagaJednostka;
            set
            {
                if (_wagaJednostka == value) return;
                _wagaJednostka = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaJednostka)));
            }
        }

        #endregion
        #region public static methode
        /// <summary>
        /// Returns a fresh instance on each call, so a caller can change it without affecting later
        /// defaults. The initializer runs every setter, and each one raises PropertyChanged, but no
        /// handler can be attached yet, so nothing observes those events.
        /// </summary>
        public static JednostkiDsv GetDomyslne()
        {
            // ReSharper disable InconsistentNaming

            return new JednostkiDsv
            {
                ObjetoscJednostka = ObjetoscJmDsv.M3,
                TemperaturaJednostka = TemperaturaJmDsv.C,
                WagaJednostka = WagaJmDsv.KG,
                WymiaryJednostka = WymiaryJmDsvEnum.CM,
                MiejscePaletoweJednostka = MiejscePaletoweJmDsv.LM,
            };

            // ReSharper restore InconsistentNaming
        }
        #endregion
        /// <summary>
        /// The field: target applies NonSerialized to the event's backing delegate field; without
        /// it, binary serialization would try to serialize every subscriber along with the data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null-conditional call covers both an event with no subscribers and one left null
        /// after deserialization.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
