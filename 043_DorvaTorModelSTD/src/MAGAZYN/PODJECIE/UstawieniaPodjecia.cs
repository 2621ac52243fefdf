using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.PODJECIE
{
    /// <summary>
    /// Ustawienia podejmowania dokumentów, zapisywane jako XML w profilu.
    /// </summary>
    [Serializable]
    public class UstawieniaPodjecia : INotifyPropertyChanged
    {
        public UstawieniaPodjecia() { }

        int _LiczbaDniWstecz;

        /// <summary>
        /// Z ilu dni wstecz, licząc od dzisiejszej północy, pobierane są dokumenty do podjęcia.
        /// </summary>
        public int LiczbaDniWstecz
        {
            get { return _LiczbaDniWstecz; }
            set
            {
                if (_LiczbaDniWstecz != value)
                {
                    _LiczbaDniWstecz = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaDniWstecz)));
                }
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
    }
}
