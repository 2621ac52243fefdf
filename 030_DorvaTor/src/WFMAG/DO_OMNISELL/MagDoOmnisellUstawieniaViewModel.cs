/*
 * Holds the Omnisell settings for a settings view, reading them in the constructor and writing
 * them back in PrzedZapisem.
 */
using System;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.WFMAG.DO_OMNISELL
{
    [Serializable]
    public class MagDoOmnisellUstawieniaViewModel : UstawieniaViewModelBase
    {
        public MagDoOmnisellUstawieniaViewModel()
        {
            Ustawienia = MagDoOmnisellUstawienia.Odczytaj();
        }

        MagDoOmnisellUstawienia ustawienia;
        public MagDoOmnisellUstawienia Ustawienia
        {
            get => ustawienia;
            set
            {
                // Skips assignment and notification when the value Equals the current one, which
                // includes both being null.
                if (Equals(ustawienia, value)) return;
                ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// The save runs every time, and the method always reports true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
