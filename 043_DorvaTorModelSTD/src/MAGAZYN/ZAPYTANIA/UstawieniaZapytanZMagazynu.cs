/*
 * Serializable, bindable container for a list of ZapytanieZMagazynu entries, which starts as an
 * empty list from the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.MAGAZYN.ZAPYTANIA
{
    /// <summary>
    /// Zbiorczy plik konfiguracyjny dla wszystkich dostępnych zapytań.
    /// </summary>
    [Serializable]
    public class UstawieniaZapytanZMagazynu : INotifyPropertyChanged
    {
        private List<ZapytanieZMagazynu> zapytania;
        // ----------------------------------------------------------------------
        public UstawieniaZapytanZMagazynu()
        {
            Zapytania = new List<ZapytanieZMagazynu>();
        }
        // ----------------------------------------------------------------------
        public List<ZapytanieZMagazynu> Zapytania
        {
            get => zapytania;
            set
            {
                // This is a reference comparison, so assigning the same list instance is ignored.
                // Any other list, even with equal items, raises PropertyChanged, while adding
                // items to the list raises nothing.
                if (Equals(zapytania, value)) return;
                zapytania = value;
                RaisePropertyChanged(ArgumentyZmian.Zapytania);
            }
        }
        // ----------------------------------------------------------------------
        #region INotify

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Invokes the handlers only when there are subscribers. Handlers are not serialized, so a
        /// deserialized object has none.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
