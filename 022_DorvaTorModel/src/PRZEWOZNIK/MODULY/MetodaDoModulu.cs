/*
 * Connects carrier interfaces to the bool switches of IModulyPrzewoznika through a table of
 * property names that are read and written by reflection. GetModulyDoWlaczenia and
 * GetWlaczoneZakladki read the switches, and WlaczZakladki sets them to true. WlaczMetody turns
 * on, in a KonfiguracjaMetod, every export method that MetodyEksportu lists for an interface. None
 * of these methods saves anything.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.MODULY
{
    /// <summary>
    /// Links each carrier interface to the module flag (program tab) that switches it on.
    /// Interfaces without a flag of their own are never reported or switched.
    /// </summary>
    public static class MetodaDoModulu
    {
        /// <summary>
        /// Each value is a property name taken with nameof, so renaming a switch breaks the build
        /// rather than a run. The named property must be a bool with a setter on
        /// IModulyPrzewoznika, because CzyWlaczony casts its value to bool and WlaczZakladki writes
        /// true to it.
        /// </summary>
        private static readonly Dictionary<InterfejsPrzewoznika, string> FlagiModulow = new Dictionary<InterfejsPrzewoznika, string>
        {
            { InterfejsPrzewoznika.ElektronicznyNadawca, nameof(IModulyPrzewoznika.WlaczonaPocztaPolska) },
            { InterfejsPrzewoznika.Apaczka, nameof(IModulyPrzewoznika.WlaczonaApaczka) },
            { InterfejsPrzewoznika.Eurohermes, nameof(IModulyPrzewoznika.WlaczonyEurohermes) },
            { InterfejsPrzewoznika.FedEx, nameof(IModulyPrzewoznika.WlaczonyFedEx) },
            { InterfejsPrzewoznika.DeltaKurier, nameof(IModulyPrzewoznika.WlaczonyDeltaKurier) },
            { InterfejsPrzewoznika.Dpd, nameof(IModulyPrzewoznika.WlaczonyDPD) },
            { InterfejsPrzewoznika.InPostWebTrucker, nameof(IModulyPrzewoznika.WlaczonyInPostKurier) },
            { InterfejsPrzewoznika.InPostPaczkomaty, nameof(IModulyPrzewoznika.WlaczonePaczkomaty) },
            { InterfejsPrzewoznika.InPostShipX, nameof(IModulyPrzewoznika.WlaczonyInPostShipX) },
            { InterfejsPrzewoznika.PatronService, nameof(IModulyPrzewoznika.WlaczonyPatronService) },
            { InterfejsPrzewoznika.Ruch, nameof(IModulyPrzewoznika.WlaczonaPaczkaWRuch) },
            { InterfejsPrzewoznika.Suus, nameof(IModulyPrzewoznika.WlaczonySuus) },
            { InterfejsPrzewoznika.Geis, nameof(IModulyPrzewoznika.WlaczonyGeis) },
            { InterfejsPrzewoznika.Gls, nameof(IModulyPrzewoznika.WlaczonyGls) },
            { InterfejsPrzewoznika.Rhenus, nameof(IModulyPrzewoznika.WlaczonyRhenus) },
            { InterfejsPrzewoznika.Raben, nameof(IModulyPrzewoznika.WlaczonyRaben) },
            { InterfejsPrzewoznika.Dhl, nameof(IModulyPrzewoznika.WlaczonyDhl24) },
            { InterfejsPrzewoznika.DhlParcelShop, nameof(IModulyPrzewoznika.WlaczonyDhlParcelShop) },
            { InterfejsPrzewoznika.GlsCz, nameof(IModulyPrzewoznika.WlaczonyGlsCz) },
            { InterfejsPrzewoznika.Omnisell, nameof(IModulyPrzewoznika.WlaczonyOmnisell) },
            { InterfejsPrzewoznika.Pekaes, nameof(IModulyPrzewoznika.WlaczonyPekaes) },
            { InterfejsPrzewoznika.SwiatPrzesylek, nameof(IModulyPrzewoznika.WlaczonySwiatPrzesylek) },
            { InterfejsPrzewoznika.SkyLogistic, nameof(IModulyPrzewoznika.WlaczonySkyLogistic) },
            { InterfejsPrzewoznika.Ups, nameof(IModulyPrzewoznika.WlaczonyUps) },
            { InterfejsPrzewoznika.InnyPrzewoznik, nameof(IModulyPrzewoznika.WlaczonyInnyPrzewoznik) },
            { InterfejsPrzewoznika.JasFbg, nameof(IModulyPrzewoznika.WlaczonyJasFbg) },
            { InterfejsPrzewoznika.Dsv, nameof(IModulyPrzewoznika.WlaczonyDsv) },
            { InterfejsPrzewoznika.GlsDe, nameof(IModulyPrzewoznika.WlaczonyGlsDe) },
            { InterfejsPrzewoznika.Schenker, nameof(IModulyPrzewoznika.WlaczonySchenker) },
            { InterfejsPrzewoznika.PostInternational, nameof(IModulyPrzewoznika.WlaczonyPostInternational) },
            { InterfejsPrzewoznika.CzechLogistic, nameof(IModulyPrzewoznika.WlaczonyCzechLogistic) },
            { InterfejsPrzewoznika.Packetery, nameof(IModulyPrzewoznika.WlaczonyPacketa) },
            { InterfejsPrzewoznika.Polkurier, nameof(IModulyPrzewoznika.WlaczonyPolkurier) },
            { InterfejsPrzewoznika.OlzaLogistic, nameof(IModulyPrzewoznika.WlaczonyOlzaLogistic) },
        };

        /// <summary>
        /// Reads the switch by reflection on the interface type, so it works for any implementation
        /// of IModulyPrzewoznika. It indexes the table directly and throws KeyNotFoundException for
        /// an interface that is not in it. That is why both callers take only the table's keys.
        /// </summary>
        private static bool CzyWlaczony(InterfejsPrzewoznika interfejs, IModulyPrzewoznika moduly)
        {
            return (bool)typeof(IModulyPrzewoznika).GetProperty(FlagiModulow[interfejs]).GetValue(moduly);
        }

        /// <summary>
        /// Interfaces of the given methods whose module is switched off, each once.
        /// </summary>
        public static List<InterfejsPrzewoznika> GetModulyDoWlaczenia(List<MetodaEksportu> metody, IModulyPrzewoznika moduly)
        {
            // Distinct runs before the checks, so each interface is read once however many methods
            // use it. Example: methods of Dpd, Dpd and Ups, with Dpd off and Ups on, give [Dpd].
            // ContainsKey drops an interface missing from the table before CzyWlaczony is reached.
            return metody.Select(x => x.Interfejs).Distinct()
                .Where(x => FlagiModulow.ContainsKey(x) && !CzyWlaczony(x, moduly))
                .ToList();
        }

        /// <summary>
        /// Interfaces whose module is switched on.
        /// </summary>
        public static List<InterfejsPrzewoznika> GetWlaczoneZakladki(IModulyPrzewoznika moduly)
        {
            // Walks the table's keys, so only interfaces with a switch are read; with every switch
            // off the list is empty.
            return FlagiModulow.Keys.Where(x => CzyWlaczony(x, moduly)).ToList();
        }

        /// <summary>
        /// Switches on the module of each interface. Nothing is saved here; the caller calls Zapisz.
        /// </summary>
        public static void WlaczZakladki(List<InterfejsPrzewoznika> interfejsy, IModulyPrzewoznika moduly)
        {
            // Unknown interfaces are skipped without error, and a repeated interface sets the same
            // switch to true again. Switches are only turned on here, never off.
            foreach (var interfejs in interfejsy.Where(x => FlagiModulow.ContainsKey(x)))
            {
                typeof(IModulyPrzewoznika).GetProperty(FlagiModulow[interfejs]).SetValue(moduly, true);
            }
        }

        /// <summary>
        /// Makes every export method of the interface available in each source module it serves:
        /// enabled, on the list and in both context menus. Accounts already assigned are kept.
        /// Nothing is saved here; the caller writes the configuration to its file.
        /// </summary>
        public static void WlaczMetody(InterfejsPrzewoznika interfejs, KonfiguracjaMetod konfiguracja)
        {
            var rekordy = new List<RekordKonfiguracjiMetody>();
            foreach (var metoda in MetodyEksportu.Instance.Metody.Where(x => x.Interfejs == interfejs))
            {
                // A method with no DostepneDla list serves no source and adds no record.
                foreach (var zrodlo in metoda.DostepneDla ?? new List<Zrodlo>())
                {
                    // Reuses the stored record for this source and method when one exists, so its
                    // other settings stay. Otherwise a new record is made for that pair.
                    var rekord = konfiguracja.GetKonfiguracjeDlaModulu(zrodlo, metoda.Metoda) ?? new RekordKonfiguracjiMetody(metoda.Metoda, zrodlo);
                    rekord.Wlaczona = true;
                    rekord.WlaczonaNaLiscie = true;
                    rekord.WlaczonaWMenuKontekstowym = true;
                    rekord.WlaczonaWMenuKontekstowymEdycja = true;
                    rekordy.Add(rekord);
                }
            }
            // All records are passed in one call after the loops. When the interface has no
            // methods, the list passed is empty.
            konfiguracja.SetKonfiguracjeDlaModulu(rekordy);
        }
    }
}
