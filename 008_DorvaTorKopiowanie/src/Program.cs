/*
 * Validates four command-line arguments (source directory, target directory, an optional file-list
 * path and an optional exclusions path, where a blank value means none), then copies from the
 * source into the target with KopiowanieBibliotekSubiektNexo. Settings and the logger are set up
 * first, so every later message is both logged and echoed to the console. Before copying, running
 * processes whose names contain "DorvaTor" are killed, and the exclusion lines are handed to the
 * copier. Success and each handled failure wait for a key press before the process ends.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.SubiektNexo.KOPIOWANIE;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DorvaTor.Kopiowanie
{
    class Program
    {
        public static void Main(string[] args)
        {
            var ustawienia = new UstawieniaZPliku(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia));
            // The logger is configured before any argument check, so ZakonczBledem can log even
            // argument errors.
            Loger.Instance.OdsiezKonfiguracje(ustawienia,Serializacja.GetKatalogAplikacji(MiejsceZapisu.Logi),new OdczytywanieWyjatkuService());

            if (args == null || args.Length != 4)
            {                
                ZakonczBledem($"Brak wystarczającej liczby argumentów. Podano {args.Count()}, wymagane - 4");
            }

            string katalogZrodlowy = args[0];
            string katalogDocelowy = args[1];            
            string listaPlikowdoSkopiowania = args[2];
            string wykluczenia = args[3];

            if (!Directory.Exists(katalogZrodlowy))
            {
                ZakonczBledem("Katalog, z którego ma nastąpić kopiowanie nie istnieje: " + katalogZrodlowy);
            }

            if (!Directory.Exists(katalogDocelowy))
            {                
                ZakonczBledem("Katalog, do którego mają być skopiowane pliki nie istnieje: " + katalogDocelowy);
            }

            // A blank path skips this check. Only a non-blank path that names no existing file
            // stops the program.
            if (!string.IsNullOrWhiteSpace(listaPlikowdoSkopiowania) && !File.Exists(listaPlikowdoSkopiowania))
            {
                ZakonczBledem("Plik z listą plików do skopiowania nie istnieje: " + listaPlikowdoSkopiowania);
            }

            if (!string.IsNullOrWhiteSpace(wykluczenia) && !File.Exists(wykluczenia))
            {
                ZakonczBledem("Plik z listą wykluczeń nie istnieje: " + wykluczenia);
            }

            // Each line of the exclusions file becomes one entry. A blank argument gives an empty
            // list, so the count below is 0.
            List<string> listaWykluczen = !string.IsNullOrWhiteSpace(wykluczenia)
                ? File.ReadLines(wykluczenia).ToList()
                : new List<string>();

            Powiadomienie($"Załadowano wykluczeń: {listaWykluczen.Count}");
            // This runs before the copy, so matching processes are already stopped when files are
            // written.
            ZakonczEvdaRiaaczke();
            Powiadomienie("Zakończono zamykanie procesów");

            KopiowanieBibliotekSubiektNexo kopiowanie = new KopiowanieBibliotekSubiektNexo(katalogDocelowy);
            kopiowanie.ListaWykluczen = listaWykluczen;
            try
            {
                kopiowanie.Kopiuj(katalogZrodlowy);
                Powiadomienie("Zakończono kopiowanie");
                Console.WriteLine("Uruchom ponownie ProstąPaczkę");
                Console.ReadKey();
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                ZakonczBledem(ex.Message);
            }
        }

        private static void Powiadomienie(string wiadomosc)
        {            
            Loger.Instance.ZalogujInformacje(wiadomosc);
            Console.WriteLine(wiadomosc);
        }

        /// <summary>
        /// Environment.Exit ends the process, so control never returns here. That is why the checks
        /// in Main need no else branches.
        /// </summary>
        private static void ZakonczBledem(string wiadomosc)
        {
            Loger.Instance.ZalogujBlad(wiadomosc);
            Console.WriteLine(wiadomosc);
            Console.ReadKey();
            Environment.Exit(0);
        }

        private static void ZakonczEvdaRiaaczke()
        {
            var allProcess = System.Diagnostics.Process.GetProcesses();
            Loger.Instance.ZalogujInformacje($"Znaleziono {allProcess.Length} procesów");
            foreach (var item in allProcess)
            {                
                // The second test spares this program itself. A process named "DorvaTorX" is
                // killed, but "DorvaTor.Kopiowanie" is not, even though it also contains
                // "DorvaTor".
                if (item.ProcessName.Contains("DorvaTor") && !item.ProcessName.Contains("DorvaTor.Kopiowanie"))
                {
                    Loger.Instance.ZalogujInformacje("Proces do wyłaczenia: " + item.ProcessName);
                    item.Kill();
                    // This waits at most 100 ms, so HasExited logged next may still be false.
                    item.WaitForExit(100);
                    Loger.Instance.ZalogujInformacje($"Zakończono proses. HasExited: {item.HasExited}");
                }                
            }
        }
    }
}
