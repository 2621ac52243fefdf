/*
 * Stores scoring settings for three criteria: document flags, completion deadlines and column
 * contents. Each criterion is an on/off switch paired with a list of rules. The constructor fills
 * all three lists so callers can add rules at once, and every property raises PropertyChanged when
 * it is given a different value.
 */
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN;
using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN
{
    /// <summary>
    ///     Ustawienia punktacji dla SubiektGt
    /// </summary>
    [Serializable]
    public class UstawieniaPunktacjiSubiektGt : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Starting with empty lists lets callers add rules without a null check, although the
        /// setters below still accept null.
        /// </summary>
        public UstawieniaPunktacjiSubiektGt()
        {
            Flagi = new List<PunktacjaFlagiSubiektGt>();
            TerminRealizacji = new List<PunktacjaTerminuRealizacjiSubiektGt>();
            PunktacjaZawartosci = new List<PunktacjaZawartosciKolumny>();
        }

        #region PROP

        bool czyNaliczanieDlaFlag;
        public bool CzyNaliczanieDlaFlag { get { return czyNaliczanieDlaFlag; } set { if (czyNaliczanieDlaFlag != value) { czyNaliczanieDlaFlag = value; this.OnPropertyChanged(nameof(CzyNaliczanieDlaFlag)); } } }
        List<PunktacjaFlagiSubiektGt> flagi;
        /// <summary>
        /// object.Equals on two lists compares references. Assigning a different list with the same
        /// items therefore still raises the event, while adding or removing items in the current
        /// list raises nothing.
        /// </summary>
        public List<PunktacjaFlagiSubiektGt> Flagi { get { return flagi; } set { if (!object.Equals(flagi, value)) { flagi = value; this.OnPropertyChanged(nameof(Flagi)); } } }

        bool czyNaliczanieDlaTerminow;
        public bool CzyNaliczanieDlaTerminow { get { return czyNaliczanieDlaTerminow; } set { if (czyNaliczanieDlaTerminow != value) { czyNaliczanieDlaTerminow = value; this.OnPropertyChanged(nameof(CzyNaliczanieDlaTerminow)); } } }
        List<PunktacjaTerminuRealizacjiSubiektGt> terminRealizacji;
        public List<PunktacjaTerminuRealizacjiSubiektGt> TerminRealizacji { get { return terminRealizacji; } set { if (!object.Equals(terminRealizacji, value)) { terminRealizacji = value; this.OnPropertyChanged(nameof(TerminRealizacji)); } } }

        bool naliczaniePoZawartosci;
        public bool NaliczaniePoZawartosci { get { return naliczaniePoZawartosci; } set { if (naliczaniePoZawartosci != value) { naliczaniePoZawartosci = value; this.OnPropertyChanged(nameof(NaliczaniePoZawartosci)); } } }
        List<PunktacjaZawartosciKolumny> punktacjaZawartosci;
        public List<PunktacjaZawartosciKolumny> PunktacjaZawartosci { get { return punktacjaZawartosci; } set { if (!object.Equals(punktacjaZawartosci, value)) { punktacjaZawartosci = value; this.OnPropertyChanged(nameof(PunktacjaZawartosci)); } } }

        #endregion //PROP

        #region IMPNOTIFYPROPERTYCHANGED

        /// <summary>
        /// The handler field is kept out of binary serialization, so listeners are never saved with
        /// the settings.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name) { if(PropertyChanged != null) { PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name)); } }

        #endregion
    }
}
