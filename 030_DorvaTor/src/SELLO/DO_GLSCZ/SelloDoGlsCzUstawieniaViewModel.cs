/*
 * Holds GLS CZ package settings for the settings window. It reads them when constructed and writes
 * them back from PrzedZapisem.
 */
using DorvaTor.View.COMMON.BASE;
using System;

namespace DorvaTor.SELLO.DO_GLSCZ
{
    public class SelloDoGlsCzUstawieniaViewModel : UstawieniaViewModelBase
    {
        private PaczkaDoGlsCzUstawienia _ustawienia;

        public SelloDoGlsCzUstawieniaViewModel()
        {
            this.Ustawienia = PaczkaDoGlsCzUstawienia.Odczytaj();
        }

        public PaczkaDoGlsCzUstawienia Ustawienia
        {
            get
            {
                return this._ustawienia;
            }
            set
            {
                // Assigning an equal object (by object.Equals) returns early, so no change
                // notification is raised.
                if (object.Equals(this._ustawienia, value))
                {
                    return;
                }
                this._ustawienia = value;
                this.OnPropertyChanged(() => Ustawienia);
            }
        }

        /// <summary>
        /// Saves the current settings and always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            this.Ustawienia.Zapisz();
            return true;
        }
    }
}
