/*
 * Converts receivers both ways between the internal OdbiorcaEurohermes and the external Receiver.
 * It covers the name parts, company names, contractor type and the nested address and contact.
 */
using DorvaTor.External.Eurohermes.MODEL;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;

namespace DorvaTor.External.Eurohermes.KONWERTERY
{
    class OdbiorcaEurohermesKonwerter
    {
        /// <summary>
        /// This is the outbound direction, used when building a shipment request. Every name field,
        /// and through the nested converters every address and contact field, is sent as empty text
        /// rather than null.
        /// </summary>
        public static Receiver Konwertuj(OdbiorcaEurohermes odbiorca)
        {
            var result = new Receiver();
            result.salutation = odbiorca.Pozdrowienie ?? string.Empty;
            result.title = odbiorca.Tytul ?? string.Empty;
            result.firstname = odbiorca.Imie ?? string.Empty;
            result.middlename = odbiorca.DrugieImie ?? string.Empty;
            result.lastname = odbiorca.Nazwisko ?? string.Empty;
            result.companyName = odbiorca.NazwaFirmy ?? string.Empty;
            result.additionalCompanyName = odbiorca.DodatkowaNazwaFirmy ?? string.Empty;

            // Only Firma and Osoba have a text form. Any other Typ, such as Nieznany, leaves type
            // unset.
            if (odbiorca.Typ == Model.PRZEWOZNIK.EUROHERMES.ENUMS.TypKontrahentaEurohermes.Firma)
            {
                result.type = "company";
            }
            else if (odbiorca.Typ == Model.PRZEWOZNIK.EUROHERMES.ENUMS.TypKontrahentaEurohermes.Osoba)
            {
                result.type = "person";
            }           

            result.identityAddress = AdresEurohermesKonwerter.Konwertuj(odbiorca.Adres);
            result.identityCommunication = KontaktEurohermesKonwerter.Konwertuj(odbiorca.Kontakt);

            return result;
        }

        /// <summary>
        /// This is the inbound direction. Name fields keep their nulls, but the nested address gets
        /// empty strings in place of nulls.
        /// </summary>
        public static OdbiorcaEurohermes Konwertuj(Receiver rec)
        {
            var result = new OdbiorcaEurohermes();
            result.Pozdrowienie = rec.salutation;
            result.Tytul = rec.title;
            result.Imie = rec.firstname;
            result.DrugieImie = rec.middlename;
            result.Nazwisko = rec.lastname;
            result.NazwaFirmy = rec.companyName;
            result.DodatkowaNazwaFirmy = rec.additionalCompanyName;

            // The match is exact and case-sensitive. Unrecognised text or null leaves Typ at its
            // default, instead of mapping to Nieznany as the sender converter does.
            if (rec.type == "company")
            {
                result.Typ = Model.PRZEWOZNIK.EUROHERMES.ENUMS.TypKontrahentaEurohermes.Firma;
            }
            else if (rec.type == "person")
            {
                result.Typ = Model.PRZEWOZNIK.EUROHERMES.ENUMS.TypKontrahentaEurohermes.Osoba;
            }

            result.Adres = AdresEurohermesKonwerter.Konwertuj(rec.identityAddress);
            result.Kontakt = KontaktEurohermesKonwerter.Konwertuj(rec.identityCommunication);

            return result;
        }
    }
}
