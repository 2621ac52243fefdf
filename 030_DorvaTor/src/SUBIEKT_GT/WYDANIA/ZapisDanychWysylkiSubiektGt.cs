/*
 * Describes how a shipment's waybill number is written back to Subiekt GT. It combines a switch
 * that enables writing the number into a text field with a nested ZapisDoPolaSubiektGt that names
 * the document type and field to use. Setters raise PropertyChanged only on real changes, and the
 * constructor creates the nested object so it is not null by default.
 */
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL;
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    [Serializable]
    public class ZapisDanychWysylkiSubiektGt : INotifyPropertyChanged
    {
        bool _NumerWPoluTekstowym;
        [DisplayName("Zapis numeru listu do pola tekstowego")]
        public bool NumerWPoluTekstowym
        {
            get { return _NumerWPoluTekstowym; }
            set
            {
                if (_NumerWPoluTekstowym == value)
                    return;
                _NumerWPoluTekstowym = value;
                this.OnPropertyChanged(ArgumentyZmian.NumerWPoluTekstowym);
            }
        }

        ZapisDoPolaSubiektGt _NumerWPoluTekstowymUstawienia;
        [DisplayName("Zapis numeru listu do pola tekstowego - ustawienia")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ZapisDoPolaSubiektGt NumerWPoluTekstowymUstawienia
        {
            get { return _NumerWPoluTekstowymUstawienia; }
            set
            {
                // Replacing the nested settings object is reported here, but changes made inside
                // it raise events only on that object itself.
                if (object.Equals(_NumerWPoluTekstowymUstawienia, value))
                    return;
                _NumerWPoluTekstowymUstawienia = value;
                this.OnPropertyChanged(ArgumentyZmian.NumerWPoluTekstowymUstawienia);
            }
        }

        public ZapisDanychWysylkiSubiektGt()
        {
            this.NumerWPoluTekstowymUstawienia = new ZapisDoPolaSubiektGt();
        }

        /// <summary>
        /// Kept out of serialization; the null check in OnPropertyChanged covers the empty field
        /// after the object is read back.
        /// </summary>
        [NonSerialized]
        PropertyChangedEventHandler PropertyChangedEvent;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { PropertyChangedEvent += value; }
            remove { PropertyChangedEvent -= value; }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChangedEvent;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
