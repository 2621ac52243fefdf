/*
 * Extends a location with a nick whose setter raises a change notification only when the value
 * actually changes.
 */
using System;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST
{
    public class OdbiorcaInPost : Lokacja
    {
        private string nick;
        public string Nick
        {
            get { return nick; }
            set
            {
                // Ordinal comparison treats two nulls as equal and is case-sensitive, so only a
                // real change notifies.
                if (String.Equals(nick, value, StringComparison.Ordinal))
                    return;
                nick = value;
                OnPropertyChanged(NazwyWlasciwosci.Nick);
            }
        }
    }
}
