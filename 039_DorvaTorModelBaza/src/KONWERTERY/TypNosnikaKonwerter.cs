/*
 * Builds a TypNosnika carrier-type model from a MagTypNosnik database row, turning nullable
 * limits, weight and inner dimensions into zero when absent.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.MAGAZYN.KONTENERY;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public static class TypNosnikaKonwerter
    {
        public static TypNosnika Get(DbModels.MagTypNosnik pobrany)
        {
            // WymiaryWewnetrzne is created empty here so that the three dimension lines below can
            // fill it; CzyWidoczny is true only for the exact text "1".
            TypNosnika r = new TypNosnika()
            {
                Id = pobrany.Id,
                CzyWidoczny = pobrany.CzyWidoczny == "1",
                Nazwa = pobrany.Nazwa,
                Producent = pobrany.Producent,
                Model = pobrany.Model,
                DopuszczalnaLadownosc = pobrany.DopLadownosc.GetValueOrDefault(),
                DopuszczalnaObjetosc = pobrany.DopObjetosc.GetValueOrDefault(),
                DopuszczalnaWysokosc = pobrany.DopWysokosc.GetValueOrDefault(),
                Waga = pobrany.Waga.GetValueOrDefault(),
                WymiaryWewnetrzne = new Wymiary()
            };

            r.WymiaryWewnetrzne.Dlugosc = pobrany.WwDlugosc.GetValueOrDefault();
            r.WymiaryWewnetrzne.Szerokosc = pobrany.WwSzerokosc.GetValueOrDefault();
            r.WymiaryWewnetrzne.Wysokosc = pobrany.WwWysokosc.GetValueOrDefault();

            return r;
        }
    }
}
