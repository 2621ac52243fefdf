/*
 * Maps an error code string returned by the carrier's web service to a Polish message for the
 * user, through one static lookup that keeps no state. GetOpis compares the code against a fixed
 * set of string constants in a switch. C# compares strings there by exact, case-sensitive ordinal
 * equality, so a code with other casing, surrounding spaces or extra text finds no match. Codes
 * are grouped by area: parcel weight, shipping date, receiver address, services and their extra
 * addresses, sender address, session, user rights and labels. An unlisted code and a null code
 * both end in the default branch and give an empty string, so callers always get a string back.
 */
using System;

namespace DorvaTor.Model.PRZEWOZNIK.GLS
{
    /// <summary>
    /// Has no fields and no instances; the class only groups the static lookup, so nothing has to
    /// be created or set up before calling it.
    /// </summary>
    public class BledyGls
    {
        /// <summary>
        /// Takes the raw code text and returns the matching message. An empty result means either
        /// an empty code or a code this table does not know, and the return value cannot tell the
        /// two apart. Adding a code means adding one case; the compiler rejects two cases with the
        /// same constant, so each listed code maps to exactly one message.
        /// </summary>
        public static string GetOpis(string kogd)
        {
            switch (kogd)
            {
                // Weight checks for the whole consignment: a non-numeric weight, a weight below
                // the minimum (the message gives 0.01 kg, that is 10 g, as the lowest weight of a
                // single parcel) and a parcel over the maximum.
                case ("err_cons_weight_is_not_a_number"): return "Waga przesyłki nie jest liczbą";

                case ("err_cons_weight_is_less_than_zero"): return "Waga przesyłki jest mniejsza niż zero. Waga pojedynczej paczki nie może być mniejsza od 0,01kg (10g).";

                // Instead of a fixed limit, the message names the service method from which the
                // allowed maximum weights can be read.
                case ("err_cons_weight_of_parcel_is_to_large"): return "Waga paczki jest za duża. Informacje o wagach maksymalnych dostępne są metodą adeParcel_GetMaxWeights.";

                // The count of parcels is wrong; neither the code nor the message says whether
                // there are too many or too few.
                case ("err_cons_number_of_parcels_is_incorrect"): return "Liczba paczek w przesyłce jest nieprawidłowa.";

                // Shipping-date codes: an invalid date, a date that falls on a public holiday, and
                // a date that must be at least the next working day.
                case ("err_date_is_invalid"): return "Data nadania jest nieprawidłowa";

                case ("err_date_is_holiday"): return "Data nadania jest nieprawidłowa, ponieważ przypada w dzień wolny od pracy (święto).";

                case ("err_date_must_indicate_at_least_the_next_working_day"): return "Data nadania musi wskazywać następny dzień roboczy";

                // Receiver address codes start here. The pattern is reused below for EXC, IDENT,
                // PS, SRS and the sender address: empty fields first (name, country, postal code,
                // city, street), then invalid country code, invalid or mismatched postal code,
                // wrong format, temporarily unsupported code, missing Irish city or county, and
                // dependent territory.
                case ("err_cons_receiver_name1_empty"): return "Nazwa 1 odbiorcy jest pusta.";

                case ("err_cons_receiver_country_empty"): return "Kod kraju odbiorcy jest pusty.";

                case ("err_cons_receiver_country_code_is_invalid"): return "Kod kraju odbiorcy jest niepoprawny.";

                // Empty-field codes come before the validity codes for the same field, so the
                // postal code has both an empty case and several invalid cases.
                case ("err_cons_receiver_zipcode_empty"): return "Kod pocztowy obiorcy jest pusty.";

                case ("err_cons_receiver_zipcode_is_invalid"): return "Kod pocztowy odbiorcy jest niepoprawny.";

                // The postal code is valid but belongs to a different town than the one given in
                // the address.
                case ("err_cons_receiver_zipcode_does_not_correspond_to_city_name"): return "Kod pocztowy odbiorcy nie odpowiada podanej nazwie miejscowości odbioru.";

                case ("err_cons_receiver_zipcode_format_is_invalid"): return "Format kod pocztowego odbiorcy jest nieprawidłowy.";

                case ("err_cons_receiver_zipcode_temporarily_unsupported"): return "Kod pocztowy odbiorcy jest tymczasowo nieobsługiwany.";

                // Applies only to Irish addresses; the message asks for a city or county name to
                // be present in the address data.
                case ("err_cons_receiver_ireland_county_city_not_found"): return "Dane adresowe Irlandii - w danych nie znaleziono nazwy miasta lub nazwy hrabstwa (county).";

                // The postal code points at a dependent territory; the message tells the user to
                // send that territory's own country code instead.
                case ("err_cons_receiver_zipcode_indicates_dependent_territory"): return "Kod pocztowy odbiorcy wskazuje na terytorium zależne. Należy podać prawidłowy kod kraju tego terytorium zależnego.";

                case ("err_cons_receiver_city_empty"): return "Miejscowość odbiorcy jest pusta.";

                case ("err_cons_receiver_street_empty"): return "Ulica odbiorcy jest pusta.";

                // Phone checks. The first covers a mobile number written after an SMS: prefix in
                // the address data; the doubled apostrophes inside the C# string are two literal
                // quote characters, not an escape.
                case ("err_cons_receiver_phone_passed_after_sms_isnt_correct"): return "Numer telefonu komórkowego odbiorcy podany po frazie ''SMS:'' nie jest poprawny.";

                case ("err_cons_receiver_phone_is_invalid"): return "Numer telefonu komórkowego odbiorcy jest niepoprawny (występuje tylko w wersja irlandzkiej).";

                // Corporate-account codes: the address is absent from the address book, or the
                // references hold invalid data.
                case ("err_cons_receiver_address_not_exist_in_addressbook"): return "Dane adresowe nie występuja w książce adresowej (korporacja)";

                case ("err_cons_references_contain_invalid_data"): return "Referencje zawierają nieprawidłowe dane (korporacja).";

                // COD amount codes; for the too-large case the message names the service method
                // that returns the maximum allowed COD amount.
                case ("err_cons_srv_amount_of_cod_is_incorrect"): return "Kwota usługi COD jest nieprawidłowa.";

                case ("err_cons_srv_amount_of_cod_is_too_large"): return "Kwota usługi COD jest za duża. Maksymalną wartość można uzyskać metodą adeServices_GetMaxCOD.";

                // Country limits on services: some services are only for receivers in Poland, and
                // PS/PR are limited both by country and by delivery address.
                case ("err_cons_srv_for_countries_other_than_pl_are_not_available"): return "Przynajmniej jedna z usług jest niedostępna dla odbiorców poza granicami Polski.";

                // PS and PR appear together in these messages, while the case two lines below
                // mentions PS alone.
                case ("err_cons_srv_pspr_is_not_realized_for_given_country"): return "Usługa PS i/lub PR nie jest realizowana dla podanego kraju.";

                case ("err_cons_srv_pspr_delivery_address_must_be_in_poland"): return "Usługa PS i/lub PR adres doręczenia musi znajdować się w Polsce.";

                case ("err_cons_srv_ps_for_given_countries_can_not_be_realized"): return "Usługa PS nie może zostać zrealizowana dla podanych państw.";

                // An empty code returns an empty message, the same result as the default branch,
                // so an empty code is never turned into error text.
                case (""): return "";

                // Time-definite and Saturday delivery that is unavailable for a given pair of
                // country and postal code. The plain "service is unavailable" codes further down
                // carry no such qualifier.
                case ("err_cons_srv_10_unavailable_for_given_country_and_postal_code"): return "Usługa dostawy do 10:00 nie jest dostępna dla podanego kodu kraju i kodu pocztowego.";

                case ("err_cons_srv_12_unavailable_for_given_country_and_postal_code"): return "Usługa dostawy do 12:00 nie jest dostępna dla podanego kodu kraju i kodu pocztowego.";

                case ("err_cons_srv_sat_unavailable_for_given_country_and_postal_code"): return "Usługa dostawy w sobotę nie jest dostępna dla podanego kodu kraju i kodu pocztowego.";

                // One code per service that is unavailable, all with the same message shape. The
                // service symbols (COD, EXW, ROD, POD, EXC, IDENT, DAW, PS, PR) are kept in the
                // messages as they appear in the codes.
                case ("err_cons_srv_cod_service_is_unavailable"): return "Usługa COD nie jest dostępna.";

                case ("err_cons_srv_exw_service_is_unavailable"): return "Usługa EXW nie jest dostępna.";

                case ("err_cons_srv_rod_service_is_unavailable"): return "Usługa ROD nie jest dostępna.";

                case ("err_cons_srv_pod_service_is_unavailable"): return "Usługa POD nie jest dostępna.";

                case ("err_cons_srv_exc_service_is_unavailable"): return "Usługa EXC nie jest dostępna.";

                case ("err_cons_srv_ident_service_is_unavailable"): return "Usługa IDENT nie jest dostępna.";

                case ("err_cons_srv_daw_service_is_unavailable"): return "Usługa DAW nie jest dostępna.";

                case ("err_cons_srv_ps_service_is_unavailable"): return "Usługa PS nie jest dostępna.";

                case ("err_cons_srv_pr_service_is_unavailable"): return "Usługa PR nie jest dostępna.";

                // These delivery-time codes have no country or postal code qualifier, unlike the
                // similar ones above.
                case ("err_cons_srv_10_service_is_unavailable"): return "Usługa dostawy do 10:00 nie jest dostępna.";

                case ("err_cons_srv_12_service_is_unavailable"): return "Usługa dostawy do 12:00 nie jest dostępna.";

                case ("err_cons_srv_sat_service_is_unavailable"): return "Usługa dostawy w sobotę nie jest dostępna.";

                // The pyo and srs codes get descriptive names in the message (own pickup and
                // ShopReturn) instead of their abbreviations.
                case ("err_cons_srv_pyo_service_is_unavailable"): return "Usługa odbioru własnego nie jest dostępna.";

                case ("err_cons_srv_srs_service_is_unavailable"): return "Usługa ShopReturn nie jest dostępna.";

                // A consignment with no services at all. It is listed with the errors, so a caller
                // that shows every non-empty message will show this one too.
                case ("err_cons_srv_standard_no_services"): return "Przesyłka bez usług (serwisów)";

                // Services that cannot be booked together; the message does not say which ones
                // clash.
                case ("err_cons_srv_incorrect_combination_of_services"): return "Nieprawidłowa kombinacja serwisów.";

                // DAW requires a first and last name, and this is its only field-level code in the
                // table.
                case ("err_cons_srv_daw_first_and_last_name_empty"): return "Usługa DAW - Pole imię i nazwisko jest puste.";

                // EXC field checks: first the sender, then the receiver (the codes containing
                // rec), each following the address pattern described at the receiver block, then
                // the EXC weight checks.
                case ("err_cons_srv_exc_sender_name1_empty"): return "Usługa EXC - Imię i nazwisko nadawcy jest puste.";

                case ("err_cons_srv_exc_sender_country_empty"): return "Usługa EXC - Kod kraju nadawcy jest pusty.";

                case ("err_cons_srv_exc_sender_zipcode_empty"): return "Usługa EXC - Kod pocztowy nadawcy jest pusty.";

                case ("err_cons_srv_exc_sender_city_empty"): return "Usługa EXC - Miejscowość nadawcy jest pusta.";

                case ("err_cons_srv_exc_sender_street_empty"): return "Usługa EXC - Ulica nadawcy jest pusta.";

                // After the empty-field codes for the EXC sender come the invalid-value codes for
                // the same fields.
                case ("err_cons_srv_exc_sender_country_code_is_invalid"): return "Usługa EXC - Kod kraju nadawcy jest nieprawidłowy.";

                case ("err_cons_srv_exc_sender_zipcode_is_invalid"): return "Usługa EXC - Kod pocztowy nadawcy jest nieprawidłowy.";

                case ("err_cons_srv_exc_sender_zipcode_does_not_correspond_to_city_name"): return "Usługa EXC - Kod pocztowy nadawcy nie odpowiada podanej nazwie miejscowości nadawcy.";

                case ("err_cons_srv_exc_sender_zipcode_format_is_invalid"): return "Usługa EXC - Format kod pocztowego nadawcy jest nieprawidłowy.";

                case ("err_cons_srv_exc_sender_zipcode_temporarily_unsupported new"): return "Usługa EXC - Kod pocztowy nadawcy jest tymczasowo nieobsługiwany.";

                case ("err_cons_srv_exc_sender_ireland_county_city_not_found"): return "Usługa EXC - Dane adresowe Irlandii - w danych nadawcy nie znaleziono nazwy miasta lub nazwy hrabstwa(county).";

                case ("err_cons_srv_exc_sender_zipcode_indicates_dependent_territory"): return "Usługa EXC - Podany kod pocztowy nadawcy wskazuje na terytorium zależne.Należy podać prawidłowy kod kraju tego terytorium zależnego.";

                // EXC receiver checks mirror the EXC sender ones field by field, so a new field
                // check usually needs both a sender case and a rec case.
                case ("err_cons_srv_exc_rec_name1_empty"): return "Usługa EXC - Imię i nazwisko odbiorcy jest puste.";

                case ("err_cons_srv_exc_rec_country_empty"): return "Usługa EXC - Kod kraju odbiorcy jest pusty.";

                case ("err_cons_srv_exc_rec_zipcode_empty"): return "Usługa EXC - Kod pocztowy odbiorcy jest pusty.";

                case ("err_cons_srv_exc_rec_city_empty"): return "Usługa EXC - Miejscowość odbiorcy jest pusta.";

                case ("err_cons_srv_exc_rec_street_empty"): return "Usługa EXC - Ulica odbiorcy jest pusta.";

                case ("err_cons_srv_exc_rec_country_code_is_invalid"): return "Usługa EXC - Kod kraju odbiorcy jest nieprawidłowy.";

                case ("err_cons_srv_exc_rec_zipcode_is_invalid"): return "Usługa EXC - Kod pocztowy odbiorcy jest pusty.";

                case ("err_cons_srv_exc_rec_zipcode_does_not_correspond_to_city_name"): return "Usługa EXC - Kod pocztowy odbiorcy nie odpowiada podanej nazwie miejscowości odbiorcy.";

                case ("err_cons_srv_exc_rec_zipcode_format_is_invalid"): return "Usługa EXC - Format kod pocztowego odbiorcy jest nieprawidłowy.";

                case ("err_cons_srv_exc_rec_zipcode_temporarily_unsupported new"): return "Usługa EXC - Kod pocztowy odbiorcy jest tymczasowo nieobsługiwany.";

                case ("err_cons_srv_exc_rec_ireland_county_city_not_found"): return "Usługa EXC - Dane adresowe Irlandii - w danych odbiorcy nie znaleziono nazwy miasta lub nazwy hrabstwa(county).";

                case ("err_cons_srv_exc_rec_zipcode_indicates_dependent_territory"): return "Usługa EXC - Podany kod pocztowy odbiorcy wskazuje na terytorium zależne.Należy podać prawidłowy kod kraju tego terytorium zależnego.";

                // EXC weight checks repeat the consignment weight messages with an EXC prefix;
                // here the too-large message does not point to a method for the limits.
                case ("err_cons_srv_exc_weight_is_not_a_number"): return "Usługa EXC - Waga przesyłki nie jest liczbą.";

                case ("err_cons_srv_exc_weight_is_less_than_zero"): return "Usługa EXC - Waga przesyłki jest mniejsza niż zero.Waga pojedynczej paczki nie może być mniejsza od 0, 01kg(10g).";

                case ("err_cons_srv_exc_weight_of_parcel_is_to_large"): return "Usługa EXC - Waga paczki jest za duża.";

                // IDENT checks cover the person being identified: name, address fields, birth
                // date, identity document number and document type, then the address validity
                // codes.
                case ("err_cons_srv_ident_firstlastname_empty"): return "Usługa IDENT - Pole imię i nazwisko jest puste.";

                case ("err_cons_srv_ident_country_empty"): return "Usługa IDENT - Kod kraju jest pusty.";

                case ("err_cons_srv_ident_zipcode_empty"): return "Usługa IDENT - Kod pocztowy jest pusty.";

                case ("err_cons_srv_ident_city_empty"): return "Usługa IDENT - Miejscowość jest pusta.";

                case ("err_cons_srv_ident_street_empty"): return "Usługa IDENT - Ulica jest pusta.";

                case ("err_cons_srv_ident_datebirth_is_invalid"): return "Usługa IDENT - Data urodzenia jest pusta.";

                case ("err_cons_srv_ident_identity_card_number_empty"): return "Usługa IDENT - Numer dokumentu potwierdzającego tożsamość jest pusty.";

                // Only IDENT has document-type and birth-date codes; the other services in this
                // table check addresses and weight only.
                case ("err_cons_srv_ident_identity_document_type_is_invalid"): return "Usługa IDENT - Typ dokumentu potwierdzającego tożsamość jest niepoprawny.";

                case ("err_cons_srv_ident_country_code_is_invalid"): return "Usługa IDENT - Kod kraju jest nieprawidłowy.";

                case ("err_cons_srv_ident_zipcode_is_invalid"): return "Usługa IDENT - Kod pocztowy jest nieprawidłowy.";

                case ("err_cons_srv_ident_zipcode_does_not_correspond_to_city_name"): return "Usługa IDENT - Kod pocztowy nie odpowiada podanej nazwie miejscowości.";

                case ("err_cons_srv_ident_zipcode_format_is_invalid"): return "Usługa IDENT - Format kod pocztowego jest nieprawidłowy.";

                case ("err_cons_srv_ident_ireland_county_city_not_found"): return "Usługa IDENT - Dane adresowe Irlandii - w danych nie znaleziono nazwy miasta lub nazwy hrabstwa(county).";

                case ("err_cons_srv_ident_zipcode_indicates_dependent_territory"): return "Usługa IDENT - Podany kod pocztowy wskazuje na terytorium zależne.Należy podać prawidłowy kod kraju tego terytorium zależnego.";

                // PS checks: sender address, then receiver address, then weight, in the same order
                // as the EXC block.
                case ("err_cons_srv_ps_sender_name1_empty"): return "Usługa PS - Imię i nazwisko nadawcy jest puste.";

                case ("err_cons_srv_ps_sender_country_empty"): return "Usługa PS - Kod kraju nadawcy jest pusty.";

                case ("err_cons_srv_ps_sender_zipcode_empty"): return "Usługa PS - Kod pocztowy nadawcy jest pusty.";

                case ("err_cons_srv_ps_sender_city_empty"): return "Usługa PS - Miejscowość nadawcy jest pusta.";

                case ("err_cons_srv_ps_sender_street_empty"): return "Usługa PS - Ulica nadawcy jest pusta.";

                case ("err_cons_srv_ps_sender_country_code_is_invalid"): return "Usługa PS - Kod kraju nadawcy jest nieprawidłowy.";

                case ("err_cons_srv_ps_sender_zipcode_is_invalid"): return "Usługa PS - Kod pocztowy nadawcy jest nieprawidłowy.";

                case ("err_cons_srv_ps_sender_zipcode_does_not_correspond_to_city_name"): return "Usługa PS - Kod pocztowy nadawcy nie odpowiada podanej nazwie miejscowości nadawcy.";

                case ("err_cons_srv_ps_sender_zipcode_format_is_invalid"): return "Usługa PS - Format kod pocztowego nadawcy jest nieprawidłowy.";

                case ("err_cons_srv_ps_sender_zipcode_temporarily_unsupported"): return "Usługa PS - Kod pocztowy nadawcy jest tymczasowo nieobsługiwany.";

                case ("err_cons_srv_ps_sender_ireland_county_city_not_found"): return "Usługa PS - Dane adresowe Irlandii - w danych nadawcy nie znaleziono nazwy miasta lub nazwy hrabstwa(county).";

                case ("err_cons_srv_ps_sender_zipcode_indicates_dependent_territory"): return "Usługa PS - Podany kod pocztowy nadawcy wskazuje na terytorium zależne.Należy podać prawidłowy kod kraju tego terytorium zależnego.";

                // PS receiver fields, keyed with rec like the EXC ones.
                case ("err_cons_srv_ps_rec_name1_empty"): return "Usługa PS - Imię i nazwisko odbiorcy jest puste.";

                case ("err_cons_srv_ps_rec_country_empty"): return "Usługa PS - Kod kraju odbiorcy jest pusty.";

                case ("err_cons_srv_ps_rec_zipcode_empty"): return "Usługa PS - Kod pocztowy odbiorcy jest pusty.";

                case ("err_cons_srv_ps_rec_city_empty"): return "Usługa PS - Miejscowość odbiorcy jest pusta.";

                case ("err_cons_srv_ps_rec_street_empty"): return "Usługa PS - Ulica odbiorcy jest pusta.";

                case ("err_cons_srv_ps_rec_country_code_is_invalid"): return "Usługa PS - Kod kraju odbiorcy jest nieprawidłowy.";

                case ("err_cons_srv_ps_rec_zipcode_is_invalid"): return "Usługa PS - Kod pocztowy odbiorcy jest nieprawidłowy.";

                case ("err_cons_srv_ps_rec_zipcode_does_not_correspond_to_city_name"): return "Usługa PS - Kod pocztowy odbiorcy nie odpowiada podanej nazwie miejscowości odbiorcy.";

                case ("err_cons_srv_ps_rec_zipcode_format_is_invalid"): return "Usługa PS - Format kod pocztowego odbiorcy jest nieprawidłowy.";

                case ("err_cons_srv_ps_rec_zipcode_temporarily_unsupported"): return "Usługa PS - Kod pocztowy odbiorcy jest tymczasowo nieobsługiwany.";

                case ("err_cons_srv_ps_rec_ireland_county_city_not_found"): return "sługa PS - Dane adresowe Irlandii - w danych odbiorcy nie znaleziono nazwy miasta lub nazwy hrabstwa(county).";

                // PS weight checks, with the same three cases as the consignment and EXC weights.
                case ("err_cons_srv_ps_weight_is_not_a_number"): return "Usługa PS - Waga przesyłki nie jest liczbą.";

                case ("err_cons_srv_ps_weight_is_less_than_zero"): return "Usługa PS - Waga przesyłki jest mniejsza niż zero.Waga pojedynczej paczki nie może być mniejsza od 0, 01kg(10g).";

                case ("err_cons_srv_ps_weight_of_parcel_is_to_large"): return "Usługa PS - Waga paczki jest za duża.";

                // SRS (shown to users as ShopReturn) requires both the send-back address and the
                // SRS receiver address to be in Poland. This code covers the pair, while the codes
                // below cover single fields.
                case ("err_cons_srv_srs_both_addresses_must_be_in_poland"): return "Usługa SRS - Oba adresy(adres odsyłającego towar i adres odbiorcy SRS) muszą być na terytorium Polski.";

                // The sendback codes refer to the party returning the goods, and the messages name
                // that party by its role rather than calling it the sender.
                case ("err_cons_srv_srs_sendback_name1_empty"): return "Usługa SRS - Pole Nazwa 1 odsyłającego towar jest puste.";

                case ("err_cons_srv_srs_sendback_country_empty"): return "Usługa SRS - Kod kraju odsyłającego towar jest pusty.";

                case ("err_cons_srv_srs_sendback_zipcode_empty"): return "Usługa SRS - Kod pocztowy odsyłającego towar jest pusty.";

                case ("err_cons_srv_srs_sendback_city_empty"): return "Usługa SRS - Miejscowość odsyłającego towar jest pusta.";

                case ("err_cons_srv_srs_sendback_street_empty"): return "Usługa SRS - Ulica odsyłającego towar jest pusta.";

                case ("err_cons_srv_srs_sendback_country_code_is_invalid"): return "Usługa SRS - Kod kraju odsyłającego towar jest nieprawidłowy.";

                case ("err_cons_srv_srs_sendback_zipcode_is_invalid"): return "Usługa SRS - Kod pocztowy odsyłającego towar jest nieprawidłowy.";

                case ("err_cons_srv_srs_sendback_zipcode_does_not_correspond_to_city_name"): return "Usługa SRS - Kod pocztowy odsyłającego towar nie odpowiada podanej nazwie miejscowości odsyłającego towar.";

                case ("err_cons_srv_srs_sendback_zipcode_format_is_invalid"): return "Usługa SRS - Format kod pocztowego odsyłającego towar jest nieprawidłowy.";

                case ("err_cons_srv_srs_sendback_ireland_county_city_not_found"): return "Usługa SRS - Dane adresowe Irlandii - w danych odsyłającego towar nie znaleziono nazwy miasta lub nazwy hrabstwa(county).";

                case ("err_cons_srv_srs_sendback_zipcode_indicates_dependent_territory"): return "Usługa SRS - Podany kod pocztowy odsyłającego towar wskazuje na terytorium zależne.Należy podać prawidłowy kod kraju tego terytorium zależnego.";

                // SRS receiver fields and then SRS weight, in the same pattern as above.
                case ("err_cons_srv_srs_rec_name1_empty"): return "Usługa SRS - Imię i nazwisko odbiorcy jest puste.";

                case ("err_cons_srv_srs_rec_country_empty"): return "Usługa SRS - Kod kraju odbiorcy jest pusty.";

                case ("err_cons_srv_srs_rec_zipcode_empty"): return "Usługa SRS - Kod pocztowy odbiorcy jest pusty.";

                case ("err_cons_srv_srs_rec_city_empty"): return "Usługa SRS - Miejscowość odbiorcy jest pusta.";

                case ("err_cons_srv_srs_rec_street_empty"): return "Usługa SRS - Ulica odbiorcy jest pusta.";

                case ("err_cons_srv_srs_rec_country_code_is_invalid"): return "Usługa SRS - Kod kraju odbiorcy jest nieprawidłowy.";

                case ("err_cons_srv_srs_rec_zipcode_is_invalid"): return "Usługa SRS - Kod pocztowy odbiorcy jest nieprawidłowy.";

                case ("err_cons_srv_srs_rec_zipcode_does_not_correspond_to_city_name"): return "Usługa SRS - Kod pocztowy odbiorcy nie odpowiada podanej nazwie miejscowości odbiorcy.";

                case ("err_cons_srv_srs_rec_zipcode_format_is_invalid"): return "Usługa SRS - Format kod pocztowego odbiorcy jest nieprawidłowy.";

                case ("err_cons_srv_srs_rec_ireland_county_city_not_found"): return "Usługa SRS - Dane adresowe Irlandii - w danych odbiorcy nie znaleziono nazwy miasta lub nazwy hrabstwa(county).";

                case ("err_cons_srv_srs_rec_zipcode_indicates_dependent_territory"): return "Usługa SRS - Podany kod pocztowy odbiorcy wskazuje na terytorium zależne.Należy podać prawidłowy kod kraju tego terytorium zależnego.";

                case ("err_cons_srv_srs_weight_is_not_a_number"): return "Usługa SRS - Waga przesyłki nie jest liczbą.";

                case ("err_cons_srv_srs_weight_is_less_than_zero"): return "Usługa SRS - Waga przesyłki jest mniejsza niż zero.Waga pojedynczej paczki nie może być mniejsza od 0, 01kg(10g).";

                case ("err_cons_srv_srs_weight_of_parcel_is_to_large"): return "Usługa SRS - Waga paczki jest za duża.";

                // A parcel numbering problem, which the message ties to parcels with PS/PR
                // services.
                case ("err_cons_parcel_numbers_problem"): return "Problem z numeracją paczek.Dotyczy paczkek z usługami PS / PR.";

                // Invalid cost-centre (MPK) identifier, typically one that is not on the allowed
                // list.
                case ("err_cons_pfc_invalid"): return "Identyfikator MPK jest niepoprawny.Błęd ten występuje zazwyczaj podczas próby użycia identyfikatora MPK niewystępującego na dozwolonej liście MPK.";

                // Sender address of the consignment itself, not a service-specific sender. Every
                // message starts with "Adres nadawcy:" and the codes follow the same field
                // pattern.
                case ("err_cons_sender_address_name1_empty"): return "Adres nadawcy: Pole Nazwa 1 jest puste.";

                case ("err_cons_sender_address_country_empty"): return "Adres nadawcy: Kod kraju jest pusty.";

                case ("err_cons_sender_address_zipcode_empty"): return "Adres nadawcy: Kod pocztowy jest pusty.";

                case ("err_cons_sender_address_city_empty"): return "Adres nadawcy: Miejscowość jest pusta.";

                case ("err_cons_sender_address_street_empty"): return "Adres nadawcy: Ulica jest pusta.";

                case ("err_cons_sender_address_country_code_is_invalid"): return "Adres nadawcy: Kod kraju jest nieprawidłowy.";

                case ("err_cons_sender_address_zipcode_is_invalid"): return "Adres nadawcy: Kod pocztowy jest nieprawidłowy.";

                case ("err_cons_sender_address_zipcode_does_not_correspond_to_city_name"): return "Adres nadawcy: Kod pocztowy nie odpowiada podanej nazwie miejscowości.";

                case ("err_cons_sender_address_zipcode_format_is_invalid"): return "Adres nadawcy: Format kod pocztowego jest nieprawidłowy.";

                case ("err_cons_sender_address_ireland_county_city_not_found"): return "Adres nadawcy z Irlandii - w danych nie znaleziono nazwy miasta lub nazwy hrabstwa(county).";

                case ("err_cons_sender_address_zipcode_indicates_dependent_territory"): return "Adres nadawcy: Podany kod pocztowy wskazuje na terytorium zależne.Należy podać prawidłowy kod kraju tego terytorium zależnego.";

                // Unlike the field checks, this code means the whole sender address is missing
                // from the account's allowed address list.
                case ("err_cons_sender_address_invalid"): return "Adres nadawcy jest nieprawidłowy czyli nie występuje na liście adresów dozwolonych.";

                // Session codes: an unknown session id, which only a new login can replace, and an
                // expired one.
                case ("err_sess_not_found"): return "Identyfikator sesji nie został znaleziony.Uzyskanie nowego identyfikatora możliwe jest tylko za pomocą funkcji logowania do systemu.";

                case ("err_sess_expired"): return "Ważność identyfikatora sesji wygasła. Aplikacja kliencka próbowała komunikować się z systemem po upływie czasu określonym w Wytycznych dla aplikacji.";

                // User-level codes: no permission for the called method, and a debt-collection
                // lock that blocks adding new parcels.
                case ("err_user_insufficient_permissions"): return "Użytkownik nie posiada odpowiednich uprawnień, aby wykonać podaną metodę.";

                case ("err_user_debt_collection_lock"): return "Użytkownik nie może dodawać nowych paczek z powodu blokady windykacyjnej.";

                // Codes for looking up an existing consignment: not found, invalid identifier, no
                // labels (PS/PR active) and a failure to generate a label. Two of these messages
                // end with a trailing space, which is part of the returned text.
                case ("err_cons_not_found"): return "Nie znaleziono przesyłki";

                case ("err_invalid_identifier"): return "Niepoprawny identyfikator przesyłki. ";

                case ("err_cons_no_label"): return "Przesyłka nie posiada etykiet (aktywne usługi PS, PR)";

                case ("err_cons_parcel_label_problem"): return "Problem z wygenerowaniem etykiety. ";

                // Any unknown code lands here, and so does null, because a null switch value
                // equals no string constant. Returning String.Empty instead of throwing lets
                // callers display or concatenate the result without a null check.
                default:
                    return String.Empty;
            }
        }
    }
}
