/*
 * Turns one Sello parcel record into a WZA shipping list for a given account, settings and export
 * method. Konwertuj fills the list step by step: source data and a fresh UUID, sender and a cloned
 * pickup place, cash on delivery, recipient, parcels, reference, service id and, for new-API
 * accounts, description and insurance. Parcels come either from the package definitions or from
 * the settings-driven count, weight and dimensions. Description and declared value are set once on
 * the list for the new API and on every parcel otherwise. The only stored state is the window
 * service, which is passed on to service selection.
 */
namespace DorvaTor.SELLO.DO_WZA
{
    using System;
    using System.Collections.Generic;
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.COMON.PODPACZKI;
    using DorvaTor.Model.INTERFEJSY;
    using DorvaTor.ModelSTD.COMMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
    using DorvaTor.ModelSTD.UTILS;
    using DorvaTor.SELLO.DO_LISTU_COMMON;
    using DorvaTor.SELLO.MODEL;
    using DorvaTor.View.PRZEWOZNIK.WZA;

    public class SelloDoWzaBase
    {
        /// <summary>
        /// Used only to build the WyborUslugWzaService that picks the service id.
        /// </summary>
        private readonly IWindowService _windowService;

        public SelloDoWzaBase(IWindowService windowService)
        {
            this._windowService = windowService;
        }

        /// <summary>
        /// Pobranie and Odbiorca must be set before the service id is chosen, because that step
        /// calls the list's CzyPobraniowy() and reads the recipient's country code.
        /// </summary>
        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaUstawieniaBase ustawienia, KontoWza konto, MetodaEksportuEnum metoda, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            ListWza te = new ListWza();
            te.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            te.MetodaEksportu = metoda;
            // Each call gets a new UUID, so converting the same record twice gives two lists with
            // different ids.
            te.Guid = AllegroHelpers.GenerujUuid();
            te.Nadawca = konto.Nadawca;
            te.MiejscePodjecia = konto.MiejscePodjecia.KlonujSerializujac();
            // The settings value is only a fallback. If the account's pickup place already has a
            // point id, that id is kept.
            if (!string.IsNullOrEmpty(ustawienia.IdPunktuMiejscaPodjecia))
            {
                if (string.IsNullOrEmpty(te.MiejscePodjecia.IdPunktuOdbioru))
                {
                    // This writes into a copy of the account's pickup place, so the account keeps
                    // its own empty point id for later orders.
                    te.MiejscePodjecia.IdPunktuOdbioru = ustawienia.IdPunktuMiejscaPodjecia;
                }
            }
            te.Pobranie = this.GetPobranie(dokument, ustawienia);
            te.Odbiorca = this.GetOdbiorca(dokument);
            // When definitions are switched on but the feature flag in GetPaczkiZDefinicji is off,
            // the list gets no parcels at all. It does not fall back to GetPaczki.
            te.Paczki = ustawienia.DanePodpaczekZDefinicji ? this.GetPaczkiZDefinicji(dokument, ustawienia, definicjePaczek, konto.CzyNoweAPI) : this.GetPaczki(dokument, ustawienia, konto.CzyNoweAPI);
            te.Referencja = OpisSelloService.Get(ustawienia.Referencja, dokument);
            // Standaryzuj is called only for a non-empty reference, so a null or empty result is
            // left as it is.
            if (!string.IsNullOrEmpty(te.Referencja))
            {
                te.Referencja = DorvaTor.ModelSTD.UTILS.StringUtilsStd.Standaryzuj(te.Referencja, true, '-');
            }

            // For WysylamZAllegro the service was chosen from the delivery-method mappings before
            // the conversion (and is set on the list afterwards), so it is not chosen here.
            if (metoda != MetodaEksportuEnum.WysylamZAllegro)
            {
                WyborUslugWzaService serviceUslugi = new WyborUslugWzaService(this._windowService);
                te.IdUslugi = serviceUslugi.GetIdUslugi(konto, metoda, te.CzyPobraniowy(), te.Odbiorca.Adres.KodKraju);
            }

            // With the new API, description and insurance are set once for the whole list. The
            // parcel builders set them per parcel only when czyNoweApi is false.
            if (konto.CzyNoweAPI)
            {
                te.OpisPrzesylki = OpisSelloService.Get(ustawienia.OpisPaczki, dokument);
                te.Ubezpieczenie = new KwotaWza
                {
                    Wartosc = UbezpieczenieSelloService.Get(ustawienia.WartoscPaczki, dokument),
                    Waluta = this.GetWaluta(dokument, ustawienia.WalutaWartosciPaczki),
                };
            }

            return te;
        }

