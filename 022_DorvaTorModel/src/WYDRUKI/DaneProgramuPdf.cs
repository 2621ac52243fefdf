/*
 * Holds which PDF program kind and which executable path to use when printing, and raises
 * PropertyChanged only when a setter receives a different value. Clone makes a deep copy by
 * serializing and deserializing the object. Because the event's backing field is marked
 * NonSerialized, handlers are not serialized and the clone starts with no subscribers.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.WYDRUKI.ENUMS;

namespace DorvaTor.Model.WYDRUKI
{
    [Serializable]
    public class DaneProgramuPdf : ICloneable, INotifyPropertyChanged
    {
        private RodzajProgramuPdf _rodzaj;
        private string _sciezkaDoPlikuExe;

        public RodzajProgramuPdf Rodzaj
        {
            get { return _rodzaj; }
            set
            {
                if (_rodzaj == value) return;
                _rodzaj = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Rodzaj)));
            }
        }

        public string SciezkaDoPlikuExe
        {
            get { return _sciezkaDoPlikuExe; }
            set
            {
                // The comparison is ordinal, so a path that differs only in letter case counts as
                // a change and raises the event.
                if (string.Equals(_sciezkaDoPlikuExe, value, StringComparison.Ordinal)) return;
                _sciezkaDoPlikuExe = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SciezkaDoPlikuExe)));
            }
        }

        public object Clone()
        {
            return Serializacja.KlonujSerializujac<DaneProgramuPdf>(this);
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the delegate into a local first means a handler removed after the null check
            // cannot cause a null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
