/*
 * Proste or Zbiorcze; Proste is zero and therefore the default.
 */
namespace DorvaTor.ModelSTD.OPAKOWANIA.ENUMS
{
    public enum RodzajOpakowaniaEnum
    {
        Proste = 0,
        Zbiorcze = 1
    }
}
