/*
 * Maps between the three WfMag values of the Zrodlo enum and RodzajDokumentuWfMag: WfMagHand to
 * Handlowy, WfMagMag to Magazynowy, and WfMagZam to Zamowienie. NaZrodlo is the exact inverse of
 * Konwertuj, so converting one way and back returns the starting value.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.WFMAG.ENUMS;
using System;

namespace DorvaTor.WFMAG.KONWERTERY
{
    public class ZrodloNaRodzajDokumentuWfMag
    {
        public static RodzajDokumentuWfMag Konwertuj(Zrodlo zrodlo)
        {
            switch (zrodlo)
            {
                case Zrodlo.WfMagHand:
                    return RodzajDokumentuWfMag.Handlowy;
                case Zrodlo.WfMagMag:
                    return RodzajDokumentuWfMag.Magazynowy;
                case Zrodlo.WfMagZam:
                    return RodzajDokumentuWfMag.Zamowienie;
                // Any other Zrodlo throws a plain Exception naming the value, so callers must pass
                // only these three sources.
                default:
                    throw new Exception($"Nie można przetłumaczyć źródła '{zrodlo}' na rodzaj dokumentu");
            }
        }

        public static Zrodlo NaZrodlo(RodzajDokumentuWfMag rodzaj)
        {

            switch (rodzaj)
            {
                case RodzajDokumentuWfMag.Zamowienie:
                    return Zrodlo.WfMagZam;
                case RodzajDokumentuWfMag.Handlowy:
                    return Zrodlo.WfMagHand;
                case RodzajDokumentuWfMag.Magazynowy:
                    return Zrodlo.WfMagMag;
                // Any other kind, including an undefined value cast to the enum, throws a plain
                // Exception.
                default:
                    throw new Exception($"Nie można przetłumaczyć rodzaju '{rodzaj}' na źródłodokumentu");
            }
        }
    }
}
