/*
 * Converts a sales document into an InPost ShipX locker shipment. Konwertuj creates a
 * ListInPostPaczkomaty and fills in the recipient, sender, a single parcel, the reference text,
 * the target locker, the posting method, cash on delivery and insurance. The locker symbol and the
 * parcel template come from SubiektNexoDoPaczkomaty, so the same settings drive both locker export
 * paths, and the parcel size step may open an operator dialog during conversion. Wherever the
 * document has no currency, the default currency from the settings is used.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_NEXO.DO_PACZKOMATY
{
    internal class SubiektNexoDoPaczkomatyShipx
    {
        internal static ListInPostShipX Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoPaczkomatyUstawienia ustawienia, KontoInPostShipX konto)
        {
            ListInPostPaczkomaty list = new ListInPostPaczkomaty();
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(),konto);

            list.Odbiorca = GetOdbiorca(dokument);
            list.Nadawca = konto.Nadawca;
            list.Podpaczki = GetPodpaczki(dokument, ustawienia);
            list.Referencja = GetReferencja(dokument, ustawienia);
          
            list.PaczkomatDocelowy = SubiektNexoDoPaczkomaty.GetPaczkomat( dokument, ustawienia);

            // An account that posts at a locker overrides the posting method chosen in the
            // settings; otherwise the sending locker is cleared.
            if (konto.NadanieWPaczkomacie)
            {
                list.SposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
                list.PaczkomatNadawczy = konto.PaczkomatNadawczy;
            }
            else
            {
                list.SposobNadania = ustawienia.SposobNadania;
                list.PaczkomatNadawczy = string.Empty;
            }

            list.Pobranie = new KwotaInPost {Kwota = dokument.KwotaPobrania, Waluta = dokument.Waluta};

            // Currency is checked separately for cash on delivery and for insurance, so each one
            // gets the default currency when the document's currency is null or empty.
            if (string.IsNullOrEmpty(list.Pobranie.Waluta))
            {
                list.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
            }

            // The insurance object is always created. The value flag wins over the fixed amount,
            // and with neither flag on Kwota keeps the value a new KwotaInPost starts with.
            list.Ubezpieczenie = new KwotaInPost();
            if (ustawienia.UbezpieczenieZWartosci)
            {
                list.Ubezpieczenie.Kwota = dokument.WartoscBruttoPoRabacie;
            }
            else if (ustawienia.UbezpieczenieStale)
            {
                list.Ubezpieczenie.Kwota = ustawienia.StalaKwotaUbezpieczenia;
            }

            list.Ubezpieczenie.Waluta = dokument.Waluta;

            if (string.IsNullOrEmpty(list.Ubezpieczenie.Waluta))
            {
                list.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
            }

            list.MetodaEksportu = MetodaEksportuEnum.InPostShipXPaczkomaty;
            list.Usluga = UslugaInPostShipX.PaczkomatyStandard;

            return list;
        }

        private static KontrahentInPostShipX GetOdbiorca(DokumentSubiektNexo dokument)
        {
            KontrahentInPostShipX o = new KontrahentInPostShipX();
            o.NazwaFirmy = dokument.AdresDoWysylki.Nazwa;
            // First name, last name and house number are set to a single dot. The recipient goes
            // in the company name, and the street is copied whole.
            o.Nazwisko = ".";
            o.Imie = ".";
            o.Adres = new AdresInPostShipX();
            o.Adres.KodKraju = dokument.AdresDoWysylki.KodKraju;
            o.Adres.KodPocztowy = dokument.AdresDoWysylki.KodPocztowy;
            o.Adres.Miejscowosc = dokument.AdresDoWysylki.Miejscowosc;
            o.Adres.Ulica = dokument.AdresDoWysylki.Ulica;
            o.Adres.NumerDomu = ".";
            o.Telefon = StringUtils.OczyscTelefon(dokument.AdresDoWysylki.Telefon);
            o.Email = dokument.AdresDoWysylki.Email;
            return o;
        }

        /// <summary>
        /// Returns exactly one parcel, weighing the document's total mass, with the template set to
        /// the name of the size enum value from GetTypPaczki.
        /// </summary>
        private static List<PodpaczkaInPostShipX> GetPodpaczki(DokumentSubiektNexo dokument, SubiektNexoDoPaczkomatyUstawienia ustawienia)
        {
            PodpaczkaInPostShipX paczka = new PodpaczkaInPostShipX();
            paczka.Waga = dokument.MasaCalkowita;
            paczka.Szablon = SubiektNexoDoPaczkomaty.GetTypPaczki(ustawienia).ToString();
            return new List<PodpaczkaInPostShipX>() { paczka };
        }

        /// <summary>
        /// Uses the same parts and order as GetNumerZewnetrzny in SubiektNexoDoPaczkomaty: the
        /// constant description, then the internal number, then the external number, joined with "
        /// ;".
        /// </summary>
        private static string GetReferencja(DokumentSubiektNexo dokument, SubiektNexoDoPaczkomatyUstawienia ust)
        {
            List<string> items = new List<string>();

            if (!string.IsNullOrWhiteSpace(ust.StalyOpisZawartosci))
            {
                items.Add(ust.StalyOpisZawartosci);
            }

            if (ust.DodajNumerDokumentuDoOpisu)
            {
                items.Add(dokument.NumerWewnetrznyPelny);
            }

            if (ust.DodajNumerOryginaluDoOpisu)
            {
                items.Add(dokument.NumerZewnetrzny);
            }

            return Laczenie.ZlaczStringi(items, " ;");
        }
    }
}
