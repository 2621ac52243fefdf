/*
 * Serializable setting that raises change notifications and pairs a
 * SposobWyszukiwaniaWPoluSubiektNexo value with a PoleWlasne2Nexo object. Each setter returns
 * early on an unchanged value and otherwise raises PropertyChanged with the property's name.
 */
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.Model.SubiektNexo.USTAWIENIA
{
    [Serializable]
    public class UstawieniaWyszukiwaniaWPoluSubiektNexo : INotifyPropertyChanged
    {
        private SposobWyszukiwaniaWPoluSubiektNexo _sposobWyszukiwania;
        private PoleWlasne2Nexo _poleDoWyszukiwania;

        /// <summary>
        /// Sets nothing, so PoleDoWyszukiwania stays null and SposobWyszukiwania keeps its type's
        /// default until assigned.
        /// </summary>
        public UstawieniaWyszukiwaniaWPoluSubiektNexo()
        {
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public SposobWyszukiwaniaWPoluSubiektNexo SposobWyszukiwania
        {
            get { return _sposobWyszukiwania; }
            set
            {
                if (_sposobWyszukiwania == value) return;
                _sposobWyszukiwania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SposobWyszukiwania)));
            }
        }

        public PoleWlasne2Nexo PoleDoWyszukiwania
        {
            get { return _poleDoWyszukiwania; }
            set
            {
                // object.Equals treats null and null as equal and otherwise defers to the Equals
                // of PoleWlasne2Nexo, so an instance that compares equal raises nothing.
                if (Equals(_poleDoWyszukiwania, value)) return;
                _poleDoWyszukiwania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PoleDoWyszukiwania)));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
