/*
 * Pairs a data source and an export method with the settings kind they map to. It is a plain
 * mutable container whose constructor fills all three properties.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.Model.COMON;

namespace DorvaTor.View.PRZEWOZNIK.COMON
{
    public class MapowanieMetodyDoRodzajUstawienia
    {
        public MapowanieMetodyDoRodzajUstawienia(Zrodlo zrodlo, MetodaEksportuEnum metoda, RodzajUstawienia rodzaj)
        {
            Zrodlo = zrodlo;
            Metoda = metoda;
            Rodzaj = rodzaj;
        }

        public Zrodlo Zrodlo { get; set; }
        public MetodaEksportuEnum Metoda { get; set; }
        public RodzajUstawienia Rodzaj { get; set; }
    }
}
