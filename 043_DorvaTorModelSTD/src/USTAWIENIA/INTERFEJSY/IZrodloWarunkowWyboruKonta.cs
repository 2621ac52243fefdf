/*
 * Adds to IZrodloWarunkow the mappings from condition groups to accounts and an alternative
 * account-choice setting, each readable and replaceable through the Aktualizuj methods, plus a
 * parameterless Zapisz.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY
{
    public interface IZrodloWarunkowWyboruKonta : IZrodloWarunkow
    {
        List<MapowanieGrupyWarunkowNaKonto> GetMapowania();
        void AktualizujMapowania(List<MapowanieGrupyWarunkowNaKonto> wszystkieMapowania);
        UstawieniaAlternatywyWyboruKonta GetUstawieniaAlternatywne();
        void AktualizujAlternatywe(UstawieniaAlternatywyWyboruKonta alternatywa);
        void Zapisz();
    }
}
