/*
 * Keeps its own copy of the dictionary records and finds a record's value by its numeric ID with a
 * linear scan.
 */
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    class SlownikSubiektGT
    {
        private List<RekordSlownikaSubiektGT> _rekordy = null;

        internal SlownikSubiektGT(List<RekordSlownikaSubiektGT> rekordy)
        {
            // A null input gives an empty dictionary, so _rekordy is never null after
            // construction.
            if (rekordy != null)
            {
                _rekordy = new List<RekordSlownikaSubiektGT>(rekordy);
            }
            else
            {
                _rekordy = new List<RekordSlownikaSubiektGT>();
            }
        }

        /// <summary>
        /// Returns the value of the first record whose ID matches; an unknown ID gives an empty
        /// string.
        /// </summary>
        internal string PobierzWartosc(int id)
        {
            string wartosc = string.Empty;

            foreach (RekordSlownikaSubiektGT rekord in _rekordy)
            {
                if (rekord.ID == id)
                {
                    wartosc = rekord.Wartosc;
                    break;
                }
            }

            return wartosc;
        }

        internal List<RekordSlownikaSubiektGT> GetRekordySlownika()
        {
            // Returns the internal list itself, so changes the caller makes to it affect later
            // lookups.
            return _rekordy;
        }
    }
}
