/*
 * Exception that carries only a message, which it passes unchanged to the base Exception.
 */
using System;

namespace DorvaTor.ModelSTD.WYJATKI
{
    public class BrakUprawnienException : Exception
    {
        public BrakUprawnienException(string wiadomosc) : base(wiadomosc)
        {
        }
    }
}
