/*
 * A task definition that attaches a settings object to the inherited task reference and reports
 * changes to that settings object through PropertyChanged.
 */
using System;
using System.ComponentModel;
using DorvaTor.Automat.MODEL.ENUMS;

namespace DorvaTor.Automat.MODEL
{
    [Serializable]
    public class DefinicjaZadania : ReferencjaZadania, INotifyPropertyChanged
    {
        private UstawienieZadaniaBase _ustawienia;

        public DefinicjaZadania()
        {

        }

        /// <summary>
        /// The identifier uses the "N" format, which is 32 hex digits with no hyphens. The
        /// parameterless constructor leaves it unset.
        /// </summary>
        public DefinicjaZadania(RodzajZadania rodzaj)
        {
            Rodzaj = rodzaj;
            GuidZadania = System.Guid.NewGuid().ToString("N");
        }

        public UstawienieZadaniaBase Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }

        /// <summary>
        /// The settings' own Guid is copied first, so the stored reference matches the new object.
        /// A null argument throws before either value changes.
        /// </summary>
        public void AktualizujUstawienia(UstawienieZadaniaBase noweUstawienia)
        {
            GuidUstawienia = noweUstawienia.Guid;
            Ustawienia = noweUstawienia;
        }



        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
