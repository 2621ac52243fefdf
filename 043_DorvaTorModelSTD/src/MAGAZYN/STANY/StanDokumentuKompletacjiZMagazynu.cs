/*
 * Holds a picking document's state, remarks and assigned operator for data binding. Each setter
 * compares the old and new values and raises PropertyChanged only on a real change, passing a
 * prepared argument from KolumnyPropertyChanged.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DorvaTor.ModelSTD.MAGAZYN.STANY
{
    [Serializable]
    public class StanDokumentuKompletacjiZMagazynu : INotifyPropertyChanged
    {
        public StanDokumentuKompletacjiZMagazynu() { }

        StanKompletacjiDokumentu _Stan;
        public StanKompletacjiDokumentu Stan
        {
            get { return _Stan; }
            set
            {
                if (_Stan != value)
                {
                    _Stan = value;
                    OnPropertyChanged(KolumnyPropertyChanged.Stan);
                }
            }
        }

        string _Uwagi;
        public string Uwagi
        {
            get { return _Uwagi; }
            set
            {
                // String.Equals is ordinal and null-aware, so changing null to an empty string
                // counts as a change and notifies.
                if (String.Equals(_Uwagi, value) == false)
                {
                    _Uwagi = value;
                    OnPropertyChanged(KolumnyPropertyChanged.Uwagi);
                }
            }
        }

        DaneUzytkownika _PrzypisanyOperator;
        public DaneUzytkownika PrzypisanyOperator
        {
            get { return _PrzypisanyOperator; }
            set
            {
                if (Object.Equals(_PrzypisanyOperator, value) == false)
                {
                    _PrzypisanyOperator = value;
                    OnPropertyChanged(KolumnyPropertyChanged.PrzypisanyOperator);
                }
            }
        }

        /// <summary>
        /// The event's backing field is excluded from binary serialization, so subscribers are not
        /// serialized and a deserialized copy starts with none.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the event to a local keeps a handler removed on another thread, between the
            // check and the call, from causing a null dereference.
            var handler = PropertyChanged;
            if (handler != null) { handler(this, eventArgs); }
        }
    }
}
