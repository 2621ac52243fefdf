/*
 * Creates an IDrobnica by passing the settings and both document numbers to a new
 * KompletacjaDrobnicy.
 */
namespace DorvaTor.Model.KOMPLETACJA
{
    public class IDrobnicaFactory
    {
        public static IDrobnica Get(UstawieniaSkanowaniaDrobnicy ustawienia, string numerDokumentu, string numerOryginalu)
        {
           return new KompletacjaDrobnicy(ustawienia, numerDokumentu, numerOryginalu);
        }
    }
}
