/*
 * Makes the same choice without a passed office collection, either by id or by name, postcode,
 * street line and hint.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public interface IPunktyOdbioruV2
    {
        PlacowkaOdbioruPrzesylkiPoczty WybierzPlacowke(int idPunktu);

        PlacowkaOdbioruPrzesylkiPoczty WybierzPlacowke(string nazwa, string kodPocztowy, string ulicaDomLokal, string podpowiedz);
    }
}
