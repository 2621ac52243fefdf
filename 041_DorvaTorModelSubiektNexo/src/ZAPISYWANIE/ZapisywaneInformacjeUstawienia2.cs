/*
 * Serializable settings for ZapisywaneInformacjeService2: a Zapisuj flag and the
 * ZapisywanaInformacja2 items that service walks in list order for each document. Each setter
 * raises its change event only when the value differs from the current one.
 */
using DorvaTor.Model.COMON;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.SubiektNexo.ZAPISYWANIE
{
    [Serializable]

    public class ZapisywaneInformacjeUstawienia2 : INotifyPropertyChanged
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
        private List<ZapisywanaInformacja2> _informacjeDoZapisu;
        public ZapisywaneInformacjeUstawienia2()
        {
            // An empty list from the start keeps the service's foreach working on a new instance
            // without a null check.
            this.InformacjeDoZapisu = new List<ZapisywanaInformacja2>();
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

        public List<ZapisywanaInformacja2> InformacjeDoZapisu
        {
            get { return _informacjeDoZapisu; }
            set
            {
                // List<T> does not override Equals, so only assigning a different list object
                // raises the event; changes to its contents pass silently.
                if (Object.Equals(_informacjeDoZapisu, value))  
                    return;

                _informacjeDoZapisu = value;
                RaisePropertyChanged(ObserwatorModeluArgs.InformacjeDoZapisu);
            }
        }



      
    }
}
