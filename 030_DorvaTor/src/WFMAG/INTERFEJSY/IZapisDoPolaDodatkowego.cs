/*
 * Declares writing text into one additional field of a document of a given kind, with a flag that
 * decides whether an existing value is overwritten.
 */
using DorvaTor.WFMAG.ENUMS;

namespace DorvaTor.WFMAG.INTERFEJSY
{
    public interface IZapisDoPolaDodatkowego
    {
        bool ZapiszWartoscPoluDodatkowym(RodzajDokumentuWfMag rodzajDokumentu, int idDokumentu, PoleDodatkoweWfMag poleDoZapisu, string wartosc, bool czyNadpisac);
    }
}
