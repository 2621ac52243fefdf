/*
 * Holds the three search filters for library documents: template-only flag, name and description.
 * PropertyChanged is raised only when a filter actually changes value, so a bound view can react.
 * HistoriaBiblioteki.WyszukajDokumenty copies these three values into its wider search parameters.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.BIBLIOTEKA
{
    [Serializable]
    public class ParametryWyszukiwaniaDokumentow : INotifyPropertyChanged
    {
        /// <summary>
        /// The event args are created once and reused, so the setters allocate nothing on each
        /// change.
        /// </summary>
        private static readonly PropertyChangedEventArgs ArgsTylkoWzorce = new PropertyChangedEventArgs("TylkoWzorce");
        private static readonly PropertyChangedEventArgs ArgsNazwa = new PropertyChangedEventArgs("Nazwa");
        private static readonly PropertyChangedEventArgs ArgsOpis = new PropertyChangedEventArgs("Opis");

        #region Properties

        private bool _TylkoWzorce;
        public bool TylkoWzorce
        {
            get
            {
                return this._TylkoWzorce;
            }
            set
            {
                // Assigning the current value again raises no event.
                if (this._TylkoWzorce != value)
                {
                    this._TylkoWzorce = value;
                    this.OnPropertyChanged(ArgsTylkoWzorce);
                }
            }
        }

        private string _Nazwa;
        /// <summary>
        /// Nazwa szukanego elementu
        /// </summary>
        public string Nazwa
        {
            get
            {
                return this._Nazwa;
            }
            set
            {
                if (this._Nazwa != value)
                {
                    this._Nazwa = value;
                    this.OnPropertyChanged(ArgsNazwa);
                }
            }
        }

        private string _Opis;
        /// <summary>
        /// Wyszukiwnaie w ddokumentach po fragmencie opisu
        /// </summary>
        public string Opis
        {
            get
            {
                return this._Opis;
            }
            set
            {
                // This ordinal comparison gives the same result as the != used for Nazwa: exact
                // character-by-character equality, with null equal only to null.
                if (!string.Equals(this._Opis, value, StringComparison.Ordinal))
                {
                    this._Opis = value;
                    this.OnPropertyChanged(ArgsOpis);
                }
            }
        }

        #endregion

        #region MethodsEvents

        /// <summary>
        /// The attribute applies to the field behind the event, so subscribers are not serialised
        /// with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate into a local before the null check, so a handler removed between the
        /// check and the call cannot cause a call on null.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
