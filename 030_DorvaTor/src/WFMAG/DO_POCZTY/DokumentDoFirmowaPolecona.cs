/*
 * Converts a DokumentWfMag into a PrzesylkaFirmowaPoleconaType. The address comes from
 * KonwerteryPocztyCommon.GetAdres, the mass and flags come from the settings, the category comes
 * from the caller's priority flag, and the description comes from GetOpis.
 */
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;


namespace DorvaTor.WFMAG.DO_POCZTY
{
    internal static class DokumentDoFirmowaPolecona
    {
        internal static PrzesylkaFirmowaPoleconaType Go(DokumentWfMag dokument, UstawieniaDokumentDoFirmowaPolecona set, bool czyPriorytet)
        {
            var konwersja = new PrzesylkaFirmowaPoleconaType();
            konwersja.adres = KonwerteryPocztyCommon.GetAdres(dokument);

            // masaSpecified starts true and only NieWstawiajMasy clears it. The first true flag
            // wins, so with no flag set masa keeps its initial value but stays marked as
            // specified.
            konwersja.masaSpecified = true;
            if (set.WstawiajMaseZDokumentu)
            {
                // The weight is multiplied by 1000 and truncated, so 1.2345 becomes 1234.
                konwersja.masa = (int)(dokument.WagaPozycji * 1000);
            }
            else if (set.WstawiajMaseDomyslna)
            {
                konwersja.masa = set.DomyslnaWaga;
            }
            else if (set.NieWstawiajMasy)
            {
                konwersja.masaSpecified = false;
            }

            konwersja.miejscowa = set.ZaznaczajMiejscowa;
            konwersja.posteRestante = set.ZaznaczajPosteRestante;

            konwersja.kategoria = czyPriorytet ? KategoriaType.PRIORYTETOWA  : KategoriaType.EKONOMICZNA;

            konwersja.opis = GetOpis(dokument, set);

            return konwersja;
        }

        private static string GetOpis(DokumentWfMag dokument, UstawieniaDokumentDoFirmowaPolecona set)
        {
            // Blank fixed text is skipped, and the parts are passed to Laczenie.ZlaczStringi with
            // " ; " as separator.
            var skladowe = new List<string>();

            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
            {
                skladowe.Add(set.StalyOpisZawartosci);
            }

            if (set.WstawiajNumerDokumentuDoOpisu)
            {
                skladowe.Add(dokument.Numer);
            }

            return Laczenie.ZlaczStringi(skladowe, " ; ");
        }
    }
}
