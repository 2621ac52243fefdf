/*
 * Turns one Sello parcel record into a company registered-letter shipment with an Allegro link. Go
 * fills the Allegro block and the address through shared helpers, picks the mass by the first
 * enabled setting flag, sets the category from the caller's priority flag and builds the
 * description with GetOpis. Nothing is kept between calls, and each call returns a new object.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.DO_POCZTY;
using DorvaTor.SELLO.MODEL;
using System.Collections.Generic;

namespace DorvaTor.SELLO.DO_POCZTY_ALLEGRO
{
    public class SelloDoAllegroPolecony
    {
        public static PrzesylkaFirmowaPoleconaType Go(RekordPaczkiSello paczka, SelloDoAllegroPoleconyUstawienia set, bool czyPriorytetowa)
        {
            PrzesylkaFirmowaPoleconaType result = new PrzesylkaFirmowaPoleconaType();

            result.relatedToAllegro = SelloDoAllegroPocztaCommon.GetRelatedToAllegro(paczka);
            result.adres = KonwerteryPocztyCommon.GetAdres(paczka);
            result.masaSpecified = true;
            // Flags are checked in order, so WstawmaseZSello wins when several are set.
            // masaSpecified was set true just above, and only the NieWstawiajMasy branch clears
            // it.
            if(set.WstawmaseZSello == true)
            {
                // The weight is multiplied by 1000 and truncated by the cast, so 1.2345 becomes
                // 1234.
                result.masa = (int)(paczka.WagaTowaru * 1000);
            }
            else if(set.WstawiajMaseDomyslna == true)
            {
                result.masa = set.DomyslnaWagaPaczki;
            }
            else if(set.NieWstawiajMasy == true)
            {
                result.masaSpecified = false;
            }

            result.kategoria = czyPriorytetowa ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;
            result.posteRestante = set.ZaznaczajPosteRestante;
            result.opis = GetOpis(paczka, set);

            return result;
        }

        /// <summary>
        /// Parts are added in a fixed order: fixed text, parcel symbol, final number, buyer nick,
        /// auction number, auction title, item symbols. They are passed to Laczenie.ZlaczStringi
        /// with " ; " as separator. Only the fixed text is skipped when blank; the other parts are
        /// added as they are.
        /// </summary>
        private static string GetOpis(RekordPaczkiSello paczka, SelloDoAllegroPoleconyUstawienia set)
        {
            var laczenie = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
            {
                laczenie.Add(set.StalyOpisZawartosci);
            }
            if (set.DodajSymbolPaczkiDoOpisu)
            {
                laczenie.Add(paczka.SymbolPaczki);
            }
            if (set.DodajNumerKoncowyDoOpisu)
            {
                laczenie.Add(paczka.NumerParagonu);
            }
            if (set.DodajNickKupujacegoDoOpisu)
            {
                laczenie.Add(paczka.NickKupujacego);
            }
            if (set.DodajNumerAukcjiDoOpisu)
            {
                laczenie.Add(paczka.NumerAukcji);
            }
            if (set.DodajNazweAukcjiDoOpisu)
            {
                laczenie.Add(paczka.TytulAukcji);
            }
            if (set.DodajSymboleTowarow)
            {
                laczenie.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary,";"));
            }

            return Laczenie.ZlaczStringi(laczenie, " ; ");
        }
    }
}
