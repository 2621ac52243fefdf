/*
 * Holds an integer Id and two strings, Nazwa and Mnemonik, in a [Serializable] object. It raises
 * PropertyChanged only when a setter receives a value different from the stored one.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    [Serializable()]
    public class StatusDokumentuSubiektNexo : INotifyPropertyChanged
    {
        public StatusDokumentuSubiektNexo()
        {
        }

        private int _Id;
        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id == value) return;
                _Id = value;
                OnChanged(nameof(Id));
            }
        }

        private string _Nazwa;
        public string Nazwa
        {
            get { return _Nazwa; }
            set
            {
                // Static string.Equals compares ordinally and accepts nulls, so assigning null
                // over null, or the same text again, raises nothing, while a change of letter case
                // does raise the event.
                if (string.Equals(_Nazwa, value)) return;
                _Nazwa = value;
                OnChanged(nameof(Nazwa));
            }
        }

        private string _Mnemonik;
        public string Mnemonik
        {
            get { return _Mnemonik; }
            set
            {
                if (string.Equals(_Mnemonik, value)) return;
                _Mnemonik = value;
                OnChanged(nameof(Mnemonik));
            }
        }

        /// <summary>
        /// The event's backing field is left out of serialized data, so subscribers are not
        /// written, and a restored object starts with no listeners.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the event once into a local keeps a subscriber removed on another thread
            // between the check and the call from causing a NullReferenceException.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        private void OnChanged(string propertyName)
        {
            OnChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
