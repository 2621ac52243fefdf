using System;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES.ENUMS;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES
{
    /// <summary>
    /// Klasa przedstawiajca paczki do wysylki
    /// </summary>
    [Serializable]
    public class PaczkaEurohermes:INotifyPropertyChanged
    {
        #region pola
        private TypPaczkiEurohermes _typ;
        private decimal _waga;
        private int _dlugosc;
        private int _szerokosc;
        private int _wysokosc;
        /// <summary>
        /// Starts at 0, which the setter treats as the current value, so assigning 0 to a new
        /// parcel raises no event.
        /// </summary>
        private long _idHistorii = 0;
        #endregion

        /// <summary>
        /// Domyslny konstruktor klasy
        /// </summary>
        public PaczkaEurohermes()
        { }
        /// <summary>
        /// Okresla typ paczki, czy jest to paczka lotnicza, czy tez koperta lotnicza. Na dzien dzisiejszy dla firmy dorvator wartosc ta ustawiana jest na PAKIET
        /// </summary>
        public TypPaczkiEurohermes Typ
        {
            get
            {
                return this._typ;
            }
            set
            {
                if (_typ == value)
                    return;
                this._typ = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowEurohermes.Typ.ToString()));
            }
        }
        /// <summary>
        /// <para>Okresla wage paczki, MAKSYMALNIE do 31 kg, parametr obowiazkowy</para>
        /// </summary>
        public decimal Waga
        {
            get
            {
                return this._waga;
            }
            set
            {
                // decimal.Equals compares by value, not scale: changing 2.5 to 2.50 counts as no
                // change and raises nothing.
                if (decimal.Equals(_waga, value))
                    return;

                // Any value is stored, zero and negatives included; the 31 kg limit in the summary
                // is not checked in this class.
                this._waga = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowEurohermes.Waga.ToString()));
            }
        }
        /// <summary>
        /// dlugosc z opakowaniem paczki,  In cm with a maximum of 370 cm
        /// </summary>
        public int Dlugosc
        {
            get
            {
                return this._dlugosc;
            }
            set
            {
                if (_dlugosc == value)
                    return;
                // As with Waga, the 370 cm limit is not enforced here; Szerokosc and Wysokosc
                // follow the same rule.
                this._dlugosc = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowEurohermes.Dlugosc.ToString()));
            }
        }

        /// <summary>
        /// szeroksoc z opakowaniem paczki,  In cm with a maximum of 370 cm
        /// </summary>
        public int Szerokosc
        {
            get
            {
                return this._szerokosc;
            }
            set
            {
                if (_szerokosc == value)
                    return;
                this._szerokosc = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowEurohermes.Szerokosc.ToString()));
            }
        }

        /// <summary>
        /// wysokosc z opakowaniem paczki,  In cm with a maximum of 370 cm
        /// </summary>
        public int Wysokosc
        {
            get
            {
                return this._wysokosc;
            }
            set
            {
                if (_wysokosc == value)
                    return;
                this._wysokosc = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowEurohermes.Wysokosc.ToString()));
            }
        }

        /// <summary>
        /// Numer przewaznika mozna tu wrzucic. Aktualnie numer historii.
        /// </summary>
        public long IdHistorii
        {
            get
            {
                return this._idHistorii;
            }
            set
            {
                if (_idHistorii == value)
                    return;
                this._idHistorii = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(NazwyParametrowEurohermes.IdHistorii.ToString()));
            }
        }
        
        /// <summary>
        /// Subscribers are not serialized with the parcel. After deserialization the event has no
        /// handlers until screens subscribe again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Po prostu taki trick do obslugi aktualizacji pol w oborze interfejsu INotifyPropertyChanged (nie koniecznie tylko UI valrelio sie czesto uwaza).
        /// </summary>
        /// <param name="eventArgs"></param>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against the last handler being removed between the null check
            // and the call.
            PropertyChangedEventHandler handler = this.PropertyChanged;

            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
