/*
 * Describes one piece of information to write: its kind, a prefix and suffix string, and the
 * document fields it goes to. Each setter raises PropertyChanged only when the new value differs,
 * and event subscribers are kept out of serialization.
 */
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.ZAPISYWANIE
{
    [Serializable]
    public class ZapisywanaInformacja  : INotifyPropertyChanged 
    {
        private ZapisywanaInformacjaEnum _rodzaj;
        private string _prefix;
        private string _sufix;
        private List<PoleWlasneSubiektNexo> _polaDokumentow;


        public ZapisywanaInformacja()
        {
            // Starts with an empty list, not null, so fields can be added at once.
            PolaDokumentow = new List<PoleWlasneSubiektNexo>();
        }

        public ZapisywanaInformacjaEnum Rodzaj
        {
            get
            {
                return _rodzaj;
            }
            set
            {
                if (_rodzaj == value) return;
                _rodzaj = value;
                OnPropertyChanged(EventArgsCache.Rodzaj);
            }
        }

        public string Prefix
        {
            get
            {
                return _prefix;
            }
            set
            {
                if (String.Equals(_prefix, value)) return;
                _prefix = value;
                OnPropertyChanged(EventArgsCache.Prefix);
            }
        }

        public string Sufix
        {
            get
            {
                return _sufix;
            }
            set
            {
                if (String.Equals(_sufix, value)) return;
                _sufix = value;
                OnPropertyChanged(EventArgsCache.Sufix);
            }
        }

        public List<PoleWlasneSubiektNexo> PolaDokumentow
        {
            get
            {
                return _polaDokumentow;
            }
            set
            {
                // Compares references, so assigning another list with the same items still raises
                // the event, while adding to the current list raises nothing.
                if (Equals(_polaDokumentow, value)) return;
                _polaDokumentow = value;
                OnPropertyChanged(EventArgsCache.PolaDokumentow);
            }
        }


        #region INotifyPropertyChanged
        /// <summary>
        /// Subscribers are not serialized, so a deserialized instance starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps a handler removed after the null check from causing a null
            // invocation.
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
        #endregion
    }
}
