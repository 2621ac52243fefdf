/*
 * Shared shape of a consignment: counts and references, cash on delivery, an optional pickup, and
 * the recipient and services.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU
{
    public interface IListGlsHuWspolneDane
    {
        int IdGls { get; set; }
        string Zawartosc { get; set; }
        int LiczbaPaczek { get; set; }
        string NumerReferencyjny { get; set; }
        decimal KwotaPobrania { get; set; }
        string WalutaPobrania { get; set; }
        string ReferencjaPobrania { get; set; }
        /// <summary>
        /// DataPodjecia is a DateTime and cannot be null, so CzyDataPodjecia travels alongside it
        /// as a flag.
        /// </summary>
        bool CzyDataPodjecia { get; set; }
        System.DateTime DataPodjecia { get; set; }
        AdresGlsHu AdresPodjecia { get; set; }
        AdresGlsHu Odbiorca { get; set; }
        UslugiGlsHu Uslugi { get; set; }
    }
}
