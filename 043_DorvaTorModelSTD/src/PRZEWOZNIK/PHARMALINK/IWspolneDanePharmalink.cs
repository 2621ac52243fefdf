/*
 * Shared property set for Pharmalink lists: shipment kind, type and transport temperature, three
 * addresses, a package list, dates and notes, amounts, document and pallet returns, and pre-advice
 * and PIN contacts.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    public interface IWspolneDanePharmalink
    {
        /// <summary>
        /// Wlnk holds a RodzajPrzesylkiPharmalink, which defaults to Leki at 0.
        /// </summary>
        RodzajPrzesylkiPharmalink Wlnk { get; set; }
        TypPrzesylkiPharmalink Typ { get; set; }
        /// <summary>
        /// Defaults to Ciepla, the zero member, when unset.
        /// </summary>
        TemperaturaPharmalink TemperaturaPrzewozu { get; set; }
        String NumerListuKlienta { get; set; }
        AdresPharmalink Nadawca { get; set; }
        AdresPharmalink Odbiorca { get; set; }
        AdresPharmalink Platnik { get; set; }
        /// <summary>
        /// Paczki has a setter, so the whole collection can be replaced, not only its items.
        /// </summary>
        List<PaczkaPharmalink> Paczki { get; set; }
        DateTime DataNadania { get; set; }
        String GodzinaDostawy { get; set; }
        String Towar { get; set; }
        String Uwagi { get; set; }
        String UwagiDostawa { get; set; }
        String UwagiNaEtykiecie { get; set; }
        String Dokumenty { get; set; }
        String MPK { get; set; }
        String IdRejestratoraTemperatury { get; set; }
        String Pojemniki { get; set; }
        Decimal KwotaPobrania { get; set; }
        /// <summary>
        /// CzyUbezpieczenie is a flag separate from DeklarowanaWartosc.
        /// </summary>
        Boolean CzyUbezpieczenie { get; set; }
        Decimal DeklarowanaWartosc{ get; set; }
        Boolean ZwrotDokumentow { get; set; }
        Int32 IloscDokumentowDoZwrotu { get; set; }
        String PreawizacjaEmail { get; set; }
        String PreawizacjaTelefon { get; set; }
        String GodzinyDostawyEmail { get; set; }
        Int32 PaletDoZwrotu { get; set; }
        Int32 PaletEuroDoZwrotu { get; set; }
        /// <summary>
        /// PotwierdzeniePinem is paired with the two PrzeslaniaPin contact fields that follow.
        /// </summary>
        Boolean PotwierdzeniePinem { get; set; }
        String TelefonDoPrzeslaniaPin { get; set; }
        String EmailDoPrzeslaniaPin { get; set; }
        String EmaillStatus { get; set; }
        String EmailPotwierdzeniaWplaty { get; set; }
        String WyznaczonaTrasa { get; set; }
    }
}
