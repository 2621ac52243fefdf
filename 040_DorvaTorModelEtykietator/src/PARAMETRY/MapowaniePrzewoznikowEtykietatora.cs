/*
 * Holds a switch and two generations of carrier mapping lists, and resolves them into one list of
 * the newer type. GetMapowaniaStareLubNowe is the single read path: it prefers MapowaniaV2 and
 * otherwise converts Mapowania, and Znajdz and GetTekstNaMetodeEnum both build on it.
 * ZmigrujDoNowych moves old entries into MapowaniaV2 for good, and each setter raises
 * PropertyChanged only when the stored value changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using DorvaTor.ModelSTD;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    [Serializable]
    public class MapowaniePrzewoznikowEtykietatora:INotifyPropertyChanged
    {
        public MapowaniePrzewoznikowEtykietatora()
        {
            this.Mapowania = new List<COMON.MapowanieTekstuNaMetodeEnum>();
            this.MapowaniaV2 = new List<PRZEWOZNIK.COMMON.MapowaniePrzewoznika>();

        }
        private bool _Wlacz;
        public bool Wlacz
        {
            get { return _Wlacz; }
            set
            {
                if (_Wlacz == value) { return; }
                _Wlacz = value;
                OnPropertyChanged(Czesci.Wlacz);
            }
        }

        private List<COMON.MapowanieTekstuNaMetodeEnum> _Mapowania;
        public List<COMON.MapowanieTekstuNaMetodeEnum> Mapowania
        {
            get { return _Mapowania; }
            set
            {
                // List equality here is reference equality, so assigning a different list with
                // identical contents still raises PropertyChanged.
                if (Equals(_Mapowania, value)) { return; }
                _Mapowania = value;
                OnPropertyChanged(Czesci.Mapowania);
            }
        }

        private List<PRZEWOZNIK.COMMON.MapowaniePrzewoznika> _MapowaniaV2;
        public List<PRZEWOZNIK.COMMON.MapowaniePrzewoznika> MapowaniaV2
        {
            get { return _MapowaniaV2; }
            set
            {
                if (Equals(_MapowaniaV2, value)) { return; }
                _MapowaniaV2 = value;
                OnPropertyChanged(Czesci.MapowaniaV2);
            }
        }

        public List<PRZEWOZNIK.COMMON.MapowaniePrzewoznika> Znajdz(string przewoznik)
        {

            // Filters the resolved list by equality on Wartosc and returns a new list, which is
            // empty when nothing matches.
            return this.GetMapowaniaStareLubNowe().Where(x => x.Wartosc == przewoznik).ToList();
        }

        /// <summary>
        /// czy trzeba przekonwertować stare mapowania na nowe
        /// </summary>
        /// <returns></returns>
        public List<PRZEWOZNIK.COMMON.MapowaniePrzewoznika> GetMapowaniaStareLubNowe()
        {
            // A non-empty MapowaniaV2 wins outright, and old entries are then ignored even if
            // present.
            if (this.MapowaniaV2?.Any() ?? false)
            {
                // Returns the stored list itself, so a caller that edits it edits this object's
                // mappings.
                return MapowaniaV2;
            }

            //jeżeli nie mapowania nowe to konwertuj stare albo utwórz z listy
            if (this.Mapowania?.Any() ?? false)
            {
                // Builds fresh objects on every call, so two old entries give a new two-element
                // list and edits to it are not kept.
                return Mapowania.Select(x => new PRZEWOZNIK.COMMON.MapowaniePrzewoznika(x.Wartosc, x.Metoda)).ToList();
            }

            return new List<PRZEWOZNIK.COMMON.MapowaniePrzewoznika>();


        }

        [Obsolete("Przenieść się na mapowania przewoźników")]
        public List<COMON.MapowanieTekstuNaMetodeEnum> GetTekstNaMetodeEnum()
        {

            return this.GetMapowaniaStareLubNowe().Select(x => new COMON.MapowanieTekstuNaMetodeEnum(x.Wartosc, x.Metoda)).ToList();
          
        }




        public bool CzySaDoZmigrowania()
        {
            if (this.Mapowania?.Any() == null) { return false; }
            return this.Mapowania?.Any() ?? false;
        }


        public void ZmigrujDoNowych()
        {
            if (!(this.Mapowania?.Any() ?? false)) {return; }

            var zmigrowane = this.Mapowania.Select(x => new PRZEWOZNIK.COMMON.MapowaniePrzewoznika(x.Wartosc, x.Metoda)).ToList();
            // Appends rather than replaces, so entries already in MapowaniaV2 stay and come first.
            this.MapowaniaV2.AddRange(zmigrowane);
            // Clearing in place keeps the same list instance, so no PropertyChanged is raised for
            // Mapowania.
            this.Mapowania.Clear();
        }

        /// <summary>
        /// Handlers are left out of serialization, so a deserialized instance starts with no
        /// subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }

    }
}
