
/*
 * Task kinds: fulfil an order (0) or save a document to a file (1).
 */
namespace DorvaTor.SUBIEKT_GT.WYDANIA.SOCKET
{
    public enum RodzajZadania
    {
        RealizujZamowienie=0,
        ZapiszDokumentDoPliku=1,
    }
}
