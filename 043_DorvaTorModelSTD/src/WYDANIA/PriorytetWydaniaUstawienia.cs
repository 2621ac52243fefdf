/*
 * Holds a list of PunktacjaZawartosciKolumny entries and raises PropertyChanged only when the
 * whole list reference is replaced; adding or removing items in the existing list raises no event.
 */
using DorvaTor.ModelSTD.MAGAZYN;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.WYDANIA
{
    [Serializable]
    public class PriorytetWydaniaUstawienia: INotifyPropertyChanged
    {
        public PriorytetWydaniaUstawienia()
        {
            // Starts with an empty list so readers see no null right after construction, though
            // the setter can still store null later.
            this.Punktacja = new List<PunktacjaZawartosciKolumny>();
        }

        List<PunktacjaZawartosciKolumny> Punktacja_;

        public List<PunktacjaZawartosciKolumny> Punktacja
        {
            get => Punktacja_;
            set
            {
                // List does not override Equals, so this compares references: assigning the same
                // instance is ignored, while a new list with identical items still raises the
                // event.
                if (object.Equals(this.Punktacja_, value))
                {
                    return;
                }

                this.Punktacja_ = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.Punktacja);
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }
    }
}
