
/*
 * Nine device kinds with implicit numbers 0 to 8; Nieznane, the zero member, is the default value.
 */
namespace DorvaTor.Model.SubiektNexo.ENUMS
{
    /// <summary>
    /// Typ urzadeznia obsługiwany przez Nexo
    /// </summary>
    public enum TypUrzadzeniaNexoEnum
    {
        Nieznane,
        KasaFiskalna,
        DrukarkaFiskalna,
        CzytnikKodowKreskowych,
        Waga,
        SprawdzarkaCen,
        WagaEtykietujaca,
        KolektorDanych,
        TerminalPlatniczy
    }
}
