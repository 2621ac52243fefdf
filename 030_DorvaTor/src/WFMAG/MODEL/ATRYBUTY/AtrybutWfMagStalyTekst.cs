/*
 * A fixed-text attribute: the constructor marks it as text in both the shared and the
 * WfMag-specific kind enums, and its display name is a constant.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.WFMAG.MODEL.ATRYBUTY.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.WFMAG.MODEL.ATRYBUTY
{
    /// <summary>
    /// Atrybut - Stały tekst
    /// </summary>
    [Serializable]
    public class AtrybutWfMagStalyTekst : AtrybutWfMagBase, INotifyPropertyChanged
    {
        public AtrybutWfMagStalyTekst()
        {
            Rodzaj = RodzajAtrybutu.Tekst;
            RodzajWfMag = RodzajAtrybutuWfMag.StalyTekst;
        }

        /// <summary>
        /// Every instance returns this same label whatever it holds, so a list of names shows each
        /// fixed-text attribute as this one word.
        /// </summary>
        public override string GetNazwa()
        {
            return "Tekst";
        }

        #region "INotifyPropertyChanged"

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
