/*
 * Prints a Subiekt nexo document through the Sfera service when it is run as a warehouse-status
 * action, using the service and settings passed to the constructor.
 */
using DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE;
using DorvaTor.Model.SubiektNexo.MAGAZYN.ENUMS;
using DorvaTor.Model.SubiektNexo.Sfera;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.MODEL.MAGAZYN.AKCJE
{
    public class AkcjaWydrukuDokumentuSubiektNexo : AkcjaSubiektNexoPoStatusieMagazynowymBase
    {
        SferaNexoService _sfera;
        UstawieniaAkcjiWydrukuSubiektNexo _ustawienia;

        public AkcjaWydrukuDokumentuSubiektNexo(SferaNexoService sfera, UstawieniaAkcjiWydrukuSubiektNexo ustawienia)
        {
            _ustawienia = ustawienia;
            _sfera = sfera;
        }

        public override bool Wykonaj(DaneZrodla dokument)
        {
            // The source Id arrives as text and must parse as an integer document id; int.Parse
            // throws on null or non-numeric text.
            int idDkumenetu = int.Parse(dokument.Id);

            _sfera.DrukujDokument(idDkumenetu);

            // True is returned once the print call comes back, so failures show up only as
            // exceptions.
            return true;
        }
    }
}
