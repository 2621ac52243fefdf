/*
 * Holds one named field value attached to an item. It stores the record's key, the item's key, the
 * field's numeric key, its name and its text value. Each property raises PropertyChanged only when
 * the assigned value differs from the stored one. The object can be serialized without its event
 * subscribers, because the event field is excluded.
 */
using System.ComponentModel;

namespace DorvaTor.SELLO.MODEL
{
    [System.Serializable]
    public class PoleZewnetrzneTowaruSello : INotifyPropertyChanged
    {
        public PoleZewnetrzneTowaruSello()
        {
        }

        /// <summary>
        /// The fields start at 0 and null. After construction only the setters below write them, so
        /// every change passes through the equality check first.
        /// </summary>
        private long id;
        private long idTowaru;
        private int idPola;
        private string nazwaPola;
        private string wartoscPola;

        public long Id
        {
            get => id;
            set
            {
                // Returning early on an equal value means a repeated assignment fires no event, so
                // listeners do not refresh for nothing.
                if (id == value)
                {
                    return;
                }
                // The field is written before the event is raised, so a handler that reads the
                // property sees the new value.
                id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public long IdTowaru
        {
            get => idTowaru;
            set
            {
                if (idTowaru == value)
                {
                    return;
                }
                idTowaru = value;
                OnPropertyChanged(nameof(IdTowaru));
            }
        }

        public int IdPola
        {
            get => idPola;
            set
            {
                if (idPola == value)
                {
                    return;
                }
                idPola = value;
                OnPropertyChanged(nameof(IdPola));
            }
        }

        public string NazwaPola
        {
            get => nazwaPola;
            set
            {
                // Static string.Equals compares ordinally and treats two nulls as equal. Setting
                // null over null raises nothing, while changing null to "" does raise the event.
                if (string.Equals(nazwaPola, value))
                {
                    return;
                }
                nazwaPola = value;
                OnPropertyChanged(nameof(NazwaPola));
            }
        }

        public string WartoscPola
        {
            get => wartoscPola;
            set
            {
                if (string.Equals(wartoscPola, value))
                {
                    return;
                }
                wartoscPola = value;
                OnPropertyChanged(nameof(WartoscPola));
            }
        }


        #region NotyfikacjaZmian

        /// <summary>
        /// Generuje event INotifyPropertyChanged
        /// </summary>
        /// <param name="eventArgs">Obiekt uchwytu zdarzenia</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);

        /// <summary>
        /// Wraps the name in event arguments. Every setter here passes nameof of itself, so the
        /// name a listener receives matches the property.
        /// </summary>
        private void OnPropertyChanged(string propertyName) => OnPropertyChanged(new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Występuje w momencie zmiany właściowści w obiekcie implementującym interfejs INotifyPropertyChanged
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
