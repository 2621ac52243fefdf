/*
 * Holds one serializable setting that pairs a delivery form, stored as its numeric id and its
 * name, with a MetodaEksportuEnum export method. The two-argument constructor copies the id and
 * name out of a FormaDostawyWfMag and sets the method. Each property setter raises PropertyChanged
 * only when the value really changes, so views bound to the record stay in step. The event is kept
 * out of serialization, which means a stored or reloaded record carries no subscribers.
 */
using DevExpress.Mvvm;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DorvaTor.WFMAG.MODEL.USTAWIENIA
{
    [Serializable]
    public class MapowanieFormyDostawyNaMetodeWfMag : INotifyPropertyChanged
    {
        #region Fields
       
        private int _idFormyDostawy;
        private string _formaDostawy;
        private MetodaEksportuEnum _metoda;
        #endregion

        #region [C]-tor
        public MapowanieFormyDostawyNaMetodeWfMag()
        {
            
        }
        /// <summary>
        /// Goes through the property setters rather than the fields. No handler can be attached
        /// yet, so no event reaches anyone. A null forma throws NullReferenceException on forma.Id.
        /// </summary>
        public MapowanieFormyDostawyNaMetodeWfMag(FormaDostawyWfMag forma, MetodaEksportuEnum metoda)
        {
            IdFormyDostawy = forma.Id;
            FormaDostawy = forma.Nazwa;
            Metoda = metoda;
        }
        #endregion

        #region Properies

        public int IdFormyDostawy
        {
            get => _idFormyDostawy;
            set 
            {
                // The early return skips the notification when the value is the same, so bindings
                // are not refreshed for nothing and two-way bindings cannot loop.
                if (_idFormyDostawy == value) return;
                _idFormyDostawy = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => IdFormyDostawy));
            }
        }
        public string FormaDostawy
        {
            get => _formaDostawy;
            set
            {
                // For strings, == compares content, so assigning an equal name held in a different
                // string instance raises no event.
                if (_formaDostawy == value) return;
                _formaDostawy = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => FormaDostawy));
            }
        }
     
        public MetodaEksportuEnum Metoda
        {
            get => _metoda;
            set
            {
                if (_metoda == value) return;
                _metoda = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => Metoda));
            }
        }
        #endregion


        #region Events
        /// <summary>
        /// The attribute applies to the event's backing delegate field, so subscribed handlers are
        /// not serialized together with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a NullReferenceException.
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
        #endregion
    }
}
