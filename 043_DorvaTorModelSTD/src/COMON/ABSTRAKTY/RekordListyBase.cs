/*
 * Base for serializable list rows that report property changes through INotifyPropertyChanged and
 * carry an ordinal number LP and a selection flag. Derived setters call one of the
 * OnPropertyChanged overloads, and each of them ends in a single raise of PropertyChanged.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.COMON.ABSTRAKTY
{
    [Serializable]
    public abstract class RekordListyBase : INotifyPropertyChanged
    {
        private int lP;
        private bool zaznaczony;

        /// <summary>
        /// NonSerialized keeps subscribers out of the serialized data, so a deserialized record
        /// starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public RekordListyBase()
        {
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name when no argument is passed.
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string nazwaWlasciwosci = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nazwaWlasciwosci));
        }

        /// <summary>
        /// Zgłasza zmianę właściwości wskazanej wyrażeniem, np. x => this.Nazwa
        /// </summary>
        protected void NotyfikujZmianeWlasciwosci<T>(System.Linq.Expressions.Expression<Func<object, T>> wlasciwosc)
        {
            // The lambda body must be a plain member access; any other expression makes the cast
            // throw InvalidCastException.
            OnPropertyChanged(new PropertyChangedEventArgs(((System.Linq.Expressions.MemberExpression)wlasciwosc.Body).Member.Name));
        }

        public int LP
        {
            get { return lP; }

            set
            {
                if (lP == value)
                {
                    return;
                }

                lP = value;
                OnPropertyChanged(ArgumentyZmianNadan.LP);
            }
        }

        public bool Zaznaczony
        {
            get { return zaznaczony; }

            set
            {
                if (zaznaczony == value)
                {
                    return;
                }

                zaznaczony = value;
                OnPropertyChanged(ArgumentyZmianNadan.Zaznaczony);
            }
        }
    }
}
