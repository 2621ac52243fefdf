/*
 * Holds a serializable list of RegexKodu entries and raises PropertyChanged when that list is
 * replaced, so a bound editor can refresh after a new list is assigned.
 */
using System.ComponentModel;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_NEXO
{
    [Serializable]
    public class UstawieniaWyboruAdresuSubiektNexo : INotifyPropertyChanged
    {
        private List<RegexKodu> _RegexKodowPocztowych = new List<RegexKodu>();
        public List<RegexKodu> RegexKodowPocztowych
        {
            get => _RegexKodowPocztowych;
            set
            {
                // Equals on two lists compares references. Adding to or removing from the current
                // list raises no notification; only assigning a different list instance does.
                if (Equals(_RegexKodowPocztowych, value)) return;
                _RegexKodowPocztowych = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RegexKodowPocztowych)));
            }
        }


        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
