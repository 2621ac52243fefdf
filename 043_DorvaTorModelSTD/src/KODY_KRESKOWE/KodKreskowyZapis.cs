/*
 * Serializable record of Kod and the IdObiektu/TypObiektu it is attached to, kept as
 * auto-properties with no change notification; a new instance holds zeros, the enum default and a
 * null Kod.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS;
using System;

namespace DorvaTor.ModelSTD.KODY_KRESKOWE
{
    [Serializable]
    public class KodKreskowyZapis
    {
        #region Konstruktory
        public KodKreskowyZapis()
        {

        }
        #endregion Konstruktory

        #region Wlasciwosci
        public int IdKodu { get; set; }
        public long IdObiektu { get; set; }
        public TypObiektuEnum TypObiektu { get; set; }
        public string Kod { get; set; }
        #endregion Wlasciwosci
    }
}
