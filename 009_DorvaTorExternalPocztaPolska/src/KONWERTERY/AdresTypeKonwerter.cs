/*
 * Copies each field of the model AdresPoczty onto the eNadawca service adresType one to one, with
 * no formatting, trimming or validation.
 */
using PPE = DorvaTor.External.PocztaPolska;
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public static class AdresTypeKonwerter
    {
        /// <summary>
        /// A null address returns null, so callers can pass optional addresses such as the sender
        /// straight through. The method name is used as spelled by its callers, for example
        /// GlobalExpresTypeKonwerter and both letter converters. NIP maps to nip.
        /// </summary>
        public static adresType Konwetuj(PP_MODEL.AdresPoczty adresPoczty)
        {
            if (adresPoczty == null)
                return null;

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
                nip = adresPoczty.NIP,
            };
        }
    }
}
