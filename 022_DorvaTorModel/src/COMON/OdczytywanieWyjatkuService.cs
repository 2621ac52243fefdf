/*
 * Turns exceptions into readable text. GetWiadomosci returns only the messages of an exception and
 * of each nested inner exception. GetInformacje first writes a system section covering assemblies,
 * time, OS, runtime, machine, bitness, administrator status and folders. It then writes the full
 * details of the main exception, followed level by level by each inner exception, through
 * GetDaneWyjatku and its recursive wrapper. IsUserAdministrator is public as well, and it returns
 * false instead of throwing, so the role check cannot make the report fail.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.Model.COMON
{
    /// <summary>
    /// Serwis odpowiedzialny za generowanie informacji o wyjątku.
    /// </summary>
    public class OdczytywanieWyjatkuService : IOdczytywanieWyjatkuService
    {
        /// <summary>
        /// The result starts with the exception's own message. For each nested InnerException it
        /// then adds a marker block and that inner message, recursing to any depth. A chain of
        /// three exceptions gives three messages separated by two marker blocks, and a null
        /// argument gives an empty string.
        /// </summary>
        public string GetWiadomosci(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            
            if (ex != null)
            {
                sb.AppendLine(ex.Message);

                if (ex.InnerException != null)
                {
                    sb.AppendLine(string.Empty);
                    sb.AppendLine("---- INNER EXCEPTION MESSAGE ----");
                    sb.AppendLine(string.Empty);

                    sb.AppendLine(GetWiadomosci(ex.InnerException));
                }
            }

            return sb.ToString();
        }

        public string GetInformacje(Exception wyjatek)
        {
            // GetCallingAssembly names the assembly whose code called GetInformacje, not this
            // assembly. GetEntryAssembly can return null when there is no managed entry point,
            // which is why it is read with ?.
            Assembly myassm = Assembly.GetCallingAssembly();
            Assembly et = Assembly.GetEntryAssembly();
            Assembly executingass = Assembly.GetExecutingAssembly();

            StringBuilder sb = new StringBuilder();

            sb.AppendLine(string.Empty);
            sb.AppendLine("------------ SYSTEM INFORMATION -------------");
            sb.AppendLine(string.Empty);

            sb.AppendLine("Aplikacja (entry): " + et?.GetName().FullName.ToString());
            sb.AppendLine("Aplikacja (calling): " + myassm?.GetName().FullName.ToString());
            sb.AppendLine("Aplikacja (executing): " + executingass.GetName().FullName.ToString());

            // Local time, in the current culture's default format.
            sb.AppendLine("Data: " + System.DateTime.Now.ToString());

            sb.AppendLine("System: " + System.Environment.OSVersion?.ToString());
            sb.AppendLine($"Wersja środowiska: {System.Environment.Version}");
            sb.AppendLine(".NET Framework: " + RejestrWindows.GetWersjaNetFramework());
            sb.AppendLine("Nazwa maszyny: " + System.Environment.MachineName);
            sb.AppendLine("Czy system 64 bit: " + System.Environment.Is64BitOperatingSystem.ToString());
            sb.AppendLine("Czy proces 64 bit: " + System.Environment.Is64BitProcess.ToString());
            // IsUserAdministrator handles its own exceptions, so this line cannot abort the
            // report.
            bool isElevated = this.IsUserAdministrator();
            sb.AppendLine("Czy administrator: " + isElevated.ToString());
            sb.AppendLine("Katalog roboczy: " + System.Environment.CurrentDirectory);
            // GetKatalogAplikacji may create the shared data folder on disk while the report is
            // being built.
            sb.AppendLine("Katalog danych: " + Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny));


            // When the exception is null, the report holds only the system section.
            if (wyjatek != null)
            {
                sb.AppendLine(string.Empty);
                sb.AppendLine("---------- MAIN EXCEPTION ---------------");
                sb.AppendLine(string.Empty);
                sb.AppendLine(GetDaneWyjatku(wyjatek));
               
                //informacje o inner exception
                if (wyjatek.InnerException != null)
                {
                    sb.AppendLine(string.Empty);
                    sb.AppendLine("---------- INNER EXCEPTION ---------------");
                    sb.AppendLine(string.Empty);
                    sb.AppendLine(GetDaneWyjatkuRekursywnie(wyjatek.InnerException));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Requires a non-null exception. Each level prints its details and then recurses, so the
        /// output has one section for each link of the inner-exception chain.
        /// </summary>
        private static string GetDaneWyjatkuRekursywnie(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(GetDaneWyjatku(ex));

            //informacje o inner exception
            if (ex.InnerException != null)
            {
                sb.AppendLine(string.Empty);
                sb.AppendLine("------------ INNER EXCEPTION ------------");
                sb.AppendLine(string.Empty);
                sb.AppendLine(GetDaneWyjatkuRekursywnie(ex.InnerException));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Type, message and HResult always appear. Data, HelpLink, TargetSite, Source and
        /// StackTrace appear only when present, and StackTrace is null for an exception that was
        /// never thrown, so such an exception shows no trace line.
        /// </summary>
        private static string GetDaneWyjatku(Exception wyjatek)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Typ wyjątku: " + wyjatek.GetType().ToString());
            sb.AppendLine("Wiadomosć błędu: " + wyjatek.Message);


            if (wyjatek.Data != null && wyjatek.Data.Count > 0)
            {
                sb.AppendLine("Data:");
                foreach (DictionaryEntry de in wyjatek.Data)
                {
                    // string.Format prints a null value as an empty string.
                    sb.AppendLine(string.Format("Key - value: {0} - {1}", de.Key.ToString(), de.Value));
                }
            }

            if (wyjatek.HelpLink != null)
            {
                sb.AppendLine("HelpLink: " + wyjatek.HelpLink.ToString());
            }

            if (wyjatek.TargetSite != null)
            {
                sb.AppendLine("TargetSite: " + wyjatek.TargetSite?.ToString());
            }
            if (wyjatek.Source != null)
            {
                sb.AppendLine("Source: " + wyjatek.Source);
            }

            sb.AppendLine($"HResult: {wyjatek.HResult}");

            if (wyjatek.StackTrace != null)
            {
                sb.AppendLine("StackTrace: " + wyjatek.StackTrace);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Any failure, including UnauthorizedAccessException, yields false, so false can also mean
        /// that membership could not be confirmed.
        /// </summary>
        public bool IsUserAdministrator()
        {
            //bez rzucania błędów
            try
            {
                //pobranie identyfiaktora bieżącego użytkownika Windowsa
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                //instancja klasy WindowsPrincipal przechowująca informacje o przynależności użytkownika
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                //sprawdzenia czy należy on do roli lokalnych administratorów i wynik zwrócenie
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }

            catch (Exception)
            {
                return false;
            }

        }

    }
}
