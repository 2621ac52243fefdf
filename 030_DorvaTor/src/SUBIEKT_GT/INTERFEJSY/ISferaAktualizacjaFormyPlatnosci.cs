
/*
 * Declares setters that switch a document's payment to transfer, to credit or card chosen by a
 * dictionary entry, or to merchant credit with a term; each reports success as a bool.
 */
namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface ISferaAktualizacjaFormyPlatnosci
    {
        bool UstawPlatnoscPrzelewem(long idDokumentu);
        bool UstawPlatnoscKredytem(long idDokumentu, RekordSlownikaSubiektGT pozycjaKredytu);
        bool UstawPlatnoscKredytemKupieckim(long idDokumentu, int termin);
        bool UstawPlatnoscKarta(long idDokumentu, RekordSlownikaSubiektGT pozycjaKarty);
    }
}
