/*
 * Describes a real-number attribute for the WfMag model. Each constructor sets the general kind to
 * RodzajAtrybutu.LiczbaRzeczywista, the parameterless one also uses LiczbaRzeczywista as the WfMag
 * kind, and GetNazwa derives the displayed name from that WfMag kind.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.WFMAG.MODEL.ATRYBUTY.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.WFMAG.MODEL.ATRYBUTY
{
    [Serializable]
    public class RzeczywistyAtrybutWfMag : AtrybutWfMagBase, INotifyPropertyChanged
    {

        #region "KONSTRUKTORY"

        public RzeczywistyAtrybutWfMag()
        {
            Rodzaj = RodzajAtrybutu.LiczbaRzeczywista;
            RodzajWfMag = RodzajAtrybutuWfMag.LiczbaRzeczywista;
        }

        /// <summary>
        /// Only the WfMag kind is taken from the argument; the general kind is set exactly as in
        /// the parameterless constructor.
        /// </summary>
        public RzeczywistyAtrybutWfMag(RodzajAtrybutuWfMag rodzajWfMag)
        {
            Rodzaj = RodzajAtrybutu.LiczbaRzeczywista;
            RodzajWfMag = rodzajWfMag;
        }

        #endregion

        #region "METODY PUBLICZNE"

        public override string GetNazwa()
        {
            return RodzajWfMag.GetOpisAlboWartosc();
        }

        #endregion

        #region "EVENTS"

        /// <summary>
        /// Zmieniono coś w obiekcie.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Meotda wywołująca event o zmianie.
        /// </summary>
        /// <param name="eventArgs"></param>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // If no handlers are attached, nothing is raised.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion

    }
}
