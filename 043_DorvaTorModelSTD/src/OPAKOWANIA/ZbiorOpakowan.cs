/*
 * A packaging set: the shared definition fields plus a list of components, with change
 * notification for the record id and the list reference. GetDoZapisu builds the save form,
 * ZbiorOpakowanZapis, from the current state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.ModelSTD.OPAKOWANIA
{
    [Serializable]
    public class ZbiorOpakowan : OpakowanieBase, INotifyPropertyChanged
    {
        public ZbiorOpakowan()
        {
            Skladniki = new List<SkladnikOpakowania>();
        }

        /// <summary>
        /// Id rekordu w bazie danych
        /// </summary>
        private long _idRekordu;
        public long IdRekordu
        {
            get
            {
                return _idRekordu;
            }
            set
            {
                if (_idRekordu == value)
                {
                    return;
                }
                _idRekordu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdRekordu)));
            }
        }
        private List<SkladnikOpakowania> _skladniki;
        /// <summary>
        /// Lista opakowań wchodzących w skład zbioru
        /// </summary>
        public List<SkladnikOpakowania> Skladniki
        {
            get
            {
                return _skladniki;
            }
            set
            {
                // Only replacing the list raises PropertyChanged; adding or removing items in the
                // existing list does not, because List<T> sends no notifications.
                if (Equals(_skladniki, value))
                {
                    return;
                }
                _skladniki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Skladniki)));
            }
        }

        /// <summary>
        /// The save object gets a new list, but its elements are the same component instances
        /// upcast, not copies, so a later edit to one shows in both. IdRekordu is not carried over,
        /// and a null Skladniki makes Select throw ArgumentNullException.
        /// </summary>
        public ZbiorOpakowanZapis GetDoZapisu()
        {
            return new ZbiorOpakowanZapis()
            {
                Rodzaj = Rodzaj,
                IdDefinicji = IdDefinicji,
                Nazwa = Nazwa,
                Opis = Opis,
                IdZewnetrzne = IdZewnetrzne,
                Skladniki = Skladniki.Select(x => (SkladnikOpakowaniaZapis)x).ToList()
            };
        }

        #region INotifyPropertyChanged
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
