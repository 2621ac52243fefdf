/*
 * Reconciles products, buyers and delivery addresses from a Subiekt GT document with what the
 * order store already holds. Each method converts the document data and finds a stored record, by
 * symbol or by JestTakiSamValrelio. It then reuses that record, updates it, or adds a new one and
 * keeps the ID the store returns. AdresDostawy works on a contractor returned by Kontrahenta,
 * matching against that contractor's stored head office and addresses.
 */
using DorvaTor.SUBIEKT_GT.MODEL;
using System.Collections.Generic;
using DorvaTor.Model.COMON;
using DorvaTor.Model.ZLECENIA.INTERFEJSY;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using SLOWNIKI = DorvaTor.Model.SLOWNIKI;

namespace DorvaTor.SUBIEKT_GT.DO_ZLECENIE
{
    public class Synchronizuj
    {
        /// <summary>
        /// Returns the stored product when it equals the converted one; otherwise it returns the
        /// converted product after an insert or update. Conversion runs first, so a missing VAT or
        /// kind mapping throws even for products already stored.
        /// </summary>
        public static Asortyment Asortyment(
            DorvaTor.Model.ZLECENIA.INTERFEJSY.ISynchronizacjaAsortymentu bazaAsortymentow, 
            TowarSubiektGT towarDoSprawdzenia,
            List<WartoscSlownika> wartosci,
            List<DorvaTor.Model.SLOWNIKI.StawkaPodatku> stawki,
            List<MapowanieStawkiVAT> mapStawkiVAT,
            List<MapowanieSlownika> mapAsortymentow)
        {
            var asortymentZBazyDanych = bazaAsortymentow.PobierzAsortyment(towarDoSprawdzenia.Symbol, stawki, wartosci);
            var towarZSubsiektu = TowarSubiektGTDoAsortyment.Konwertuj(towarDoSprawdzenia, mapStawkiVAT, mapAsortymentow);
            if (asortymentZBazyDanych == null)
            {
                towarZSubsiektu.ID = bazaAsortymentow.DodajAsortyment(towarZSubsiektu);
            }
            else
            {
                if (!asortymentZBazyDanych.JestTakiSamValrelio(towarZSubsiektu))
                {
                    // The update keeps the stored ID and audit data, so only the product fields
                    // change.
                    towarZSubsiektu.ID = asortymentZBazyDanych.ID;
                    towarZSubsiektu.Audyt = asortymentZBazyDanych.Audyt;
                    bazaAsortymentow.AktualizujAsortyment(towarZSubsiektu);
                }
                else
                {
                    return asortymentZBazyDanych;
                }

            }

            return towarZSubsiektu;
        }

        /// <summary>
        /// Returns null when the document has no buyer (IdOdbiorcy of 0). Otherwise it returns the
        /// contractor as read back from the store after the insert or update, not the converted
        /// object.
        /// </summary>
        public static KontrahentPelny Kontrahenta(
            ISynchronizacjaKontrahenta historia, 
            DokumentSubiektGT dokument, 
            List<Kraj> kraje,
            List<WartoscSlownika> wartosci,
            List<MapowanieSlownika> mapowanieRodzajowKoh,
            List<MapowanieSlownika> mapowanieRodzajowAdr)
        {
            if (dokument.IdOdbiorcy == 0)
                return null;

            var ktr = historia.PobierzKontrahenta(dokument.SymbolOdbiorcy, kraje, wartosci);
            var k = KontrahentSubiektGTDoKontrahent.Konwertuj(dokument, mapowanieRodzajowKoh, 
                mapowanieRodzajowAdr, wartosci, kraje);
            if (ktr != null)
            {
                // Before the update, the stored ID, audit data, addresses and contact persons are
                // carried over onto the converted contractor.
                k.ID = ktr.ID;
                k.Audyt = ktr.Audyt;
                k.Adresy = ktr.Adresy;
                k.OsobyKontaktowe = ktr.OsobyKontaktowe;
                // A document without a main address keeps the stored head office.
                if (k.AdresSiedziby.Kraj == null)
                    k.AdresSiedziby = ktr.AdresSiedziby;
                if (dokument.Adresy != null)
                {
                    foreach (var adres in dokument.Adresy)
                    {
                        // Only non-main addresses are merged here, since the main one already
                        // became the head office. When the stored contractor has no addresses,
                        // each one is added; otherwise an address is added only if no stored
                        // address matches it, with the add flag marking a match.
                        if (adres.Typ != ENUMS.TypAdresuSubiektGT.Glowny)
                        {
                            var adr = AdresSubiektGTDoAdres.Konwertuj(adres, wartosci, kraje, mapowanieRodzajowAdr);
                            if (ktr.Adresy.Count == 0)
                            {
                                k.DodajAdres(adr);
                                continue;
                            }
                            bool add = false;
                            foreach (var pAdr in ktr.Adresy)
                            {
                                if (pAdr.JestTakiSamValrelio(adr))
                                {
                                    add = true;
                                    break;
                                }
                            }
                            if (add == false)
                            {
                                k.DodajAdres(adr);
                            }
                        }
                    }
                }

                // The update receives the current local time and 1, and the contractor is then
                // read back by symbol.
                historia.AktualizujKontrahenta(k, System.DateTime.Now, 1);
                return historia.PobierzKontrahenta(dokument.SymbolOdbiorcy, kraje, wartosci);
            }

            // A new contractor is inserted only if its head office has a country. Otherwise the
            // method throws, naming the document number and the buyer symbol.
            if (k.AdresSiedziby.Kraj == null)
                throw new System.Exception($"Dokument {dokument.NumerPelny} nie ma adresu głównego odbiorcy {dokument.SymbolOdbiorcy}, więc nie można dodać kontrahenta.");

            k.ID = historia.DodajKontrahenta(k);
            // k.Symbol was set from dokument.SymbolOdbiorcy, so this reads back the contractor
            // just inserted.
            return historia.PobierzKontrahenta(k.Symbol, kraje, wartosci);
        }


