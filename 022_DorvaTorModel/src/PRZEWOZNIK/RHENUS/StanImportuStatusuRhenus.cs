/*
 * Holds the result of importing one Rhenus status. It records the status itself, whether the
 * external number is valid, whether the shipment exists, whether it was updated, and a
 * description. Each setter compares against the stored value and raises PropertyChanged only on a
 * real change, so repeated assignments of the same value produce no extra events. The
 * PropertyChanged handler is read into a local before it is invoked.
 */
using System;

namespace DorvaTor.Model.PRZEWOZNIK.RHENUS
{
    public class StanImportuStatusuRhenus : System.ComponentModel.INotifyPropertyChanged
    {
        public StanImportuStatusuRhenus() { }
        #region Pola
        private StatusRhenus _status;
        private bool _czyPoprawnyExt;
        private bool _czyIstnieje;
        private bool _czyZaktualizowano;
        private string _opis;
        #endregion
        #region Właściwości
        /// <summary>
        /// Aktualny status listu
        /// </summary>
        public StatusRhenus Status
        {
            get { return _status; }
            set
            {
                // object.Equals decides here, so two distinct StatusRhenus objects count as equal
                // only if that type overrides Equals.
                if (Equals(_status, value))
                    return;
                _status = value;
                OnPropertyChanged(jq.Status);
            }
        }
        /// <summary>
        /// Sprawdzenie czy numer Ext jest poprawny
        /// </summary>
        public bool CzyPoprawnyExt
        {
            get { return _czyPoprawnyExt; }
            set
            {
                // Plain bool comparison: setting the same value twice raises the event only the
                // first time.
                if (_czyPoprawnyExt == value)
                    return;
                _czyPoprawnyExt = value;
                OnPropertyChanged(jq.CzyPoprawnyExt);
            }
        }
        /// <summary>
        /// Sprawdzenie czy list w bazie
        /// </summary>
        public bool CzyIstniejeList
        {
            get { return _czyIstnieje; }
            set
            {
                // The value is stored in _czyIstnieje; the field name differs from the property
                // name.
                if (_czyIstnieje == value)
                    return;
                _czyIstnieje = value;
                OnPropertyChanged(jq.CzyIstniejeList);
            }
        }
        /// <summary>
        /// Sprawdzenie czy list jest zaktualizowany
        /// </summary>
        public bool CzyZaktualizowano
        {
            get { return _czyZaktualizowano; }
            set
            {
                if (_czyZaktualizowano == value)
                    return;
                _czyZaktualizowano = value;
                OnPropertyChanged(jq.CzyZaktualizowano);
            }
        }
        /// <summary>
        /// Opis
        /// </summary>
        public string Opis
        {
            get { return _opis; }
            set
            {
                // The comparison is ordinal, so null and an empty string differ and switching
                // between them raises the event.
                if (string.Equals(_opis, value, StringComparison.Ordinal))
                    return;
                _opis = value;
                OnPropertyChanged(jq.Opis);
            }
        }

        #endregion
        #region INotifyPropertyChanged

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The local copy prevents a call on null if the last handler unsubscribes after the
            // check.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion

    }


}
