/*
 * Settings screen view model for the GLS CZ export. It loads the stored settings when constructed
 * and exposes them for binding. When a save is requested, it writes them back and marks itself as
 * saved.
 */
using DorvaTor.SUBIEKT_GT.DO_GLSCZ;
using System;

namespace DorvaTor.SUBIEKT_GT.DO_GLSCZ
{
    using DorvaTor.View.COMMON.BASE;

    [Serializable]
    public class SubiektDoGlsCzUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SubiektDoGlsCzUstawieniaViewModel()
        {
            Ustawienia = SubiektDoGlsCzUstawienia.Odczytaj();
        }

        private SubiektDoGlsCzUstawienia ustawienia;
        public SubiektDoGlsCzUstawienia Ustawienia
        {
            get { return ustawienia; }
            // Property-change notification fires only when a different settings object is
            // assigned.
            set
            {
                if (Equals(ustawienia, value))
                {
                    return;
                }
                ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        private bool czyZapisane;
        public bool CzyZapisane
        {
            get
            {
                return czyZapisane;
            }
            set
            {
                // Notifies only on an actual change, so setting true again after repeated saves
                // raises no event.
                if (czyZapisane == value)
                {
                    return;
                }
                czyZapisane = value;
                OnPropertyChanged(nameof(CzyZapisane));
            }
        }

        /// <summary>
        /// Writes the settings to disk and then sets CzyZapisane. It always returns true, so the
        /// save is never reported as rejected here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            this.Ustawienia.Zapisz();
            this.CzyZapisane = true;
            return true;
        }
    }
}
