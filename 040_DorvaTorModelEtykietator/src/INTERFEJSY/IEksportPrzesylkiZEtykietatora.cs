/*
 * Single-method contract combining an OdczytaneParametryStaleZeZrodla, a DoceloweParametryListu
 * and an IZawartoscPola into one StanPrzygotowaniaListuZEtykietami.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;

namespace DorvaTor.Model.Etykietator.INTERFEJSY
{
    public interface IEksportPrzesylkiZEtykietatora
    {
        StanPrzygotowaniaListuZEtykietami PrzygotujListZEtykietami(OdczytaneParametryStaleZeZrodla parametry, DoceloweParametryListu wyznaczone, IZawartoscPola pola);
    }
}
