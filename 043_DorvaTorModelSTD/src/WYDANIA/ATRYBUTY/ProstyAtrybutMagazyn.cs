/*
 * A text-typed warehouse document attribute whose display name comes from its RodzajMagazyn value
 * via GetOpisAlboWartosc; event subscribers are kept out of serialization.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.ModelSTD.WYDANIA.ATRYBUTY
{
    [Serializable]
    public class ProstyAtrybutMagazyn : AtrybutDokumentuMagazynowegoBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Without an argument the kind defaults to NumerDokumentuExt; the other constructor lets
        /// the caller pick it, and both fix Rodzaj to Tekst.
        /// </summary>
        public ProstyAtrybutMagazyn()
        {
            Rodzaj = RodzajAtrybutu.Tekst;
            RodzajMagazyn = RodzajAtrybutuMagazyn.NumerDokumentuExt;
        }

        public ProstyAtrybutMagazyn(RodzajAtrybutuMagazyn rodzajGt)
        {
            Rodzaj = RodzajAtrybutu.Tekst;
            RodzajMagazyn = rodzajGt;
        }

        /// <summary>
        /// Zwraca nazwę lub wartość atrybutu
        /// </summary>
        /// <returns></returns>
        public override string GetNazwa() => RodzajMagazyn.GetOpisAlboWartosc();

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
