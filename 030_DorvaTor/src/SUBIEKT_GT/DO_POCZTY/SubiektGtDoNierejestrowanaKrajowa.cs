/*
 * Converts a Subiekt GT document into a domestic unregistered shipment. It uses the same steps as
 * the ordinary-letter converter: shared address, a new dashless uppercase identifier, quantity
 * one, a mass chosen by settings, the category from the caller's flag, and the format from
 * settings.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    public class SubiektGtDoNierejestrowanaKrajowa
    {
        public static PrzesylkaNierejestrowanaKrajowaType Konwertuj(DokumentSubiektGT paczka, SubiektGtDoNierejestrowanaKrajowaUstawienia ustawienia, bool czyPriorytetowa)
        {
            PrzesylkaNierejestrowanaKrajowaType nierejestrowana = new PrzesylkaNierejestrowanaKrajowaType();

            nierejestrowana.Adres = KonwerteryPocztyCommon.GetAdres(paczka);

            nierejestrowana.guid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");

            nierejestrowana.ilosc = 1;

            // The model has no specified flag for mass here, so every branch sets a number. With
            // no positive document weight and no default weight, the mass is 0 whichever of the
            // last two branches runs. For example, 1.5 becomes 1500.
            if (ustawienia.WstawiajWageZDokumentu && paczka.WagaPozycji > 0)
            {
                nierejestrowana.masa = (int)(paczka.WagaPozycji * 1000);
            }
            else if (ustawienia.UstawiajWageDomyslna)
            {
                nierejestrowana.masa = ustawienia.DomyslnaWaga;
            }
            else if (ustawienia.NieUstawiajWagi)
            {
                nierejestrowana.masa = 0;
            }
            else
            {
                nierejestrowana.masa = 0;
            }

            nierejestrowana.kategoria = czyPriorytetowa ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;

            nierejestrowana.format = ustawienia.DomyslnyFormat;

            nierejestrowana.opis = GetOpis(paczka, ustawienia);

            return nierejestrowana;
        }

        /// <summary>
        /// Appends the fixed text, then each selected document number in fixed order, joined with "
        /// ; ".
        /// </summary>
        private static string GetOpis(DokumentSubiektGT dokument, SubiektGtDoNierejestrowanaKrajowaUstawienia set)
        {
            List<string> opisy = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci)) opisy.Add(set.StalyOpisZawartosci);
            if (set.DodajNumerDokumentuDoOpisu) opisy.Add(dokument.NumerPelny);
            if (set.DodajNumerZrodlowyDoOpisu) opisy.Add(dokument.NumerZrodlowy);
            if (set.DodajNumerKoncowyDoOpisu) opisy.Add(dokument.NumerKoncowy);
            if (set.DodajNumerOryginalu) opisy.Add(dokument.NumerOryginalu);

            var opis = Laczenie.ZlaczStringi(opisy, " ; ");
            return opis;
        }
    }
}