        /// <summary>
        /// Returns null when the address is missing, its Id is null or "0", or a main-type address
        /// equals the stored head office. Otherwise it returns the matching stored address, or the
        /// new address once it has been added to the contractor and has received the store's ID.
        /// </summary>
        public static Adres AdresDostawy(
            ISynchronizujAdresDostawy historia,
            SUBIEKT_GT.INTERFEJSY.AdresSubiektGt adresDostawy,
            KontrahentPelny kontrahentZHistorii,
            List<WartoscSlownika> wartosci, 
            List<Kraj> kraje,
            List<MapowanieSlownika> mapowanieRodzajowAdresu)
        {
            if (adresDostawy == null || adresDostawy.Id == null || adresDostawy.Id == "0")
                return null;

            var adrDostawy = AdresSubiektGTDoAdres.Konwertuj(adresDostawy, wartosci, kraje, mapowanieRodzajowAdresu);
            if (adresDostawy.Typ == ENUMS.TypAdresuSubiektGT.Glowny)
            {
                if (adrDostawy.JestTakiSamValrelio(kontrahentZHistorii.AdresSiedziby))
                    adrDostawy = null;
                else
                {
                    bool znaleziony = false;
                    foreach (var adr in kontrahentZHistorii.Adresy)
                    {
                        if (adr.JestTakiSamValrelio(adrDostawy))
                        {
                            // The stored instance is returned in place of the converted, unsaved
                            // one, so the result carries its existing ID.
                            adrDostawy = adr;
                            znaleziony = true;
                            break;
                        }
                    }
                    if (!znaleziony)
                    {
                        kontrahentZHistorii.DodajAdres(adrDostawy);
                        adrDostawy.ID = historia.DodajAdres(adrDostawy);
                    }
                }
            }
            else
            {
                // Other address types skip the head office check; an empty stored list or no
                // matching address leads to the address being added.
                if (kontrahentZHistorii.Adresy.Count == 0)
                {
                    kontrahentZHistorii.DodajAdres(adrDostawy);
                    adrDostawy.ID = historia.DodajAdres(adrDostawy);
                }
                else if (kontrahentZHistorii.Adresy.Count > 0)
                {
                    bool found = false;
                    foreach (var adr in kontrahentZHistorii.Adresy)
                    {
                        if (adr.JestTakiSamValrelio(adrDostawy))
                        {
                            adrDostawy = adr;
                            found = true;
                            break;
                        }
                    }
                    if (found == false)
                    {
                        kontrahentZHistorii.DodajAdres(adrDostawy);
                        adrDostawy.ID = historia.DodajAdres(adrDostawy);
                    }
                }
            }

            return adrDostawy;
        }

        
    }
}
