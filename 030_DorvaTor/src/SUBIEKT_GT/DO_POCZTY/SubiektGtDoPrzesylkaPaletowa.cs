/*
 * Builds a Poczta Polska pallet shipment (PrzesylkaPaletowaType) from a Subiekt GT document,
 * steered by a settings object and a postal account. Konwertuj fills the payer, notifications,
 * address, text fields, mass, dates, value, pallet and cash-on-delivery in that order, handing
 * each composite field to a private helper. Text fields are built from optional parts joined with
 * "; ". Money amounts leave as integer hundredths and the document weight is multiplied by 1000,
 * with each cast truncating any remaining fraction.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY;

internal static class SubiektGtDoPrzesylkaPaletowa
{
    public static PrzesylkaPaletowaType Konwertuj(SUBIEKT_GT.MODEL.DokumentSubiektGT paczka,
        SubiektGtDoPrzesylkaPaletowaUstawienia ustawienia, KontoPocztyPolskiej konto)
    {
        var przesylka = new PrzesylkaPaletowaType();
        // The payer is always the addressee, whatever the settings say.
        przesylka.platnik = new PlatnikType
        {
            Item = UiszczaOplateType.ADRESAT
        };
        przesylka.powiadomienieNadawcy = ustawienia.DomyslnePowiadomienieNadawcy;
        przesylka.powiadomienieOdbiorcy = ustawienia.DomyslnePowiadomienieOdbiorcy;
        przesylka.adres = KonwerteryPocztyCommon.GetAdres(paczka);
        // Telefon is replaced by the mobile number only when the setting is on and Mobile is
        // non-empty. Otherwise it keeps the value GetAdres produced.
        if (ustawienia.WstawiajTelefonGsmDoPolaTelefonPrzesylkiPaletowejPocztyPolskiej &&
            !string.IsNullOrEmpty(przesylka.adres.Mobile)) przesylka.adres.Telefon = przesylka.adres.Mobile;
        przesylka.opis = GetOpis(paczka, ustawienia);
        przesylka.zawartosc = GetZawartosc(paczka, ustawienia);
        // Mass precedence: a positive document weight if that option is on, then the default
        // weight. If no branch applies, masaSpecified stays as the new object had it. Example:
        // WagaPozycji 2.3456 gives 2345.6, which is truncated to 2345.
        if (ustawienia.WstawiajWageZSubiektGt && paczka.WagaPozycji > decimal.Zero)
        {
            przesylka.masa = (int)(paczka.WagaPozycji * 1000m);
            przesylka.masaSpecified = true;
        }
        else if (ustawienia.UstawiajWageDomyslna)
        {
            przesylka.masa = ustawienia.DomyslnaWaga;
            przesylka.masaSpecified = true;
        }
        else if (ustawienia.NieUstawiajMasy)
        {
            przesylka.masaSpecified = false;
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

        // The delivery date is filled with tomorrow, but its Specified flag is false, so it is
        // marked as not provided.
        przesylka.dataDostawy = DateTime.Today.AddDays(1);
        przesylka.dataDostawySpecified = false;

        przesylka.wartosc = GetWartosc(paczka, ustawienia);
        przesylka.paleta = GetPaleta(ustawienia);
        przesylka.pobranie = GetPobranie(paczka, ustawienia, konto);
        return przesylka;
    }

    private static PobranieType GetPobranie(SUBIEKT_GT.MODEL.DokumentSubiektGT paczka,
        SubiektGtDoPrzesylkaPaletowaUstawienia ustawienia, KontoPocztyPolskiej konto)
    {
        // Cash on delivery is created only for a positive amount, and null is returned otherwise.
        // Example: 123.456 becomes (int)12345.6 = 12345. The bank account comes from the settings
        // unless it is blank, then from the postal account.
        if (paczka.KwotaPobrania > decimal.Zero)
        {
            return new PobranieType
            {
                kwotaPobrania = (int)(paczka.KwotaPobrania * 100m),
                nrb = !string.IsNullOrWhiteSpace(ustawienia.NumerKontaBankowego)
                    ? ustawienia.NumerKontaBankowego
                    : konto.NumerRachunkuBankowego,
                sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY,
                sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = ustawienia.SprawdzanieZawartosciPrzezOdbiorce,
                tytulem = GetTytulPobrania(paczka, ustawienia)
            };
        }

        return null;
    }

    private static string GetTytulPobrania(SUBIEKT_GT.MODEL.DokumentSubiektGT paczka,
        SubiektGtDoPrzesylkaPaletowaUstawienia ustawienia)
    {
        // The fixed title text is added even when blank, unlike StalyOpis in GetOpis.
        var tytul = new List<string> { ustawienia.StalyTekstTytulu };
        if (ustawienia.DodajSymbolPaczkiDoTytulu) tytul.Add(paczka.NumerPelny);
        var tytulZlaczony = Laczenie.ZlaczStringi(tytul, "; ");
        return tytulZlaczony;
    }

    private static PaletaType GetPaleta(SubiektGtDoPrzesylkaPaletowaUstawienia ustawienia)
    {
        // Length and height are converted with ToString, so they follow the current culture. Width
        // is assigned as is.
        return new PaletaType
        {
            rodzajPalety = ustawienia.DomyslnyRodzajPalety,
            dlugosc = ustawienia.DomyslnaDlugosc.ToString(),
            szerokosc = ustawienia.DomyslnaSzerokosc,
            wysokosc = ustawienia.DomyslnaWysokosc.ToString()
        };
    }

    private static int GetWartosc(SUBIEKT_GT.MODEL.DokumentSubiektGT paczka,
        SubiektGtDoPrzesylkaPaletowaUstawienia ustawienia)
    {
        // Value precedence: the transaction value, then the default value, else 0. If the raise
        // option is on, a larger COD amount replaces it. Example: value 80 with COD 150 gives 150,
        // returned as 15000.
        decimal wartosc = 0;
        if (ustawienia.WartoscZWartosciTransakcji)
            wartosc = paczka.Wartosc;
        else if (ustawienia.WstawiajWartoscDomyslna)
            wartosc = ustawienia.DomyslnaWartoscPaczki;
        else if (ustawienia.NieUsatwiajWartosci) wartosc = 0;

        if (ustawienia.ZwiekszajWartoscDoKwotyPobrania)
            if (paczka.KwotaPobrania > wartosc)
                wartosc = paczka.KwotaPobrania;
        return (int)(wartosc * 100);
    }

    private static string GetOpis(SUBIEKT_GT.MODEL.DokumentSubiektGT paczka,
        SubiektGtDoPrzesylkaPaletowaUstawienia ustawienia)
    {
        // Parts are added in this order. A blank fixed text is skipped, but the document numbers
        // are added without any blank check.
        var opis = new List<string>();
        if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpis))
            opis.Add(ustawienia.StalyOpis);
        if (ustawienia.DodajNumerDokumentuDoOpisu)
            opis.Add(paczka.NumerPelny);
        if (ustawienia.DodajNumerZrodlowyDoOpisu)
            opis.Add(paczka.NumerZrodlowy);
        if (ustawienia.DodajNumerKoncowyDoOpisu)
            opis.Add(paczka.NumerKoncowy);
        if (ustawienia.DodajNumerOryginaluDoOpisu)
            opis.Add(paczka.NumerOryginalu);
        var opisZlaczony = Laczenie.ZlaczStringi(opis, "; ");
        return opisZlaczony;
    }

    private static string GetZawartosc(SUBIEKT_GT.MODEL.DokumentSubiektGT paczka,
        SubiektGtDoPrzesylkaPaletowaUstawienia ustawienia)
    {
        // Same scheme as GetOpis, but driven by the content-specific flags and fixed text.
        var opis = new List<string>();
        if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
            opis.Add(ustawienia.StalyOpisZawartosci);
        if (ustawienia.DodajNumerDokumentuDoZawartosci)
            opis.Add(paczka.NumerPelny);
        if (ustawienia.DodajNumerZrodlowyDoZawartosci)
            opis.Add(paczka.NumerZrodlowy);
        if (ustawienia.DodajNumerKoncowyDoZawartosci)
            opis.Add(paczka.NumerKoncowy);
        if (ustawienia.DodajNumerOryginaluDoZawartosci)
            opis.Add(paczka.NumerOryginalu);
        var opisZlaczony = Laczenie.ZlaczStringi(opis, "; ");
        return opisZlaczony;
    }
}
