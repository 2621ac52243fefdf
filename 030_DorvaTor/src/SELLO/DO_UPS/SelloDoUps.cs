/*
 * Turns one Sello package record into a UPS shipment (ListUps), using a settings object for
 * defaults and for which package fields to copy into the text fields. Go is the only public entry.
 * It copies the source identifiers and the sender it is given, then fills the recipient,
 * sub-packages, services, description and two references through private helpers. Each helper
 * reads only the package and the settings, so the order of the calls in Go does not matter. The
 * description and reference helpers share one pattern: collect the enabled fields in a fixed
 * order, then join them with "; ".
 */
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;

namespace DorvaTor.SELLO.DO_UPS
{
    public class SelloDoUps
    {
        /// <summary>
        /// The sender is stored exactly as passed, and the service code comes from the settings
        /// default rather than from the package. The method does not validate anything, so missing
        /// package values stay missing in the shipment.
        /// </summary>
        public static ListUps Go(RekordPaczkiSello paczka, SelloDoUpsUstawienia ustawienia, NadawcaUps daneNadawcy)
        {
            ListUps list = new ListUps();
            DaneZrodla daneZrodla = paczka.GetDaneZrodla();

            list.IdPms = daneZrodla.Id;
            list.Pms = daneZrodla.Rodzaj;
            list.NazwaBazy = daneZrodla.NazwaBazy;
            list.NumerPms = daneZrodla.Numer;
            list.DataImportu = paczka.DataImportu;
            list.MetodaEksportu = MetodaEksportuEnum.Ups;
            list.WylaczWalidacjeAdresu = ustawienia.WylaczajWalidacjeAdresu;
            list.KodUslugi = ustawienia.DomyslnyKodUslugi;
            list.Nadawca = daneNadawcy;
            list.Odbiorca = GetOdbiorca(paczka, ustawienia);
            list.Podpaczki = GetPodpaczki(paczka, ustawienia);
            list.Uslugi = GetUslugi(paczka, ustawienia);
            list.Opis = GetOpis(paczka, ustawienia);
            list.Referencja1 = GetReferencja1(paczka, ustawienia);
            list.Referencja2 = GetReferencja2(paczka, ustawienia);

            return list;
        }

