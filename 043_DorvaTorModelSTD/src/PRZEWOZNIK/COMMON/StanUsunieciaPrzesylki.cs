/*
 * A response state whose notifying CzyUsunieto flag drives the Polish text from GetStatus; every
 * error path leaves the flag false. The constructor creates Bledy so that the DlaBledu initializer
 * can add to it.
 */
using DorvaTor.ModelSTD.COMMON;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON
{
    [System.Serializable]
    public class StanUsunieciaPrzesylki : StanOdpowiedziBase, INotifyPropertyChanged
    {
        public StanUsunieciaPrzesylki()
        {
            Bledy = new List<string>();
        }


        #region Przesk
        private bool czyUsunieto;
        public bool CzyUsunieto {
            get => czyUsunieto;
            set {
                if (czyUsunieto == value) return;
                czyUsunieto = value;
                OnPropertyChanged();
            }
        }
        #endregion


        public override string GetStatus()
        {
            if (this.CzyUsunieto) {
                return "Usunięto list";
            }
            return "Nie usunięto listu";
        }

        
        public void UstawBlad(Exception exception)
        {
            // Clearing the flag before the base call makes GetStatus report "Nie usunięto listu"
            // once an exception has been recorded.
            this.CzyUsunieto = false;
            base.UstawBlad(exception);
        }


        public static StanUsunieciaPrzesylki DlaBledu(string blad)
        {
            return new StanUsunieciaPrzesylki() {
                CzyUsunieto = false,
                Bledy = { blad }
            };
        }
        
        /// <summary>
        /// NonSerialized keeps the event's subscribers out of the serialized object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
