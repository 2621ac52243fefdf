/*
 * Maps a pickup point type to the parcel types allowed there, building a new list on every call,
 * so a caller may change the returned list without affecting later calls.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.RUCH
{
    public static class TypPaczkiDlaPunktuRuchService
    {
        public static List<TypPaczkiPWR> GetDostepne(TypPunktuPWR typPunktu)
        {
            switch (typPunktu)
            {
                case TypPunktuPWR.PPP:
                case TypPunktuPWR.PSD:
                case TypPunktuPWR.PSF:
                case TypPunktuPWR.PSP:
                    return new List<TypPaczkiPWR>() {TypPaczkiPWR.MINI, TypPaczkiPWR.STANDARD};
                case TypPunktuPWR.PKN:
                case TypPunktuPWR.GALLENEX:
                case TypPunktuPWR.PPK:
                    return new List<TypPaczkiPWR>() {TypPaczkiPWR.S, TypPaczkiPWR.M, TypPaczkiPWR.L};
                // Any other value, including an undefined enum number, throws instead of returning
                // an empty list.
                default:
                    throw new InvalidOperationException($"Brak możliwości ustalenia dozwoonych wymiarów dla typu punktu odbioru: {typPunktu}");
            }
        }
    }
}
