/*
 * Converts a full order into a Poczta Polska "firmowa polecona" shipment object, reading every
 * option from a ZlecenieDoFirmowaPoleconaUstawienia. The address comes from
 * KonwerteryPocztyCommon, the flags are copied straight from the settings, and GetOpis builds the
 * description. The settings are only read here, so the same settings instance can be reused for
 * many orders.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY
{
    public class ZlecenieDoFirmowaPolecona
    {
        public static PrzesylkaFirmowaPoleconaType Go(ZleceniePelne zlecenie, ZlecenieDoFirmowaPoleconaUstawienia set)
        {
            return new PrzesylkaFirmowaPoleconaType
            {
                adres = KonwerteryPocztyCommon.GetAdres(zlecenie),
                masaSpecified = set.WstawmaseZPozycji || set.WstawiajMaseDomyslna || !set.NieWstawiajMasy,
                masa = set.WstawmaseZPozycji ? (int)(zlecenie.Pozycje.Sum(x => x.Waga) * 1000) : (set.WstawiajMaseDomyslna ? set.DomyslnaWagaPaczki : 0),
                miejscowa = set.ZaznaczajMiejscowa,
                posteRestante = set.ZaznaczajPosteRestante,
                opis = GetOpis(zlecenie, set)
            };
        }

        private static string GetOpis(ZleceniePelne paczka, ZlecenieDoFirmowaPoleconaUstawienia set)
        {
            List<string> listastringow = new List<string>();

            // Parts are joined in a fixed order, the constant text, then the full number, then the
            // external number; a blank constant text is left out.
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
                listastringow.Add(set.StalyOpisZawartosci);
            if (set.DodawajNrPelnyDoOpisu)
                listastringow.Add(paczka.NumerPelny);
            if (set.DodawajNrZewnetrznyDoOpisu)
                listastringow.Add(paczka.NumerZewnetrzny);

            return Laczenie.ZlaczStringi(listastringow, "; ");

        }
    }
}
