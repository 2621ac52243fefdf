/*
 * Builds an IOknoPytaniaOliczbeJednostek from the given settings and a new
 * OknoPytaniaOliczbeJednostekView backed by a new WindowService, created fresh on each call.
 */
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.View.KOMPLETACJA
{
    public class IOknoPytaniaOliczbeJednostekFactory
    {
        public static IOknoPytaniaOliczbeJednostek Get(UstawieniaWprowadzaniaIlosci ustawienia)
        {
            IOknoPytaniaOliczbeJednostekView oknoPytania = new OknoPytaniaOliczbeJednostekView(new WindowService());
            return new OknoPytaniaOliczbeJednostek(ustawienia, oknoPytania);
        }
    }
}
