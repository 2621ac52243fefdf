/*
 * Holds general WZA export settings whose XML file name is set at run time rather than fixed,
 * notifying a change only when the new name differs by ordinal comparison.
 */
using System;

namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    [Serializable]
    public class SubiektGtDoWzaUstawienia : SubiektGtDoWzaUstawieniaBase
    {
        private string _nazwaPliku;

        public string NazwaPliku
        {
            get => _nazwaPliku;
            set
            {
                if (string.Equals(_nazwaPliku, value, StringComparison.Ordinal))
                {
                    return;
                }

                _nazwaPliku = value;
                ZmianaPropertisa(nameof(NazwaPliku));
            }
        }

        public SubiektGtDoWzaUstawienia()
        {
        }

        public override string GetNazwaPliku()
        {
            // Returns null until NazwaPliku has been assigned.
            return NazwaPliku;
        }
    }
}
