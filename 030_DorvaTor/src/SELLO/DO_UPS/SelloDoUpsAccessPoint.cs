/*
 * Turns one Sello package record into a UPS shipment record (ListUps) for the plain UPS Access
 * Point export method, using its own settings type. The steps match
 * SelloDoAllegroUpsAccessPoint.Go, and the recipient and pickup point are built by that class's
 * public GetOdbiorca and GetPunktOdbioru. Subpackage, services, description and the two references
 * are built by this class's own helpers, each reading only the package and settings. Unlike the
 * Allegro variant, neither reference ever contains the Allegro form reference.
 */
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;
using System.Collections.Generic;

namespace DorvaTor.SELLO.DO_UPS
{
    public class SelloDoUpsAccessPoint
    {
        /// <summary>
        /// The export method set here is what separates these records from the Allegro variant's,
        /// which is otherwise built identically. With notes reading enabled and no point data in
        /// the notes, GetPunktOdbioru throws and Go returns nothing.
        /// </summary>
        public static ListUps Go(RekordPaczkiSello paczka, SelloDoUpsAccessPointUstawienia ustawienia, KontoUps konto)
        {
            ListUps list = new ListUps();
            list.ZapiszDaneZrodla(paczka.GetDaneZrodla(), System.DateTime.Now, konto);
            list.MetodaEksportu = MetodaEksportuEnum.UpsAccessPoint;
            list.WylaczWalidacjeAdresu = ustawienia.WylaczajWalidacjeAdresu;
            list.KodUslugi = ustawienia.DomyslnyKodUslugi;
            list.Nadawca = konto.DaneNadawcy;
            list.Odbiorca = SelloDoAllegroUpsAccessPoint.GetOdbiorca(paczka, ustawienia.DomyslnyKodKraju);
            list.PunktOdbioru = SelloDoAllegroUpsAccessPoint.GetPunktOdbioru(paczka, ustawienia.PunktOdbioruZNotatki, ustawienia.DomyslnyKodKraju);
            list.Podpaczki = GetPodpaczki(paczka, ustawienia);
            list.Uslugi = GetUslugi(paczka, ustawienia);
            list.Opis = GetOpis(paczka, ustawienia);
            list.Referencja1 = GetReferencja1(paczka, ustawienia);
            list.Referencja2 = GetReferencja2(paczka, ustawienia);
            return list;
        }

