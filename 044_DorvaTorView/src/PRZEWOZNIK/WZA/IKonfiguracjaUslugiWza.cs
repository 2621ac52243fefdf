/*
 * Contract for configuring a service from its id and name.
 */
namespace DorvaTor.View.PRZEWOZNIK.WZA
{
    public interface IKonfiguracjaUslugiWza
    {
        void Konfiguruj(string idUslugi, string nazwaUslugi);
    }
}
