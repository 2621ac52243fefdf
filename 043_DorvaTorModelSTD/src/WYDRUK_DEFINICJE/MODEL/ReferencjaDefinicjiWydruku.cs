/*
 * Identifies a print definition by report id, name and context, and implements
 * INotifyPropertyChanged for data binding. String setters compare ordinally and skip unchanged
 * values, so each real change raises exactly one event. The event arguments come from
 * ArgumentyZmianDefinicjiWydruku and are passed to the shared OnPropertyChanged method that
 * derived definition classes also call.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL
{
    [Serializable]
    public class ReferencjaDefinicjiWydruku : INotifyPropertyChanged
    {
        private string idRaportu;
        private string nazwa;
        private string kontekst;

        public ReferencjaDefinicjiWydruku(){ }
        
        public string IdRaportu
        {
            get { return idRaportu; }
            set
            {
                if (String.Equals(idRaportu, value, StringComparison.Ordinal))
                    return;

                idRaportu = value;
                OnPropertyChanged(ArgumentyZmianDefinicjiWydruku.IdRaportu);
            }
        }

        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                if (String.Equals(nazwa, value, StringComparison.Ordinal))
                    return;

                nazwa = value;
                OnPropertyChanged(ArgumentyZmianDefinicjiWydruku.Nazwa);
            }
        }

        public string Kontekst
        {
            get { return kontekst; }
            set
            {
                if (String.Equals(kontekst, value, StringComparison.Ordinal))
                    return;

                kontekst = value;
                OnPropertyChanged(ArgumentyZmianDefinicjiWydruku.Kontekst);
            }
        }

        /// <summary>
        /// The event's backing field is excluded from serialization, so a deserialized instance
        /// starts with no subscribers and must be hooked up again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so derived classes raise the same event; the null-conditional call skips
        /// invocation when nobody has subscribed.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
