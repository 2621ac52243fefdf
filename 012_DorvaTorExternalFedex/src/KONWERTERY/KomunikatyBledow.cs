/*
 * Turns the service's fault entries into readable text, either as one multi-line report or as a
 * list with one string per entry.
 */
using DorvaTor.External.Fedex.API;
using System.Collections.Generic;
using System.Text;

namespace DorvaTor.External.Fedex.KONWERTERY
{
    public static class KomunikatyBledow
    {
        /// <summary>
        /// Writes a header line, then one "Kod …, Opis: …" line per entry. A null array throws in
        /// the loop.
        /// </summary>
        public static string Konwertuj(blad[] faults)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine($"FDSWService FedEx zwrócił następujące komunikaty:");

            foreach (var blad in faults)
            {
                sb.AppendLine($"Kod {blad.kod}, Opis: {blad.opis}");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Reads error rather than opis, so kod E1 with error Brak gives "Brak (E1)". A null Fault
        /// or array gives an empty list.
        /// </summary>
        public static List<string> Konwertuj(Fault bledy)
        {
            List<string> zwracane = new List<string>();

            if (bledy != null && bledy.bledy != null && bledy.bledy.Length > 0)
            {
                foreach (var blad in bledy.bledy)
                {
                    zwracane.Add($"{blad.error} ({blad.kod})");
                }
            }

            return zwracane;
        }
    }
}
