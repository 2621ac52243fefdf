/*
 * View settings saved to a file through IUstawienieZapisywalneDoPliku. They hold a panel width
 * that defaults to 400 and report a fixed file name, with change notification on the width.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Automat.MODEL
{
    [Serializable]
    public class UstawieniaWidocznosciAutoTask : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// A static field that is not readonly. Assigning it changes the name that GetNazwaPliku
        /// returns for every instance.
        /// </summary>
        public static string NAZWA_PLIKU = "autotask_ustawienia_widocznosci.xml";

        private int _szerokoscPanelu;

        public UstawieniaWidocznosciAutoTask()
        {
            SzerokoscPanelu = 400;
        }

        public int SzerokoscPanelu
        {
            get => _szerokoscPanelu;
            set
            {
                // No bounds check is made, so zero or a negative width is stored as given.
                if (_szerokoscPanelu == value) return;
                _szerokoscPanelu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SzerokoscPanelu)));
            }
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
