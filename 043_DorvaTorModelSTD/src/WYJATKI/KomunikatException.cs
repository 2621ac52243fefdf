/*
 * Plain message exception that exposes the three standard Exception constructors: none, message
 * only, and message with inner exception.
 */
using System;

namespace DorvaTor.ModelSTD.WYJATKI
{
    public class KomunikatException : Exception
    {
        public KomunikatException(){}
        public KomunikatException(string message) : base(message){}
        public KomunikatException(string message, Exception inner) : base(message, inner){}
    }
}
