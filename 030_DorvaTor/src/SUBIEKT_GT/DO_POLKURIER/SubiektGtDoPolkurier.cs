/*
 * Turns one Subiekt GT document into a Polkurier shipment. It takes data from three sources: the
 * document and its configured attributes, the saved conversion settings, and the Polkurier
 * account. Get fills the shipment step by step and hands the recipient, cash-on-delivery and
 * package parts to private helpers. One AtrybutySubiektGtService instance is shared, and it is
 * passed to GetPaczki.
 */
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_POLKURIER
{
    public class SubiektGtDoPolkurier
    {
        public ListPolkurier Get(DokumentSubiektGT dokument, SubiektGtDoPolkurierUstawienia ustawienia, KontoPolkurier konto, KodNazwa przewoznik)
        {
            var atrybuty = new AtrybutySubiektGtService();
            
            var polkurierWyslij = new ListPolkurier();
            // Records the document's source data and import date, together with the account, on
            // the shipment.
            polkurierWyslij.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);

            polkurierWyslij.Przewoznik = przewoznik;
            polkurierWyslij.TypPrzesylki = ustawienia.TypPrzesylki;
            // The settings hold only which attribute to read; the value itself comes from this
            // document, as text for Opis and as a real number for Ubezpieczenie.
            polkurierWyslij.Opis = atrybuty.GetTekst(dokument, ustawienia.Opis);
            polkurierWyslij.Ubezpieczenie = atrybuty.GetRzeczywista(dokument, ustawienia.Ubezpieczenie);
            polkurierWyslij.CzyNadanieWlasne = ustawienia.CzyNadanieWlasne;

            polkurierWyslij.Podjecie = new PodjeciePolkurier
            {
                Data = DateTime.Today,
                GodzinaOd = ustawienia.GodzinaPodjeciaOd,
                GodzinaDo = ustawienia.GodzinaPodjeciaDo,
            };
            
            // kopia
            polkurierWyslij.Nadawca = konto.Nadawca.KlonujSerializujac();
            // The check is on the account's own sender, but the write goes to the copy, so the
            // account keeps an empty KodPunktu and the fallback from settings is applied anew for
            // each shipment.
            if (string.IsNullOrEmpty(konto.Nadawca.KodPunktu))
            {
                polkurierWyslij.Nadawca.KodPunktu = ustawienia.PunktNadawczy;
            }
   
            polkurierWyslij.Odbiorca = GetOdbiorca(dokument);
            // Must run after GetOdbiorca, which leaves KodPunktu unset; the pickup point comes
            // from a text attribute of the document.
            polkurierWyslij.Odbiorca.KodPunktu = atrybuty.GetTekst(dokument, ustawienia.PunktOdbioru);

            // obcigania
            polkurierWyslij.Pobranie = GetPobranie(dokument, konto);

            // paczki
            polkurierWyslij.Paczki = GetPaczki(dokument, ustawienia, atrybuty);

            return polkurierWyslij;
        }

        private List<PaczkaPolkurier> GetPaczki(DokumentSubiektGT dokument, SubiektGtDoPolkurierUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            var paczki = new List<PaczkaPolkurier>();
            // The package count is an integer attribute of the document; a count of zero or less
            // skips the loop and gives an empty list.
            var liczbaPaczek = atrybuty.GetCalkowita(dokument, ustawienia.LiczbaPaczek);

            for (int i = 0; i < liczbaPaczek; i++)
            {
                var p = new PaczkaPolkurier();

                p.Typ = ustawienia.DomyslnyTypPaczki;
                p.Liczba = 1;
                // Every package gets the same weight read from the document, e.g. a count of 3 and
                // a weight attribute of 5 give three packages of weight 5 each.
                p.Waga = atrybuty.GetRzeczywista(dokument, ustawienia.Waga);
                // The dimensions come from the settings, not from the document, and are the same
                // for every package.
                p.Dlugosc = (int)ustawienia.DomyslneWymiary.Dlugosc;
                p.Szerokosc = (int)ustawienia.DomyslneWymiary.Szerokosc;
                p.Wysokosc = (int)ustawienia.DomyslneWymiary.Wysokosc;

                paczki.Add(p);
            }

            return paczki;
        }

        private PobraniePolkurier GetPobranie(DokumentSubiektGT dokument, KontoPolkurier konto)
        {
            // The cash-on-delivery amount comes from the document, and the bank account number
            // comes from the Polkurier account.
            return new PobraniePolkurier()
            {
                Kwota = dokument.KwotaPobrania,
                NumerKonta = konto.NumerKontaBankowego
            };
        }

        private AdresPolkurier GetOdbiorca(DokumentSubiektGT dokument)
        {
            var odbiorca = new AdresPolkurier();
            // The recipient is built from the document's delivery address, not from the
            // contractor's address.
            var adres = dokument.AdresDostawy;

            odbiorca.NazwaFirmy = adres.Nazwa;
            // Both the company name and the contact person get the single name from the delivery
            // address.
            odbiorca.Osoba = adres.Nazwa;

            odbiorca.KodKraju = adres.KodKraju;
            odbiorca.KodPocztowy = adres.KodPocztowy;
            odbiorca.Miasto = adres.Miasto;
            odbiorca.Ulica = adres.Ulica;
            odbiorca.NumerDomu = adres.NumerDomu;
            odbiorca.NumerLokalu = adres.NumerLokalu;

            odbiorca.Email = adres.Email;
            // Only the phone number is cleaned; the e-mail and the address fields are copied
            // unchanged.
            odbiorca.Telefon = adres.Telefon.OczyscTelefon();

            return odbiorca;
        }

    }
}
