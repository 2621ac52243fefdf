/*
 * Builds a sub-parcel from a package. Weight is copied, each dimension is divided by 100 and the
 * volume is computed from the scaled dimensions. The count is fixed at one, and the handling-unit
 * code is filled from the package-type mapping only when one is available.
 */
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS
{
    public static class PodpaczkaGeisKonwerter
    {
        public static PodpaczkaGeis ZOpakowania(Opakowanie opakowanie)
        {
            // Without a mapping service, the handling-unit code is always left empty.
            return ZOpakowania(opakowanie, null);
        }
        public static PodpaczkaGeis ZOpakowania(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            if (opakowanie==null)
            {
                return null;
            }
            PodpaczkaGeis podpaczkaGeis = new PodpaczkaGeis();
            podpaczkaGeis.Waga = opakowanie.Waga;
            // Example: 120 × 80 × 50 becomes 1.2 × 0.8 × 0.5, so the volume handed to the rounding
            // helper is 0.48.
            podpaczkaGeis.Dlugosc = (opakowanie.Wymiary.Dlugosc/100);
            podpaczkaGeis.Szerokosc = opakowanie.Wymiary.Szerokosc/ 100;
            podpaczkaGeis.Wysokosc = opakowanie.Wymiary.Wysokosc/100;
            // This must come after the three dimension assignments, because it reads them to
            // produce the volume.
            podpaczkaGeis.ObliczObjetosc();
            podpaczkaGeis.LiczbaSztuk = 1;
            podpaczkaGeis.KodJednostkiManipulacyjnej = string.Empty;
           
            // A type id of zero or less is treated as "no type", which keeps the empty code set
            // above.
            if (mapowania != null && opakowanie.IdRodzajuOpakowania > 0)
            {
                RodzajPaczkiInterfejsuGeis rodzajKurier = (RodzajPaczkiInterfejsuGeis)mapowania.GetTyp<RodzajPaczkiInterfejsuGeis>(opakowanie.IdRodzajuOpakowania, InterfejsPrzewoznika.Geis);
                podpaczkaGeis.KodJednostkiManipulacyjnej = rodzajKurier.KodJednostkiManipulacyjnej;
            }
         
            return podpaczkaGeis;
        }
    }
}
