/*
 * Builds one DHL24 parcel of type Paczka from a package, with count 1 and the non-standard flag
 * copied.
 */
using DorvaTor.Model.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.Utils;

namespace DorvaTor.Model.PRZEWOZNIK.DHL.KONWERTERY
{
   public class PaczkaDhlKonwerter
    {
        public static PodpaczkaDhl24 Konwertuj(Opakowanie opakowanie)
        {
            PodpaczkaDhl24 nowaPaczka = new PodpaczkaDhl24
            {
				Typ = TypPaczkiDhl24.Paczka,
                CzyNiestandard = opakowanie.CzyNiestandard,
                Waga = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Waga),
                Dlugosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Dlugosc),
                Szerokosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Szerokosc),
                Wysokosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Wysokosc),
                Liczba = 1
			};
            return nowaPaczka;
        }
    }


}
