/*
 * Builds the eNadawca service's adresType from the domain AdresPoczty by copying each field by
 * name, so the address can be sent with the generated service types. A null input returns null.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public class AddressTypeDoAdresPoczty
    {
        public static adresType Konwetuj(AdresPoczty adresPoczty) 
        {
            // A missing address stays null rather than becoming an empty adresType, so callers
            // must accept a null result.
            if (adresPoczty == null)
            {
                return null;
            }

            // Values are copied as they are, with no trimming or validation; the domain NIP
            // property feeds the lowercase nip field.
            return new adresType()
            {
                nazwa = adresPoczty.Nazwa,
                nazwa2 = adresPoczty.Nazwa2,
                ulica = adresPoczty.Ulica,
                numerDomu = adresPoczty.NumerDomu,
                numerLokalu = adresPoczty.NumerLokalu,
                miejscowosc = adresPoczty.Miejscowosc,
                kodPocztowy = adresPoczty.KodPocztowy,
                kraj = adresPoczty.Kraj,
                telefon = adresPoczty.Telefon,
                mobile = adresPoczty.Mobile,
                email = adresPoczty.Email,
                osobaKontaktowa = adresPoczty.OsobaKontaktowa,
                nip = adresPoczty.NIP
            };
        }
    }
}
