/*
 * Turns a Sello parcel record into a WZA list for the Valrovia Allegro automat export method. It
 * first runs the shared base conversion, then copies the parcel's pickup point id onto the
 * recipient.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_WZA
{
    public class SelloDoWzaAllegroAutomatValrovia : SelloDoWzaBase
    {
        public SelloDoWzaAllegroAutomatValrovia(IWindowService windowService) : base(windowService)
        {

        }

        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroAutomatValroviaUstawienia ustawienia, KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            var wzaBezposrednie = Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroAutomatValrovia, definicjePaczek);
            var punktOdbioru = dokument.GetDanePunktu();
            // With no pickup point data, IdPunktuOdbioru keeps whatever the base conversion set.
            if (punktOdbioru != null)
            {
                wzaBezposrednie.Odbiorca.IdPunktuOdbioru = punktOdbioru.Id;
            }
            return wzaBezposrednie;
        }
    }
}
