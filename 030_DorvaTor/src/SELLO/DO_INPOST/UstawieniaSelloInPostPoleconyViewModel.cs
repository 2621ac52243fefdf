/*
 * View model for the InPost registered-letter Sello settings: it loads the stored settings on
 * construction, exposes them for binding, and writes them back on save.
 */
using DorvaTor.Model.COMON;
using DorvaTor.SELLO;
using DorvaTor.View.COMMON.BASE;
using System;

namespace DorvaTor.SELLO.DO_INPOST
{
    public class UstawieniaSelloInPostPoleconyViewModel : UstawieniaViewModelBase
    {
        public UstawieniaSelloInPostPoleconyViewModel()
        {
            this.Ustawienia = UstawieniaSelloInPostPolecony.Odczytaj();
        }

        private UstawieniaSelloInPostPolecony __ustawienia;
        public UstawieniaSelloInPostPolecony Ustawienia
        {
            get
            {
                return __ustawienia;
            }
            set
            {
                // The change notification fires only when the new object differs by Object.Equals,
                // so assigning the same instance again raises nothing.
                if (Object.Equals(__ustawienia, value))
                    return;
                __ustawienia = value;
                OnPropertyChanged( nameof( this.Ustawienia ) );
            }
        }

        /// <summary>
        /// Persists the current settings and always returns true, so the save goes ahead.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }

}
