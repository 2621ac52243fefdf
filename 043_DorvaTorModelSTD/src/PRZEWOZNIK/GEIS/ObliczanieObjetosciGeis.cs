/*
 * Multiplies length, width and height into one volume and hands that product to
 * Zaokraglanie.WGoreDoJednejPoPrzecinku for rounding.
 */
using DorvaTor.ModelSTD.UTILS;
using System;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS
{
    public static class ObliczanieObjetosciGeis
    {
        public static Decimal Oblicz(decimal dlugosc, decimal szerokosc, decimal wysokosc)
        {
            Decimal objetosc = dlugosc * szerokosc * wysokosc;
            return Zaokraglanie.WGoreDoJednejPoPrzecinku(objetosc);
        }
    }
}
