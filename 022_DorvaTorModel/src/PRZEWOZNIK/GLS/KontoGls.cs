using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON;
// ReSharper disable VirtualMemberCallInConstructor

// ReSharper disable once CheckNamespace
namespace DorvaTor.Model.PRZEWOZNIK.GLS
{
    /// <summary>
    /// Dorvator GLS: Konto
    /// </summary>
    /// <seealso cref="DorvaTor.ModelSTD.COMMON.KontoDostepoweBase" />
    [Serializable]
    public class KontoGls : KontoDostepoweBase, INotifyPropertyChanged
    {
        /// <summary>
        /// "Obszar identyfikacji"
        /// </summary>
        private string _login;

        /// <summary>
        /// "Obszar identyfikacji"
        /// </summary>
        private string _haslo;

        /// <summary>
        /// "Obszar identyfikacji"
        /// </summary>
        private AdresGls _adresNadawcy;

        /// <summary>
        /// "Obszar identyfikacji"
        /// </summary>
        private bool _konwertujCodNaCdx;

        /// <summary>
        /// Initializes a new instance of the <see cref="KontoGls" /> class.
        /// </summary>
        public KontoGls()
        {
            // Format "N" gives 32 hex digits with no hyphens or braces, so each new account gets
            // its own compact Id.
            this.Id = Guid.NewGuid().ToString("N");
            // The sender address starts as an empty object, so AdresNadawcy is non-null after
            // construction unless a caller sets it to null.
            this.AdresNadawcy = new AdresGls();
        }

        /// <summary>
        /// Zdarzenie zmiany wartości właściwości.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        // ReSharper disable once IdentifierTypo
        /// <summary>
        /// Obszar identyfikacji:Login
        /// </summary>
        /// <value>Parametr opcjonalny. Login służący do identyfikacji Użytkownika w systemie WAX.
        /// Login nie jest przygotowywany przez WAX i powinien być przygotowany przez logistę.</value>
        public string Login
        {
            get
            {
                return this._login;
            }

            set
            {
                // The comparison is ordinal, so a case-only change ("abc" to "ABC") still raises
                // PropertyChanged. Setting the same text, or null over null, raises nothing.
                if (string.Equals(this._login, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._login = value;
                this.OnPropertyChanged(ArgumentyZmian.Login);
            }
        }

        /// <summary>
        /// Obszar identyfikacji:Hasło
        /// </summary>
        /// <value> Parametr opcjonalny. Hasło do systemu WAX. Hasła nie są przygotowywane przez WAX i powinny być
        /// przeskazane przez logistę.</value>
        public string Haslo
        {
            get
            {
                return this._haslo;
            }

            set
            {
                if (string.Equals(this._haslo, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._haslo = value;
                this.OnPropertyChanged(ArgumentyZmian.Haslo);
            }
        }

        /// <summary>
        /// Get or Sets the Adres Nadawcy
        /// </summary>
        public AdresGls AdresNadawcy
        {
            get
            {
                return this._adresNadawcy;
            }

            set
            {
                // Static Equals treats two nulls as equal and otherwise uses the address type's
                // Equals, so assigning an equal address raises no notification.
                if (Equals(this._adresNadawcy, value))
                {
                    return;
                }

                this._adresNadawcy = value; 
                this.OnPropertyChanged(ArgumentyZmian.AdresNadawcy);
            }
        }

        // ReSharper disable once IdentifierTypo
        /// <summary>
        /// Gets or sets a value indicating whether [konwertuj code na CDX].
        /// </summary>
        /// <value> Wskazuje czy przetworzyć kody 128 na postać kompatybilną z czytnikami LGS.
        ///   Prawda powoduje konwersję.</value>
        public bool KonwertujCodNaCdx
        {
            get
            {
                return this._konwertujCodNaCdx;
            }

            set
            {
                if (this._konwertujCodNaCdx == value)
                {
                    return;
                }

                this._konwertujCodNaCdx = value;
                this.OnPropertyChanged(ArgumentyZmian.KonwertujCodNaCdx);
            }
        }

        /// <summary>
        /// Powiadamia o zmianie wartości właściwości.
        /// </summary>
        /// <param name="eventArgs">Argumenty zdarzenia.</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local before the null check, so a handler removed on
            // another thread in between cannot cause a NullReferenceException. The event field is
            // not serialized, so after deserialization it is null and nothing is raised until a
            // handler subscribes again.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, eventArgs);
            }
        }
    }
}
