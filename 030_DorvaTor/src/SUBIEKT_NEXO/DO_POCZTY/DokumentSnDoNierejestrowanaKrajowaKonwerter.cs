/*
 * Fills a PrzesylkaNierejestrowanaKrajowaType from a DokumentSubiektNexo, taking the address from
 * the shared postal converter, weight and description through the services named by the settings,
 * and the category from the caller's priority flag.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    public class DokumentSnDoNierejestrowanaKrajowaKonwerter
    {
        public static PrzesylkaNierejestrowanaKrajowaType Go(DokumentSubiektNexo dokument, DokumentSnDoNierejestrowanaKrajowaUstawienia ustawienia, bool czyPriorytetowa)
        {
            var paczkaPocztowa = new PrzesylkaNierejestrowanaKrajowaType();
            paczkaPocztowa.Adres = KonwerteryPocztyCommon.GetAdres(dokument);
            // A new identifier is made on each call: 32 uppercase hex characters with the dashes
            // removed.
            paczkaPocztowa.guid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");
            paczkaPocztowa.ilosc = 1;
            var waga = WagaNexoService.Get(dokument, ustawienia.Waga);
            // Weight is scaled by 1000 and truncated by the cast, so 1.2345 becomes 1234.
            paczkaPocztowa.masa = (int) (waga*1000);
            paczkaPocztowa.kategoria = czyPriorytetowa ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;
            paczkaPocztowa.format = ustawienia.DomyslnyFormat;
            paczkaPocztowa.opis = OpisNexoService.Get(dokument, ustawienia.Opis);
            return paczkaPocztowa;
        }
    }
}
