/*
 * A serializable integer-kind attribute of a Subiekt nexo document. Rodzaj is always
 * LiczbaCalkowita, RodzajNexo is NumerDokumentu unless the constructor is given another value, and
 * the display name is taken from RodzajNexo's description.
 */
namespace DorvaTor.Model.SubiektNexo.ATRYBUTY
{
    using System;
    using System.ComponentModel;
    using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
    using DorvaTor.ModelSTD.ROZSZEZENIA;
    using ENUMS;

    [Serializable]
    public class CalkowityAtrybutSubiektNexo : AtrybutSubiektNexoBase, INotifyPropertyChanged
    {
        public CalkowityAtrybutSubiektNexo()
        {
            Rodzaj = RodzajAtrybutu.LiczbaCalkowita;
            RodzajNexo = RodzajAtrybutuSubiektNexo.NumerDokumentu;
        }

        public CalkowityAtrybutSubiektNexo(RodzajAtrybutuSubiektNexo rodzajNexo)
        {
            Rodzaj = RodzajAtrybutu.LiczbaCalkowita;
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
            // Copying to a local first means a handler removed between the null check and the call
            // cannot cause a null reference.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
