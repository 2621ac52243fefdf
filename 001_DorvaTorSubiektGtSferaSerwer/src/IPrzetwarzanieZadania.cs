/*
 * Turns one request text into one response text, and both socket paths call it.
 */
namespace DorvaTor.SubiektGt.SferaSerwer
{
    public interface IPrzetwarzanieZadania
    {
        string Przetworz(string zadanie);
    }
}
