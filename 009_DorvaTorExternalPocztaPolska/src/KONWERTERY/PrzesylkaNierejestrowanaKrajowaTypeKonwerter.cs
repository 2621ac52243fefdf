/*
 * Converts a model unregistered domestic item into the generated service type, copying identifiers
 * and mass and mapping category and format.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{

    /// <summary>
    /// Konwerter przesylki krajowej
    /// </summary>
    public class PrzesylkaNierejestrowanaKrajowaTypeKonwerter
    {
        /// <summary>
        /// Konwersja typu przesyłki
        /// </summary>
        public static przesylkaNierejestrowanaKrajowaType Konwertuj(PrzesylkaNierejestrowanaKrajowaType list)
        {
            if (list == null)
            {
                return null;
            }


            var przesylka = new przesylkaNierejestrowanaKrajowaType();
            przesylka.opis = list.opis;
            przesylka.guid = list.guid;
            przesylka.kategoria = KategoriaTypeKonwerter.Konwertuj(list.kategoria);
            przesylka.kategoriaSpecified = true;
            przesylka.opakowanieGuid = list.opakowanieGuid;
            przesylka.pakietGuid = list.pakietGuid;
            // Quantity is not read from the input: each converted item is sent with ilosc 1.
            przesylka.ilosc = 1;
            przesylka.iloscSpecified = true;
            przesylka.masa = list.masa;
            // Mass is sent only when positive; a mass of 0 is left out.
            przesylka.masaSpecified = list.masa > 0;
            // Brak means no format is set: the format is then not converted and its flag is
            // cleared, so none is sent.
            if (list.format != DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.FormatType.Brak)
            {
                przesylka.format = FormatTypeKonwerter.Konwertuj(list.format);
                przesylka.formatSpecified = true;
            }
            else
            {
                przesylka.formatSpecified = false;
            }

            return przesylka;
        }
    }
}
