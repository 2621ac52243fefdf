using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY
{
    /// <summary>
    /// PropertyChanged handlers are kept out of serialization, so a deserialized instance starts
    /// with no subscribers.
    /// </summary>
    [Serializable]
    public class ProstyAtrybutSubiektGt : AtrybutSubiektGtBase, INotifyPropertyChanged
    {

        #region "KONSTRUKTORY"

        public ProstyAtrybutSubiektGt()
        {
            Rodzaj = RodzajAtrybutu.Tekst;
            RodzajGt = RodzajAtrybutuSubiektGt.NumerDokumentu;
        }

        /// <summary>
        /// Rodzaj stays Tekst whatever is passed. Only RodzajGt, and with it the name,
        /// follows the argument.
        /// </summary>
        public ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt rodzajGt)
        {
            Rodzaj = RodzajAtrybutu.Tekst;
            RodzajGt = rodzajGt;
        }

        #endregion

        #region "METODY PUBLICZNE"

        /// <summary>
        /// The name depends on RodzajGt alone, so instances with the same RodzajGt show the
        /// same name.
        /// </summary>
        public override string GetNazwa()
        {
            return RodzajGt.GetOpisAlboWartosc();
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
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion

    }
}
