namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    /// <summary>
    /// Repezentuje Usługi obsługiwane przez przewoźnika jas
    /// </summary>
    [System.Serializable]
    public class UslugiJas : System.ComponentModel.INotifyPropertyChanged
    {
        private bool awizacjaDostawy;
        /// <summary>
        /// AWIZACJA DOSTAWY
        /// odbiorca dostanie informację o możliwej godzinie lub zakresie godzin dostawy paczki
        /// </summary>
        public bool AwizacjaDostawy
        {
            get { return awizacjaDostawy; }
            set
            {
                // Returning on an equal value means the event fires only on a real change, so
                // bound views are not refreshed needlessly.
                if (awizacjaDostawy == value)
                    return;
                awizacjaDostawy = value;
                OnPropertyChanged(ArgumentyZmian.AwizacjaDostawy);
            }
        }

        private bool powiadomieniaEmail;
        /// <summary>
        /// SZYBKIE POWIADOMIENIE PRZEZ E-MAIL
        /// wysłanie gotowej wiadomości na adres odbiorcy w momencie dostawy przesyłki opatrzonej numerem listu przewozowego
        /// </summary>
        public bool PowiadomieniaEmail
        {
            get { return powiadomieniaEmail; }
            set
            {
                if (powiadomieniaEmail == value)
                    return;
                powiadomieniaEmail = value;
                OnPropertyChanged(ArgumentyZmian.PowiadomieniaEmail);
            }
        }

        private bool powiadomienieSms;
        /// <summary>
        /// POWIADOMIENIE SMS
        /// wysłanie gotowej wiadomości na numer telefonu odbiorcy w momencie dostawy przesyłki opatrzonej numerem listu przewozowego
        /// </summary>
        public bool PowiadomienieSms
        {
            get { return powiadomienieSms; }
            set
            {
                if (powiadomienieSms == value)
                    return;
                powiadomienieSms = value;
                OnPropertyChanged(ArgumentyZmian.PowiadomienieSms);
            }
        }

        private int liczbaPaletDoZwrotu;
        /// <summary>
        /// USŁUGA ZWROTU PALET
        /// Dostarczamy puste palety przy zleceniu transportu o wymiarach 120cm X 80 cm X 100 cm
        /// Max 30szt
        /// Waga max 700kg
        /// </summary>
        public int LiczbaPaletDoZwrotu
        {
            get { return liczbaPaletDoZwrotu; }
            set
            {
                // Compared by value, so assigning the same count again raises no event.
                if (liczbaPaletDoZwrotu == value)
                    return;
                liczbaPaletDoZwrotu = value;
                OnPropertyChanged(ArgumentyZmian.LiczbaPaletDoZwrotu);
            }
        }

        private bool zwrotPotwierdzonegoListu;
        /// <summary>
        /// ZWRÓT POTWIERDZONEGO LISTU
        /// zwrot na adres nadawcy dostarczonej przesyłki z podpisem i pieczątką odbiorcy, nie więcej niż 5 zdjęć oryginałów lub kopii potwierdzeń odbioru na 1 przesyłkę nie opakowaną przez JAS EXPRESS np. koperta bąbelkowa, pudełko lub inne. Dostawa przesyłki zdjęciami na adres mailowy przewoźnika
        /// </summary>
        public bool ZwrotPotwierdzonegoListu
        {
            get { return zwrotPotwierdzonegoListu; }
            set
            {
                if (zwrotPotwierdzonegoListu == value)
                    return;
                zwrotPotwierdzonegoListu = value;
                OnPropertyChanged(ArgumentyZmian.ZwrotPotwierdzonegoListu);

            }
        }

        private bool zwrotDokumentow;
        /// <summary>
        /// Dokumenty zwrotne INFO
        /// </summary>
        public bool ZwrotDokumentow
        {
            get
            {
                return zwrotDokumentow;
            }
            set
            {
                // Same rule as the other flags: no event when the value does not change.
                if (value == zwrotDokumentow)
                    return;

                zwrotDokumentow = value;
                OnPropertyChanged(ArgumentyZmian.ZwrotDokumentow);
            }
        }


        /// <summary>
        /// Not serialized, so subscribers are not saved with the services; a deserialized instance
        /// starts with no handlers.
        /// </summary>
        [System.NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler oldHandler;
                // Lock-free add: retry until the exchange succeeds against the delegate that was
                // read, so concurrent subscriptions are not overwritten.
                do
                {
                    oldHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(oldHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.m_PropertyChanged, newHandler, oldHandler);
                }
                while ((object)handler != (object)oldHandler);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler oldHandler;
                // Delegate.Remove returns the list unchanged when the handler is not in it, so
                // removing an unknown handler still ends the loop after one pass.
                do
                {
                    oldHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(oldHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.m_PropertyChanged, newHandler, oldHandler);
                }
                while ((object)handler != (object)oldHandler);
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event
        /// </summary>
        /// <param name="eventArgs">PropertyChangedEventArgs</param>
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copy to a local first so a concurrent unsubscribe cannot turn the handler null
            // between the check and the call.
            System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
