/*
 * Turns a Subiekt Nexo document into an InPost ShipX shipment record for one of three Allegro
 * services, picked by the export method. Konwertuj creates the matching record subclass. It fills
 * the shared fields: source data, the sender from the account, the recipient from the document's
 * shipping address, and the reference and Allegro IDs from helpers on SubiektNexoDoAllegroInPost.
 * It then adds each service's own fields, such as lockers, cash on delivery and insurance. Parcel
 * weight and dimensions come from the document, the settings, or a child window where the operator
 * types them, so a conversion may stop to ask the operator for input.
 */
using System.Collections.Generic;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.PRZEWOZNIK.COMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_ALLEGRO_INPOST
{
    public class SubiektNexoDoAllegroInPostShipx
    {
        /// <summary>
        /// Each branch builds a new record and returns it at once. The branches differ only in
        /// record type, parcel source, locker fields, insurance and service. NumerListu always
        /// starts empty. Any metoda outside the three handled values ends in the exception at the
        /// bottom.
        /// </summary>
        public static ListInPostShipX Konwertuj(DokumentSubiektNexo dokument, KontoInPostShipX konto, SubiektNexoDoAllegroInPostUstawienia ustawienia, MetodaEksportuEnum metoda)
        {
            // The registered-letter branch takes its insurance settings from the MiniPaczka group
            // and its parcel from GetPodpaczki, which gives weight and dimensions.
            if (metoda == MetodaEksportuEnum.InPostShipXAllegroPolecony)
            {
                ListInPostMiniPaczkaAllegro rekord = new ListInPostMiniPaczkaAllegro();
                rekord.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
                rekord.MetodaEksportu = metoda;
                rekord.Nadawca = konto.Nadawca;
                rekord.Odbiorca = GetOdbiorca(dokument);
                rekord.Podpaczki = GetPodpaczki(dokument, ustawienia);
                rekord.NumerListu = string.Empty;
                rekord.Referencja = SubiektNexoDoAllegroInPost.GetNumerZewnetrzny(dokument, ustawienia);
                rekord.IdTransakcjiAllegro = SubiektNexoDoAllegroInPost.GetKartaPlatnosci(dokument, ustawienia);
                rekord.IdUzytkownikaAllegro = SubiektNexoDoAllegroInPost.GetIdUzytkownika(dokument, ustawienia, string.Empty);
                // The account setting comes first: an account that sends from a locker always gets
                // NadanieWPaczkomacie, whatever default the settings give.
                if (konto.NadanieWPaczkomacie)
                {
                    rekord.SposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
                }
                else
                {
                    rekord.SposobNadania = ustawienia.DomyslnySposobNadaniaPrzesylki;
                }

                // The cash-on-delivery amount is copied as it is from the document. The currency
                // falls back to DomyslnaWaluta when the document's Waluta is null or empty, so a
                // document with Waluta "" gets the default currency.
                rekord.Pobranie = new KwotaInPost();
                rekord.Pobranie.Kwota = dokument.KwotaPobrania;
                rekord.Pobranie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(rekord.Pobranie.Waluta)) rekord.Pobranie.Waluta = ustawienia.DomyslnaWaluta;

                rekord.Ubezpieczenie = new KwotaInPost();
                // The insured value is the document's gross value after discount, or else the
                // configured default amount. If neither flag is set, Kwota keeps whatever the new
                // KwotaInPost holds, but the currency below is still filled.
                if (ustawienia.MiniPaczkaUbezpieczenieZWartosci)
                {
                    rekord.Ubezpieczenie.Kwota = dokument.WartoscBruttoPoRabacie;
                }
                else if (ustawienia.MiniPaczkaWstawiajDomyslneUbezpieczenie)
                {
                    rekord.Ubezpieczenie.Kwota = ustawienia.MiniPaczkaDomyslneUbezpieczenie;
                }
                rekord.Ubezpieczenie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(rekord.Ubezpieczenie.Waluta)) rekord.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
                rekord.Usluga = UslugaInPostShipX.PoleconyAllegro;

                return rekord;
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty)
            {
                // The locker branch uses GetPodpaczkiPaczkomaty, so its parcel carries only a size
                // template and no weight or dimensions.
                ListInPostPaczkomatyAllegro rekord = new ListInPostPaczkomatyAllegro();
                rekord.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
                rekord.MetodaEksportu = metoda;
                rekord.Nadawca = konto.Nadawca;
                rekord.Odbiorca = GetOdbiorca(dokument);
                rekord.Podpaczki = GetPodpaczkiPaczkomaty(dokument, ustawienia);
                rekord.NumerListu = string.Empty;
                rekord.Referencja = SubiektNexoDoAllegroInPost.GetNumerZewnetrzny(dokument, ustawienia);
                rekord.IdTransakcjiAllegro = SubiektNexoDoAllegroInPost.GetKartaPlatnosci(dokument, ustawienia);
                rekord.IdUzytkownikaAllegro = SubiektNexoDoAllegroInPost.GetIdUzytkownika(dokument, ustawienia, string.Empty);
                if (konto.NadanieWPaczkomacie)
                {
                    rekord.SposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
                }
                else
                {
                    rekord.SposobNadania = ustawienia.DomyslnySposobNadaniaPrzesylki;
                }
                // The destination locker symbol comes from the shared helper, using the document
                // and the settings.
                rekord.PaczkomatDocelowy = SubiektNexoDoAllegroInPost.GetSymbolPaczkomatu(dokument, ustawienia);
                // A sending locker is filled only for accounts that post from a locker; all other
                // accounts get an empty string rather than null.
                if (konto.NadanieWPaczkomacie)
                {
                    rekord.PaczkomatNadawczy = konto.PaczkomatNadawczy;
                }
                else
                {
                    rekord.PaczkomatNadawczy = string.Empty;
                }

                rekord.Pobranie = new KwotaInPost();
                rekord.Pobranie.Kwota = dokument.KwotaPobrania;
                rekord.Pobranie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(rekord.Pobranie.Waluta)) rekord.Pobranie.Waluta = ustawienia.DomyslnaWaluta;

                rekord.Ubezpieczenie = new KwotaInPost();
                // This is the same insurance priority as the letter branch, but it reads the
                // Paczkomaty settings group.
                if (ustawienia.PaczkomatyUbezpieczenieZWartosci)
                {
                    rekord.Ubezpieczenie.Kwota = dokument.WartoscBruttoPoRabacie;
                }
                else if (ustawienia.PaczkomatyWstawiajDomyslneUbezpieczenie)
                {
                    rekord.Ubezpieczenie.Kwota = ustawienia.PaczkomatyDomyslneUbezpieczenie;
                }
                rekord.Ubezpieczenie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(rekord.Ubezpieczenie.Waluta)) rekord.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
                rekord.Usluga = UslugaInPostShipX.PaczkomatyAllegro;

                return rekord;
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXAllegroKurier)
            {
                // The courier branch sets no Ubezpieczenie, so only cash on delivery carries an
                // amount here.
                ListInPostShipXKurierAllegro rekord = new ListInPostShipXKurierAllegro();
                rekord.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
                rekord.MetodaEksportu = metoda;
                rekord.Nadawca = konto.Nadawca;
                rekord.Odbiorca = GetOdbiorca(dokument);
                rekord.Podpaczki = GetPodpaczki(dokument, ustawienia);
                rekord.NumerListu = string.Empty;
                rekord.Referencja = SubiektNexoDoAllegroInPost.GetNumerZewnetrzny(dokument, ustawienia);
                rekord.IdTransakcjiAllegro = SubiektNexoDoAllegroInPost.GetKartaPlatnosci(dokument, ustawienia);
                rekord.IdUzytkownikaAllegro = SubiektNexoDoAllegroInPost.GetIdUzytkownika(dokument, ustawienia, string.Empty);
                if (konto.NadanieWPaczkomacie)
                {
                    rekord.SposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
                }
                else
                {
                    rekord.SposobNadania = ustawienia.DomyslnySposobNadaniaPrzesylki;
                }

                rekord.Pobranie = new KwotaInPost();
                rekord.Pobranie.Kwota = dokument.KwotaPobrania;
                rekord.Pobranie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(rekord.Pobranie.Waluta)) rekord.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
                rekord.Usluga = UslugaInPostShipX.KurierAllegro;

                return rekord;
            }
            // This is reached for every other export method, including enum values cast from
            // numbers.
            throw new System.ArgumentOutOfRangeException("metoda");
        }

        /// <summary>
        /// Builds the recipient from AdresDoWysylki. The whole name goes into NazwaFirmy, and first
        /// and last name are filled with "." placeholders.
        /// </summary>
        static KontrahentInPostShipX GetOdbiorca(DokumentSubiektNexo dokument)
        {
            var kontrahent = new KontrahentInPostShipX();
            kontrahent.NazwaFirmy = dokument.AdresDoWysylki.Nazwa;
            kontrahent.Nazwisko = ".";
            kontrahent.Imie = ".";

            kontrahent.Adres = new AdresInPostShipX();
            kontrahent.Adres.KodKraju = dokument.AdresDoWysylki.KodKraju;
            kontrahent.Adres.KodPocztowy = dokument.AdresDoWysylki.KodPocztowy;
            kontrahent.Adres.Miejscowosc = dokument.AdresDoWysylki.Miejscowosc;
            kontrahent.Adres.Ulica = dokument.AdresDoWysylki.Ulica;

            kontrahent.Adres.NumerDomu = dokument.AdresDoWysylki.NumerDomu;
            // A non-blank flat number is joined to the house number with a slash, so house "12"
            // and flat "3" give "12/3". A whitespace-only flat number is ignored. A null house
            // number with flat "3" gives "/3".
            if (!string.IsNullOrWhiteSpace(dokument.AdresDoWysylki.NumerLokalu)) kontrahent.Adres.NumerDomu += "/" + dokument.AdresDoWysylki.NumerLokalu;

            // Only a null or empty result is replaced; a house number made only of spaces is kept
            // as it is.
            if (string.IsNullOrEmpty(kontrahent.Adres.NumerDomu))
            {
                //musi być daneobowiazkowe
                kontrahent.Adres.NumerDomu = ".";
            }
            // The phone number goes through StringUtils.OczyscTelefon, while the email is copied
            // unchanged.
            kontrahent.Telefon = StringUtils.OczyscTelefon(dokument.AdresDoWysylki.Telefon);
            kontrahent.Email = dokument.AdresDoWysylki.Email;
            return kontrahent;
        }

        /// <summary>
        /// Returns a single parcel whose Szablon is the ToString of the package type that
        /// GetTypPaczki picks from the settings.
        /// </summary>
        static List<PodpaczkaInPostShipX> GetPodpaczkiPaczkomaty(DokumentSubiektNexo dokument, SubiektNexoDoAllegroInPostUstawienia ustawienia)
        {
            var podpaczka = new PodpaczkaInPostShipX();
            podpaczka.Szablon = SubiektNexoDoAllegroInPost.GetTypPaczki(ustawienia).ToString();
            return new List<PodpaczkaInPostShipX> { podpaczka };
        }

        /// <summary>
        /// Returns a single parcel. Weight and dimensions are each picked by their own priority
        /// chain over the settings.
        /// </summary>
        static List<PodpaczkaInPostShipX> GetPodpaczki(DokumentSubiektNexo dokument, SubiektNexoDoAllegroInPostUstawienia ustawienia)
        {
            var podpaczka = new PodpaczkaInPostShipX();
            // Weight priority: the document's total mass, then operator entry, then
            // DomyslnaWagaPaczki. Operator entry needs both the setting and the
            // SubiektNexoWpisywanieWagiPrzesylkiPrzezOperatora feature flag in AdminPrefs; without
            // the flag the code falls through to the default weight.
            if (ustawienia.WagaZPozycjiDokumentu)
            {
                podpaczka.Waga = dokument.MasaCalkowita;
            }
            else if (ustawienia.WagaWpisywanaPrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoWpisywanieWagiPrzesylkiPrzezOperatora)
            {
                var childWindow = WpisanieWagiPrzesylkiFactory.Get();
                podpaczka.Waga = childWindow.Wpisz();
            }
            else
            {
                podpaczka.Waga = ustawienia.DomyslnaWagaPaczki;
            }

            // Default dimensions win over operator entry. Operator entry again needs its
            // AdminPrefs feature flag as well. When neither applies, the three dimensions keep the
            // values of a new PodpaczkaInPostShipX.
            if (ustawienia.WstawiajDomyslneWymiary)
            {
                podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
                podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
                podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            }
            else if (ustawienia.WymiaryWpisywanePrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoWpisaniewWymiarowPrzezOperatora)
            {
                // A new window comes from the factory on each call. The single result of Wpisz
                // supplies all three dimensions together.
                var childWindow = WpisanieWymiarowPaczkiFactory.Get();
                var wynik = childWindow.Wpisz();
                podpaczka.Dlugosc = wynik.Dlugosc;
                podpaczka.Wysokosc = wynik.Wysokosc;
                podpaczka.Szerokosc = wynik.Szerokosc;
            }
            return new List<PodpaczkaInPostShipX> { podpaczka };
        }
    }

}
