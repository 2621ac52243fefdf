/*
 * Komputer or Kolektor; Komputer is zero and therefore the default value.
 */
namespace DorvaTor.ModelSTD.MAGAZYN.ENUMS
{
    public enum UrzadzenieUruchamiajace
    {
        Komputer = 0,
        Kolektor = 1
    }
}
