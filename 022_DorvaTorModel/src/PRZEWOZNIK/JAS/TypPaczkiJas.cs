/*
 * Serializable Id and Nazwa pair that notifies listeners only when either string actually changes.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.JAS
{
    [System.Serializable]
    public class TypPaczkiJas : INotifyPropertyChanged
    {
        /// <summary>
        /// Nothing is set here, so both Id and Nazwa start as null and no Id is generated.
        /// </summary>
        public TypPaczkiJas()
        {
        }

        private string id;

        public string Id
        {
            get { return id; }
            set
            {
                // The ordinal, null-safe comparison returns early, so repeated assignment of the
                // same text raises nothing.
                if (string.Equals(id, value)) return;
                id = value;
                // The event is raised only after the field is stored, so a handler reading Id sees
                // the new value.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        private string nazwa;

        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                if (string.Equals(nazwa, value)) return;
                nazwa = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }
        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of serialized data.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
