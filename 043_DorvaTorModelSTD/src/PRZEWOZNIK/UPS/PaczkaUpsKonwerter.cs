/*
 * Builds a PodpaczkaUps from an Opakowanie: the packaging code starts as KOD_DOMYSLNEGO_OPAKOWANIA
 * and is replaced by the UPS mapping found for IdRodzajuOpakowania when that id is positive, the
 * weight is copied unchanged, and each dimension goes through Zaokraglanie.WGoreDoCalkowitej to
 * fit the integer size fields.
 */
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.UPS
{
    public static class PaczkaUpsKonwerter
    {
        public static PodpaczkaUps Konwertuj(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            PodpaczkaUps nowa = new();
            nowa.KodOpakowania = KodyOpakowaniaUps.KOD_DOMYSLNEGO_OPAKOWANIA;
            // An id of zero or below keeps the default code without asking the mapping service.
            if (opakowanie.IdRodzajuOpakowania > 0)
            {
                RodzajPaczkiInterfejsuUps kodOpakowania = (RodzajPaczkiInterfejsuUps)mapowania
                    .GetTyp<RodzajPaczkiInterfejsuUps>(opakowanie.IdRodzajuOpakowania, InterfejsPrzewoznika.Ups);
                nowa.KodOpakowania = kodOpakowania.Kod;
            }
            nowa.Waga = opakowanie.Waga;
            nowa.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Dlugosc);
            nowa.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Szerokosc);
            nowa.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Wysokosc);
            return nowa;
        }
    }
}
