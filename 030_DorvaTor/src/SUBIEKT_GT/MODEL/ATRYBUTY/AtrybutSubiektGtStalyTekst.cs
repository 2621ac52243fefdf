using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY
{
    /// <summary>
    /// Atrybut - Stały tekst
    /// </summary>
    [Serializable]
    public class AtrybutSubiektGtStalyTekst : AtrybutSubiektGtBase, INotifyPropertyChanged
    {
        public AtrybutSubiektGtStalyTekst()
        {
            // Fixed to the text kind and the fixed-text Subiekt GT kind; nothing in this class
            // changes them later.
            Rodzaj = RodzajAtrybutu.Tekst;
            RodzajGt = RodzajAtrybutuSubiektGt.StalyTekst;
        }

        public override string GetNazwa()
        {
            // Always the same label, whatever the attribute holds.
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
