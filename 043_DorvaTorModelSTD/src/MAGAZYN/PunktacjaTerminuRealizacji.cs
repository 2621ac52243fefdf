/*
 * Serializable, bindable scoring rule that pairs a range of days, DniOd to DniDo, with a number of
 * points. Each setter ignores a value equal to the current one. Otherwise it stores the value and
 * raises PropertyChanged with the matching ArgumentyZmian argument. No check relates DniOd to
 * DniDo, so they may be set in any order and to any values.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    // ======================================================================
    /// <summary>
    /// Ile punktów zdobywa zlecenie zależnie od upływu dniu
    /// </summary>
    [Serializable]
    public class PunktacjaTerminuRealizacji : INotifyPropertyChanged
    {
        private int dniOd;
        private int dniDo;
        private int punkty;
        // ----------------------------------------------------------------------
        public PunktacjaTerminuRealizacji()
        {            
        }
        // ----------------------------------------------------------------------
        /// <summary>
        /// Od którego dnia
        /// </summary>
        public int DniOd
        {
            get => dniOd;
            set
            {
                // Assigning the same value returns early, so subscribers hear only about real
                // changes.
                if (dniOd == value) return;
                dniOd = value;
                RaisePropertyChanged(ArgumentyZmian.DniOd);
            }
        }
        // ----------------------------------------------------------------------
        /// <summary>
        /// Do którego dnia.
        /// </summary>
        public int DniDo
        {
            get => dniDo;
            set
            {
                if (dniDo == value) return;
                dniDo = value;
                RaisePropertyChanged(ArgumentyZmian.DniDo);
            }
        }
        // ----------------------------------------------------------------------
        /// <summary>
        /// Ile punktów
        /// </summary>
        public int Punkty
        {
            get => punkty;
            set
            {
                if (punkty == value) return;
                punkty = value;
                RaisePropertyChanged(ArgumentyZmian.Punkty);
            }
        }
        #region INotify
        /// <summary>
        /// The handler delegates are kept out of binary serialization, so a deserialized object
        /// starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion
    }    
}
