using Microsoft.Win32;

namespace DorvaTor.Model.UTILS
{
    /// <summary>
    /// Reads settings of the machine from the Windows registry.
    /// </summary>
    public static class RejestrWindows
    {
        /// <summary>
        /// Installed .NET Framework 4.5 or later, from the Release value of the NDP\v4\Full key,
        /// e.g. "4.8 (528040)". Without that key (older framework or no registry) gives "brak 4.5+".
        /// </summary>
        public static string GetWersjaNetFramework()
        {
            using (var klucz = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
            {
                if (!(klucz?.GetValue("Release") is int release))
                    return "brak 4.5+";

                string wersja = release >= 533320 ? "4.8.1"
                    : release >= 528040 ? "4.8"
                    : release >= 461808 ? "4.7.2"
                    : release >= 461308 ? "4.7.1"
                    : release >= 460798 ? "4.7"
                    : release >= 394802 ? "4.6.2"
                    : release >= 394254 ? "4.6.1"
                    : release >= 393295 ? "4.6"
                    : release >= 379893 ? "4.5.2"
                    : release >= 378675 ? "4.5.1"
                    : "4.5";
                return $"{wersja} ({release})";
            }
        }

        /// <summary>
        /// Makes the embedded browser control of the given program run in IE11 mode
        /// (FEATURE_BROWSER_EMULATION of the current user).
        /// </summary>
        public static void DodajWymuszenieWykorzystaniaIE11(string nazwaProgramu)
        {
            using (var klucz = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION"))
            {
                klucz.SetValue(nazwaProgramu, 11001, RegistryValueKind.DWord);
            }
        }
    }
}
