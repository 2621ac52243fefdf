/*
 * Lists the printer names known to the local print server, covering both local queues and
 * connections to shared printers, and reports the default printer's name.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Printing;

namespace DorvaTor.Model.WYDRUKI
{
    public static class DrukarkiService
    {
        public static List<string> GetZainstalowaneZPustym()
        {
            // The empty string is placed first, ahead of every installed printer.
            var lista = new List<string>() { string.Empty };
            lista.AddRange(GetZainstalowane());
            return lista;
        }

        public static List<string> GetZainstalowane()
        {            
            List<string> listaDrukarek = new List<string>();
            LocalPrintServer localPrintServer = new LocalPrintServer();

            // Local printers
            PrintQueueCollection localPrinterQueues = localPrintServer.GetPrintQueues(new[] {
              EnumeratedPrintQueueTypes.Local,
              EnumeratedPrintQueueTypes.Connections
            });

            foreach (var item in localPrinterQueues)
            {
                // FullName is used rather than Name, so connected printers keep their server
                // prefix.
                listaDrukarek.Add(item.FullName);
            }
            return listaDrukarek;
        }

        /// <summary>
        /// Returns an empty string when there is no default queue.
        /// </summary>
        public static string GetDomyslnaDrukarka() =>
            LocalPrintServer.GetDefaultPrintQueue()?.FullName ?? string.Empty;
    }
}
