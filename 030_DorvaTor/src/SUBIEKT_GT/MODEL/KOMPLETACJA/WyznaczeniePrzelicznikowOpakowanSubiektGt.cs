/*
 * Builds packaging conversion records for a batch of products by reading each product's attribute
 * text and passing it to OdczytaniePrzelicznikowService in single-value or multi-value mode.
 * Wyznacz validates the mode flags and inputs once, then calls WyznaczDlaTowaru for each product
 * and joins the results. A failure for any product stops the whole batch and is rethrown as
 * KomunikatZOpisemException, carrying the product and the attribute definitions as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.TOWAR;

namespace DorvaTor.SUBIEKT_GT.MODEL.KOMPLETACJA
{
    public class WyznaczeniePrzelicznikowOpakowanSubiektGt
    {
        public List<PrzelicznikOpakowaniaZbiorczego> Wyznacz(List<AtrybutSubiektGtBase> atrybutyTowaru, bool jedenPrzelicznik, bool wielePrzelicznikow, List<TowarSubiektGt> towary)
        {
            // Both flags true or both false is rejected, so exactly one reading mode is selected.
            if (jedenPrzelicznik == wielePrzelicznikow)
            {
                throw new InvalidOperationException(
                    $"Nie można wyznaczyć przeliczników dla opakowań zbiorczych przy warunkach: jeden - {jedenPrzelicznik}, wiele - {wielePrzelicznikow}");
            }

            // Missing attribute definitions are an error, whereas an empty or null product list
            // just yields an empty result.
            if (atrybutyTowaru == null || !atrybutyTowaru.Any())
            {
                throw new InvalidOperationException("Nie można wyznaczać przeliczników opakowań zbiorczych jeżeli nie zdefiniowano żadnego atrybutu");
            }

            if (towary == null || !towary.Any())
            {
                return new List<PrzelicznikOpakowaniaZbiorczego>();
            }

            var rezultat = new List<PrzelicznikOpakowaniaZbiorczego>();
            foreach (var towar in towary)
            {
                try
                {
                    var przeliczniki = WyznaczDlaTowaru(towar, atrybutyTowaru, jedenPrzelicznik, wielePrzelicznikow);
                    if (przeliczniki.Any())
                    {
                        rezultat.AddRange(przeliczniki);
                    }
                }
                catch (Exception e)
                {
                    // Keeps the original exception as the inner exception. The second text holds
                    // the product and the attribute definitions serialized to JSON, separated by a
                    // newline.
                    throw new KomunikatZOpisemException(
                        $"Przy wyznaczaniu przelicznika dla towaru: '{towar.SymbolTowaru}' ({towar.IdTowaru}), wystąpiły błędy: {e.Message},",
                        $"{Serializacja.SerializeObjectToJsonString(towar)}{Environment.NewLine}" +
                        $"{Serializacja.SerializeObjectToJsonString(atrybutyTowaru)}", e);
                }
            }

            return rezultat;
        }

        /// <summary>
        /// When called directly, the flag check in Wyznacz is skipped. Both flags true then selects
        /// the single-value mode, and both false ends in the exception at the bottom.
        /// </summary>
        public List<PrzelicznikOpakowaniaZbiorczego> WyznaczDlaTowaru(TowarSubiektGt towar, List<AtrybutSubiektGtBase> atrybutyTowaru, bool jedenPrzelicznik, bool wielePrzelicznikow)
        {
            var serwisSferyAtrybutow = new AtrybutySubiektGtService();
            var wartoscPrzelicznika = serwisSferyAtrybutow.GetTekstTowaru(towar, atrybutyTowaru);
            // A product whose attribute text is null, empty or whitespace gets no records and is
            // not treated as an error.
            if (string.IsNullOrWhiteSpace(wartoscPrzelicznika))
            {
                return new List<PrzelicznikOpakowaniaZbiorczego>();
            }

            if (jedenPrzelicznik)
            {
                var odczytaniePrzelicznikow = new OdczytaniePrzelicznikowService();
                return odczytaniePrzelicznikow.OdczytajJednaWartosc(wartoscPrzelicznika, towar.IdTowaru, towar.JednostkaMiaryTowaru,
                    towar.DodatkoweKodyKreskoweTowaru);
            }
            if (wielePrzelicznikow)
            {
                var odczytaniePrzelicznikow = new OdczytaniePrzelicznikowService();
                return odczytaniePrzelicznikow.OdczytajWieleWartosci(wartoscPrzelicznika, towar.IdTowaru, towar.JednostkaMiaryTowaru, 
                    towar.DodatkoweKodyKreskoweTowaru);
            }

            throw new InvalidOperationException(
                "Brak określonego sposobu odczytywania przeliczników dodatkowych kodów kreskowych na jednostkę podstawową");
        }
    }
}
