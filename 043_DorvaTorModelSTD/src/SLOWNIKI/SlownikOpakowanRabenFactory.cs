/*
 * Provides the built-in packaging dictionary: a fixed list of codes with descriptions, length and
 * width in centimetres, height, and pallet places. Each entry comes from UtworzPozycje, which
 * turns the positional arguments into an active dictionary item. The class is abstract and has
 * only static members, so it is used without creating an instance.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.SLOWNIKI
{
    public abstract class SlownikOpakowanRabenFactory
    {
        /// <summary>
        /// Builds a new list on every call, so callers may change it without affecting later calls.
        /// Every entry is active and has height 0. Entries with no size (0 x 0) also have 0 pallet
        /// places. Each Kod appears once.
        /// </summary>
        public static List<PozycjaSlownikaOpakowaniaRaben> GetDomyslneWartosci()
        {
            // Pallet places are given directly and not computed from the size. For example, 80 x
            // 120 gives 1.0 rather than 0.96, and 60 x 80 gives 0.5 rather than 0.48, while 120 x
            // 120 gives 1.44. The list keeps the order shown.
            return new List<PozycjaSlownikaOpakowaniaRaben>
                       {
                           UtworzPozycje("ds", "1/2 pallet 60cm x 80cm", 60, 80, 0, 0.5m),
                           UtworzPozycje("cp", "1/4 pallet 40cm x 60cm", 40, 60, 0, 0.24m),
                           UtworzPozycje("bl", "block palette 100cm x 120cm", 100, 120, 0, 1.2m),
                           UtworzPozycje("cl", "general colli", 0, 0, 0, 0),
                           UtworzPozycje("ct", "carton 30cm x 40cm", 30, 40, 0, 0.12m),
                           UtworzPozycje("cu", "CHEP pallet 80cm x 120cm", 80, 120, 0, 1.0m),
                           UtworzPozycje("pa", "one-way pallet 80cm x 120cm", 80, 120, 0, 1.0m),
                           UtworzPozycje("mm", "max pallet 120cm x 120cm", 120, 120, 0 , 1.44m),
                           UtworzPozycje("e2", "plastic container 40cm x 60cm", 40, 60, 0, 0.24m),
                           UtworzPozycje("ep", "Euro pallet 80cm x 120cm", 80, 120, 0, 1.0m),
                           UtworzPozycje("cc", "1/4 CHEP pallet 60cm x 40cm", 60, 40, 0, 0.24m),
                           UtworzPozycje("kr", "crate", 0, 0, 0, 0),
                           UtworzPozycje("l1", "LPR pallet 80cm x 120cm", 80, 120, 0, 1),
                           UtworzPozycje("pc", "1/2 CHEP pallet 60cm x 80cm", 60, 80, 0, 0.5m),
                           UtworzPozycje("pk", "parcel", 0, 0, 0, 0),
                           UtworzPozycje("pm", "modular pallet", 0, 0, 0, 0),

        };

        }

        /// <summary>
        /// The arguments map in order to Kod, Opis, Dlugosc, Szerokosc, Wysokosc and
        /// MiejscPaletowych. An integer literal such as the 1 used for "l1" converts implicitly to
        /// decimal.
        /// </summary>
        private static PozycjaSlownikaOpakowaniaRaben UtworzPozycje(string kod, string opis, decimal dlugosc, decimal szerokosc, decimal wysokosc, decimal miejscPaletowych)
        {
            // CzyAktywny is always set to true here, so any deactivation has to be applied to the
            // returned item afterwards.
            return new PozycjaSlownikaOpakowaniaRaben()
                       {
                           CzyAktywny = true,
                           Kod = kod,
                           Opis = opis,
                           Dlugosc = dlugosc,
                           Szerokosc = szerokosc,
                           Wysokosc = wysokosc,
                           MiejscPaletowych = miejscPaletowych
                       };
        }
    }
}
