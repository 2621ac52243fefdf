/*
 * A serializable text-kind attribute of a Subiekt nexo document. Rodzaj is always Tekst,
 * RodzajNexo is NumerDokumentu unless the constructor is given another value, and the name comes
 * from RodzajNexo's description.
 */
namespace DorvaTor.Model.SubiektNexo.ATRYBUTY
{
    using System;
    using System.ComponentModel;
    using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
    using DorvaTor.ModelSTD.ROZSZEZENIA;
    using ENUMS;

    [Serializable]
    public class ProstyAtrybutSubiektNexo : AtrybutSubiektNexoBase, INotifyPropertyChanged
    {
        public ProstyAtrybutSubiektNexo()
        {
            Rodzaj = RodzajAtrybutu.Tekst;
            RodzajNexo = RodzajAtrybutuSubiektNexo.NumerDokumentu;
        }

        public ProstyAtrybutSubiektNexo(RodzajAtrybutuSubiektNexo rodzajNexo)
        {
            Rodzaj = RodzajAtrybutu.Tekst;
            RodzajNexo = rodzajNexo;
        }

        public override string GetNazwa()
        {
            return RodzajNexo.GetOpisAlboWartosc();
        }

        #region INotifyPropertyChanged

        /// <summary>
        /// Handlers are left out of serialization, so subscribers are not serialized with the
        /// attribute.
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
