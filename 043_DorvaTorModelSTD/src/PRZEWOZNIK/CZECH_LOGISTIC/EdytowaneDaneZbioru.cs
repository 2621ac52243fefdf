/*
 * Holds an editable copy of a set's number, planned dispatch date and comment, taken from a
 * ZbiorInfo at construction, and raises PropertyChanged whenever DataNadania or Komentarz is given
 * a different value. The number sits in a private property and is read back only through GetNumer,
 * so outside code cannot change it once the copy is made.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    [Serializable]
    public class EdytowaneDaneZbioru:INotifyPropertyChanged
    {
        private string numer;
        private DateTime dataNadania;
        private string komentarz;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the three values through the setters. A null zbior throws NullReferenceException,
        /// and no PropertyChanged fires here because no handler can be attached yet.
        /// </summary>
        public EdytowaneDaneZbioru(ZbiorInfo zbior)
        {
            this.Numer = zbior.Numer;
            this.DataNadania = zbior.DataNadania;
            this.Komentarz = zbior.Komentarz;
        }

        /// <summary>
        /// Private, so GetNumer is the only way to read it, and its setter runs only from the
        /// constructor.
        /// </summary>
        private string Numer
        {
            get { return numer; }
            set
            {
                if (string.Equals(numer, value, StringComparison.Ordinal))
                    return;

                numer = value;
                OnPropertyChanged(nameof(Numer));
            }
        }

        [Description("Planowana data nadania zbioru")]
        [DisplayName("Data nadania")]
        public DateTime DataNadania
        {
            get { return dataNadania; }
            set
            {
                if (DateTime.Equals(dataNadania, value))
                    return;

                dataNadania = value;
                OnPropertyChanged(nameof(DataNadania));
            }
        }

        [DisplayName("Komentarz")]
        public string Komentarz
        {
            get { return komentarz; }
            set
            {
                if (string.Equals(komentarz, value, StringComparison.Ordinal))
                    return;


                komentarz = value;
                OnPropertyChanged(nameof(Komentarz));
            }
        }

        public string GetNumer()
        {
            return Numer;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
