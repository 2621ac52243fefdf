/*
 * Builds a Polish Post business parcel for a Sello package that the recipient collects at a pickup
 * point, with every option taken from a settings object. Go fills in size, weight, the fragile
 * flag, cash on delivery, insurance, declared value, address, a new guid, a description and the
 * Allegro link. Private helpers work out the description, value, insurance and payment title from
 * the same package and settings. Go then looks up the pickup point and replaces the address with
 * the point's data. If no point is found, Go throws and returns no parcel.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.Model.HISTORIA;
using DorvaTor.SELLO.DO_POCZTY;
using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.ModelSTD.UTILS;
using System.Runtime.InteropServices;

namespace DorvaTor.SELLO.DO_POCZTY_ALLEGRO
{
    public static class SelloDoAllegroPocztaOdbiorWPunkcie
    {
        public static PrzesylkaBiznesowaType Go(RekordPaczkiSello paczka,
          SelloDoAllegroPocztaOdbiorWPunkcieUstawienia set,
          IPocztaWyszukiwaniePlacowek punktyPoczty,
          KontoPocztyPolskiej konto)
        {
            PrzesylkaBiznesowaType przesylkaBiznesowaType = new PrzesylkaBiznesowaType();
            if (set.UstawiajGabaryt)
            {
                przesylkaBiznesowaType.gabaryt = set.DomyslnyGabaryt;
            }

            // Sello weight is used only when it is positive, and it is multiplied by 1000 and
            // truncated: 1.2345 becomes 1234. If it is not used, the default weight applies when
            // enabled; otherwise masaSpecified stays false, so masa is left out of the serialized
            // request.
            if (set.WstawiajWageZSello && paczka.WagaTowaru > 0)
            {
                przesylkaBiznesowaType.masa = (int)(paczka.WagaTowaru * 1000);
                przesylkaBiznesowaType.masaSpecified = true;
            }
            else if (set.UstawiajWageDomyslna)
            {
                przesylkaBiznesowaType.masa = set.DomyslnaWaga;
                przesylkaBiznesowaType.masaSpecified = true;
            }
            else
            {
                przesylkaBiznesowaType.masaSpecified = false;
            }

            przesylkaBiznesowaType.ostroznie = set.ZaznaczOstroznie;

            // Scaling by 100 and then casting truncates, so 19.999 gives 1999. Any amount under
            // 0.01, or a negative one, gives 0, and the parcel is sent without cash on delivery.
            int kwota = (int)(paczka.KwotaPobrania * 100);
            if (kwota > 0)
            {
                przesylkaBiznesowaType.pobranie = new PobranieType();
                przesylkaBiznesowaType.pobranie.kwotaPobrania = kwota;
                // A non-blank account number in the settings takes precedence over the account
                // number stored on the postal account.
                przesylkaBiznesowaType.pobranie.nrb = !String.IsNullOrWhiteSpace(set.NumerKontaBankowego) ? set.NumerKontaBankowego : konto.NumerRachunkuBankowego;
                przesylkaBiznesowaType.pobranie.sposobPobrania = SposobPobraniaType.PRZEKAZ;
                przesylkaBiznesowaType.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.SprawdzanieZawartosciPrzezOdbiorce;
                przesylkaBiznesowaType.pobranie.tytulem = GetTytulPobrania(paczka, set);
            }
            else
            {
                przesylkaBiznesowaType.pobranie = null;
            }
            // Unlike the payment and the value, the insurance amount is passed on as a decimal
            // without scaling by 100.
            decimal kwotaUbezpieczenia = GetkwotaUbezpieczenia(paczka, set);
            if (kwotaUbezpieczenia > 0)
            {
                przesylkaBiznesowaType.ubezpieczenie = new UbezpieczenieType();
                przesylkaBiznesowaType.ubezpieczenie.rodzaj = set.RodzajUbezpieczenia;
                przesylkaBiznesowaType.ubezpieczenie.kwota = kwotaUbezpieczenia;
            }
            else
            {
                przesylkaBiznesowaType.ubezpieczenie = null;
            }


            przesylkaBiznesowaType.wartosc = GetWartosc(paczka, set);
            // This address is only provisional; once a pickup point is found, it is replaced with
            // the point's data further down.
            przesylkaBiznesowaType.adres = KonwerteryPocztyCommon.GetAdres(paczka);
            przesylkaBiznesowaType.guid = Guid.NewGuid().ToString();
            przesylkaBiznesowaType.opis = GetOpis(paczka, set);
            przesylkaBiznesowaType.relatedToAllegro = SelloDoAllegroPocztaCommon.GetRelatedToAllegro(paczka);

            // The point is resolved from the package's own data through the branch search service,
            // and a null result means the package carries no usable pickup point.
            PlacowkaOdbioruPrzesylkiPoczty punkt = KonwerteryPocztyCommon.SprawdzWybierzPlacowkeZPaczki(paczka, punktyPoczty);

            if(punkt != null)
            {
                // The branch the parcel is handed out from travels in Items, as the only entry.
                przesylkaBiznesowaType.Items = new object[]
                {
                     new UrzadWydaniaEPrzesylkiType(punkt.Placowka)
                };

                przesylkaBiznesowaType.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(przesylkaBiznesowaType.adres,punkt); 
            }
            else
            {
                throw new DorvaTor.ModelSTD.WYJATKI.KomunikatZOpisemException("Dla paczki " + paczka.SymbolPaczki + " nie znaleźliśmy adresu punktu odbioru", new List<string>
                {
                    "1. Upewnij się że w paczkce znajduje się adres punktu odbioru"
                });
            }

            return przesylkaBiznesowaType;
        }

        /// <summary>
        /// Parts are added in a fixed order (constant text, package symbol, end number, buyer nick,
        /// auction number, auction title, goods symbols) and joined with " ; ". The goods symbols
        /// are joined with ";" among themselves.
        /// </summary>
        static string GetOpis(RekordPaczkiSello paczka, SelloDoAllegroPocztaOdbiorWPunkcieUstawienia set)
        {
            List<string> produkty = new List<string>();
            if (!String.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
            {
                produkty.Add(set.StalyOpisZawartosci);
            }
            if (set.DodajSymbolPaczkiDoOpisu)
            {
                produkty.Add(paczka.SymbolPaczki);
            }
            if (set.DodajNrKoncowy)
            {
                produkty.Add(paczka.NumerParagonu);
            }
            if (set.DodajNickKupujacegoDoOpisu)
            {
                produkty.Add(paczka.NickKupujacego);
            }
            if (set.DodajNumerAukcjiDoOpisu)
            {
                produkty.Add(paczka.NumerAukcji);
            }
            if (set.DodajNazweAukcjiDoOpisu)
            {
                produkty.Add(paczka.TytulAukcji);
            }
            if (set.DodajSymboleTowarow)
            {
                produkty.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }

            return Laczenie.ZlaczStringi(produkty, " ; ");
        }
        static int GetWartosc(RekordPaczkiSello paczka, SelloDoAllegroPocztaOdbiorWPunkcieUstawienia set)
        {
            // The default value is divided by 100, so it sits on the same scale as the transaction
            // value and the payment amount before the comparison below. The return line then
            // scales it back up by 100.
            decimal wartosc = set.WartoscZWartosciTransakcji ? paczka.WartoscTransakcji : set.DomyslnaWartoscPaczki / 100;
            // Example: a transaction value of 49.90 and a payment of 55.00, with raising turned
            // on, gives 55.00 and a result of 5500.
            if (set.ZwiekszajWartoscDoKwotyPobrania && paczka.KwotaPobrania > wartosc)
            {
                wartosc = paczka.KwotaPobrania;
            }
            return (int)(wartosc * 100);
        }

        static decimal GetkwotaUbezpieczenia(RekordPaczkiSello paczka, SelloDoAllegroPocztaOdbiorWPunkcieUstawienia set)
        {
            // The source is chosen in priority order: the Sello insurance amount, then the
            // transaction value, then the default from the settings. The result can then be raised
            // to the payment amount, for example from 30 to 55 when 55 is collected.
            decimal kwotaUbezpieczenia;
            if (set.UbezpieczenieZSello)
            {
                kwotaUbezpieczenia = paczka.KwotaUbezpieczenia;
            }
            else if (set.UbezpieczenieZWartosciTransakcji)
            {
                kwotaUbezpieczenia = paczka.WartoscTransakcji;
            }
            else
            {
                kwotaUbezpieczenia = set.DomyslnaKwotaUbezpieczenia;
            }
            if (set.ZwiekszajUbezpieczenieDoKwotyPobrania && paczka.KwotaPobrania > kwotaUbezpieczenia)
            {
                kwotaUbezpieczenia = paczka.KwotaPobrania;
            }

            return kwotaUbezpieczenia;
        }

        static string GetTytulPobrania(RekordPaczkiSello paczka, SelloDoAllegroPocztaOdbiorWPunkcieUstawienia set)
        {
            List<string> tytul = new List<string>();
            // The constant text always comes first, even when it is empty. The package symbol is
            // appended after it only when the setting is on.
            tytul.Add(set.StalyTekstTytulu);
            if (set.DodajSymbolPaczkiDoTytulu)
            {
                tytul.Add(paczka.SymbolPaczki);
            }
            return Laczenie.ZlaczStringi(tytul, " ; ");
        }
    }
}
