/*
 * Adds the owning dictionary's id to a named, described value, raising IdSlownika's change event
 * only when the number differs.
 */
using System;

namespace DorvaTor.ModelSTD.SLOWNIKI
{
    [Serializable]
    public class WartoscSlownikaNazwaOpisId : WartoscSlownikaNazwaOpis
    {
        private int idSlownika;

        public int IdSlownika
        {
            get { return idSlownika; }
            set
            {
                if (idSlownika == value)
                {
                    return;
                }
                idSlownika = value;
                OnPropertyChanged(COMMON.ArgumentyZmianSlownikow.IdSlownika);
            }
        }
    }
}
