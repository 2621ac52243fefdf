/*
 * Holds a selection flag and two text values, ImieNazwisko and NrDokumentuTozsamosci, and raises
 * PropertyChanged from a setter only when the new value differs from the stored one, so bound
 * views hear about real changes only.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.SUUS
{
    [System.Serializable]
    public class OdbiorWlasnySuus : INotifyPropertyChanged
    {
        #region CZLONKOWIE

        bool _CzyZaznaczona;
        string _ImieNazwisko;
        string _NrDokumentuTozsamosci;

        /// <summary>
        /// The event's backing field is left out of binary serialization, so subscribers are not
        /// written out and a deserialized instance starts with no handlers.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region KONSTRUKTORY

        public OdbiorWlasnySuus()
        {

        }
        #endregion
        #region WLASCIWOSCI

        public bool CzyZaznaczona
        {
            get { return _CzyZaznaczona; }
            set
            {
                // Returning early on an equal value means no assignment and no event, so setting
                // the current value again is silent.
                if (_CzyZaznaczona == value)
                    return;
                _CzyZaznaczona = value;


                this.NotifyPropertyChanged(jq.CzyZaznaczona);
            }
        }

        public string ImieNazwisko
        {
            get { return _ImieNazwisko; }
            set
            {
                // Ordinal comparison: "abc" replaced by "ABC" counts as a change and raises the
                // event; null compared with null is equal, but null and an empty string are not.
                if (string.Equals(_ImieNazwisko, value, System.StringComparison.Ordinal))
                    return;
                _ImieNazwisko = value;


                this.NotifyPropertyChanged(jq.ImieNazwisko);
            }
        }



        public string NrDokumentuTozsamosci
        {
            get { return _NrDokumentuTozsamosci; }
            set
            {
                if (string.Equals(_NrDokumentuTozsamosci, value, System.StringComparison.Ordinal))
                    return;
                _NrDokumentuTozsamosci = value;


                this.NotifyPropertyChanged(jq.NrDokumentuTozsamosci);
            }
        }

        #endregion
        #region METODY

        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means an unsubscribe on another thread between
            // the null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }

}
