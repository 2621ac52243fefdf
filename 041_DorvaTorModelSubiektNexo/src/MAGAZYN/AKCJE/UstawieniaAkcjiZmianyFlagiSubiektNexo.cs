/*
 * Flag-change action settings entry: on top of the base fields it holds the target flag and raises
 * PropertyChanged, with shared event arguments, when that flag is replaced.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.Model.SubiektNexo.FLAGI;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;

namespace DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE
{
    [Serializable]
    public class UstawieniaAkcjiZmianyFlagiSubiektNexo : UstawienieAkcjiSubiektNexoPoStatusieMagazynowymBase, INotifyPropertyChanged
    {
        public UstawieniaAkcjiZmianyFlagiSubiektNexo()
        {
        }

        private FlagaSubiektNexo _flagaDocelowa;
        public FlagaSubiektNexo FlagaDocelowa
        {
            get { return _flagaDocelowa; }
            set
            {
                // object.Equals tolerates null on both sides, so setting the same value again,
                // null included, raises no event.
                if (Equals(_flagaDocelowa, value)) return;
                _flagaDocelowa = value;
                OnPropertyChanged(ArgumentyZmianUstawienAkcjiZmianyFlagi.FlagaDocelowa);
            }
        }

        #region PropertyChanged

        /// <summary>
        /// Not serialized, so listeners are not stored with the entry.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler changedEventHandler = PropertyChanged;
            changedEventHandler?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
