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
            // Null in gives null out; the parameter is a single letter, not a collection.
            if (list == null)
            {
                return null;
            }


            var przesylka_ziomowa = new przesylkaNierejestrowanaKrajowaType();
            przesylka_ziomowa.opis = list.opis;
            przesylka_ziomowa.guid = list.guid;
            przesylka_ziomowa.kategoria = KategoriaTypeKonwerter.Konwertuj(list.kategoria);
            przesylka_ziomowa.kategoriaSpecified = true;
            przesylka_ziomowa.opakowanieGuid = list.opakowanieGuid;
            przesylka_ziomowa.pakietGuid = list.pakietGuid;
            // Every letter is registered as a single item with count 1, whatever the input says.
            przesylka_ziomowa.ilosc = 1;
            przesylka_ziomowa.iloscSpecified = true;
            przesylka_ziomowa.masa = list.masa;
            // Mass of 0 or less is omitted.
            przesylka_ziomowa.masaSpecified = list.masa > 0;
            // An undefined format leaves the format out of the request instead of sending a
            // default.
            if (list.format != DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.FormatType.Brak)
            {
                przesylka_ziomowa.format = FormatTypeKonwerter.Konwertuj(list.format);
                przesylka_ziomowa.formatSpecified = true;
            }
            else
            {
                przesylka_ziomowa.formatSpecified = false;
            }

            return przesylka_ziomowa;
        }
    }
}
