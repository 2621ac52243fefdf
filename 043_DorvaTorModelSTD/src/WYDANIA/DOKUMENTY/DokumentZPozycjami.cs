/*
 * Pairs one document header with its list of positions. The constructor creates both, so neither
 * is null on a new object, and nothing ties the list's count to LiczbaPozycji.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    public class DokumentZPozycjami
    {
        public DaneDokumentu Dokument { get; set; }
        public List<PozycjaDokumentuMagazynowego> Pozycje { get; set; }

        public DokumentZPozycjami()
        {
            Dokument = new DaneDokumentu();
            Pozycje = new List<PozycjaDokumentuMagazynowego>();
        }
    }
}
