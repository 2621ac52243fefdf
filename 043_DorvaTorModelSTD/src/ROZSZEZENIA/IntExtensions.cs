/*
 * Gives the number as a string when it is positive, otherwise null: 5 gives "5", while 0 and -3
 * give null.
 */
namespace DorvaTor.ModelSTD.ROZSZEZENIA
{
    public static class IntExtensions
    {
        public static string NullLubWartoscWiekszaZero(this int liczba)
        {
            if (liczba <= 0)
            {
                return null;
            }

            return liczba.ToString();
        }
    }
}
