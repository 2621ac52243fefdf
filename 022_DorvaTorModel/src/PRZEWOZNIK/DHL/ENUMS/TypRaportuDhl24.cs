/*
 * DHL 24 report types EX, DR and ALL, numbered 0, 1 and 2.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DHL.ENUMS
{
    public enum TypRaportuDhl24
    {
        EX, DR, ALL
    }
}
