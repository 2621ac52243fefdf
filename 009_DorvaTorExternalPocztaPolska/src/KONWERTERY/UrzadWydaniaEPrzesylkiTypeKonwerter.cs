/*
 * Copies a posting office returned by the service into the model's type. This runs in the reverse
 * direction of most converters here, moving each field across without any conversion.
 */
namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    using DorvaTor.External.PocztaPolska.ENadawcaService;
    internal class UrzadWydaniaEPrzesylkiTypeKonwerter
    {
        public static DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType Konwertuj(urzadWydaniaEPrzesylkiType urzad)
        {
            // A null office gives null.
            if (urzad == null) return null;

            // No Specified flags are involved on either side; only values are copied. A field
            // added to either type is not carried over unless it is added here.
            return new Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType()
            {
                id = urzad.id,
                nazwa = urzad.nazwa,
                nazwaWydruk = urzad.nazwaWydruk,
                idZPO = urzad.idZPO,
                miejsce = urzad.miejsce,
                punktWydaniaEPrzesylki = urzad.punktWydaniaEPrzesylki,
                powiadomienieSMS = urzad.powiadomienieSMS,
                kodPocztowy = urzad.kodPocztowy,
                numerLokalu = urzad.numerLokalu,
                numerDomu = urzad.numerDomu,
                punktWydaniaPrzesylkiBiznesowej = urzad.punktWydaniaPrzesylkiBiznesowej,
                wojewodztwo = urzad.wojewodztwo,
                punktWydaniaPrzesylkiBiznesowejPlus = urzad.punktWydaniaPrzesylkiBiznesowejPlus,
                powiat = urzad.powiat,
                miejscowosc = urzad.miejscowosc,
                ulica = urzad.ulica,
                prefixNazwy = urzad.prefixNazwy
            };
        }
    }
}
