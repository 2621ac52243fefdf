/*
 * Serializable settings for ZapisywaneInformacjeService: a Zapisuj flag and the list of
 * ZapisywanaInformacja items the service iterates, in list order, when writing to a document. Each
 * setter raises its change event only when the new value differs.
 */
using DorvaTor.Model.COMON;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.SubiektNexo.ZAPISYWANIE
{
    [Serializable]

    public class ZapisywaneInformacjeUstawienia : INotifyPropertyChanged
    {
        #region Notyfikacja zmian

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

        private bool _zapisuj;
        private List<ZapisywanaInformacja> _informacjeDoZapisu;
        public ZapisywaneInformacjeUstawienia()
        {
            // A non-null empty list by default, so the service's foreach works on a new instance
            // without a null check.
            this.InformacjeDoZapisu = new List<ZapisywanaInformacja>();
        }


        public bool Zapisuj
        {
            get { return _zapisuj; }
            set
            {
                if (_zapisuj == value) 
                    return;

                _zapisuj = value;
                RaisePropertyChanged(ObserwatorModeluArgs.Zapisuj);
            }
        }

        public List<ZapisywanaInformacja> InformacjeDoZapisu
        {
            get { return _informacjeDoZapisu; }
            set
            {
                // List<T> uses reference equality here: replacing the whole list notifies, while
                // adding, removing or editing items does not.
                if (Object.Equals(_informacjeDoZapisu, value))  
                    return;

                _informacjeDoZapisu = value;
                RaisePropertyChanged(ObserwatorModeluArgs.InformacjeDoZapisu);
            }
        }
    }
}