        private List<PaczkaWza> GetPaczkiZDefinicji(RekordPaczkiSello dokument, SelloDoWzaUstawieniaBase ustawienia, DanePodpaczekWgDefinicjiSello definicjePaczek, bool czyNoweApi)
        {
            if (!AdminPrefs.Instance.FunkcjeWWersjach.SelloPodpaczkiSterowaneJezykiemPodpaczek)
            {
                return new List<PaczkaWza>();
            }

            List<DanePodpaczkiDoPrzetworzenia> paczki = definicjePaczek.GetPodpaczki(dokument);
            List<PaczkaWza> ret = new List<PaczkaWza>();
            foreach (DanePodpaczkiDoPrzetworzenia podpaczka in paczki)
            {
                // Each definition yields Liczba identical parcels, each weighing WagaPojedynczej.
                // For example, Liczba 3 gives three parcels with the same weight and dimensions.
                // Zero or a negative Liczba adds none.
                for (int i = 0; i < podpaczka.Liczba; i++)
                {
                    PaczkaWza tmp = new PaczkaWza
                    {
                        Waga = podpaczka.WagaPojedynczej,
                        Dlugosc = podpaczka.Dlugosc.WGoreDoCalkowitej(),
                        Szerokosc = podpaczka.Szerokosc.WGoreDoCalkowitej(),
                        Wysokosc = podpaczka.Wysokosc.WGoreDoCalkowitej(),
                        Typ = ustawienia.DomyslnyTypPaczki,
                    };
                    if (!czyNoweApi)
                    {
                        tmp.Opis = OpisSelloService.Get(ustawienia.OpisPaczki, dokument);
                        tmp.Wartosc = new KwotaWza
                        {
                            Wartosc = UbezpieczenieSelloService.Get(ustawienia.WartoscPaczki, dokument),
                            Waluta = this.GetWaluta(dokument, ustawienia.WalutaWartosciPaczki),
                        };
                    }

                    ret.Add(tmp);
                }
            }

            return ret;
        }

        private PobranieWza GetPobranie(RekordPaczkiSello dokument, SelloDoWzaUstawieniaBase ustawienia)
        {
            PobranieWza res = new PobranieWza();
            res.Kwota = new KwotaWza();
            // The amount is copied unchanged, even when it is zero. Its currency comes only from
            // the document, so the WalutaWartosciPaczki setting does not apply here.
            res.Kwota.Wartosc = dokument.KwotaPobrania;
            res.Kwota.Waluta = this.GetWalutaDokumentu(dokument.Waluta);
            res.NumerKonta = ustawienia.NumerRachunku;
            res.WlasicielKonta = ustawienia.WlascicielKonta;
            return res;
        }

        private string GetWaluta(RekordPaczkiSello paczka, OpisSelloUstawienia ustawieniaWaluty)
        {
            // If anything is chosen in the currency settings, the currency is read from the record
            // through those settings. Otherwise it is the document's currency, falling back to
            // PLN.
            return ustawieniaWaluty.CzyWybraneCokolwiek() ? OpisSelloService.Get(ustawieniaWaluty, paczka) : this.GetWalutaDokumentu(paczka.Waluta);
        }

        private string GetWalutaDokumentu(string dokumentWaluta)
        {
            // A null, empty or whitespace-only currency gives "PLN". For example, a record with "
            // " as its currency yields PLN.
            if (!string.IsNullOrWhiteSpace(dokumentWaluta))
            {
                return dokumentWaluta;
            }

            return "PLN";
        }

        private List<PaczkaWza> GetPaczki(RekordPaczkiSello dokument, SelloDoWzaUstawieniaBase ustawienia, bool czyNoweApi)
        {
            List<PaczkaWza> ret = new List<PaczkaWza>();
            // A count of zero or less leaves the list empty.
            int liczbaPaczek = LiczbaPaczekSelloService.Get(ustawienia.LiczbaPaczek, dokument);
            for (int i = 0; i < liczbaPaczek; i++)
            {
                PaczkaWza paczka = new PaczkaWza
                {
                    Typ = ustawienia.DomyslnyTypPaczki,
                    Waga = WagaSelloService.Get(ustawienia.Waga, dokument, i),
                };
                // The dimensions lookup takes no index, so every parcel in the loop gets the same
                // dimensions.
                Wymiary wymiary = WymiarySelloService.Get(ustawienia.Wymiary, dokument);
                paczka.Dlugosc = wymiary.Dlugosc.WGoreDoCalkowitej();
                paczka.Szerokosc = wymiary.Szerokosc.WGoreDoCalkowitej();
                paczka.Wysokosc = wymiary.Wysokosc.WGoreDoCalkowitej();
                if (!czyNoweApi)
                {
                    paczka.Opis = OpisSelloService.Get(ustawienia.OpisPaczki, dokument);
                    paczka.Wartosc = new KwotaWza
                    {
                        Wartosc = UbezpieczenieSelloService.Get(ustawienia.WartoscPaczki, dokument),
                        Waluta = this.GetWaluta(dokument, ustawienia.WalutaWartosciPaczki),
                    };
                }

                ret.Add(paczka);
            }

            return ret;
        }

        private KontrahentWza GetOdbiorca(RekordPaczkiSello dokument)
        {
            AdresSello adres = dokument.GetAdresOdbiorcy();
            KontrahentWza res = new KontrahentWza
            {
                NazwaFirmy = adres.Firma,
                Nazwisko = adres.NazwiskoImie,
                Email = adres.Email,
                Telefon = adres.Telefon,
            };

            AdresWza a = new AdresWza();
            // The street field gets the combined address lines. Panstwo goes into KodKraju, which
            // Konwertuj passes to service selection.
            a.Ulica = adres.GetPolaczoneAdresy();
            a.KodKraju = adres.Panstwo;
            a.Miasto = adres.Miasto;
            a.KodPocztowy = adres.KodPocztowy;
            res.Adres = a;
            return res;
        }
    }
}
