/*
 * View identifiers grouped by tens: 10 to 14 are ListaZbiorczaTowarow views, 50 and 51 are
 * ListaDokumentow, 60 to 62 are Dokument views, 70 to 76 are NaKontener and Braki views, and 90
 * stands alone.
 */
namespace DorvaTor.ModelSTD.KOLEKTOR.ENUMS
{
    public enum WidokKolektora
    {
        ListaZbiorczaTowarowPozycje = 10,
        ListaZbiorczaTowarowSkladniki = 11,
        ListaZbiorczaTowarowKontenerPozycji = 12,
        ListaZbiorczaTowarowKontener = 13,
        ListaZbiorczaTowarowSeparator = 14,
        SzczegolyDokumentu = 20,
        SzczegolyDokumentuDodatkowe = 30,
        SzczegolyTowaru = 40,
        ListaDokumentow = 50,
        ListaDokumentowKontener = 51,
        DokumentDaneDokumentu = 60,
        DokumentDanePozycjiPozycje = 61,
        DokumentDanePozycjiSkladniki = 62,
        /// <summary>
        /// Values 70 to 74 repeat the suffixes of 10 to 14 in the same order, each one 60 higher,
        /// for example Pozycje at 10 and at 70.
        /// </summary>
        ListaZbiorczaTowarowNaKontenerPozycje = 70,
        ListaZbiorczaTowarowNaKontenerSkladniki = 71,
        ListaZbiorczaTowarowNaKontenerKontenerPozycji = 72,
        ListaZbiorczaTowarowNaKontenerKontener = 73,
        ListaZbiorczaTowarowNaKontenerSeparator = 74,
        TowarNaDokumentBraki = 75,
        TowarNaNosnikBraki = 76,
        WzorzecTabelkiBezNiczego = 90
    }
}
