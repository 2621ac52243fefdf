/*
 * Exception type that adds nothing beyond passing its message to the base Exception.
 */
using System;

namespace DorvaTor.Model.Etykietator.WYJATKI
{
    public class NiejednoznaczneMapowanieException :
        Exception
    {
        public NiejednoznaczneMapowanieException(String wiadomosc) : base(wiadomosc)
        {
        }
    }
}
