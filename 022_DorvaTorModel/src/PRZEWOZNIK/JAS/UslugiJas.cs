/*
 * Groups five on/off service switches and one pallet count into a single serializable object. The
 * constructor sets nothing, so the flags start as false and the count starts at 0. Each setter
 * stores a value only when it differs from the current one and then raises PropertyChanged
 * directly. The event's backing field is excluded from serialization, so a deserialized copy has
 * no subscribers.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.JAS
{
    [System.Serializable]
    public class UslugiJas : INotifyPropertyChanged
    {
        public UslugiJas()
        {
        }

        private bool awizacjaDostawy;

        public bool AwizacjaDostawy
        {
            get { return awizacjaDostawy; }
            set
            {
                // An equal value returns early, so assigning false over false raises no event. The
                // same guard applies to every switch below.
                if (awizacjaDostawy == value) return;
                awizacjaDostawy = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(AwizacjaDostawy)));
            }
        }

        private bool powiadomieniaEmail;

        public bool PowiadomieniaEmail
        {
            get { return powiadomieniaEmail; }
            set
            {
                if (powiadomieniaEmail == value) return;
                powiadomieniaEmail = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(PowiadomieniaEmail)));
            }
        }

        private bool powiadomienieSms;

        public bool PowiadomienieSms
        {
            get { return powiadomienieSms; }
            set
            {
                if (powiadomienieSms == value) return;
                powiadomienieSms = value;
                // The notification comes after the store, so handlers that read PowiadomienieSms
                // already get the new flag.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(PowiadomienieSms)));

            }
        }

        private int liczbaPaletDoZwrotu;

        public int LiczbaPaletDoZwrotu
        {
            get { return liczbaPaletDoZwrotu; }
            set
            {
                // There is no range check, so any int, including 0 or a negative number, is stored
                // and announced. For example, 2 then 2 raises one event, and 2 then -1 raises a
                // second.
                if (liczbaPaletDoZwrotu == value) return;
                liczbaPaletDoZwrotu = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(LiczbaPaletDoZwrotu)));
            }
        }

        private bool zwrotPotwierdzonegoListu;

        public bool ZwrotPotwierdzonegoListu
        {
            get { return zwrotPotwierdzonegoListu; }
            set
            {
                if (zwrotPotwierdzonegoListu == value) return;
                zwrotPotwierdzonegoListu = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(ZwrotPotwierdzonegoListu)));
            }
        }

        private bool zwrotDokumentow;

        public bool ZwrotDokumentow
        {
            get { return zwrotDokumentow; }
            set
            {
                if (zwrotDokumentow == value) return;
                zwrotDokumentow = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(ZwrotDokumentow)));
            }
        }
        /// <summary>
        /// Marked with the field: target, so handlers are dropped from serialized data and must be
        /// attached again after deserialization.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The copy to a local means a handler removed concurrently cannot cause a null
            // invocation between the check and the call.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
