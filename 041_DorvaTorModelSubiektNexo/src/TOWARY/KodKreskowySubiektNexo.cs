/*
 * Serializable record for a code entry that raises change notifications. Each of its four
 * properties has a private backing field, and its setter stores a new value and raises
 * PropertyChanged only when that value differs from the current one. Strings are compared
 * ordinally, and assigning the same value (including null over null) raises nothing, so bound
 * listeners see only real changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.Model.SubiektNexo.TOWARY
{
    [Serializable]
    public class KodKreskowySubiektNexo : INotifyPropertyChanged
    {
        private long _Id;
        private string _Kod;
        private long _IdJednostkiMiaryAsortymentu;
        private long _IdJednostkiMiaryAsortymentuPodstawowy;

        /// <summary>
        /// Keeps the generated delegate field out of serialization, so subscribers are not written
        /// with the object and a deserialized copy starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public long Id
        {
            get { return _Id; }
            set
            {
                if (_Id == value) return;
                _Id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public string Kod
        {
            get { return _Kod; }
            set
            {
                if (string.Equals(_Kod, value)) return;
                _Kod = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kod)));
            }
        }

        public long IdJednostkiMiaryAsortymentu
        {
            get { return _IdJednostkiMiaryAsortymentu; }
            set
            {
                if (_IdJednostkiMiaryAsortymentu == value) return;
                _IdJednostkiMiaryAsortymentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdJednostkiMiaryAsortymentu)));
            }
        }

        public long IdJednostkiMiaryAsortymentuPodstawowy
        {
            get { return _IdJednostkiMiaryAsortymentuPodstawowy; }
            set
            {
                if (_IdJednostkiMiaryAsortymentuPodstawowy == value) return;
                _IdJednostkiMiaryAsortymentuPodstawowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdJednostkiMiaryAsortymentuPodstawowy)));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local first so that an unsubscribe on another thread
            // between the null check and the call cannot leave a null to invoke.
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
