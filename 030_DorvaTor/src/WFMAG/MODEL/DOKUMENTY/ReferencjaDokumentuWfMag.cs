/*
 * Holds a reference to one document: its numeric id, its document kind and its number, with
 * nothing computed.
 */
using DorvaTor.WFMAG.ENUMS;

namespace DorvaTor.WFMAG.MODEL.DOKUMENTY
{
    public class ReferencjaDokumentuWfMag
    {
        public ReferencjaDokumentuWfMag()
        { }

        public int IdDokumentu { get; set; }

        public RodzajDokumentuWfMag Rodzaj { get; set; }

        public string Numer { get; set; }
    }
}
