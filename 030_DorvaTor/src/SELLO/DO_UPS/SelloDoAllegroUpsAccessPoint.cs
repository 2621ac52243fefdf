/*
 * Turns one Sello package record into a UPS shipment record (ListUps) for the Allegro UPS Access
 * Point export method. Go creates the record, stamps its source data with the package data, the
 * current local time and the UPS account, then fills each section through a static helper. Each
 * helper reads only the package and the settings, so no state passes between them. The two
 * reference fields and the description are built the same way: selected package values are
 * collected in a fixed order and joined with "; ". GetOdbiorca and GetPunktOdbioru are public, and
 * SelloDoUpsAccessPoint calls them as well, so changes to them affect both export methods.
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
    public class SelloDoAllegroUpsAccessPoint
    {
        /// <summary>
        /// The source data is saved before any other field is set. The sender always comes from the
        /// account, not from the settings. An exception from GetPunktOdbioru propagates out of Go,
        /// so no record is returned for that package.
        /// </summary>
        public static ListUps Go(RekordPaczkiSello paczka, SelloDoAllegroUpsAccessPointUstawienia ustawienia, KontoUps konto)
        {
            ListUps list = new ListUps();
            list.ZapiszDaneZrodla(paczka.GetDaneZrodla(), System.DateTime.Now, konto);
            list.MetodaEksportu = MetodaEksportuEnum.AllegroUpsAccessPoint;
            list.WylaczWalidacjeAdresu = ustawienia.WylaczajWalidacjeAdresu;
            list.KodUslugi = ustawienia.DomyslnyKodUslugi;
            list.Nadawca = konto.DaneNadawcy;
            list.Odbiorca = GetOdbiorca(paczka, ustawienia.DomyslnyKodKraju);
            list.PunktOdbioru = GetPunktOdbioru(paczka, ustawienia.PunktOdbioruZNotatki, ustawienia.DomyslnyKodKraju);
            list.Podpaczki = GetPodpaczki(paczka, ustawienia);
            list.Uslugi = GetUslugi(paczka, ustawienia);
            list.Opis = GetOpis(paczka, ustawienia);
            list.Referencja1 = GetReferencja1(paczka, ustawienia);
            list.Referencja2 = GetReferencja2(paczka, ustawienia);
            return list;
        }

        /// <summary>
        /// When reading from notes is off, this returns an empty PlacowkaUps rather than null, so
        /// callers always get an object. When it is on, the name, street, country, postal code and
        /// city are copied from the point data found in the package notes.
        /// </summary>
        public static PlacowkaUps GetPunktOdbioru(RekordPaczkiSello paczka, bool szukajWnotatkach, string domyslnyKodKraju)
        {
            if(szukajWnotatkach)
            {
                AdresPunktuSello punkt = paczka.GetDanePunktu();
                if(punkt != null)
                {
                    PlacowkaUps placowka = new PlacowkaUps();
                    placowka.Nazwa = punkt.Nazwa;
                    placowka.Adres1 = punkt.Ulica;
                    placowka.KodKraju = punkt.KodKraju;
                    placowka.KodPocztowy = punkt.KodPocztowy;
                    placowka.Miasto = punkt.Miasto;

                    // Example: the point gives KodKraju " " and the default is "PL", so the pickup
                    // point ends up with "PL". A non-blank country from the notes is kept as it
                    // is.
                    if(string.IsNullOrWhiteSpace(placowka.KodKraju))
                    {
                        placowka.KodKraju = domyslnyKodKraju;
                    }

                    return placowka;
                } 
                else
                {
                    // A missing point is an error only when notes reading is enabled. The message
                    // names the package symbol so the user can find the package.
                    throw new ModelSTD.WYJATKI.KomunikatException($"W notatkach paczki {paczka.SymbolPaczki} nie znaleziono danych punktu odbioru");
                }
            } 
            else
            {
                return new PlacowkaUps();
            }
        }

        /// <summary>
        /// The entries are added in this order: Allegro reference, package symbol, receipt number,
        /// buyer nick, auction number, auction title, goods symbols. Each one is added only when
        /// its Ref2 flag is set, and the list is then joined with "; " by Laczenie.ZlaczStringi.
        /// </summary>
        private static string GetReferencja2(RekordPaczkiSello paczka, SelloDoAllegroUpsAccessPointUstawienia ustawienia)
        {
            List<string> ref2 = new List<string>();

            if (ustawienia.DodajReferencjeAllegroDoRef2)
            {
                ref2.Add(GetReferencjaAllegro(paczka));
            }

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
                // Goods symbols are joined with ";" and no space. This keeps them as a single
                // entry, separate from the "; " used between entries.
                ref2.Add(MODEL.SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }

            return Laczenie.ZlaczStringi(ref2, "; ");
        }

        /// <summary>
        /// Same sequence as GetReferencja2, driven by the Ref1 flags. The two references are
        /// independent, so a value can appear in both, one or neither.
        /// </summary>
        private static string GetReferencja1(RekordPaczkiSello paczka, SelloDoAllegroUpsAccessPointUstawienia ustawienia)
        {
            List<string> ref1 = new List<string>();

            if (ustawienia.DodajReferencjeAllegroDoRef1)
            {
                ref1.Add(GetReferencjaAllegro(paczka));
            }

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
        /// Builds the Allegro reference from the Allegro form id and the Allegro user id. Both
        /// reference builders share it, and only this Allegro variant uses it.
        /// </summary>
        private static string GetReferencjaAllegro(RekordPaczkiSello paczka)
        {
            return DaneAllegroUps.GetReferencja(paczka.IdFormularzaAllegro, paczka.IdUzytkownikaAllegro);
        }

        /// <summary>
        /// The fixed text from the settings comes first, but only when it is not blank. It is
        /// followed by the same package fields as the references, in the same order, except the
        /// Allegro reference, which the description never includes.
        /// </summary>
        private static string GetOpis(RekordPaczkiSello paczka, SelloDoAllegroUpsAccessPointUstawienia ustawienia)
        {
            List<string> opis = new List<string>();

            if(!string.IsNullOrWhiteSpace(ustawienia.StalyOpis))
            {
                opis.Add(ustawienia.StalyOpis);
            }

            if(ustawienia.DodajSymbolPaczkiDoOpisu)
            {
                opis.Add(paczka.SymbolPaczki);
            }

            if(ustawienia.DodajNumerKoncowyDoOpisu)
            {
                opis.Add(paczka.NumerParagonu);
            }

            if(ustawienia.DodajNickDoOpisu)
            {
                opis.Add(paczka.NickKupujacego);
            }

            if(ustawienia.DodajNumerAukcjiDoOpisu)
            {
                opis.Add(paczka.NumerAukcji);
            }

            if(ustawienia.DodajTytulAukcjiDoOpisu)
            {
                opis.Add(paczka.TytulAukcji);
            }

            if(ustawienia.DodajSymboleTowarowDoOpisu)
            {
                opis.Add(MODEL.SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }

            return Laczenie.ZlaczStringi(opis, "; ");
        }

        /// <summary>
        /// Always produces a list with exactly one subpackage. For weight, the Sello weight takes
        /// precedence over the default weight. If neither flag is set, Waga stays at whatever
        /// PodpaczkaUps holds after construction.
        /// </summary>
        private static List<PodpaczkaUps> GetPodpaczki(RekordPaczkiSello paczka, SelloDoAllegroUpsAccessPointUstawienia ustawienia)
        {
            PodpaczkaUps podpaczka = new PodpaczkaUps();

            if(ustawienia.WagaZSello)
            {
                podpaczka.Waga = paczka.WagaTowaru;
            }
            else if(ustawienia.WstawiajWageDomyslna)
            {
                podpaczka.Waga = ustawienia.WagaDomyslna;
            }

            // Packaging code and dimensions always come from the settings. Nothing from the
            // package affects them.
            podpaczka.KodOpakowania = ustawienia.DomyslnyKodOpakowania;
            podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            // The currency is taken from the package even when the declared value below comes from
            // the settings default.
            podpaczka.WalutaDeklarowanejWartosci = paczka.Waluta;

            // Same precedence as weight: the transaction value first, then the default, otherwise
            // the value is left unset.
            if(ustawienia.UstawWartoscZSello)
            {
                podpaczka.DeklarowanaWartosc = paczka.WartoscTransakcji;
            }
            else if(ustawienia.UstawDomyslnaWartosc)
            {
                podpaczka.DeklarowanaWartosc = ustawienia.DomyslnaWartosc;
            }

            return new List<PodpaczkaUps>() { podpaczka };
        }

        /// <summary>
        /// The cash-on-delivery amount and currency are copied from the package whatever the
        /// settings say. The return format and the document and Saturday options come from the
        /// settings.
        /// </summary>
        private static UslugiUps GetUslugi(RekordPaczkiSello paczka, SelloDoAllegroUpsAccessPointUstawienia ustawienia)
        {
            UslugiUps uslugi = new UslugiUps();
            AdresSello odbiorca = paczka.GetAdresOdbiorcy();

            uslugi.KwotaPobrania = paczka.KwotaPobrania;
            uslugi.WalutaPobrania = paczka.Waluta;
            uslugi.FormatZwrotuPobrania = ustawienia.DomyslnaFormaPobrania;
            uslugi.ZwrotDokumentow = ustawienia.ZaznaczajZwrotDokumentow;
            uslugi.DoreczenieWSobote = ustawienia.ZaznaczajDoreczenieWSobote;

            // Either flag switches PowiadomienieAdl on, and each flag fills only its own contact.
            // Example: only the phone flag set gives PowiadomienieAdl true with the recipient's
            // phone, and PowiadomienieAdlEmail left unset.
            if(ustawienia.WlaczPowiadomienieAdlEmail)
            {
                uslugi.PowiadomienieAdl = true;
                uslugi.PowiadomienieAdlEmail = odbiorca.Email;
            }

            if(ustawienia.WlaczPowiadomienieAdlTelefon)
            {
                uslugi.PowiadomienieAdl = true;
                uslugi.PowiadomienieAdlTelefon = odbiorca.Telefon;
            }

            return uslugi;
        }

        /// <summary>
        /// With a non-blank company, Nazwa gets the company and Nazwisko gets the person's name.
        /// Otherwise both get the person's name. The street lines come joined into Linia1 by
        /// GetPolaczoneAdresy.
        /// </summary>
        public static OdbiorcaUps GetOdbiorca(RekordPaczkiSello paczka, string domyslnyKodKraju)
        {
            AdresSello odbiorca = paczka.GetAdresOdbiorcy();
            OdbiorcaUps odbiorcaUps = new OdbiorcaUps();

            if(!string.IsNullOrWhiteSpace(odbiorca.Firma))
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
            odbiorcaUps.Adres.Linia1 = odbiorca.GetPolaczoneAdresy();

            // Country mapping: "Polska" or "PL" in any letter case becomes "PL". Any other
            // non-blank value is passed on unchanged, for example "DE" stays "DE" and "Niemcy"
            // stays "Niemcy". A blank value falls back to the default code.
            if(!string.IsNullOrWhiteSpace(odbiorca.Panstwo))
            {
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
                odbiorcaUps.Adres.KodKraju = domyslnyKodKraju;
            }

            odbiorcaUps.Adres.KodPocztowy = odbiorca.KodPocztowy;
            odbiorcaUps.Adres.Miasto = odbiorca.Miasto;
            // Stan is set explicitly to an empty string, so the recipient never carries a state
            // value.
            odbiorcaUps.Adres.Stan = string.Empty;

            return odbiorcaUps;
        }
    }
}
