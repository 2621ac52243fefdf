/*
 * Holds three decimal amounts, a RodzajTowaruSuus and a PrzedzialDostawySuus value, twelve boolean
 * flags, an hour string and three nested objects, each behind a setter that raises PropertyChanged
 * only on a real change. Defaults come in through ZaznaczDomyslne, which copies eight of the flags
 * from a UstawieniaUslugSuus through the same setters. Replacing a nested object raises this
 * class's event, but edits made inside a nested object raise only that object's own event.
 */
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.SUUS
{

    [System.Serializable]
    public class UslugiSuus : INotifyPropertyChanged
    {
        #region CZLONKOWIE

        /// <summary>
        /// The constructor sets nothing. Amounts start at 0, flags at false, and GodzinaRozladunku
        /// and the three nested objects start as null.
        /// </summary>
        decimal _KwotaPobrania;
        decimal _KwotaUbezpieczenia;
        decimal _KosztyDodatkowe;
        RodzajTowaruSuus _RodzajTowaru;
        bool _RyzykoDodatkoweStrajkowe;
        bool _RyzykoDodatkoweWojenne;
        bool _Oswiadczenie;
        bool _Winda;
        bool _PowiadomienieOdbiorcy;
        bool _PowiadomienieNadawcy;
        DokumentZwrotnySuus _DokumentZwrotny;
        DostawaWlasnaSuus _DostawaWlasna;
        OdbiorWlasnySuus _OdbiorWlasny;
        bool _Paleciak;
        bool _ZaladunekBoczny;
        bool _RozladunekBoczny;
        bool _RozladunekNaGodzine;
        string _GodzinaRozladunku;
        PrzedzialDostawySuus _DostawaWPrzedziale;
        bool _AwizacjaSMS;
        bool _Wniesienie;

        /// <summary>
        /// Excluded from serialization, so handlers are lost on a round trip. The nested objects
        /// are serialized along with the fields, and OdbiorWlasnySuus is marked Serializable.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region KONSTRUKTORY

        public UslugiSuus()
        {

        }
        #endregion
        #region WLASCIWOSCI

        public decimal KwotaPobrania
        {
            get { return _KwotaPobrania; }
            set
            {
                // No range check is made, so negative amounts are stored as given. Decimal
                // equality ignores scale, so setting 100.00 when 100 is stored raises nothing.
                if (_KwotaPobrania == value)
                    return;
                _KwotaPobrania = value;


                this.NotifyPropertyChanged(jq.KwotaPobrania);
            }
        }

        public decimal KwotaUbezpieczenia
        {
            get { return _KwotaUbezpieczenia; }
            set
            {
                if (_KwotaUbezpieczenia == value)
                    return;
                _KwotaUbezpieczenia = value;


                this.NotifyPropertyChanged(jq.KwotaUbezpieczenia);
            }
        }

        public decimal KosztyDodatkowe
        {
            get { return _KosztyDodatkowe; }
            set
            {
                if (_KosztyDodatkowe == value)
                    return;
                _KosztyDodatkowe = value;


                this.NotifyPropertyChanged(jq.KosztyDodatkowe);
            }
        }

        public RodzajTowaruSuus RodzajTowaru
        {
            get { return _RodzajTowaru; }
            set
            {
                // Compared with ==, so only a different value raises the event.
                if (_RodzajTowaru == value)
                    return;
                _RodzajTowaru = value;


                this.NotifyPropertyChanged(jq.RodzajTowaru);
            }
        }

        public bool RyzykoDodatkoweStrajkowe
        {
            get { return _RyzykoDodatkoweStrajkowe; }
            set
            {
                if (_RyzykoDodatkoweStrajkowe == value)
                    return;
                _RyzykoDodatkoweStrajkowe = value;


                this.NotifyPropertyChanged(jq.RyzykoDodatkoweStrajkowe);
            }
        }

        public bool RyzykoDodatkoweWojenne
        {
            get { return _RyzykoDodatkoweWojenne; }
            set
            {
                if (_RyzykoDodatkoweWojenne == value)
                    return;
                _RyzykoDodatkoweWojenne = value;


                this.NotifyPropertyChanged(jq.RyzykoDodatkoweWojenne);
            }
        }

        public bool Oswiadczenie
        {
            get { return _Oswiadczenie; }
            set
            {
                if (_Oswiadczenie == value)
                    return;
                _Oswiadczenie = value;


                this.NotifyPropertyChanged(jq.Oswiadczenie);
            }
        }

        public bool Winda
        {
            get { return _Winda; }
            set
            {
                if (_Winda == value)
                    return;
                _Winda = value;


                this.NotifyPropertyChanged(jq.Winda);
            }
        }


        public bool PowiadomienieOdbiorcy
        {
            get { return _PowiadomienieOdbiorcy; }
            set
            {
                if (_PowiadomienieOdbiorcy == value)
                    return;
                _PowiadomienieOdbiorcy = value;


                this.NotifyPropertyChanged(jq.PowiadomienieOdbiorcy);
            }
        }

        public bool PowiadomienieNadawcy
        {
            get { return _PowiadomienieNadawcy; }
            set
            {
                if (_PowiadomienieNadawcy == value)
                    return;
                _PowiadomienieNadawcy = value;


                this.NotifyPropertyChanged(jq.PowiadomienieNadawcy);
            }
        }


        public DokumentZwrotnySuus DokumentZwrotny
        {
            get { return _DokumentZwrotny; }
            set
            {
                // object.Equals accepts null on either side and then defers to the type's Equals.
                // Whether a replacement with equal contents raises the event therefore depends on
                // DokumentZwrotnySuus.
                if (object.Equals(_DokumentZwrotny, value))
                    return;
                _DokumentZwrotny = value;


                this.NotifyPropertyChanged(jq.DokumentZwrotny);
            }
        }

        public DostawaWlasnaSuus DostawaWlasna
        {
            get { return _DostawaWlasna; }
            set
            {
                if (object.Equals(_DostawaWlasna, value))
                    return;
                _DostawaWlasna = value;


                this.NotifyPropertyChanged(jq.DostawaWlasna);
            }
        }


        public OdbiorWlasnySuus OdbiorWlasny
        {
            get { return _OdbiorWlasny; }
            set
            {
                // OdbiorWlasnySuus has no Equals override, so this compares references. A new
                // instance with identical contents still counts as a change and raises the event.
                if (object.Equals(_OdbiorWlasny, value))
                    return;
                _OdbiorWlasny = value;


                this.NotifyPropertyChanged(jq.OdbiorWlasny);
            }
        }


        public bool Paleciak
        {
            get { return _Paleciak; }
            set
            {
                if (_Paleciak == value)
                    return;
                _Paleciak = value;


                this.NotifyPropertyChanged(jq.Paleciak);
            }
        }


        public bool ZaladunekBoczny
        {
            get { return _ZaladunekBoczny; }
            set
            {
                if (_ZaladunekBoczny == value)
                    return;
                _ZaladunekBoczny = value;


                this.NotifyPropertyChanged(jq.ZaladunekBoczny);
            }
        }

        public bool RozladunekBoczny
        {
            get { return _RozladunekBoczny; }
            set
            {
                if (_RozladunekBoczny == value)
                    return;
                _RozladunekBoczny = value;


                this.NotifyPropertyChanged(jq.RozladunekBoczny);
            }
        }

        public bool RozladunekNaGodzine
        {
            get { return _RozladunekNaGodzine; }
            set
            {
                if (_RozladunekNaGodzine == value)
                    return;
                _RozladunekNaGodzine = value;


                this.NotifyPropertyChanged(jq.RozladunekNaGodzine);
            }
        }

        public string GodzinaRozladunku
        {
            get { return _GodzinaRozladunku; }
            set
            {
                // The string is stored as given, with no format check. This setter does not touch
                // RozladunekNaGodzine, so the flag and the hour have to be kept in step by the
                // caller.
                if (string.Equals(_GodzinaRozladunku, value, System.StringComparison.Ordinal))
                    return;
                _GodzinaRozladunku = value;


                this.NotifyPropertyChanged(jq.GodzinaRozladunku);
            }
        }


        public PrzedzialDostawySuus DostawaWPrzedziale
        {
            get { return _DostawaWPrzedziale; }
            set
            {
                // Compared with ==, so assigning the stored value again is silent.
                if (_DostawaWPrzedziale == value)
                    return;
                _DostawaWPrzedziale = value;


                this.NotifyPropertyChanged(jq.DostawaWPrzedziale);
            }
        }

        public bool AwizacjaSMS
        {
            get { return _AwizacjaSMS; }
            set
            {
                if (_AwizacjaSMS == value)
                    return;
                _AwizacjaSMS = value;


                this.NotifyPropertyChanged(jq.AwizacjaSMS);
            }
        }

        public bool Wniesienie
        {
            get { return _Wniesienie; }
            set
            {
                if (_Wniesienie == value)
                    return;
                _Wniesienie = value;


                this.NotifyPropertyChanged(jq.Wniesienie);
            }
        }

        #endregion
        #region METODY


        /// <summary>
        /// Copies eight flags from the settings through the property setters, so PropertyChanged
        /// fires only for flags that actually differ. Both risk flags, Oswiadczenie,
        /// RozladunekNaGodzine, the amounts, RodzajTowaru, GodzinaRozladunku, DostawaWPrzedziale
        /// and the nested objects keep their current values. A null argument throws
        /// NullReferenceException on the first read, before any flag changes.
        /// </summary>
        public void ZaznaczDomyslne(UstawieniaUslugSuus ustawienia)
        {
            AwizacjaSMS = ustawienia.AwizacjaSMS;
            PowiadomienieNadawcy = ustawienia.PowiadomienieNadawcy;
            PowiadomienieOdbiorcy = ustawienia.PowiadomienieOdbiorcy;
            Paleciak = ustawienia.Paleciak;
            RozladunekBoczny = ustawienia.RozladunekBoczny;
            ZaladunekBoczny = ustawienia.ZaladunekBoczny;
            Winda = ustawienia.Winda;
            Wniesienie = ustawienia.Wniesienie;
        }
        #endregion

        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy means a handler removed on another thread after the null check cannot
            // turn the call into a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
