/*
 * A serializable real-number attribute of a Subiekt nexo document. Rodzaj is always
 * LiczbaRzeczywista. Unlike the text and integer attributes, RodzajNexo defaults to
 * LiczbaRzeczywista, and the name comes from RodzajNexo's description.
 */
namespace DorvaTor.Model.SubiektNexo.ATRYBUTY
{
    using System;
    using System.ComponentModel;
    using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
    using DorvaTor.ModelSTD.ROZSZEZENIA;
    using ENUMS;

    [Serializable]
    public class RzeczywistyAtrybutSubiektNexo : AtrybutSubiektNexoBase, INotifyPropertyChanged
    {
        public RzeczywistyAtrybutSubiektNexo()
        {
            Rodzaj = RodzajAtrybutu.LiczbaRzeczywista;
            RodzajNexo = RodzajAtrybutuSubiektNexo.LiczbaRzeczywista;
        }

        public RzeczywistyAtrybutSubiektNexo(RodzajAtrybutuSubiektNexo rodzajNexo)
        {
            Rodzaj = RodzajAtrybutu.LiczbaRzeczywista;
            RodzajNexo = rodzajNexo;
        }

        public override string GetNazwa()
        {
            return RodzajNexo.GetOpisAlboWartosc();
        }

        #region INotifyPropertyChanged

        /// <summary>
        /// Handlers are kept out of serialization, so serializing the attribute does not try to
        /// serialize its subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
