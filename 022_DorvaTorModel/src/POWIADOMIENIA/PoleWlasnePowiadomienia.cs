/*
 * Base for custom notification fields. It keeps a name whose setter raises PropertyChanged only
 * when the value really changes, and leaves subclasses to decide whether the field applies to a
 * data source and an action.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;

namespace DorvaTor.Model.POWIADOMIENIA
{
    /// <summary>
    /// Pole własne powiadomienia o unikalnej nazwie. Klasa pochodna decyduje, czy pole ma zastosowanie
    /// dla danego obiektu i akcji.
    /// </summary>
    [Serializable]
    public abstract class PoleWlasnePowiadomienia : INotifyPropertyChanged
    {
        private string nazwa;

        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                // The comparison is ordinal, so a change in letter case counts as a change, while
                // setting the same string again, or null over null, raises nothing.
                if (string.Equals(nazwa, value, StringComparison.Ordinal)) return;
                nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public void SetNazwa(string nazwa)
        {
            Nazwa = nazwa;
        }

        public abstract bool CzyPoleDoZastosowania(IDaneDoPowiadomien kontekst, AkcjaWywolaniaPowiadomienia akcja);

        public object Clone()
        {
            // The copy is shallow and also copies the event's backing field, so the clone starts
            // out with the same subscribers.
            return MemberwiseClone();
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
