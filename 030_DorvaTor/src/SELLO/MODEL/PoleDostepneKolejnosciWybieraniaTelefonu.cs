/*
 * Selects which phone source is tried first; the explicit values 0–3 map a stored integer to one
 * of four choices.
 */
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.SELLO.MODEL
{
    public enum PoleDostepneKolejnosciWybieraniaTelefonu
    {
        NajpierwTelefonKontaktowyZKartyKlienta=0,
        NajpierwTelefonZAdresuZPaczki=1,
        NajpierwTelefonZAdresuDoWysylki=2,
        NajpierwTelefonZTransakcji=3,
    }
}
