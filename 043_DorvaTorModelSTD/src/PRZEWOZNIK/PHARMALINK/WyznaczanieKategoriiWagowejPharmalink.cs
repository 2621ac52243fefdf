/*
 * Maps a package type and weight to a Pharmalink weight category. Dokument and Polpaleta give Kat0
 * whatever the weight, Karton and Lodowka share one scale, Paleta uses a heavier one, and any
 * other type throws. The static Get builds a fresh instance per call, and PaczkaPharmalink calls
 * it whenever its type or weight changes.
 */
using System;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    public class WyznaczanieKategoriiWagowejPharmalink
    {
        public KategoriaWagowaPharmalink Wyznacz(TypPaczkiPharmalink typ, decimal waga)
        {
            switch (typ)
            {
                case TypPaczkiPharmalink.Dokument:
                    return KategoriaWagowaPharmalink.Kat0;
                case TypPaczkiPharmalink.Karton:
                    return DlaKartonuILodowki(waga);
                case TypPaczkiPharmalink.Lodowka:
                    return DlaKartonuILodowki(waga);
                case TypPaczkiPharmalink.Paleta:
                    return DlaPalety(waga);
                case TypPaczkiPharmalink.Polpaleta:
                    return KategoriaWagowaPharmalink.Kat0;

                default:
                    // Any value outside the five cases, including an undefined numeric one, throws
                    // a plain Exception naming the type.
                    throw new Exception($"Brak mechanizmu wyznaczenia kategorii dla typu paczki: {typ}");
            }
        }


        private KategoriaWagowaPharmalink DlaKartonuILodowki(decimal waga)
        {
            #region nowa kalkulacja

            // Bounds are inclusive: 5 gives Kat1 and 5.01 gives Kat2; zero and negative weights
            // also give Kat1.
            if (waga <= 5)
            {
                return KategoriaWagowaPharmalink.Kat1;
            }

            if (waga <= 10)
            {
                return KategoriaWagowaPharmalink.Kat2;
            }

            if (waga <= 20)
            {
                return KategoriaWagowaPharmalink.Kat3;
            }

            if (waga <= 30)
            {
                return KategoriaWagowaPharmalink.Kat4;
            }

            #endregion

            // Above 30 the result stays Kat4, so 30 and 45 land in the same category.
            return KategoriaWagowaPharmalink.Kat4; // wiêksza ni¿ 30
        }

        private KategoriaWagowaPharmalink DlaPalety(decimal waga)
        {
            #region nowa kalkulacja

            // Inclusive bounds again: 150 is Kat1 and 400.5 is Kat3.
            if (waga <= 150)
            {
                return KategoriaWagowaPharmalink.Kat1;
            }

            if (waga <= 400)
            {
                return KategoriaWagowaPharmalink.Kat2;
            }

            if (waga <= 600)
            {
                return KategoriaWagowaPharmalink.Kat3;
            }

            if (waga <= 800)
            {
                return KategoriaWagowaPharmalink.Kat4;
            }

            #endregion

            // Weights over 800 stay Kat4, so 800 and 1200 share a category.
            return KategoriaWagowaPharmalink.Kat4; // wiêksza ni¿ 800
        }

        public static KategoriaWagowaPharmalink Get(TypPaczkiPharmalink typ, decimal waga)
        {
            return new WyznaczanieKategoriiWagowejPharmalink().Wyznacz(typ, waga);
        }
    }
}
