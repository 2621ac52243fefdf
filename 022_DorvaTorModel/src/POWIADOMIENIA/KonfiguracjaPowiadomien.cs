/*
 * Holds a list of notification configurations that is stored as a database setting of kind
 * Powiadomienia. Konwertuj() serializes the whole object into the Wartosc of its DaneUstawienia
 * record and returns that record. Konwertuj(Ustawienie) does the reverse and attaches the record
 * to the result, so a later save writes back into the same record. Both properties raise
 * PropertyChanged only when a different reference is assigned.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Model.POWIADOMIENIA
{
    [Serializable]
    public class KonfiguracjaPowiadomien : IUstawienieWBazie, INotifyPropertyChanged
    {
        public KonfiguracjaPowiadomien()
        {
            Ustawienia = new List<KonfiguracjaPowiadomienia>();
            DaneUstawienia = new Ustawienie
            {
                Rodzaj = RodzajUstawienia.Powiadomienia
            };
        }

        private List<KonfiguracjaPowiadomienia> _ustawienia;
        public List<KonfiguracjaPowiadomienia> Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                // Equals compares references here, so assigning the same list instance, or
                // changing items inside it, raises no notification.
                if (Equals(_ustawienia, value)) return;

                _ustawienia = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }

        private Ustawienie _daneUstawienia;
        /// <summary>
        /// Excluded from XML so the wrapper record is not serialized into its own Wartosc.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Ustawienie DaneUstawienia
        {
            get
            {
                return _daneUstawienia;
            }
            private set
            {
                if (Equals(_daneUstawienia, value)) return;

                _daneUstawienia = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DaneUstawienia)));
            }
        }

        public Ustawienie Konwertuj()
        {
            // Changes the held record in place and returns that same instance instead of a copy.
            DaneUstawienia.Wartosc = Serializacja.SerializeObjectToString(this);

            return DaneUstawienia;
        }

        public object Konwertuj(Ustawienie ust)
        {
            if (ust != null)
            {
                if (ust.Rodzaj == RodzajUstawienia.Powiadomienia)
                {
                    // If deserialization yields null, an empty configuration is used, still bound
                    // to the given record.
                    var result = Serializacja.DeSerializeObjectFromString<KonfiguracjaPowiadomien>(ust.Wartosc) ??
                                 new KonfiguracjaPowiadomien();
                    result.DaneUstawienia = ust;
                    return result;
                }
                // A setting of any other kind throws; a null setting instead gives a default
                // object with a fresh record.
                throw new InvalidOperationException(string.Format("Nie można deserializować rodzaju: {0} na {1}", ust.Rodzaj, GetType()));
            }
            return new KonfiguracjaPowiadomien();
        }

        public KonfiguracjaPowiadomienia GetUstawienie(string guid)
        {
            // Returns the first entry with a matching Guid, or null if none matches.
            return Ustawienia.FirstOrDefault(x => x.Guid == guid);
        }

        /// <summary>
        /// Keeps event subscribers out of binary serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }

}
