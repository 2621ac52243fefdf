/*
 * Turns one Sello parcel record into a business parcel with an Allegro link, driven by a settings
 * object. Go sets size, mass, cash on delivery, insurance and declared value, then the address, a
 * fresh guid, the description and the Allegro block. Last, it may swap the address for a pickup
 * point found through the given search service. Cash-on-delivery and value amounts are sent as int
 * hundredths, while insurance stays an unscaled decimal.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.DO_POCZTY;
using DorvaTor.SELLO.MODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.SELLO.DO_POCZTY_ALLEGRO
{
    public class SelloDoAllegroValrovia48
    {
        public static PrzesylkaBiznesowaType Go(RekordPaczkiSello paczka, SelloDoAllegroValrovia48Ustawienia set, IPocztaWyszukiwaniePlacowek punktyPoczty, KontoPocztyPolskiej konto)
        {
            PrzesylkaBiznesowaType result = new PrzesylkaBiznesowaType();

            if (set.UstawiajGabaryt)
            {
                result.gabaryt = set.DomyslnyGabaryt;
            }

            // The Sello weight is used only when it is positive; otherwise the default is tried,
            // and with neither the mass is marked unspecified. The weight times 1000 is truncated,
            // so 0.75 gives 750.
            if (set.WstawiajWageZSello && paczka.WagaTowaru > 0)
            {
                result.masa = (int)(paczka.WagaTowaru * 1000);
                result.masaSpecified = true;
            }
            else if (set.UstawiajWageDomyslna)
            {
                result.masa = set.DomyslnaWaga;
                result.masaSpecified = true;
            }
            else
            {
                result.masaSpecified = false;
            }

            result.ostroznie = set.ZaznaczOstroznie;

            // The amount times 100 is truncated, so 49.999 gives 4999. An amount below 0.01 gives
            // 0 and leaves pobranie null.
            int kwotaPobrania = (int)(paczka.KwotaPobrania * 100);
            if (kwotaPobrania > 0)
            {
                result.pobranie = new PobranieType();
                result.pobranie.kwotaPobrania = kwotaPobrania;
                // The settings' account number takes precedence when it is not blank; otherwise
                // the post account's number is used.
                result.pobranie.nrb = !string.IsNullOrWhiteSpace(set.NumerKontaBankowego) ? set.NumerKontaBankowego : konto.NumerRachunkuBankowego;
                result.pobranie.sposobPobrania = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPobraniaType.RACHUNEK_BANKOWY;
                result.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.SprawdzanieZawartosciPrzezOdbiorce;
                result.pobranie.tytulem = GetTytulPobrania(paczka, set);
            }
            else
            {
                result.pobranie = null;
            }

            // Insurance is attached only when the computed amount is positive, and it is not
            // multiplied by 100 like the other amounts.
            var kwotaUbezp = GetkwotaUbezpieczenia(paczka, set);
            if (kwotaUbezp > 0)
            {
                result.ubezpieczenie = new UbezpieczenieType();
                result.ubezpieczenie.rodzaj = set.RodzajUbezpieczenia;
                result.ubezpieczenie.kwota = kwotaUbezp;
            }
            else
            {
                result.ubezpieczenie = null;
            }

            result.wartosc = GetWartosc(paczka, set);

            result.adres = KonwerteryPocztyCommon.GetAdres(paczka);
            // A new guid is made on each call, so converting the same parcel twice yields two
            // different identifiers.
            result.guid = Guid.NewGuid().ToString();
            result.opis = GetOpis(paczka, set);
            result.relatedToAllegro = SelloDoAllegroPocztaCommon.GetRelatedToAllegro(paczka);

            // This must follow the address assignment above, because the pickup-point data
            // replaces fields in result.adres. When no point is found, the parcel address stays.
            if (set.SzukajPunktuOdbioruWNotatkach)
            {
                var punkt = KonwerteryPocztyCommon.SprawdzWybierzPlacowkeZPaczki(paczka, punktyPoczty);
                if (punkt != null)
                {
                    result.Items = new object[1] { new UrzadWydaniaEPrzesylkiType(punkt.Placowka) };
                    result.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(result.adres, punkt);
                }
            }

            return result;
        }

        private static string GetOpis(RekordPaczkiSello paczka, SelloDoAllegroValrovia48Ustawienia set)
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
            if (set.DodajNrKoncowy)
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
                laczenie.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }

            return Laczenie.ZlaczStringi(laczenie, " ; ");
        }

        /// <summary>
        /// The base is the transaction value or the default divided by 100. It is optionally raised
        /// to the cash-on-delivery amount and returned times 100. Example: a default of 5000 gives
        /// 50; with cash on delivery 80 and raising on, the result is 8000.
        /// </summary>
        private static int GetWartosc(RekordPaczkiSello paczka, SelloDoAllegroValrovia48Ustawienia set)
        {
            decimal result = default(decimal);

            result = (set.WartoscZWartosciTransakcji) ? paczka.WartoscTransakcji : set.DomyslnaWartoscPaczki / 100m;

            if (set.ZwiekszajWartoscDoKwotyPobrania && paczka.KwotaPobrania > result)
            {
                result = paczka.KwotaPobrania;
            }

            return (int)(result * 100);
        }

        /// <summary>
        /// The source is chosen by the first set flag: the Sello insurance amount, then the
        /// transaction value, else the default. The result may then be raised to the
        /// cash-on-delivery amount.
        /// </summary>
        private static decimal GetkwotaUbezpieczenia(RekordPaczkiSello paczka, SelloDoAllegroValrovia48Ustawienia set)
        {
            decimal result = default(decimal);

            if (set.UbezpieczenieZSello == true)
            {
                result = paczka.KwotaUbezpieczenia;
            }
            else if (set.UbezpieczenieZWartosciTransakcji == true)
            {
                result = paczka.WartoscTransakcji;
            }
            else
            {
                result = set.DomyslnaKwotaUbezpieczenia;
            }

            if (set.ZwiekszajUbezpieczenieDoKwotyPobrania && paczka.KwotaPobrania > result)
            {
                result = paczka.KwotaPobrania;
            }

            return result;
        }

        /// <summary>
        /// The fixed title text is always the first part, even when blank, unlike the description,
        /// where blank fixed text is skipped.
        /// </summary>
        private static string GetTytulPobrania(RekordPaczkiSello paczka, SelloDoAllegroValrovia48Ustawienia set)
        {
            var laczenie = new List<string>();
            laczenie.Add(set.StalyTekstTytulu);
            if (set.DodajSymbolPaczkiDoTytulu)
            {
                laczenie.Add(paczka.SymbolPaczki);
            }

            return Laczenie.ZlaczStringi(laczenie, " ; ");
        }
    }
}
