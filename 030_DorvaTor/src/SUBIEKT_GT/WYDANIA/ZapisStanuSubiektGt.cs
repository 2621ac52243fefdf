/*
 * Holds the on/off switches and matching target settings for recording an order's status,
 * completion and packing data into fields of a document. There are six pairs, each a bool switch
 * plus a ZapisDoPolaSubiektGt settings object. Every setter stores the value and raises
 * PropertyChanged only when it differs from the current one, so bound views refresh without
 * redundant notifications. The constructor fills all six settings slots, so a fresh instance never
 * exposes a null settings object.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    /// <summary>
    /// Marked for runtime serialization so the whole configuration can be stored and restored; only
    /// the event field is excluded.
    /// </summary>
    [Serializable]
    public class ZapisStanuSubiektGt : INotifyPropertyChanged
    {
        /// <summary>
        /// Creating each settings object here gives the expandable editors something to open even
        /// before any option is switched on. Assigning through the setters raises no events, since
        /// nothing can be subscribed yet.
        /// </summary>
        public ZapisStanuSubiektGt()
        {
            ZapisKompletujacegoUstawienia = new ZapisDoPolaSubiektGt();
            StatusWPoluTekstowymUstawienia = new ZapisDoPolaSubiektGt();
            ZapisOsobyKompletujacejUstawienia = new ZapisDoPolaSubiektGt();
            ZapisDatySkompletowaniaUstawienia = new ZapisDoPolaSubiektGt();
            ZapisOsobyPakujacejUstawienia = new ZapisDoPolaSubiektGt();
            ZapisDatySpakowaniaUstawienia = new ZapisDoPolaSubiektGt();
        }

        /// <summary>
        /// Backing field for the plain-text status switch; defaults to false, so status writing
        /// stays off until it is enabled.
        /// </summary>
        private bool _statusWPoluTekstowym;

        /// <summary>
        /// DisplayName and Description are the labels a System.ComponentModel property editor shows
        /// to the user, so changing them changes visible UI text, not behaviour.
        /// </summary>
        [DisplayName("Zapis statusu do pola tekstowego")]
        [Description("Po zaznaczeniu i uzupełnieniu parametrów aktualny status będzie zapisywany w polu własnym dokumentu")]
        public bool StatusWPoluTekstowym
        {
            get
            {
                return _statusWPoluTekstowym;
            }
            set
            {
                // The early return keeps setting an equal value from firing PropertyChanged, which
                // avoids needless refreshes in anything bound to this object.
                if (value == _statusWPoluTekstowym) return;
                _statusWPoluTekstowym = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StatusWPoluTekstowym)));
            }
        }

        /// <summary>
        /// Settings object paired with StatusWPoluTekstowym; the constructor fills it, but the
        /// public setter still accepts null.
        /// </summary>
        private ZapisDoPolaSubiektGt _statusWPoluTekstowymUstawienia;

        /// <summary>
        /// ExpandableObjectConverter lets an editor show this nested object as a collapsible group
        /// of its own properties instead of one opaque value.
        /// </summary>
        [DisplayName("Zapis statusu do pola tekstowego - ustawienia")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ZapisDoPolaSubiektGt StatusWPoluTekstowymUstawienia
        {
            get
            {
                return _statusWPoluTekstowymUstawienia;
            }
            set
            {
                // Uses the static object.Equals, so two nulls count as equal and a non-null value
                // is compared with its own Equals. Assigning the same instance therefore raises no
                // event.
                if (Equals(value, _statusWPoluTekstowymUstawienia)) return;
                _statusWPoluTekstowymUstawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StatusWPoluTekstowymUstawienia)));
            }
        }

        /// <summary>
        /// Backing field for the completion and packing status switch; this switch and
        /// ZapisKompletujacegoUstawienia together describe one write target.
        /// </summary>
        private bool _zapisKompletujacego;

        [DisplayName("Zapis statusu kompletacji  i pakowania")]
        [Description("Zapis informacji o statusach kompletacji i pakowania zamówienia")]
        public bool ZapisKompletujacego
        {
            get
            {
                return _zapisKompletujacego;
            }
            set
            {
                if (value == _zapisKompletujacego) return;
                _zapisKompletujacego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisKompletujacego)));
            }
        }

        /// <summary>
        /// Backs ZapisKompletujacegoUstawienia; the field name differs from the property name, so
        /// searches for one will not find the other.
        /// </summary>
        private ZapisDoPolaSubiektGt _ZapisKomplujacegoUstawienia;

        [DisplayName("Zapis statusu kompletacji  i pakowania - ustawienia")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ZapisDoPolaSubiektGt ZapisKompletujacegoUstawienia
        {
            get
            {
                return _ZapisKomplujacegoUstawienia;
            }
            set
            {
                // Same change check as the other settings setters: replacing the object with an
                // equal one notifies nobody.
                if (Equals(value, _ZapisKomplujacegoUstawienia)) return;
                _ZapisKomplujacegoUstawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisKompletujacegoUstawienia)));
            }
        }

        private bool _zapisOsobyKompletujacej;

        [DisplayName("Zapis osoby kompletującej")]
        [Description("Zapis informacji o osobie która skompletowała zamóienie")]
        public bool ZapisOsobyKompletujacej
        {
            get
            {
                return _zapisOsobyKompletujacej;
            }
            set
            {
                if (value == _zapisOsobyKompletujacej) return;
                _zapisOsobyKompletujacej = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisOsobyKompletujacej)));
            }
        }

        private ZapisDoPolaSubiektGt _zapisOsobyKompletujacejUstawienia;

        [DisplayName("Zapis osoby kompletującej - ustawienia")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ZapisDoPolaSubiektGt ZapisOsobyKompletujacejUstawienia
        {
            get
            {
                return _zapisOsobyKompletujacejUstawienia;
            }
            set
            {
                if (Equals(value, _zapisOsobyKompletujacejUstawienia)) return;
                _zapisOsobyKompletujacejUstawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisOsobyKompletujacejUstawienia)));
            }
        }

        /// <summary>
        /// Backing field for the completion-date switch; the date settings sit separately in
        /// _zapisDatySkompletowaniaUstawienia.
        /// </summary>
        private bool _zapisDatySkompletowania;

        [DisplayName("Zapis daty skompletowania")]
        [Description("Zapis daty nadania statusu skompletowania")]
        public bool ZapisDatySkompletowania
        {
            get
            {
                return _zapisDatySkompletowania;
            }
            set
            {
                if (value == _zapisDatySkompletowania) return;
                _zapisDatySkompletowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisDatySkompletowania)));
            }
        }

        private ZapisDoPolaSubiektGt _zapisDatySkompletowaniaUstawienia;

        [DisplayName("Zapis daty skompletowania - ustawienia")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ZapisDoPolaSubiektGt ZapisDatySkompletowaniaUstawienia
        {
            get
            {
                return _zapisDatySkompletowaniaUstawienia;
            }
            set
            {
                if (Equals(value, _zapisDatySkompletowaniaUstawienia)) return;
                _zapisDatySkompletowaniaUstawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisDatySkompletowaniaUstawienia)));
            }
        }

        /// <summary>
        /// Backing field for the packing-person switch, mirroring the completing-person pair above.
        /// </summary>
        private bool _zapisOsobyPakujacej;

        [DisplayName("Zapis osoby pakującej")]
        [Description("Zapis informacji o osobie która spakowała zamówienie")]
        public bool ZapisOsobyPakujacej
        {
            get
            {
                return _zapisOsobyPakujacej;
            }
            set
            {
                if (value == _zapisOsobyPakujacej) return;
                _zapisOsobyPakujacej = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisOsobyPakujacej)));
            }
        }

        private ZapisDoPolaSubiektGt _zapisOsobyPakujacejUstawienia;

        [DisplayName("Zapis osoby pakującej - ustawienia")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ZapisDoPolaSubiektGt ZapisOsobyPakujacejUstawienia
        {
            get
            {
                return _zapisOsobyPakujacejUstawienia;
            }
            set
            {
                if (Equals(value, _zapisOsobyPakujacejUstawienia)) return;
                _zapisOsobyPakujacejUstawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisOsobyPakujacejUstawienia)));
            }
        }

        /// <summary>
        /// Backing field for the packing-date switch, the last of the six switch and settings
        /// pairs.
        /// </summary>
        private bool _zapisDatySpakowania;

        [DisplayName("Zapis daty spakowania")]
        [Description("Zapis daty nadania statusu spakowania zamówienia")]
        public bool ZapisDatySpakowania
        {
            get
            {
                return _zapisDatySpakowania;
            }
            set
            {
                if (value == _zapisDatySpakowania) return;
                _zapisDatySpakowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisDatySpakowania)));
            }
        }

        private ZapisDoPolaSubiektGt _zapisDatySpakowaniaUstawienia;

        [DisplayName("Zapis daty spakowania - ustawienia")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ZapisDoPolaSubiektGt ZapisDatySpakowaniaUstawienia
        {
            get
            {
                return _zapisDatySpakowaniaUstawienia;
            }
            set
            {
                // A null here is stored and announced like any other change, because only equality
                // is checked.
                if (Equals(value, _zapisDatySpakowaniaUstawienia)) return;
                _zapisDatySpakowaniaUstawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisDatySpakowaniaUstawienia)));
            }
        }

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field, so
        /// subscribers are not written out with the settings. After deserialization the event
        /// starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Central raise point used by every setter; protected so derived types can announce their
        /// own property changes through the same event.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call makes raising safe when there are no subscribers, which is
            // the case right after construction or deserialization.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
