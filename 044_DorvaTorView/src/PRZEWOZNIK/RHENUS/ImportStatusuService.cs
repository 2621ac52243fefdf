using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace DorvaTor.View.PRZEWOZNIK.RHENUS
{
    /// <summary>
    /// Reads the status files Rhenus returns and stores the statuses (and the waybill numbers) on the
    /// orders in history. NrExt is the reference sent in the CSV file, that is the order's history id.
    /// </summary>
    public static class ImportStatusuService
    {
        /// <summary>
        /// Every element that has a Symbol child is one status; its other children are read by name
        /// (Id, NumerPrzesylki, NrExt, Data, Lokalizacja), regardless of case.
        /// </summary>
        public static List<StatusRhenus> OdczytajPlik(string plik)
        {
            XDocument dokument = XDocument.Load(plik);
            return dokument.Descendants()
                .Where(x => Pole(x, "Symbol") != null)
                .Select(x => new StatusRhenus
                {
                    Id = Pole(x, "Id"),
                    NumerPrzesylki = Pole(x, "NumerPrzesylki"),
                    NrExt = Pole(x, "NrExt"),
                    Data = CzytajDate(Pole(x, "Data")),
                    Lokalizacja = Pole(x, "Lokalizacja"),
                    Symbol = Pole(x, "Symbol"),
                    Opis = StatusRhenus.GetOpis(Pole(x, "Symbol"))
                })
                .ToList();
        }

        /// <summary>
        /// One result per status, in the file's order. A status is stored only for an order that
        /// exists; an order without a waybill number gets the one from the status.
        /// </summary>
        public static List<StanImportuStatusuRhenus> ZapiszStatusy(HistoriaRhenus historia, List<StatusRhenus> statusy)
        {
            var wynik = new List<StanImportuStatusuRhenus>();
            foreach (var status in statusy)
            {
                var stan = new StanImportuStatusuRhenus { Status = status };
                wynik.Add(stan);

                stan.CzyPoprawnyExt = int.TryParse(status.NrExt, out int idListu) && idListu > 0;
                if (!stan.CzyPoprawnyExt)
                {
                    stan.Opis = $"Nieprawidłowy numer zewnętrzny: {status.NrExt}";
                    continue;
                }

                ListRhenus list = historia.GetList(idListu);
                stan.CzyIstniejeList = list != null;
                if (!stan.CzyIstniejeList)
                {
                    stan.Opis = $"Nie znaleziono listu o numerze zewnętrznym: {status.NrExt}";
                    continue;
                }

                if (string.IsNullOrWhiteSpace(list.NumerListu) && !string.IsNullOrWhiteSpace(status.NumerPrzesylki))
                {
                    historia.DodajNumerListu(idListu, status.NumerPrzesylki);
                }

                stan.CzyZaktualizowano = historia.HistoriaOgolna.SetStatus(idListu, status.Symbol, status.Data, status.Opis, CzyKonczacy(status.Symbol));
                stan.Opis = stan.CzyZaktualizowano ? status.Opis : $"Nie udało się zapisać statusu listu: {status.NrExt}";
            }
            return wynik;
        }

        /// <summary>
        /// Delivered, picked up by the recipient and cancelled end the shipment.
        /// </summary>
        private static bool CzyKonczacy(string symbol)
        {
            return symbol == "TE_6" || symbol == "TE_6W" || symbol == "TE_98";
        }

        private static string Pole(XElement element, string nazwa)
        {
            var pole = element.Elements().FirstOrDefault(x => string.Equals(x.Name.LocalName, nazwa, StringComparison.OrdinalIgnoreCase));
            return pole?.Value.Trim();
        }

        /// <summary>
        /// A status without a readable date is dated at its import.
        /// </summary>
        private static DateTime CzytajDate(string tekst)
        {
            if (DateTime.TryParse(tekst, CultureInfo.InvariantCulture, DateTimeStyles.None, out var data)) return data;
            if (DateTime.TryParse(tekst, CultureInfo.GetCultureInfo("pl-PL"), DateTimeStyles.None, out data)) return data;
            return DateTime.Now;
        }
    }
}
