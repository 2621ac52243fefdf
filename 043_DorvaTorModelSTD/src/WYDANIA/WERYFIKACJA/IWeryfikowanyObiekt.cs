/*
 * Contract for an object under verification. It reports its kind, string id and number, applies a
 * list of verification scans, and returns a list of StanPosiadaniaTowaru.
 */
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.WYDANIA.WERYFIKACJA
{
    public interface IWeryfikowanyObiekt
    {
        RodzajWeryfikowanegoObiektu Rodzaj { get; }
        string IdObiektu { get; }
        string NumerObiektu { get; }

        void AktualizujSkanami(List<SkanWeryfikacji> skany);
        List<StanPosiadaniaTowaru> GetStany();
    }
}
