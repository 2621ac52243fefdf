/*
 * Sets a document's flag to the flag configured in the settings, through the Sfera service, and
 * returns that call's result.
 */
using DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE;
using DorvaTor.Model.SubiektNexo.Sfera;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.MODEL.MAGAZYN.AKCJE
{
    public class AkcjaZmianyFlagiDokumentuSubiektNexo : AkcjaSubiektNexoPoStatusieMagazynowymBase
    {
        private SubiektNexoService _subiekt;
        private SferaNexoService _sfera;
        private UstawieniaAkcjiZmianyFlagiSubiektNexo _ustawienia;

        public AkcjaZmianyFlagiDokumentuSubiektNexo(SubiektNexoService subiekt, SferaNexoService sfera,
            UstawieniaAkcjiZmianyFlagiSubiektNexo ustawienia)
        {
            _subiekt = subiekt;
            _ustawienia = ustawienia;
            _sfera = sfera;
        }
        public override bool Wykonaj(DaneZrodla dokument)
        {
            // Without a target flag or with an Id of zero or below, the method returns false and
            // Sfera is never called.
            if (_ustawienia.FlagaDocelowa == null || _ustawienia.FlagaDocelowa.Id <= 0)
                return false;

            // Document ids arrive as text, so "123" becomes 123; a non-numeric id throws.
            var IdDokumentu = int.Parse(dokument.Id);
            return _sfera.ZmienFlage(IdDokumentu, _ustawienia.FlagaDocelowa, string.Empty);
        }
    }
}
