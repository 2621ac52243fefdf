/*
 * Turns administrator settings into the list of modules (tabs) that are switched on, and builds
 * Licencja objects without reading any stored licence data. WlaczoneZakladki.Get walks the
 * AdminPrefs flags one by one and appends the matching module identifier for each flag that is
 * set, so the order of the checks fixes the order of the result. LicencjaFactory has two methods
 * that build a DorvaTor-family licence with a fixed negative id and this assembly's version. A
 * third method passes caller-supplied product data to a different Licencja constructor.
 */
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.COMON;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DorvaTor.Model.LICENCJA
{
    internal class WlaczoneZakladki
    {
        /// <summary>
        /// Returns a new list on each call; with no flag set the list is empty, not null. Each
        /// check adds a differently named identifier at most once. A null AdminPrefs fails on the
        /// first flag read.
        /// </summary>
        public static List<IdentyfikatorModuluEnum> Get(AdminPrefs a)
        {
            // Items are appended in check order. For example, with only the Sello and Dpd flags
            // set, the result is [Sello, Dpd] regardless of how the flags were set.
            var listaZakladek = new List<IdentyfikatorModuluEnum>();

            if (a.WlaczoneSelloPaczki)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Sello);
            }
            if (a.WlaczonySubiektNexo)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.SubiektNexo);
            }
            if (a.WlaczonySubiektGT)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.SubiektGt);
            }
            if (a.WlaczonySubiektGTPobrania)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.SubiektGtPobrania);
            }
            if (a.WlaczonyWfMag)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.WaproMag);
            }
            if (a.WlaczoneAllegroTransakcje)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Allegro);
            }
            // The flag and identifier names differ here; this flag adds SubiektGtMagazyn.
            if (a.WlaczonaKompletacjaZMagazynu)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.SubiektGtMagazyn);
            }
            if (a.WlaczonaApaczka)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Apaczka);
            }
            if (a.WlaczonyFedEx)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Fedex);
            }
            if (a.WlaczonyTba)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Tba);
            }
            if (a.WlaczonyDeltaKurier)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.DeltaKurier);
            }
            if (a.WlaczonyDPD)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Dpd);
            }
            if (a.WlaczonaPocztaPolska)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.PocztaPolska);
            }
            // InPostKurier adds InpostWebTrucker; when tracing a module, match on the identifier
            // added here, not on the flag name.
            if (a.WlaczonyInPostKurier)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.InpostWebTrucker);
            }
            if (a.WlaczonyInPostShipX)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.InpostShipx);
            }
            if (a.WlaczonePaczkomaty)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Paczkomaty);
            }
            if (a.WlaczonyPatronService)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.PatronService);
            }
            if (a.WlaczonaPaczkaWRuch)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.PaczkaWRuch);
            }
            if (a.WlaczonySuus)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Suus);
            }
            if (a.WlaczonyRhenus)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Rhenus);
            }
            if (a.WlaczonyRaben)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Raben);
            }
            if (a.WlaczonyEurohermes)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Eurohermes);
            }
            if (a.WlaczonyGeis)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Geis);
            }
            if (a.WlaczonyGls)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Gls);
            }
            if (a.WlaczonyGlsCz)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.GlsCzechy);
            }
            if (a.WlaczonyDhl24)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Dhl);
            }
            if (a.WlaczonyDhlParcelShop)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.DhlParcelShop);
            }
            // WlaczonyOmnisell adds Paketo24; the names do not line up, so search by the
            // identifier when following a module back to its flag.
            if (a.WlaczonyOmnisell)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Paketo24);
            }
            if (a.WlaczonyPekaes)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Pekaes);
            }
            if (a.WlaczonySwiatPrzesylek)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.SwiatPrzesylek);
            }
            if (a.WlaczonySkyLogistic)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.SkyLogistic);
            }
            if (a.WlaczonyUps)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.ups);
            }
            if (a.WlaczonyInnyPrzewoznik)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.InnyPrzewoznik);
            }
            if (a.WlaczeniKontrahenci)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Kontrahenci);
            }
            if (a.WlaczoneZlecenia)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Zlecenia);
            }
            if (a.WlaczenyAsortyment)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Asortyment);
            }
            if (a.WlaczoneOpakowania)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Opakowania);
            }
            if (a.WlaczoneDostawy)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Dostawy);
            }
            if (a.WlaczonaBiblioteka)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Biblioteka);
            }
            if (a.WlaczonePowiadomienia)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Powiadomienia);
            }
            if (a.WlaczonaHistoria)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Historia);
            }
            if (a.WlaczoneRaporty)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Raporty);
            }
            if (a.WlaczoneRozliczaniePobran)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.RozliczaniePobran);
            }
            // Administracja is checked last, so whenever it is present it is the final element of
            // the list.
            if (a.WlaczonaAdministracja)
            {
                listaZakladek.Add(IdentyfikatorModuluEnum.Administracja);
            }
            return listaZakladek;
        }
    }

    /// <summary>
    /// Static helpers that create Licencja instances directly from fixed or caller-given values.
    /// </summary>
    public static class LicencjaFactory
    {
        /// <summary>
        /// Builds a licence with id -1, an empty string argument, the DorvaTor family and name, the
        /// given publication date and the version of the assembly containing this factory.
        /// </summary>
        public static Licencja GetSpreparowanaLicencjaValrelioNieMaDema(DateTime dataPublikacji)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            string nazwaProgramu = "DorvaTor";
            // Reads the version of the assembly that holds this code, not the application's entry
            // assembly; Version.ToString gives the dotted form, such as 1.4.0.0.
            string wersjaProgramu = executingAssembly.GetName().Version.ToString();

            return new Licencja(-1, string.Empty, RodzinaProduktu.DorvaTor, nazwaProgramu, wersjaProgramu, dataPublikacji);
        }

        /// <summary>
        /// Same as the method above except that it passes id -2, so the two built licences differ
        /// only by id.
        /// </summary>
        public static Licencja GetSpreparowanaLicencjaUruchomieniaKonfiguratora(DateTime dataPublikacji)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            string nazwaProgramu = "DorvaTor";
            string wersjaProgramu = executingAssembly.GetName().Version.ToString();

            return new Licencja(-2, string.Empty, RodzinaProduktu.DorvaTor, nazwaProgramu, wersjaProgramu, dataPublikacji);
        }

        /// <summary>
        /// Passes the caller's family, name, version and date to the Licencja overload that takes
        /// no id or string, so that constructor decides what those members hold.
        /// </summary>
        public static Licencja GetPusta(RodzinaProduktu rodzina, string nazwaProgramu, string wersjaProgramu, DateTime dataPublikacji)
        {
            return new Licencja(rodzina, nazwaProgramu, wersjaProgramu, dataPublikacji);
        }
    }
}
