/*
 * Converts packages between the internal PaczkaEurohermes and the external Item. Weight in
 * kilograms and dimensions in centimetres are copied unchanged, and the package type is translated
 * between an enum and a text code. The type mapping is a fixed three-way table in both directions,
 * so Paczka becomes "PK" and "PK" becomes Paczka again. Anything outside the table throws
 * InvalidOperationException.
 */
using DorvaTor.External.Eurohermes.MODEL;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;

namespace DorvaTor.External.Eurohermes.KONWERTERY
{
    class PaczkaEurohermesKonwerter
    {
        public static Item Konwertuj(PaczkaEurohermes paczka)
        {
            Item result = new Item();
            // Values are copied as they are, with no range checks.
            result.weightInKg = paczka.Waga;
            result.lengthInCm = paczka.Dlugosc;
            result.widthInCm = paczka.Szerokosc;
            result.heightInCm = paczka.Wysokosc;

            if (paczka.Typ == Model.PRZEWOZNIK.EUROHERMES.ENUMS.TypPaczkiEurohermes.Paczka)
            {
                result.packageType = "PK";
            }
            else if (paczka.Typ == Model.PRZEWOZNIK.EUROHERMES.ENUMS.TypPaczkiEurohermes.Koperta)
            {
                result.packageType = "ENVELOPE";
            }
            else if (paczka.Typ == Model.PRZEWOZNIK.EUROHERMES.ENUMS.TypPaczkiEurohermes.Inna)
            {
                result.packageType = "OTHER";
            }
            else
            {
                // An enum value outside the three handled ones stops the whole shipment
                // conversion.
                throw new System.InvalidOperationException($"Brak obsługi paczek typu: {paczka.Typ}");
            }

            return result;
        }

        public static PaczkaEurohermes Konwertuj(Item item)
        {
            var result = new PaczkaEurohermes();
            result.Waga = item.weightInKg;
            result.Dlugosc = item.lengthInCm;
            result.Szerokosc = item.widthInCm;
            result.Wysokosc = item.heightInCm;

            // The comparison is exact, so "pk", "Envelope" or a null code all reach the exception
            // below.
            if (item.packageType == "PK")
            {
                result.Typ = Model.PRZEWOZNIK.EUROHERMES.ENUMS.TypPaczkiEurohermes.Paczka;
            }
            else if (item.packageType == "ENVELOPE")
            {
                result.Typ = Model.PRZEWOZNIK.EUROHERMES.ENUMS.TypPaczkiEurohermes.Koperta;
            }
            else if (item.packageType == "OTHER")
            {
                result.Typ = Model.PRZEWOZNIK.EUROHERMES.ENUMS.TypPaczkiEurohermes.Inna;
            }
            else
            {
                throw new System.InvalidOperationException("Brak obsługi paczek typu: " + item.packageType);
            }

            return result;
        }
    }
}