        /// <summary>
        /// The parts are always added in the same order: package symbol, receipt number, buyer
        /// nick, auction number, auction title, goods symbols. Disabled flags leave their part out
        /// entirely. The list goes to ZlaczStringi with "; " as the separator, so Referencja2
        /// changes only through its own Ref2 flags.
        /// </summary>
        private static string GetReferencja2(RekordPaczkiSello paczka, SelloDoUpsUstawienia ustawienia)
        {
            List<string> lista = new List<string>();

            if (ustawienia.DodajSymbolPaczkiDoRef2)
            {
                lista.Add(paczka.SymbolPaczki);
            }

            if (ustawienia.DodajNumerKoncowyDoRef2)
            {
                lista.Add(paczka.NumerParagonu);
            }

            if (ustawienia.DodajNickDoRef2)
            {
                lista.Add(paczka.NickKupujacego);
            }

            if (ustawienia.DodajNumerAukcjiDoRef2)
            {
                lista.Add(paczka.NumerAukcji);
            }

            if (ustawienia.DodajTytulAukcjiDoRef2)
            {
                lista.Add(paczka.TytulAukcji);
            }

            if (ustawienia.DodajSymboleTowarowDoRef2)
            {
                // The goods symbols are joined with ";" inside this one part, while the parts
                // themselves are separated by "; ". Code that splits the reference later has to
                // tell the two separators apart.
                lista.Add(DorvaTor.SELLO.MODEL.SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }

            return lista.ZlaczStringi("; ");
        }

        /// <summary>
        /// This mirrors GetReferencja2 field for field and in the same order, but reads the Ref1
        /// flags. Changing the order here without changing it there makes the two references order
        /// their parts differently.
        /// </summary>
        private static string GetReferencja1(RekordPaczkiSello paczka, SelloDoUpsUstawienia ustawienia)
        {
            List<string> lista = new List<string>();

            if (ustawienia.DodajSymbolPaczkiDoRef1)
            {
                lista.Add(paczka.SymbolPaczki);
            }

            if (ustawienia.DodajNumerKoncowyDoRef1)
            {
                lista.Add(paczka.NumerParagonu);
            }

            if (ustawienia.DodajNickDoRef1)
            {
                lista.Add(paczka.NickKupujacego);
            }

            if (ustawienia.DodajNumerAukcjiDoRef1)
            {
                lista.Add(paczka.NumerAukcji);
            }

            if (ustawienia.DodajTytulAukcjiDoRef1)
            {
                lista.Add(paczka.TytulAukcji);
            }

            if (ustawienia.DodajSymboleTowarowDoRef1)
            {
                lista.Add(DorvaTor.SELLO.MODEL.SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }
            return lista.ZlaczStringi("; ");
        }

        /// <summary>
        /// The fixed description from the settings goes first, but only when it holds something
        /// other than whitespace. After it come the same package fields as in the references, in
        /// the same order, gated by the Opis flags.
        /// </summary>
        private static string GetOpis(RekordPaczkiSello paczka, SelloDoUpsUstawienia ustawienia)
        {
            List<string> lista = new List<string>();

            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpis))
            {
                lista.Add(ustawienia.StalyOpis);
            }

            if (ustawienia.DodajSymbolPaczkiDoOpisu)
            {
                lista.Add(paczka.SymbolPaczki);
            }

            if (ustawienia.DodajNumerKoncowyDoOpisu)
            {
                lista.Add(paczka.NumerParagonu);
            }

            if (ustawienia.DodajNickDoOpisu)
            {
                lista.Add(paczka.NickKupujacego);
            }

            if (ustawienia.DodajNumerAukcjiDoOpisu)
            {
                lista.Add(paczka.NumerAukcji);
            }

            if (ustawienia.DodajTytulAukcjiDoOpisu)
            {
                lista.Add(paczka.TytulAukcji);
            }

            if (ustawienia.DodajSymboleTowarowDoOpisu)
            {
                lista.Add(DorvaTor.SELLO.MODEL.SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }

            return lista.ZlaczStringi("; ");
        }

        /// <summary>
        /// Each package becomes exactly one sub-package. For weight and for declared value, the
        /// value from Sello wins over the settings default. When neither flag is set, the property
        /// is never assigned and keeps whatever PodpaczkaUps starts with.
        /// </summary>
        private static List<PodpaczkaUps> GetPodpaczki(RekordPaczkiSello paczka, SelloDoUpsUstawienia ustawienia)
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

            // The package currency is set even when the declared value comes from the settings
            // default, so a default value is read in the package's currency.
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
        /// The cash-on-delivery amount and currency come from the package, while the repayment form
        /// and the document-return and Saturday flags come from the settings. The amount is copied
        /// as-is, whether or not the package actually has cash on delivery.
        /// </summary>
        private static UslugiUps GetUslugi(RekordPaczkiSello paczka, SelloDoUpsUstawienia ustawienia)
        {
            return new UslugiUps()
            {
                KwotaPobrania = paczka.KwotaPobrania,
                WalutaPobrania = paczka.Waluta,
                FormatZwrotuPobrania = ustawienia.DomyslnaFormaPobrania,
                ZwrotDokumentow = ustawienia.ZaznaczajZwrotDokumentow,
                DoreczenieWSobote = ustawienia.ZaznaczajDoreczenieWSobote
            };
        }

        /// <summary>
        /// When a company name is present, Nazwa holds the company and Nazwisko the person.
        /// Otherwise both hold the person's name, so Nazwa is never left blank just because the
        /// company is.
        /// </summary>
        private static OdbiorcaUps GetOdbiorca(RekordPaczkiSello paczka, SelloDoUpsUstawienia ustawienia)
        {
            AdresSello odbiorca = paczka.GetAdresOdbiorcy();

            OdbiorcaUps odbiorcaUps = new OdbiorcaUps();

            if (!string.IsNullOrWhiteSpace(odbiorca.Firma))
            {
                odbiorcaUps.Nazwa = odbiorca.Firma;
                odbiorcaUps.Nazwisko = odbiorca.NazwiskoImie;
            }
            else
            {
                odbiorcaUps.Nazwa = odbiorca.NazwiskoImie;
                odbiorcaUps.Nazwisko = odbiorca.NazwiskoImie;
            }

            odbiorcaUps.Email = odbiorca.Email;
            odbiorcaUps.Telefon = odbiorca.Telefon;

            odbiorcaUps.Adres = new AdresUps();
            // Every address line of the recipient goes into Linia1 through GetPolaczoneAdresy.
            odbiorcaUps.Adres.Linia1 = odbiorca.GetPolaczoneAdresy();

            if (!string.IsNullOrWhiteSpace(odbiorca.Panstwo))
            {
                // The check ignores case, so "Polska", "POLSKA", "pl" and "PL" all become "PL".
                // Any other non-blank value is passed through unchanged. For example, "de" stays
                // "de", because ToUpper is used only for the comparison.
                if(odbiorca.Panstwo.ToUpper() == "POLSKA")
                {
                    odbiorcaUps.Adres.KodKraju = "PL";
                }
                else if(odbiorca.Panstwo.ToUpper() == "PL")
                {
                    odbiorcaUps.Adres.KodKraju = "PL";
                }
                else
                {
                    odbiorcaUps.Adres.KodKraju = odbiorca.Panstwo;
                }
                
            }
            else
            {
                // A blank or whitespace-only country falls back to the default country code from
                // the settings.
                odbiorcaUps.Adres.KodKraju = ustawienia.DomyslnyKodKraju;
            }

            odbiorcaUps.Adres.KodPocztowy = odbiorca.KodPocztowy;
            odbiorcaUps.Adres.Miasto = odbiorca.Miasto;
            // The state is always an empty string here.
            odbiorcaUps.Adres.Stan = string.Empty;

            return odbiorcaUps;
        }
    }
}
