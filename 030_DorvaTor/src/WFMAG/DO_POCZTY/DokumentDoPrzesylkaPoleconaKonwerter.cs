/*
 * Converts a DokumentWfMag into a domestic PrzesylkaPoleconaKrajowaType. The address comes from
 * KonwerteryPocztyCommon.GetAdres, while size class, format and the special-service flags are
 * copied straight from UstawieniaDokumentDoPolecona. The category follows the caller's priority
 * flag, and the mass and description follow the same settings-driven rules as the other
 * converters.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System.Collections.Generic;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.WFMAG.DO_POCZTY
{
    public class DokumentDoPrzesylkaPoleconaKonwerter
    {
        public static PrzesylkaPoleconaKrajowaType Go(DokumentWfMag dokument, UstawieniaDokumentDoPolecona set, bool czyPriorytetowa)
        {
            var konwersja = new PrzesylkaPoleconaKrajowaType();

            konwersja.adres = KonwerteryPocztyCommon.GetAdres(dokument);

            konwersja.dlaOciemnialych = set.WstawiajDlaOciemnialych;
            konwersja.egzemplarzBiblioteczny = set.WstawiajEgzemplarzBiblioteczny;
            // Size class and format are always taken from the settings, with no switch to skip
            // them.
            konwersja.gabaryt = set.DomyslnyGabaryt;
            konwersja.Format = set.DomyslnyFormat;
            if (czyPriorytetowa)
            {
                konwersja.kategoria = KategoriaType.PRIORYTETOWA;
            }
            else
            {
                konwersja.kategoria = KategoriaType.EKONOMICZNA;
            }

            // The first true mass flag wins. With none set, masa keeps its initial value but
            // masaSpecified remains true.
            konwersja.masaSpecified = true;
            if (set.WstawiajMaseZDokumentu)
            {
                // The weight is multiplied by 1000 and truncated, so 0.7509 gives 750.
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
            konwersja.posteRestante = set.WstawiajPosteRestante;

            konwersja.opis = GetOpis(dokument, set);

            return konwersja;
        }


        private static string GetOpis(DokumentWfMag dokument, UstawieniaDokumentDoPolecona set)
        {
            // Blank fixed text is left out. The optional document number follows it, joined with "
            // ; ".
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
