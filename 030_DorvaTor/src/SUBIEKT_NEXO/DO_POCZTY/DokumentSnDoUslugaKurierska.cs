/*
 * Builds a courier-service shipment from a sales document, its settings, a pickup-point lookup and
 * the postal account. Go fills the address, a fresh GUID, delivery options and mass, then gets
 * cash on delivery, insurance, declared value, description and content from the helpers. Insurance
 * comes after cash on delivery because it may be raised to the collection amount. When
 * CzyUstawiacPunktOdbioru accepts the document, a pickup office is found from the shipping address
 * or from an integer the settings regex finds in the remarks, and the recipient address may be
 * replaced by the contractor's main address.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PLMN;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    internal static class DokumentSnDoUslugaKurierska
    {
        internal static UslugaKurierskaType Go(
            DokumentSubiektNexo dokument,
            UstawieniaDokumentSnDoUslugaKurierska set,
            IPocztaWyszukiwaniePlacowek placowki,
            KontoPocztyPolskiej konto
        )
        {
            UslugaKurierskaType usluga = new UslugaKurierskaType();
            usluga.adres = KonwerteryPocztyCommon.GetAdres(dokument);
            // A new identifier is generated on every call, so converting the same document twice
            // gives two different GUIDs.
            usluga.guid = Guid.NewGuid().ToString();
            usluga.doreczenie = new DoreczenieUslugaKurierskaType();
            usluga.doreczenie.doRakWlasnych = set.ZaznaczajDoreczenieDoRakWlasnych;
            usluga.doreczenie.po17 = set.ZaznaczajDoreczeniePo17;
            usluga.doreczenie.w90Minut = set.ZaznaczajDoreczenieW90Minut;
            usluga.doreczenie.wGodzinachOd20Do7 = set.ZaznaczajDoreczeczenieWGodzOd20Do7;
            usluga.ostroznie = set.UstawiajOstroznie;
            usluga.ponadgabaryt = set.ZaznaczajPonadgabary;
            usluga.masaSpecified = true;
            // The first true flag wins. Mass is multiplied by 1000 and truncated, so 2.5005
            // becomes 2500. With no flag set, masaSpecified stays true and masa keeps the value
            // the new object started with.
            if (set.WstawiajMaseZDokumentu == true)
            {
                usluga.masa = (int)(dokument.MasaCalkowita * 1000);
            }
            else if (set.WstawiajMaseDomyslna == true)
            {
                usluga.masa = set.DomyslnaWaga;
            }
            else if (set.NieWstawiajMasy == true)
            {
                usluga.masaSpecified = false;
            }
            usluga.termin = set.DomyslnyTermin;
            usluga.pobranie = GetPobranie(dokument, set,konto);
            // This must follow GetPobranie: the insurance helper receives the collection amount in
            // hundredths, or 0 when there is no collection and pobranie is null.
            usluga.ubezpieczenie = GetUbezpieczenie(dokument, set, usluga.pobranie?.kwotaPobrania ?? 0);
            usluga.wartosc = GetWartosc(dokument, set);
            usluga.opis = GetOpis(dokument, set);
            usluga.zawartosc = GetZawartosc(dokument, set);
            if(CzyUstawiacPunktOdbioru(set, dokument))
            {
                PlacowkaOdbioruPrzesylkiPoczty placowka;
                // Looks up the office by recipient name, postal code, street and the full address
                // string; the chosen office becomes the only entry in Items.
                if (set.PunktOdbioruZAdresuDoWysylki)
                {
                    string nazwaOdbiorcy = dokument.AdresDoWysylki.Nazwa;
                    string ulica = dokument.AdresDoWysylki.Ulica;
                    string kodPocztowy = dokument.AdresDoWysylki.KodPocztowy;
                    string miasto = dokument.AdresDoWysylki.Miejscowosc;

                    var punkt = new PunktyOdbioruZBazy(placowki)
                        .WybierzPlacowke(nazwaOdbiorcy,
                            kodPocztowy,
                            ulica,
                            dokument.AdresDoWysylki.GetString());

                    usluga.Items = new object[] {
                        new UrzadWydaniaEPrzesylkiType(punkt.Placowka)
                    };
                }
                else if (set.PunktOdbioruZUwag && string.IsNullOrWhiteSpace(dokument.Uwagi) == false)
                {
                    if (string.IsNullOrWhiteSpace(set.PunktOdbioruZUwagRegex) == false)
                    {
                        // The whole matched text, not a group, must parse as an integer. For
                        // example, the pattern \d+ on the remarks 'punkt 12345' gives id 12345. If
                        // the matched text is not an integer, no exception is thrown and Items
                        // stays unset.
                        Match match = Regex.Match(dokument.Uwagi, set.PunktOdbioruZUwagRegex);
                        if (match.Success)
                        {
                            int id = 0;
                            if (int.TryParse(match.Value, out id))
                            {
                                placowka = new PunktyOdbioruZBazy(placowki)
                                    .WybierzPlacowke(id);

                                usluga.Items = new object[] {
                                    new UrzadWydaniaEPrzesylkiType(placowka.Placowka)
                                };
                            }
                        }
                        else
                        {
                            throw new KomunikatZOpisemException("W uwagach dokumentu nie znaleziono ID Punktu Odbioru.", new List<string> { "1. Przejdź do SUBIEKT NEXO -> zębatka -> POCZTA POLSKA -> VALROVIA 24 -> PUNKT ODBIORU", "2. Wpisz wyrażenie regularne", "3. Zapisz zmiany" });
                        }
                    }
                    else
                    {
                        throw new KomunikatZOpisemException("Wyrażenie regularne nie zostało uzupełnione!", new List<string> { "Przejdź do SUBIEKT NEXO -> zębatka -> POCZTA POLSKA -> VALROVIA 24 -> PUNKT ODBIORU", "Wpisz wyrażenie regularne", "Zapisz zmiany" });
                    }
                }

                // This runs only when a pickup point is used, so the address set at the start of
                // Go is replaced by the contractor's main address only in that case.
                if (set.AdresOdbiorcyZAdresuGlownegoKontrahenta)
                {
                    KontrahentSubiektNexo kontrahent = WyborAdresu.GlownyKontrahenta(dokument);
                    usluga.adres = KonwerteryPocztyCommon.GetAdres(kontrahent);
                }
            }
            return usluga;
        }
        /// <summary>
        /// The insurance amount comes from the document's gross value after discount or from a
        /// default. With ZwiekszajUbezpieczenieDoPobrania it is raised to the collection amount,
        /// which is compared in truncated hundredths and converted back to units: kwota 100.00
        /// against kwotaPobrania 15000 becomes 150.00. A result of zero or less returns null, so no
        /// insurance is sent.
        /// </summary>
        static UbezpieczenieType GetUbezpieczenie(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoUslugaKurierska set,int kwotaPobrania)
        {
            UbezpieczenieType ubez = new UbezpieczenieType();
            decimal kwota = 0;
            if (set.WstawiajUbezpieczenieZWartosci)
            {
                kwota = dokument.WartoscBruttoPoRabacie;
            }
            else if (set.WstawiajUbezpieczenieDomyslne)
            {
                kwota = set.DomyslnaKwotaUbezpieczenia;
            }

            if(set.ZwiekszajUbezpieczenieDoPobrania)
            {
                if(((int)(kwota * 100))<kwotaPobrania)
                {
                    kwota = kwotaPobrania / 100.00M;
                }

            }

            if (kwota > decimal.Zero)
            {
                ubez.kwota = kwota;
                ubez.rodzaj = set.DomyslnyRodzajUbezpieczenia;
            }
            else
            {
                ubez = null;
            }
            return ubez;
        }
        /// <summary>
        /// Returns null for documents not marked as cash on delivery. The amount is KwotaPobrania
        /// times 100, truncated, so 123.456 becomes 12345. The bank account from the settings is
        /// used when not blank, otherwise the postal account's. When enabled, the full internal
        /// number is appended after a space to the default transfer title.
        /// </summary>
        static PobranieType GetPobranie(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoUslugaKurierska set,KontoPocztyPolskiej konto)
        {
            PobranieType pobranie = new PobranieType();
            if (dokument.CzyPobraniowy == true)
            {
                pobranie.kwotaPobrania = (int)(dokument.KwotaPobrania * 100);
                pobranie.nrb = string.IsNullOrWhiteSpace( set.NumerKontaBankowego)==false ? set.NumerKontaBankowego : konto.NumerRachunkuBankowego;
                pobranie.sposobPobrania = SposobPobraniaType.PRZEKAZ;
                pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.WstawiajSprawdzenieZawartosci;
                pobranie.tytulem = set.DomyslnyTytulPrzelewu;
                if (set.WstawiajNumerDokumentuDoTytulu == true)
                {
                    pobranie.tytulem += " " + dokument.NumerWewnetrznyPelny;
                }
                
            }
            else
            {
                pobranie = null;
            }
            return pobranie;
        }
        /// <summary>
        /// Gives the declared value in hundredths: the gross value after discount times 100 and
        /// truncated, or DomyslnaWartosc as stored. Every other case, NieWstawiajWartosci included,
        /// gives 0.
        /// </summary>
        static int GetWartosc(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoUslugaKurierska set)
        {
            if (set.WstawiajWartoscZWartosci == true)
            {
                return (int)(dokument.WartoscBruttoPoRabacie * 100);
            }
            else if (set.WstawiajDomyslna == true)
            {
                return set.DomyslnaWartosc;
            }
            else if (set.NieWstawiajWartosci == true)
            {
                return 0;
            }
            return 0;
        }
        /// <summary>
        /// Same scheme as GetZawartosc but driven by the description flags; the parts are passed in
        /// order with the ' ; ' separator to Laczenie.ZlaczStringi.
        /// </summary>
        static string GetOpis(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoUslugaKurierska set)
        {
            List<string> opisy = new List<string>();
            if (string.IsNullOrWhiteSpace(set.StalyOpisZawartosci) == false)
            {
                opisy.Add(set.StalyOpisZawartosci);
            }
            if (set.WstawiajNumerDokumentuDoOpisu == true)
            {
                opisy.Add(dokument.NumerWewnetrznyPelny);
            }
            if (set.WstawiajNumerOryginaluDoOpisu == true)
            {
                opisy.Add( dokument.NumerZewnetrzny);
            }
            return Laczenie.ZlaczStringi(opisy, " ; ");
        }
        /// <summary>
        /// Builds the content text from the fixed content, the internal number and the external
        /// number, each added only when its own setting allows.
        /// </summary>
        static string GetZawartosc(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoUslugaKurierska set)
        {
            List<string> opisy = new List<string>();
            if (string.IsNullOrWhiteSpace(set.StalaZawartosc) == false)
            {
                opisy.Add(set.StalaZawartosc);
            }
            if (set.WstawiajNumerDokumentuDoZawartosci == true)
            {
                opisy.Add(dokument.NumerWewnetrznyPelny);
            }
            if (set.DodajNumerOryginaluDoZawartosci == true)
            {
                opisy.Add( dokument.NumerZewnetrzny);
            }
            return Laczenie.ZlaczStringi(opisy, " ; ");
        }
        /// <summary>
        /// Returns true when the delivery method is in the configured list or the remarks contain
        /// the configured text. Each check needs its own enabling flag.
        /// </summary>
        static bool CzyUstawiacPunktOdbioru(UstawieniaDokumentSnDoUslugaKurierska set, DokumentSubiektNexo dokument)
        {
            if (set.UstawPunktOdbioruDlaSposobuDostawy && set.SposobyDostawyZPunktemOdbioru.Contains(dokument.SposobDostawy))
            {
                return true;
            }
            // Uwagi may be null here; a document without remarks does not match this option.
            if (set.UstawPunktOdbioruDlaZawartosciUwag && dokument.Uwagi != null && dokument.Uwagi.Contains(set.ZawartoscUwagDoUstawianiaPunktuOdbioru))
            { 
                return true;
            }
            return false;
        }
    }
}
