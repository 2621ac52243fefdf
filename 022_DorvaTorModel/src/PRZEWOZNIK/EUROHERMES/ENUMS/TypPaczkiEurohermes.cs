/*
 * Package type, Paczka = 0 as default, envelope or other.
 */
namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES.ENUMS
{
    public enum TypPaczkiEurohermes
    {
        Paczka = 0,
        Koperta = 1,
        Inna = 2
    }
}
