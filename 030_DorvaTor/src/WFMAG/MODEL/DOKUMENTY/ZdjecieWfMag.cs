/*
 * Plain data holder for one image: id, catalogue number, raw bytes and a main-image flag.
 */
namespace DorvaTor.WFMAG.MODEL.DOKUMENTY
{
    public class ZdjecieWfMag
    {
        public int Id { get; set; }
        public string NumerKatalogowy { get; set; }
        public byte[] Zdjecie { get; set; }
        public bool CzyGlowne { get; set; }
    }
}
