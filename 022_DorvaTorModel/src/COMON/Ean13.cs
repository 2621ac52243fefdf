/*
 * Validates EAN-13 codes by recomputing the check digit from the first twelve digits and comparing
 * it with the thirteenth.
 */
namespace DorvaTor.Model.COMON
{
    public class Ean13
{
    public static int CalculateChecksumDigit(string sValue)
    {
        string sEAN = sValue;
        int iSum = 0;
        int iDigit = 0;
        for (int i = sEAN.Length; i >= 1; i--)
        {
            iDigit = System.Convert.ToInt32(sEAN.Substring(i - 1, 1));
            // The weight depends on the 1-based position counted from the left: even positions
            // count three times, odd positions once. For 400638133393 the sum is 20 + 3×23 = 89,
            // so the result is (10 − 9) % 10 = 1.
            if (i % 2 == 0)
            {
                iSum += iDigit * 3;
            }
            else
            {
                iSum += iDigit * 1;
            }
        }
        return (10 - (iSum % 10)) % 10;
    }

    public static bool Weryfikuj(string kod)
    {
        if (string.IsNullOrWhiteSpace(kod))
        {
            return false;
        }

        if (kod.Length != 13)
        {
            return false;
        }

        // A non-digit among the first twelve characters makes Convert.ToInt32 throw instead of
        // returning false.
        var czescOdczytowa = kod.Substring(0, 12);
        var suma = kod.Substring(12, 1);

        var wynikObliczenia = CalculateChecksumDigit(czescOdczytowa);

        if (wynikObliczenia.ToString() == suma)
        {
            return true;
        }

        return false;
    }
}
}
