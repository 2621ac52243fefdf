using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public class AddressTypeDoAdresPoczty
    {
        public static adresType Konwetuj(AdresPoczty adresPoczty) 
        {
            // A missing address stays null rather than becoming an empty service address.
            if (adresPoczty == null)
            {
                return null;
            }

            // Each field is copied unchanged with no trimming or validation, so blank or malformed
            // values reach the service as given.
            return new adresType()
            {
                nazwa = adresPoczty.nazwa,
                nazwa2 = adresPoczty.nazwa2,
                ulica = adresPoczty.ulica,
                numerDomu = adresPoczty.numerDomu,
                numerLokalu = adresPoczty.numerLokalu,
                miejscowosc = adresPoczty.miejscowosc,
                kodPocztowy = adresPoczty.kodPocztowy,
                kraj = adresPoczty.kraj,
                telefon = adresPoczty.telefon,
                mobile = adresPoczty.mobile,
                email = adresPoczty.email,
                osobaKontaktowa = adresPoczty.osobaKontaktowa,
                nip = adresPoczty.nip
            };
        }
    }
}
