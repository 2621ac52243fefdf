/*
 * FedEx notification choices with values 0 to 3. Each member carries a Description short text, and
 * Brak's text is empty.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS
{
   
    public enum RodzajPowiadomieniaFedEx
    {
        [Description("")]
        Brak = 0,
        [Description("Nad.")]
        Nadawca = 1,
        [Description("Odb.")]
        Odbiorca = 2,
        [Description("Nad. i Odb.")]
        NadawcaOdbiorca  =3 
    }
}
