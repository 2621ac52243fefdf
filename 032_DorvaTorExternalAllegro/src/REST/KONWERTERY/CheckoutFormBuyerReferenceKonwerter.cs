/*
 * Turns the buyer part of an Allegro order into a KupujacyAllegro by copying id, login, e-mail,
 * phone and the guest-account flag. A null buyer gives null.
 */
using DorvaTor.External.Allegro.REST.MODEL;
using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public static class CheckoutFormBuyerReferenceKonwerter
    {
        public static KupujacyAllegro Konwertuj(CheckoutFormBuyerReference buyer)
        {
            if (buyer == null)
            {
                return null;
            }

            return new KupujacyAllegro
                {
                    Id = buyer.id,
                    Login = buyer.login,
                    Email = buyer.email,
                    Telefon = buyer.phoneNumber,
                    CzyKontoGoscia = buyer.guest
                };
        }
    }
}
