/*
 * Holds fifty string values in five groups of ten (Tekst, Liczba, Kwota, Slownik and
 * SlownikWartosc), each exposed as a property that raises PropertyChanged only when its stored
 * string actually changes. Every setter takes the same path: an ordinal comparison with the
 * current field, an early return on equality, the assignment, then a call to NotifyPropertyChanged
 * with an event-args object taken from PolaWlasneSubiektGtNazwyWlascosci.
 * PobierzZawartoscPolaPoNazwie reads forty of these properties by a "pwd_"-prefixed name string,
 * so callers can fetch a value without naming the property in code. Instances can be serialized,
 * but their event subscribers are not. All values start as null, and no call order is required.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Marked [Serializable] so formatter-based serialization can copy all fifty string fields; the
    /// event is excluded separately below. INotifyPropertyChanged lets bound views or other
    /// listeners react to each property change on its own.
    /// </summary>
    [Serializable]
    public class PolaWlasneSubiektGt : INotifyPropertyChanged
    {
        /// <summary>
        /// _p01 through _p10 back Tekst01 through Tekst10. The field letter does not match the
        /// property name, so an edit to one Tekst property must touch the matching _pNN field. All
        /// fields stay null until set, and null is a valid stored value.
        /// </summary>
        private string _p01;
        private string _p02;
        private string _p03;
        private string _p04;
        private string _p05;
        private string _p06;
        private string _p07;
        private string _p08;
        private string _p09;
        private string _p10;
        /// <summary>
        /// _l01 through _l10 back Liczba01 through Liczba10. They are plain strings: nothing in
        /// this class parses or validates them, so any text, including an empty string or null, is
        /// accepted and returned unchanged.
        /// </summary>
        private string _l01;
        private string _l02;
        private string _l03;
        private string _l04;
        private string _l05;
        private string _l06;
        private string _l07;
        private string _l08;
        private string _l09;
        private string _l10;
        /// <summary>
        /// _k01 through _k10 back Kwota01 through Kwota10. They are also raw strings, with no
        /// numeric conversion, rounding or culture handling here.
        /// </summary>
        private string _k01;
        private string _k02;
        private string _k03;
        private string _k04;
        private string _k05;
        private string _k06;
        private string _k07;
        private string _k08;
        private string _k09;
        private string _k10;

        /// <summary>
        /// _s01 through _s10 back Slownik01 through Slownik10, which are the values the lookup
        /// returns for the "pwd_FkNN" names.
        /// </summary>
        private string _s01;
        private string _s02;
        private string _s03;
        private string _s04;
        private string _s05;
        private string _s06;
        private string _s07;
        private string _s08;
        private string _s09;
        private string _s10;
        /// <summary>
        /// _s01wartosc through _s10wartosc back the SlownikNNWartosc properties. They are
        /// independent of _s01 to _s10: setting SlownikNN does not change SlownikNNWartosc, or the
        /// reverse. PobierzZawartoscPolaPoNazwie never returns them, so callers must set and read
        /// both members of a pair themselves.
        /// </summary>
        private string _s01wartosc;
        private string _s02wartosc;
        private string _s03wartosc;
        private string _s04wartosc;
        private string _s05wartosc;
        private string _s06wartosc;
        private string _s07wartosc;
        private string _s08wartosc;
        private string _s09wartosc;
        private string _s10wartosc;
        /// <summary>
        /// The field: target applies NonSerialized to the compiler-generated delegate field behind
        /// the event. Serializing an instance therefore does not try to serialize its subscribers.
        /// After deserialization the event has no handlers until listeners subscribe again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Leaves all fifty fields null. Serializers such as XmlSerializer need a public
        /// parameterless constructor to create the object before they assign its properties. Those
        /// assignments go through the setters like any other.
        /// </summary>
        public PolaWlasneSubiektGt()
        {

        }

        /// <summary>
        /// Every property below follows this pattern. When adding one, keep the equality guard and
        /// pass the matching event-args entry, so listeners receive the correct property name.
        /// </summary>
        public string Tekst01
        {
            get { return _p01; }
            set
            {
                // Ordinal comparison treats two nulls as equal and compares character by
                // character, with no culture or case folding, so setting the same value again
                // raises no event. Example: if the current value is null, setting "" raises the
                // event because "" is not equal to null. If the current value is "Abc", setting
                // "abc" also raises it because the case differs.
                if (string.Equals(_p01, value, StringComparison.Ordinal)) return;

                _p01 = value;
                // The event is raised only after the field is assigned, so a handler that reads
                // Tekst01 sees the new value.
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Tekst01);
            }
        }

        public string Tekst02
        {
            get { return _p02; }
            set
            {
                if (string.Equals(_p02, value, StringComparison.Ordinal)) return;

                _p02 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Tekst02);
            }
        }

        public string Tekst03
        {
            get { return _p03; }
            set
            {
                if (string.Equals(_p03, value, StringComparison.Ordinal)) return;

                _p03 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Tekst03);
            }
        }

        public string Tekst04
        {
            get { return _p04; }
            set
            {
                if (string.Equals(_p04, value, StringComparison.Ordinal)) return;

                _p04 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Tekst04);
            }
        }

        public string Tekst05
        {
            get { return _p05; }
            set
            {
                if (string.Equals(_p05, value, StringComparison.Ordinal)) return;

                _p05 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Tekst05);
            }
        }

        public string Tekst06
        {
            get { return _p06; }
            set
            {
                if (string.Equals(_p06, value, StringComparison.Ordinal)) return;

                _p06 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Tekst06);
            }
        }

        public string Tekst07
        {
            get { return _p07; }
            set
            {
                if (string.Equals(_p07, value, StringComparison.Ordinal)) return;

                _p07 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Tekst07);
            }
        }

        public string Tekst08
        {
            get { return _p08; }
            set
            {
                if (string.Equals(_p08, value, StringComparison.Ordinal)) return;

                _p08 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Tekst08);
            }
        }

        public string Tekst09
        {
            get { return _p09; }
            set
            {
                if (string.Equals(_p09, value, StringComparison.Ordinal)) return;

                _p09 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Tekst09);
            }
        }

        public string Tekst10
        {
            get { return _p10; }
            set
            {
                if (string.Equals(_p10, value, StringComparison.Ordinal)) return;

                _p10 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Tekst10);
            }
        }

        /// <summary>
        /// Slownik01 follows the same guard, assign and notify path. It is the value
        /// PobierzZawartoscPolaPoNazwie returns for "pwd_Fk01".
        /// </summary>
        public string Slownik01
        {
            get { return _s01; }
            set
            {
                if (string.Equals(_s01, value, StringComparison.Ordinal)) return;

                _s01 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik01);
            }
        }

        public string Slownik02
        {
            get { return _s02; }
            set
            {
                if (string.Equals(_s02, value, StringComparison.Ordinal)) return;

                _s02 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik02);
            }
        }

        public string Slownik03
        {
            get { return _s03; }
            set
            {
                if (string.Equals(_s03, value, StringComparison.Ordinal)) return;

                _s03 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik03);
            }
        }

        public string Slownik04
        {
            get { return _s04; }
            set
            {
                if (string.Equals(_s04, value, StringComparison.Ordinal)) return;

                _s04 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik04);
            }
        }

        public string Slownik05
        {
            get { return _s05; }
            set
            {
                if (string.Equals(_s05, value, StringComparison.Ordinal)) return;

                _s05 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik05);
            }
        }

        public string Slownik06
        {
            get { return _s06; }
            set
            {
                if (string.Equals(_s06, value, StringComparison.Ordinal)) return;

                _s06 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik06);
            }
        }

        public string Slownik07
        {
            get { return _s07; }
            set
            {
                if (string.Equals(_s07, value, StringComparison.Ordinal)) return;

                _s07 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik07);
            }
        }

        public string Slownik08
        {
            get { return _s08; }
            set
            {
                if (string.Equals(_s08, value, StringComparison.Ordinal)) return;

                _s08 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik08);
            }
        }

        public string Slownik09
        {
            get { return _s09; }
            set
            {
                if (string.Equals(_s09, value, StringComparison.Ordinal)) return;

                _s09 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik09);
            }
        }

        public string Slownik10
        {
            get { return _s10; }
            set
            {
                if (string.Equals(_s10, value, StringComparison.Ordinal)) return;

                _s10 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik10);
            }
        }

        /// <summary>
        /// Slownik01Wartosc is announced under its own event-args entry, separate from Slownik01. A
        /// listener that filters on one of these names is not told about changes to the other.
        /// </summary>
        public string Slownik01Wartosc
        {
            get { return _s01wartosc; }
            set
            {
                if (string.Equals(_s01wartosc, value, StringComparison.Ordinal)) return;

                _s01wartosc = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik01Wartosc);
            }
        }

        public string Slownik02Wartosc
        {
            get { return _s02wartosc; }
            set
            {
                if (string.Equals(_s02wartosc, value, StringComparison.Ordinal)) return;

                _s02wartosc = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik02Wartosc);
            }
        }

        public string Slownik03Wartosc
        {
            get { return _s03wartosc; }
            set
            {
                if (string.Equals(_s03wartosc, value, StringComparison.Ordinal)) return;

                _s03wartosc = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik03Wartosc);
            }
        }

        public string Slownik04Wartosc
        {
            get { return _s04wartosc; }
            set
            {
                if (string.Equals(_s04wartosc, value, StringComparison.Ordinal)) return;

                _s04wartosc = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik04Wartosc);
            }
        }

        public string Slownik05Wartosc
        {
            get { return _s05wartosc; }
            set
            {
                if (string.Equals(_s05wartosc, value, StringComparison.Ordinal)) return;

                _s05wartosc = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik05Wartosc);
            }
        }

        public string Slownik06Wartosc
        {
            get { return _s06wartosc; }
            set
            {
                if (string.Equals(_s06wartosc, value, StringComparison.Ordinal)) return;

                _s06wartosc = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik06Wartosc);
            }
        }

        public string Slownik07Wartosc
        {
            get { return _s07wartosc; }
            set
            {
                if (string.Equals(_s07wartosc, value, StringComparison.Ordinal)) return;

                _s07wartosc = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik07Wartosc);
            }
        }

        public string Slownik08Wartosc
        {
            get { return _s08wartosc; }
            set
            {
                if (string.Equals(_s08wartosc, value, StringComparison.Ordinal)) return;

                _s08wartosc = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik08Wartosc);
            }
        }

        public string Slownik09Wartosc
        {
            get { return _s09wartosc; }
            set
            {
                if (string.Equals(_s09wartosc, value, StringComparison.Ordinal)) return;

                _s09wartosc = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik09Wartosc);
            }
        }

        public string Slownik10Wartosc
        {
            get { return _s10wartosc; }
            set
            {
                if (string.Equals(_s10wartosc, value, StringComparison.Ordinal)) return;

                _s10wartosc = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Slownik10Wartosc);
            }
        }

        /// <summary>
        /// The Liczba properties copy the Tekst pattern exactly. Values are compared as text, so
        /// replacing "1" with "1.0" counts as a change and raises the event.
        /// </summary>
        public string Liczba01
        {
            get { return _l01; }
            set
            {
                if (string.Equals(_l01, value, StringComparison.Ordinal)) return;

                _l01 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Liczba01);
            }
        }

        public string Liczba02
        {
            get { return _l02; }
            set
            {
                if (string.Equals(_l02, value, StringComparison.Ordinal)) return;

                _l02 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Liczba02);
            }
        }

        public string Liczba03
        {
            get { return _l03; }
            set
            {
                if (string.Equals(_l03, value, StringComparison.Ordinal)) return;

                _l03 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Liczba03);
            }
        }

        public string Liczba04
        {
            get { return _l04; }
            set
            {
                if (string.Equals(_l04, value, StringComparison.Ordinal)) return;

                _l04 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Liczba04);
            }
        }

        public string Liczba05
        {
            get { return _l05; }
            set
            {
                if (string.Equals(_l05, value, StringComparison.Ordinal)) return;

                _l05 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Liczba05);
            }
        }

        public string Liczba06
        {
            get { return _l06; }
            set
            {
                if (string.Equals(_l06, value, StringComparison.Ordinal)) return;

                _l06 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Liczba06);
            }
        }

        public string Liczba07
        {
            get { return _l07; }
            set
            {
                if (string.Equals(_l07, value, StringComparison.Ordinal)) return;

                _l07 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Liczba07);
            }
        }

        public string Liczba08
        {
            get { return _l08; }
            set
            {
                if (string.Equals(_l08, value, StringComparison.Ordinal)) return;

                _l08 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Liczba08);
            }
        }

        public string Liczba09
        {
            get { return _l09; }
            set
            {
                if (string.Equals(_l09, value, StringComparison.Ordinal)) return;

                _l09 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Liczba09);
            }
        }

        public string Liczba10
        {
            get { return _l10; }
            set
            {
                if (string.Equals(_l10, value, StringComparison.Ordinal)) return;

                _l10 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Liczba10);
            }
        }

        /// <summary>
        /// The Kwota properties behave the same way: comparison is by string content, not by
        /// amount. For example, "10,00" replacing "10" raises PropertyChanged even if a caller
        /// would treat both as the same sum.
        /// </summary>
        public string Kwota01
        {
            get { return _k01; }
            set
            {
                if (string.Equals(_k01, value, StringComparison.Ordinal)) return;

                _k01 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Kwota01);
            }
        }

        public string Kwota02
        {
            get { return _k02; }
            set
            {
                if (string.Equals(_k02, value, StringComparison.Ordinal)) return;

                _k02 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Kwota02);
            }
        }

        public string Kwota03
        {
            get { return _k03; }
            set
            {
                if (string.Equals(_k03, value, StringComparison.Ordinal)) return;

                _k03 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Kwota03);
            }
        }

        public string Kwota04
        {
            get { return _k04; }
            set
            {
                if (string.Equals(_k04, value, StringComparison.Ordinal)) return;

                _k04 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Kwota04);
            }
        }

        public string Kwota05
        {
            get { return _k05; }
            set
            {
                if (string.Equals(_k05, value, StringComparison.Ordinal)) return;

                _k05 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Kwota05);
            }
        }

        public string Kwota06
        {
            get { return _k06; }
            set
            {
                if (string.Equals(_k06, value, StringComparison.Ordinal)) return;

                _k06 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Kwota06);
            }
        }

        public string Kwota07
        {
            get { return _k07; }
            set
            {
                if (string.Equals(_k07, value, StringComparison.Ordinal)) return;

                _k07 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Kwota07);
            }
        }

        public string Kwota08
        {
            get { return _k08; }
            set
            {
                if (string.Equals(_k08, value, StringComparison.Ordinal)) return;

                _k08 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Kwota08);
            }
        }

        public string Kwota09
        {
            get { return _k09; }
            set
            {
                if (string.Equals(_k09, value, StringComparison.Ordinal)) return;

                _k09 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Kwota09);
            }
        }

        public string Kwota10
        {
            get { return _k10; }
            set
            {
                if (string.Equals(_k10, value, StringComparison.Ordinal)) return;

                _k10 = value;
                NotifyPropertyChanged(PolaWlasneSubiektGtNazwyWlascosci.Kwota10);
            }
        }

        /// <summary>
        /// Maps a name string to one of forty properties by checking each literal in turn and
        /// returning the first match. The == operator on strings is ordinal and case-sensitive.
        /// Example: "pwd_Kwota03" falls through the Tekst, Fk and Liczba checks and returns
        /// Kwota03, while "pwd_kwota03" matches nothing and returns "". Reading through the
        /// property getters means the result is whatever was last set, which may be null.
        /// </summary>
        public string PobierzZawartoscPolaPoNazwie(string nazwaKolumnyWBazieSubiekta)
        {
            // Tekst group: "pwd_Tekst01" to "pwd_Tekst10" map one-to-one onto Tekst01 to Tekst10.
            if (nazwaKolumnyWBazieSubiekta == "pwd_Tekst01") return Tekst01;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Tekst02") return Tekst02;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Tekst03") return Tekst03;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Tekst04") return Tekst04;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Tekst05") return Tekst05;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Tekst06") return Tekst06;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Tekst07") return Tekst07;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Tekst08") return Tekst08;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Tekst09") return Tekst09;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Tekst10") return Tekst10;

            // The "pwd_FkNN" names map to SlownikNN, never to SlownikNNWartosc, so the Wartosc
            // half of each pair cannot be read through this method.
            if (nazwaKolumnyWBazieSubiekta == "pwd_Fk01") return Slownik01;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Fk02") return Slownik02;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Fk03") return Slownik03;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Fk04") return Slownik04;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Fk05") return Slownik05;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Fk06") return Slownik06;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Fk07") return Slownik07;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Fk08") return Slownik08;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Fk09") return Slownik09;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Fk10") return Slownik10;

            // Liczba group, using the same one-to-one numbering as the groups above.
            if (nazwaKolumnyWBazieSubiekta == "pwd_Liczba01") return Liczba01;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Liczba02") return Liczba02;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Liczba03") return Liczba03;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Liczba04") return Liczba04;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Liczba05") return Liczba05;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Liczba06") return Liczba06;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Liczba07") return Liczba07;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Liczba08") return Liczba08;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Liczba09") return Liczba09;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Liczba10") return Liczba10;

            // Kwota group, the last of the four. Any new name must be added above the final
            // return, because code after it is never reached.
            if (nazwaKolumnyWBazieSubiekta == "pwd_Kwota01") return Kwota01;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Kwota02") return Kwota02;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Kwota03") return Kwota03;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Kwota04") return Kwota04;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Kwota05") return Kwota05;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Kwota06") return Kwota06;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Kwota07") return Kwota07;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Kwota08") return Kwota08;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Kwota09") return Kwota09;
            if (nazwaKolumnyWBazieSubiekta == "pwd_Kwota10") return Kwota10;
            // Any other string, including null or an empty string, yields an empty string rather
            // than null or an exception. An empty result is therefore ambiguous: it can mean an
            // unknown name or a matched property that holds "". A matched property that was never
            // set returns null instead.
            return "";
        }

        /// <summary>
        /// Protected so derived classes can raise the event too. It takes a ready
        /// PropertyChangedEventArgs instead of a name, so the setters pass objects from
        /// PolaWlasneSubiektGtNazwyWlascosci rather than building new args here.
        /// </summary>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means that if a listener unsubscribes on
            // another thread between the null check and the call, the invocation cannot hit a null
            // reference.
            var handler = PropertyChanged;
            // Handlers run synchronously on the setter's thread, in subscription order. An
            // exception thrown by a handler propagates out of the setter after the field has
            // already been changed, so the new value stays stored.
            handler?.Invoke(this, eventArgs);
        }
    }
}
