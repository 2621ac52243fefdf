/*
 * Serializable pairing of a FlagaSubiektNexo with a points count that notifies listeners. Both
 * setters return early on an equal value, so PropertyChanged fires only when a value really
 * changes.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.FLAGI
{
    [Serializable]
    public class PunktacjaFlagiSubiektNexo : INotifyPropertyChanged
    {
        private int punkty;
        private FlagaSubiektNexo flaga;

        public PunktacjaFlagiSubiektNexo()
        {

        }

        public int Punkty { get => punkty; set { if (punkty == value) { return; } punkty = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Punkty))); } }
        /// <summary>
        /// FlagaSubiektNexo declares no Equals override, so this compares references; a different
        /// instance with the same Id still raises the event.
        /// </summary>
        public FlagaSubiektNexo Flaga { get => flaga; set { if (object.Equals(flaga, value)) { return; } flaga = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Flaga))); } }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the event to a local before the null check keeps the call valid if the last
            // handler unsubscribes between check and invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, eventArgs);
            }
        }
    }
}
