/*
 * Describes one purchase in an offer, with count, prices, offer identity and country, and raises
 * PropertyChanged only when a setter receives a value different from the stored one.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    [Serializable]
    public class ZakupWOfercieAllegro : INotifyPropertyChanged
    {
        public ZakupWOfercieAllegro() { }
        int _liczbaZakupionychTowarow;
        public int LiczbaZakupionychTowarow { get => _liczbaZakupionychTowarow; set { if (_liczbaZakupionychTowarow == value) { return; } _liczbaZakupionychTowarow = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaZakupionychTowarow))); } }
        double _lacznaCena;
        /// <summary>
        /// LacznaCena is stored exactly as given and is not derived from the count and unit price.
        /// Double == is exact, so 0.1 + 0.2 assigned over 0.3 counts as a change. NaN never equals
        /// itself, so assigning NaN raises the event every time.
        /// </summary>
        public double LacznaCena { get => _lacznaCena; set { if (_lacznaCena == value) { return; } _lacznaCena = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(LacznaCena))); } }

        long _idOferty;
        public long IdOferty { get => _idOferty; set { if (_idOferty == value) { return; } _idOferty = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdOferty))); } }

        string _tytulOferty;
        public string TytulOferty { get => _tytulOferty; set { if (_tytulOferty == value) { return; } _tytulOferty = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(TytulOferty))); } }

        int _kraj;
        public int IdKraju { get => _kraj; set { if (_kraj == value) { return; } _kraj = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdKraju))); } }

        double _cenaZa1;
        /// <summary>
        /// Changing the unit price does not update LacznaCena or raise any event for it.
        /// </summary>
        public double CenaPojedynczegoTowaru { get => _cenaZa1; set { if (_cenaZa1 == value) { return; } _cenaZa1 = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CenaPojedynczegoTowaru))); } }

        /// <summary>
        /// Implementacja INotifyPropertyChanged
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) { var eventHandler = PropertyChanged; if (eventHandler != null) { eventHandler(this, eventArgs); } }
    }
}
