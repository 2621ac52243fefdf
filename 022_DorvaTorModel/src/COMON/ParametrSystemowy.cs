/*
 * Holds one system parameter whose kind decides where the value goes: an int in Int for
 * TaskCentreId, a string in String for TaskCentreSerwer. Any other kind stores only Rodzaj. A null
 * value throws, and a value of the wrong type fails with InvalidCastException.
 */
using System;
using DorvaTor.Model.COMON.ENUMS;

namespace DorvaTor.Model.COMON
{
    public class ParametrSystemowy
    {
        public ParametrSystemowy(RodzajParametru rodzaj, object wartosc) {
            if (wartosc == null)
                throw new ArgumentNullException(nameof(wartosc));

            Rodzaj = rodzaj;
            if (rodzaj == RodzajParametru.TaskCentreId)
                Int = (int)wartosc;
            else if (rodzaj == RodzajParametru.TaskCentreSerwer)
                String = (string)wartosc;
        }

        public RodzajParametru Rodzaj { get; private set; }
        public int Int { get; private set; }
        public DateTime Data { get; private set; }
        public string String { get; private set; }
    }
}
