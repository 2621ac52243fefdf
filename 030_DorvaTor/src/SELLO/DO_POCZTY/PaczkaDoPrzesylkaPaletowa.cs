/*
 * Builds a Polish Post pallet shipment record from one Sello package record, the pallet settings
 * and a Polish Post account. Go fills the record step by step. It takes the address from
 * KonwerteryPocztyCommon and hands content, description, declared value, pallet size and
 * cash-on-delivery to private helpers that read the same package and settings. The text helpers
 * collect optional pieces in a list and join them with "; ". Money amounts become whole hundredths
 * by multiplying by 100 and truncating.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.SELLO.DO_POCZTY
{
    class PaczkaDoPrzesylkaPaletowa
    {
        public static PrzesylkaPaletowaType Go(RekordPaczkiSello paczka, PaczkaDoPrzesylkaPaletowaUstawienia ustawienia, KontoPocztyPolskiej konto)
        {
            PrzesylkaPaletowaType przesylka = new PrzesylkaPaletowaType();

            // The sender is set as payer whatever the settings say.
            przesylka.platnik = new PlatnikType { Item = UiszczaOplateType.NADAWCA };
            przesylka.powiadomienieNadawcy = ustawienia.DomyslnePowiadomienieNadawcy;
            przesylka.powiadomienieOdbiorcy = ustawienia.DomyslnePowiadomienieOdbiorcy;
            przesylka.adres = KonwerteryPocztyCommon.GetAdres(paczka);
            // When this option is on and a mobile number exists, it overwrites the phone field of
            // the address just built. With no mobile number the original phone field stays.
            if (ustawienia.WstawiajTelefonGsmDoPolaTelefonPrzesylkiPaletowejPocztyPolskiej)
            {
                if (!String.IsNullOrEmpty(przesylka.adres.Mobile))
                {
                    przesylka.adres.Telefon = przesylka.adres.Mobile;
                }
            }
            przesylka.zawartosc = GetZawartosc(paczka,ustawienia);
            przesylka.opis = GetOpis(paczka, ustawienia);

            // A weight of 2.5 kg becomes 2500, and the cast drops any fraction. A zero or negative
            // weight falls through to the settings-based branches even when the Sello option is
            // on.
            if (ustawienia.WstawiajWageZSello && paczka.WagaTowaru > 0)
            {
                przesylka.masa = (int)(paczka.WagaTowaru * 1000/*z kg na gr*/);
                przesylka.masaSpecified = true;
            }
            else
            {
                if (ustawienia.UstawiajWageDomyslna)
                {
                    // The default weight, a whole number, goes in as it is, without the kilogram-to-gram
                    // factor.
                    przesylka.masa = ustawienia.DomyslnaWaga;
                    przesylka.masaSpecified = true;
                }
                else
                {
                    // If none of the three weight options is on, masa and masaSpecified keep
                    // whatever the new record started with.
                    if (ustawienia.NieUstawiajMasy)
                    {
                        przesylka.masaSpecified = false;   //<-- valrelio false to wartosc ustawiona w masa nie beedzie przakazywana
                    }
                }
              
            }
            if (ustawienia.UstawiajDateZaladunkuDzisiaj)
            {
                przesylka.dataZaladunku = DateTime.Today;
                przesylka.dataZaladunkuSpecified = true;
            }
            else
            {
                przesylka.dataZaladunkuSpecified = false;
            }
            
            // The delivery date is set to tomorrow, but its Specified flag is false, so, as with
            // masa, the value is not passed on.
            przesylka.dataDostawy = DateTime.Today.AddDays(1);
            przesylka.dataDostawySpecified = false;

            przesylka.wartosc = GetWartosc(paczka,ustawienia);
            // The enclosed and returned document fields are filled with empty strings rather than
            // left null.
            przesylka.zalaczonaFV = string.Empty;
            przesylka.zalaczonyWZ = string.Empty;
            przesylka.zalaczoneInne = string.Empty;

            przesylka.zwracanaFV = string.Empty;
            przesylka.zwracanyWZ = string.Empty;
            przesylka.zwracaneInne = string.Empty;

            przesylka.paleta = GetPaleta(ustawienia);

            przesylka.pobranie = GetPobranie(paczka, ustawienia, konto);
            
            return przesylka;

        }
        private static PobranieType GetPobranie(RekordPaczkiSello paczka, PaczkaDoPrzesylkaPaletowaUstawienia ustawienia, KontoPocztyPolskiej konto)
        {
            // The cash-on-delivery amount in hundredths, truncated: 49.99 gives 4999. Anything
            // under 0.01, zero included, gives 0, and the method returns null, so the shipment has
            // no cash-on-delivery part. The bank number in the settings wins unless it is blank,
            // in which case the account's number is used.
            int pobrane = (int)(paczka.KwotaPobrania * 100);
            if (pobrane >0)
            {
                var pobranie= new PobranieType
                {
                    kwotaPobrania = pobrane,
                    nrb = !string.IsNullOrWhiteSpace(ustawienia.NumerKontaBankowego) ? ustawienia.NumerKontaBankowego : konto.NumerRachunkuBankowego,
                    sposobPobrania = SposobPobraniaType.PRZEKAZ,
                    sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = ustawienia.SprawdzanieZawartosciPrzezOdbiorce,
                    tytulem = GetTytulPobrania(paczka, ustawienia)
                };
                return pobranie;
            }
           
               return null;
        }
        private static String GetTytulPobrania(RekordPaczkiSello paczka, PaczkaDoPrzesylkaPaletowaUstawienia ustawienia)
        {
            List<String> tytul = new List<string>();
            tytul.Add(ustawienia.StalyTekstTytulu);
            // The fixed title text is added first even when it is empty or null; the package
            // symbol follows only when enabled.
            if (ustawienia.DodajSymbolPaczkiDoTytulu)
            {
                tytul.Add(paczka.SymbolPaczki);
            }
            return ModelSTD.UTILS.Laczenie.ZlaczStringi(tytul, "; ");
        }
        private static PaletaType GetPaleta(PaczkaDoPrzesylkaPaletowaUstawienia ustawienia)
        {
            // Length and height go in as text through ToString, while width is passed as stored.
            return new PaletaType {
                rodzajPalety = ustawienia.DomyslnyRodzajPalety,
                dlugosc = ustawienia.DomyslnaDlugosc.ToString(),
                szerokosc = ustawienia.DomyslnaSzerokosc,
                wysokosc = ustawienia.DomyslnaWysokosc.ToString()
            };
        }
        private static int GetWartosc(RekordPaczkiSello paczka, PaczkaDoPrzesylkaPaletowaUstawienia ustawienia)
        {
            decimal wartosc; // mozliwe ze nie uda sie tego ustawic poprawnie;
            wartosc = 0;
            // Chooses the base value by priority: first the transaction value, then the default
            // value. If neither option is on, the value stays 0.
            if (ustawienia.WartoscZWartosciTransakcji)
            {
                wartosc = paczka.WartoscTransakcji;
            }
            else
            {
                if (ustawienia.WstawiajWartoscDomyslna)
                {
                    wartosc = ustawienia.DomyslnaWartoscPaczki;
                }
                else
                {
                    if (ustawienia.NieUsatwiajWartosci)
                    {
                        wartosc = 0;
                    }
                }
            }
            // Raises the value to the cash-on-delivery amount when that amount is larger. A value
            // of 120 with 150 on delivery becomes 150 and is returned as 15000.
            if (ustawienia.ZwiekszajWartoscDoKwotyPobrania)
            {
                if (paczka.KwotaPobrania > wartosc)
                {
                    wartosc = paczka.KwotaPobrania;
                }
            }
            
            // Truncates to hundredths: 123.456 becomes 12345.
            return (int)(wartosc*100); // nie ma okreslonej przkategorii
        }
        private static String GetZawartosc(RekordPaczkiSello paczka, PaczkaDoPrzesylkaPaletowaUstawienia ustawienia)
        {
            List<String> zawartosc = new List<string>();
            // Blank or whitespace-only fixed text is skipped, while fields taken from the package
            // are added as they are, in this fixed order.
            if (!string.IsNullOrWhiteSpace(ustawienia.StalaZawartosc))
            {
                zawartosc.Add(ustawienia.StalaZawartosc);
            }
            if (ustawienia.DodajSymbolPaczkiDoZawartosci)
            {
                zawartosc.Add(paczka.SymbolPaczki);
            }
            if (ustawienia.DodajNrKoncowyDoZawartosci)
            {
                zawartosc.Add(paczka.NumerParagonu);
            }
            if (ustawienia.DodajNickKupujacegoDoZawartosci)
            {
                zawartosc.Add(paczka.NickKupujacego);
            }
            if (ustawienia.DodajNumerAukcjiDoZawartosci)
            {
                zawartosc.Add(paczka.NumerAukcji);
            }
            if (ustawienia.DodajNazweAukcjiDoZawartosci)
            {
                zawartosc.Add(paczka.TytulAukcji);
            }
            if (ustawienia.DodajSymboleTowarowDoZawartosci)
            {
                    // The item symbols are joined with ";" into one piece, which then sits between
                    // the "; " separators of the outer join.
                    zawartosc.Add(MODEL.SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }
            return Laczenie.ZlaczStringi(zawartosc, "; ");
        }
        /// <summary>
        /// Same steps as GetZawartosc, driven by the description-specific settings and the fixed
        /// description text.
        /// </summary>
        private static String GetOpis(RekordPaczkiSello paczka,PaczkaDoPrzesylkaPaletowaUstawienia ustawienia)
        {
            List<String> opis = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpis))
            {
                opis.Add(ustawienia.StalyOpis);
            }
            if (ustawienia.DodajSymbolPaczkiDoOpisu)
            {
                opis.Add(paczka.SymbolPaczki);
            }
            if (ustawienia.DodajNrKoncowyDoOpisu)
            {
                opis.Add(paczka.NumerParagonu);
            }
            if (ustawienia.DodajNickKupujacegoDoOpisu)
            {
                opis.Add(paczka.NickKupujacego);
            }
            if (ustawienia.DodajNumerAukcjiDoOpisu)
            {
                opis.Add(paczka.NumerAukcji);
            }
            if (ustawienia.DodajNazweAukcjiDoOpisu)
            {
                opis.Add(paczka.TytulAukcji);
            }
            if (ustawienia.DodajSymboleTowarowDoOpisu)
            {
                opis.Add(MODEL.SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }
            return Laczenie.ZlaczStringi(opis, "; ");
        }

    }
}
