/*
 * Converts post-office data in both directions between the service type and the model type.
 * Service to model copies each field listed and returns null for null. Model to service creates an
 * empty service object and fills it through Uzupelnij, which callers can also use on an object
 * they already hold.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public static class PlacowkaPocztowaTypeKonwerter
    {
        /// <summary>
        /// A null service object gives null. Fields are copied by name and no Specified flag is
        /// read, so each boolean arrives as whatever value the service object holds.
        /// </summary>
        public static Model.PRZEWOZNIK.POCZTAPOLSKA.PlacowkaPocztowaType Konwertuj(placowkaPocztowaType placowka)
        {
            if(placowka == null)
                return null;

            return new Model.PRZEWOZNIK.POCZTAPOLSKA.PlacowkaPocztowaType
            {
                id = placowka.id,
                nazwa = placowka.nazwa,
                idZPO = placowka.idZPO,
                kodPocztowy = placowka.kodPocztowy,
                miejsce = placowka.miejsce,
                miejscowosc = placowka.miejscowosc,
                nazwaWydruk = placowka.nazwaWydruk,
                numerDomu = placowka.numerDomu,
                numerLokalu = placowka.numerLokalu,
                powiadomienieSMS = placowka.powiadomienieSMS,
                powiat = placowka.powiat,
                prefixNazwy = placowka.prefixNazwy,
                punktWydaniaEPrzesylki = placowka.punktWydaniaEPrzesylki,
                punktWydaniaPrzesylkiBiznesowej = placowka.punktWydaniaPrzesylkiBiznesowej,
                punktWydaniaPrzesylkiBiznesowejPlus = placowka.punktWydaniaPrzesylkiBiznesowejPlus,
                ulica = placowka.ulica,
                wojewodztwo = placowka.wojewodztwo
            };  
        }

        /// <summary>
        /// There is no null check here; a null model object makes Uzupelnij throw
        /// NullReferenceException when it reads placowka.id.
        /// </summary>
        public static placowkaPocztowaType Konwertuj(Model.PRZEWOZNIK.POCZTAPOLSKA.PlacowkaPocztowaType placowka)
        {
            placowkaPocztowaType zwrot = new placowkaPocztowaType();
            Uzupelnij(ref zwrot, placowka);
            return zwrot;          
        }

        /// <summary>
        /// Overwrites only the fields listed below on doUzupelnienia. Any other data the target
        /// already holds is kept, so an existing object can be refreshed in place. Both arguments
        /// must be non-null.
        /// </summary>
        public static void Uzupelnij(ref placowkaPocztowaType doUzupelnienia, Model.PRZEWOZNIK.POCZTAPOLSKA.PlacowkaPocztowaType placowka)
        {
            doUzupelnienia.id = placowka.id;
            doUzupelnienia.nazwa = placowka.nazwa;
            doUzupelnienia.idZPO = placowka.idZPO;
            doUzupelnienia.kodPocztowy = placowka.kodPocztowy;
            doUzupelnienia.miejsce = placowka.miejsce;
            doUzupelnienia.miejscowosc = placowka.miejscowosc;
            doUzupelnienia.nazwaWydruk = placowka.nazwaWydruk;
            doUzupelnienia.numerDomu = placowka.numerDomu;
            doUzupelnienia.numerLokalu = placowka.numerLokalu;
            doUzupelnienia.powiadomienieSMS = placowka.powiadomienieSMS;
            // Each boolean's Specified flag follows its value, so a false flag is left out of the
            // request rather than sent as false. The same pairing repeats for the three
            // pickup-point flags below.
            doUzupelnienia.powiadomienieSMSSpecified = placowka.powiadomienieSMS;
            doUzupelnienia.powiat = placowka.powiat;
            doUzupelnienia.prefixNazwy = placowka.prefixNazwy;
            doUzupelnienia.punktWydaniaEPrzesylki = placowka.punktWydaniaEPrzesylki;
            doUzupelnienia.punktWydaniaEPrzesylkiSpecified = placowka.punktWydaniaEPrzesylki;
            doUzupelnienia.punktWydaniaPrzesylkiBiznesowej = placowka.punktWydaniaPrzesylkiBiznesowej;
            doUzupelnienia.punktWydaniaPrzesylkiBiznesowejSpecified = placowka.punktWydaniaPrzesylkiBiznesowej;
            doUzupelnienia.punktWydaniaPrzesylkiBiznesowejPlus = placowka.punktWydaniaPrzesylkiBiznesowejPlus;
            doUzupelnienia.punktWydaniaPrzesylkiBiznesowejPlusSpecified = placowka.punktWydaniaPrzesylkiBiznesowejPlus;
            doUzupelnienia.ulica = placowka.ulica;
            doUzupelnienia.wojewodztwo = placowka.wojewodztwo;
        }
    }
}
