/*
 * Custom field data kinds numbered 0–6: free-form, date, number, text, amount, dictionary and SQL.
 */
namespace DorvaTor.SUBIEKT_GT.ENUMS
{
    public enum TypPolaWlasnegoSubiektGT
    {
        Dowolne = 0,
        Data = 1,
        Liczba = 2,
        Tekstowe = 3,
        Kwota = 4,
        Slownikowe = 5,
        SQL = 6,
    }
}
