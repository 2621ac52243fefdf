/*
 * Temperature unit, Celsius = 1 or Fahrenheit = 2; no zero member.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS
{
    public enum TemperaturaJmDsv
    {
        C = 1,
        F = 2,
    }
}
