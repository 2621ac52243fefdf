/*
 * Return-address choice, Nadania or Zwrotu, numbered 1 and 2; zero is unnamed.
 */
namespace DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS
{
    public enum AdresDoZwrotuPWR
    {
        Nadania = 1,
        Zwrotu = 2
    }
}
