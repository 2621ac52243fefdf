/*
 * Picks a pickup office from a given office collection, either by numeric id or by name, postcode
 * and the original address text.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public interface IPunktyOdbioru
    {
        PlacowkaOdbioruPrzesylkiPoczty WybierzPlacowke(int idPunktu, PlacowkiOdbioruPrzesylek placowkiPoczty);

        PlacowkaOdbioruPrzesylkiPoczty WybierzPlacowke(string nazwa, string kodPocztowy, PlacowkiOdbioruPrzesylek placowkiPoczty,
                                                       string adresOryginalny);
    }
}