        /// <summary>
        /// The entries are collected in a fixed order: package symbol, receipt number, buyer nick,
        /// auction number, auction title, goods symbols. Each is added only when its Ref2 flag is
        /// set, and the list is joined with "; ". There is no Allegro reference step here.
        /// </summary>
        private static string GetReferencja2(RekordPaczkiSello paczka, SelloDoUpsAccessPointUstawienia ustawienia)
        {
            List<string> ref2 = new List<string>();

            if (ustawienia.DodajSymbolPaczkiDoRef2)
            {
                ref2.Add(paczka.SymbolPaczki);
            }

            if (ustawienia.DodajNumerKoncowyDoRef2)
            {
                ref2.Add(paczka.NumerParagonu);
            }

            if (ustawienia.DodajNickDoRef2)
            {
                ref2.Add(paczka.NickKupujacego);
            }

            if (ustawienia.DodajNumerAukcjiDoRef2)
            {
                ref2.Add(paczka.NumerAukcji);
            }

            if (ustawienia.DodajTytulAukcjiDoRef2)
            {
                ref2.Add(paczka.TytulAukcji);
            }

            if (ustawienia.DodajSymboleTowarowDoRef2)
            {
                // Goods symbols use ";" with no space, so they form one entry, distinct from the
                // "; " separator between entries.
                ref2.Add(MODEL.SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }

            return Laczenie.ZlaczStringi(ref2, "; ");
        }

        /// <summary>
        /// Same order as GetReferencja2, but driven by the Ref1 flags. The two references are set
        /// independently of each other.
        /// </summary>
        private static string GetReferencja1(RekordPaczkiSello paczka, SelloDoUpsAccessPointUstawienia ustawienia)
        {
            List<string> ref1 = new List<string>();

            if (ustawienia.DodajSymbolPaczkiDoRef1)
            {
                ref1.Add(paczka.SymbolPaczki);
            }

            if (ustawienia.DodajNumerKoncowyDoRef1)
            {
                ref1.Add(paczka.NumerParagonu);
            }

            if (ustawienia.DodajNickDoRef1)
            {
                ref1.Add(paczka.NickKupujacego);
            }

            if (ustawienia.DodajNumerAukcjiDoRef1)
            {
                ref1.Add(paczka.NumerAukcji);
            }

            if (ustawienia.DodajTytulAukcjiDoRef1)
            {
                ref1.Add(paczka.TytulAukcji);
            }

            if (ustawienia.DodajSymboleTowarowDoRef1)
            {
                ref1.Add(MODEL.SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }

            return Laczenie.ZlaczStringi(ref1, "; ");
        }

        /// <summary>
        /// The non-blank fixed text from the settings comes first, followed by the selected package
        /// fields in the same order as the references.
        /// </summary>
        private static string GetOpis(RekordPaczkiSello paczka, SelloDoUpsAccessPointUstawienia ustawienia)
        {
            List<string> opis = new List<string>();

            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpis))
            {
                opis.Add(ustawienia.StalyOpis);
            }

            if (ustawienia.DodajSymbolPaczkiDoOpisu)
            {
                opis.Add(paczka.SymbolPaczki);
            }

            if (ustawienia.DodajNumerKoncowyDoOpisu)
            {
                opis.Add(paczka.NumerParagonu);
            }

            if (ustawienia.DodajNickDoOpisu)
            {
                opis.Add(paczka.NickKupujacego);
            }

            if (ustawienia.DodajNumerAukcjiDoOpisu)
            {
                opis.Add(paczka.NumerAukcji);
            }

            if (ustawienia.DodajTytulAukcjiDoOpisu)
            {
                opis.Add(paczka.TytulAukcji);
            }

            if (ustawienia.DodajSymboleTowarowDoOpisu)
            {
                opis.Add(MODEL.SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }

            return Laczenie.ZlaczStringi(opis, "; ");
        }

        /// <summary>
        /// Returns a list holding exactly one subpackage. Weight and declared value each prefer the
        /// Sello value, then the settings default. With neither flag set, the field is left as
        /// constructed.
        /// </summary>
        private static List<PodpaczkaUps> GetPodpaczki(RekordPaczkiSello paczka, SelloDoUpsAccessPointUstawienia ustawienia)
        {
            PodpaczkaUps podpaczka = new PodpaczkaUps();

            if (ustawienia.WagaZSello)
            {
                podpaczka.Waga = paczka.WagaTowaru;
            }
            else if (ustawienia.WstawiajWageDomyslna)
            {
                podpaczka.Waga = ustawienia.WagaDomyslna;
            }

            podpaczka.KodOpakowania = ustawienia.DomyslnyKodOpakowania;
            podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            // Currency always comes from the package, even when the declared value is the settings
            // default.
            podpaczka.WalutaDeklarowanejWartosci = paczka.Waluta;

            if (ustawienia.UstawWartoscZSello)
            {
                podpaczka.DeklarowanaWartosc = paczka.WartoscTransakcji;
            }
            else if (ustawienia.UstawDomyslnaWartosc)
            {
                podpaczka.DeklarowanaWartosc = ustawienia.DomyslnaWartosc;
            }

            return new List<PodpaczkaUps>() { podpaczka };
        }

        /// <summary>
        /// The cash-on-delivery amount and currency are copied from the package without any
        /// condition. The return format, document return and Saturday delivery come straight from
        /// the settings.
        /// </summary>
        private static UslugiUps GetUslugi(RekordPaczkiSello paczka, SelloDoUpsAccessPointUstawienia ustawienia)
        {
            UslugiUps uslugi = new UslugiUps();
            AdresSello odbiorca = paczka.GetAdresOdbiorcy();

            uslugi.KwotaPobrania = paczka.KwotaPobrania;
            uslugi.WalutaPobrania = paczka.Waluta;
            uslugi.FormatZwrotuPobrania = ustawienia.DomyslnaFormaPobrania;
            uslugi.ZwrotDokumentow = ustawienia.ZaznaczajZwrotDokumentow;
            uslugi.DoreczenieWSobote = ustawienia.ZaznaczajDoreczenieWSobote;

            // Either notification flag turns PowiadomienieAdl on. Example: only the email flag set
            // gives PowiadomienieAdl true with the recipient's email, and the phone field is not
            // filled.
            if (ustawienia.WlaczPowiadomienieAdlEmail)
            {
                uslugi.PowiadomienieAdl = true;
                uslugi.PowiadomienieAdlEmail = odbiorca.Email;
            }

            if (ustawienia.WlaczPowiadomienieAdlTelefon)
            {
                uslugi.PowiadomienieAdl = true;
                uslugi.PowiadomienieAdlTelefon = odbiorca.Telefon;
            }

            return uslugi;
        }
    }
}
