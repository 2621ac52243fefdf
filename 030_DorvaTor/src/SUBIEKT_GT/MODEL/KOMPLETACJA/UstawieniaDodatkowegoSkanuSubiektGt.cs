/*
 * Holds the settings of an additional scan: whether it is enabled, which item descriptions trigger
 * it, and whether the extra item is saved as a document position. A new instance starts disabled,
 * with an empty trigger list and saving turned on. Every setter raises PropertyChanged only when
 * the value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.MODEL.KOMPLETACJA
{
    [Serializable]
    public class UstawieniaDodatkowegoSkanuSubiektGt : INotifyPropertyChanged
    {
        private bool _wlacz;
        private List<string> _wyzwalajaceCechyTowaru;
        private bool _zapiszWPozycjiDokumentu;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public UstawieniaDodatkowegoSkanuSubiektGt()
        {
            // Assigning through the setters is harmless here, because no handler is subscribed
            // yet, so OnPropertyChanged does nothing.
            WyzwalajaceCechyTowaru = new List<string>();
            // Saving defaults to true, while Wlacz keeps the bool default of false.
            ZapiszWPozycjiDokumentu = true;
        }

        /// <summary>
        /// Czy skan ma być właczony.
        /// </summary>
        public bool Wlacz
        {
            get { return _wlacz; }
            set
            {
                if (_wlacz == value)
                    return;

                _wlacz = value;
                OnPropertyChanged(ParameterName.Wlacz);
            }
        }

        /// <summary>
        /// Lista zawierająca opisy pozycji z listy "Opisy dla pozycji dokumentu", które wyzwalają skan dodatkowy.
        /// </summary>
        public List<string> WyzwalajaceCechyTowaru
        {
            get { return _wyzwalajaceCechyTowaru; }
            set
            {
                // On a List, Equals compares references: assigning another list with the same
                // contents still notifies, while adding to the current list raises nothing.
                if (Equals(_wyzwalajaceCechyTowaru, value))
                    return;

                _wyzwalajaceCechyTowaru = value;
                OnPropertyChanged(ParameterName.WyzwalajaceCechyTowaru);
            }
        }

        /// <summary>
        /// Czy pozycja dodatkowa powinna zostać dodana do pozycji dokumentu.
        /// </summary>
        public bool ZapiszWPozycjiDokumentu
        {
            get { return _zapiszWPozycjiDokumentu; }
            set
            {
                if (_zapiszWPozycjiDokumentu == value)
                    return;

                _zapiszWPozycjiDokumentu = value;
                OnPropertyChanged(ParameterName.ZapiszWPozycjiDokumentu);
            }
        }

        #region UstawieniaDodatkowegoSkanu

        /// <summary>
        /// The handlers are not serialized, so listeners must resubscribe after deserialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler to a local avoids invoking null if the last handler unsubscribes
            // after the check.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
