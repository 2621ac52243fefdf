/*
 * Extends the saved print definition with a numeric identifier. Its setter raises the inherited
 * change notification only when the new value differs from the stored one.
 */
using System;

namespace DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL
{
    [Serializable]
    public class DefinicjaWydruku : DefinicjaWydrukuZapis
    {
        private int id;

        public DefinicjaWydruku() { }

        public int Id
        {
            get { return id; }
            set
            {
                if (id == value)
                    return;

                id = value;
                OnPropertyChanged(ArgumentyZmianDefinicjiWydruku.Id);
            }
        }

    }
}
