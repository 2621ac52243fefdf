/*
 * Pairs an export method (MetodaEksportuEnum) with one custom-dictionary record
 * (WartoscSlownikaWlasnegoNexo). The object is serializable, and each setter raises its change
 * event only when a different value is assigned.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.USTAWIENIA
{
    [Serializable]


    public class SlownikNaMetode : INotifyPropertyChanged
    {
        #region Notyfikacja zmian

        /// <summary>
        /// Keeps event subscribers out of field-based serialization of this [Serializable] object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion

        private MetodaEksportuEnum _metoda;
        private WartoscSlownikaWlasnegoNexo _rekordSlownika;


        public SlownikNaMetode()
        { }

        public MetodaEksportuEnum Metoda
        {
            get { return _metoda; }
            set
            {
                if (_metoda == value)
                    return;


                _metoda = value;
                RaisePropertyChanged(ObserwatorModeluArgs.Metoda);
            }
        }

        public WartoscSlownikaWlasnegoNexo RekordSlownika
        {
            get { return _rekordSlownika; }
            set
            {
                // Object.Equals compares by the record type's own equality; assigning null when
                // the field is already null counts as no change and raises nothing.
                if (Object.Equals(_rekordSlownika, value))
                    return;

                _rekordSlownika = value;
                RaisePropertyChanged(ObserwatorModeluArgs.RekordSlownika);
            }
        }
    }
}
