/*
 * Copies a PaczkaSwiatPrzesylek into an API.Common PackageObj and returns null for a null package.
 * The field pairing matches ListSwiatPrzesylekKonwerter.GetPackage, which has no null check.
 */
using DorvaTor.External.SwiatPrzesylek.API.Common;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.External.SwiatPrzesylek.KONWERTERY
{
    class PaczkaSwiatPrzesylekDoPackageObj
    {
        public static PackageObj Konwertuj(PaczkaSwiatPrzesylek paczka)
        {
            if (paczka == null)
            {
                return null;
            }

            // @ref carries Referencja; the @ lets the keyword ref serve as the property name.
            return new PackageObj()
            {
                weight = paczka.Waga,
                value = paczka.Wartosc,
                size_l = paczka.Dlugosc,
                size_w = paczka.Szerokosc,
                size_d = paczka.Wysokosc,
                @ref = paczka.Referencja,
                content = paczka.Zawartosc

            };
        }
    }
}
