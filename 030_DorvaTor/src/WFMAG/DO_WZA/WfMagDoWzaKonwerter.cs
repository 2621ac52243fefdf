/*
 * Turns one WAPRO MAG document into a WZA shipment list (ListWza). BezPunktow fills in the source
 * data, a new UUID, and the sender and pickup place from the account. It then adds the recipient,
 * a single package, cash on delivery, the reference and, for every method except WysylamZAllegro,
 * a service id. ZPunktami runs BezPunktow and then sets the recipient's pickup point. The
 * account's CzyNoweAPI flag decides where the description and declared value go. With the new API
 * they sit on the list as OpisPrzesylki and Ubezpieczenie. With the old API they sit on the
 * package.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.WZA;
using DorvaTor.WFMAG.MODEL.ADRESY;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using System.Collections.Generic;

namespace DorvaTor.WFMAG.DO_WZA
{
    /// <summary>
    /// Holds only the window service. Each conversion makes its own attribute service and, when
    /// needed, its own service-selection helper.
    /// </summary>
    public class WfMagDoWzaKonwerter
    {
        /// <summary>
        /// Only passed to WyborUslugWzaService when a service id has to be chosen.
        /// </summary>
        private readonly IWindowService _windowService;

        public WfMagDoWzaKonwerter(IWindowService windowService)
        {
            _windowService = windowService;
        }

        public ListWza BezPunktow(MODEL.DOKUMENTY.DokumentWfMag dokument,
            WfMagDoWzaUstawienia ustawienia,
            KontoWza konto,
            MetodaEksportuEnum metoda)
        {
            // One attribute reader is shared by the package and insurance steps, so value and
            // currency attributes are read through the same instance.
            var atrybutyService = new AtrybutyWfMagService();

            ListWza rekord = new ListWza()
            {
                MetodaEksportu = metoda,
            };
            rekord.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            // A fresh UUID is generated on every call, so converting the same document twice gives
            // two lists with different Guid values.
            rekord.Guid = AllegroHelpers.GenerujUuid();

            // The sender and pickup place come from the account, not from the document.
            rekord.Nadawca = konto.Nadawca.KlonujSerializujac();
            rekord.MiejscePodjecia = konto.MiejscePodjecia.KlonujSerializujac();

            // Odbiorca and Pobranie must be set before the service lookup below, which reads
            // Odbiorca.Adres.KodKraju and calls CzyPobraniowy().
            rekord.Odbiorca = GetOdbiorca(dokument);
            rekord.Paczki = GetPaczki(dokument, ustawienia, atrybutyService, konto.CzyNoweAPI);
            rekord.Pobranie = GetPobranie(dokument, ustawienia);

            // The reference is the document number only when DodajNumerDoReferencji is set.
            // Otherwise it is empty and standardization is skipped.
            rekord.Referencja = ustawienia.DodajNumerDoReferencji ? dokument.Numer : string.Empty;
            if (!string.IsNullOrEmpty(rekord.Referencja))
            {
                // Passes true and '-' to StringUtilsStd.Standaryzuj.
                rekord.Referencja = DorvaTor.ModelSTD.UTILS.StringUtilsStd.Standaryzuj(rekord.Referencja, true, '-');
            }

            // For WysylamZAllegro the service was chosen from the delivery-form mappings before the
            // conversion (and is set on the list afterwards), so no service id is looked up here.
            if (metoda != MetodaEksportuEnum.WysylamZAllegro)
            {
                var serviceId = new WyborUslugWzaService(_windowService);
                rekord.IdUslugi = serviceId.GetIdUslugi(
                    konto,
                    metoda,
                    rekord.CzyPobraniowy(),
                    rekord.Odbiorca.Adres.KodKraju);
            }

            // New API only: the description and declared value are set here, on the list.
            // GetPaczki puts them on the package in the opposite case, so exactly one of the two
            // places is filled.
            if (konto.CzyNoweAPI)
            {
                rekord.OpisPrzesylki = GetOpisPaczki(dokument, ustawienia);
                rekord.Ubezpieczenie = new KwotaWza();
                rekord.Ubezpieczenie.Wartosc = GetWartosc(dokument, ustawienia, atrybutyService);
                // The currency comes from the configured document attribute when
                // WalutaWartosciZAtrybutow is filled in, otherwise from the document.
                rekord.Ubezpieczenie.Waluta = ustawienia.WalutaWartosciZAtrybutow.CzyUzupelnione()
                    ? atrybutyService.GetTekst(dokument, ustawienia.WalutaWartosciZAtrybutow)
                    : dokument.GetWaluta();
            }

            return rekord;
        }

        /// <summary>
        /// Needs the pickup-point settings type. The point id is read from the document using
        /// ustawienia.PunktOdbioru and overwrites the recipient made by BezPunktow.
        /// </summary>
        public ListWza ZPunktami(MODEL.DOKUMENTY.DokumentWfMag dokument,
            WfMagDoWzaPunktyUstawienia ustawienia,
            KontoWza konto,
            MetodaEksportuEnum metoda)
        {
            var rekord = BezPunktow(dokument, ustawienia, konto, metoda);
            rekord.Odbiorca.IdPunktuOdbioru = PunktOdbioruWfMagService.WezZDokumentu(dokument, ustawienia.PunktOdbioru);

            return rekord;
        }

        /// <summary>
        /// Always builds a cash-on-delivery block, even when KwotaPobrania is zero. The amount and
        /// currency come from the document, and the bank account number and owner come from the
        /// settings.
        /// </summary>
        private static PobranieWza GetPobranie(MODEL.DOKUMENTY.DokumentWfMag dokument, WfMagDoWzaUstawienia ustawienia)
        {
            return new PobranieWza()
            {
                Kwota = new KwotaWza()
                {
                    Wartosc = dokument.KwotaPobrania,
                    Waluta = dokument.GetWaluta(),
                },
                NumerKonta = ustawienia.NumerRachunku,
                WlasicielKonta = ustawienia.WlascicielKonta,
            };
        }

        /// <summary>
        /// Maps the document's delivery address. For example, a blank or whitespace NazwaFirmy
        /// makes NazwaFirmy fall back to NazwaOdbiorcy, while Nazwisko is always NazwaOdbiorcy.
        /// </summary>
        private static KontrahentWza GetOdbiorca(MODEL.DOKUMENTY.DokumentWfMag dokument)
        {
            WyznaczonyAdresDostawyWfMag adresDostawy = dokument.MiejsceDostawy;

            KontrahentWza odbiorca = new KontrahentWza()
            {
                NazwaFirmy = !string.IsNullOrWhiteSpace(adresDostawy.NazwaFirmy)
                    ? adresDostawy.NazwaFirmy
                    : adresDostawy.NazwaOdbiorcy,
                Nazwisko = adresDostawy.NazwaOdbiorcy,
                Email = adresDostawy.Email,
                Telefon = adresDostawy.Telefon,
                Adres = new AdresWza()
                {
                    Ulica = adresDostawy.UlicaNrDom,
                    KodKraju = adresDostawy.KodKraju,
                    Miasto = adresDostawy.Miejscowosc,
                    KodPocztowy = adresDostawy.KodPocztowy
                }
            };

            return odbiorca;
        }

        /// <summary>
        /// Always returns a list with exactly one package of the default type and default
        /// dimensions.
        /// </summary>
        private static List<PaczkaWza> GetPaczki(MODEL.DOKUMENTY.DokumentWfMag dokument,
            WfMagDoWzaUstawienia ustawienia,
            AtrybutyWfMagService atrybuty,
            bool czyNoweAPi)
        {
            List<PaczkaWza> paczki = new List<PaczkaWza>();

            PaczkaWza paczka = new PaczkaWza();
            paczka.Typ = ustawienia.DomyslnyTypPaczki;

            // The weight is either the document's item weight or the configured default, and is
            // then rounded with the ZaokraglanieWagi setting.
            paczka.Waga = ustawienia.WagaZPozycjiDokumentu ? dokument.WagaPozycji : ustawienia.DomyslnaWagaPaczki;
            paczka.Waga = DorvaTor.ModelSTD.UTILS.Zaokraglanie.Zaokraglij(paczka.Waga, ustawienia.ZaokraglanieWagi);
            paczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            paczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            paczka.Wysokosc = ustawienia.DomyslnaWysokosc;

            if (!czyNoweAPi)
            {
                paczka.Opis = GetOpisPaczki(dokument, ustawienia);
                paczka.Wartosc = new KwotaWza();
                paczka.Wartosc.Wartosc = GetWartosc(dokument, ustawienia, atrybuty);
                paczka.Wartosc.Waluta = ustawienia.WalutaWartosciZAtrybutow.CzyUzupelnione()
                    ? atrybuty.GetTekst(dokument, ustawienia.WalutaWartosciZAtrybutow)
                    : dokument.GetWaluta();
            }

            paczki.Add(paczka);

            return paczki;
        }

        /// <summary>
        /// Order of precedence: the document gross value wins over the attribute value, which wins
        /// over the fixed default amount. So if both WartoscZWartosciDokumentu and
        /// CzyWartoscZAtrybutow are set, WartoscBrutto is used.
        /// </summary>
        private static decimal GetWartosc(MODEL.DOKUMENTY.DokumentWfMag dokument,
            WfMagDoWzaUstawienia ustawienia,
            AtrybutyWfMagService atrybuty)
        {
            if (ustawienia.WartoscZWartosciDokumentu)
            {
                return dokument.WartoscBrutto;
            }
            else if (ustawienia.CzyWartoscZAtrybutow)
            {
                return atrybuty.GetRzeczywista(dokument, ustawienia.WartoscZAtrybutow);
            }
            else
            {
                return ustawienia.WartoscDomyslnaKwota;
            }
        }

        /// <summary>
        /// Collects up to two parts: the fixed description, skipped when blank or whitespace, and
        /// then the document number if DodajNrDokumentuDoOpisu is set. ZlaczStringi joins them with
        /// ';'.
        /// </summary>
        private static string GetOpisPaczki(MODEL.DOKUMENTY.DokumentWfMag dokument, WfMagDoWzaUstawienia ustawienia)
        {
            List<string> czesci = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
            {
                czesci.Add(ustawienia.StalyOpisZawartosci);
            }
            if (ustawienia.DodajNrDokumentuDoOpisu)
            {
                czesci.Add(dokument.Numer);
            }

            return Laczenie.ZlaczStringi(czesci, ";");
        }
    }
}
