/*
 * Holds the list of access accounts of type KontoGlsCz and exposes it both as a typed list and as
 * IKontoDostepowe items through KontaDostepoweBase. Replacing the list raises PropertyChanged, but
 * adding or removing accounts inside it raises nothing.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;


namespace DorvaTor.Model.PRZEWOZNIK.GLS_CZ
{
    [Serializable]
    public class UstawieniaGlsCz : KontaDostepoweBase, IKontaDostepowe, INotifyPropertyChanged
    {
        // Konstruktory publiczne
        public UstawieniaGlsCz()
        {
            // Starts with an empty list so that GetDaneKonta and GetKonto work on a new instance;
            // both of them require Konta to be non-null.
            Konta = new List<KontoGlsCz>();
        }

        
        // Właściwości publiczne
        public List<KontoGlsCz> Konta
        {
            get { return this.konta; }
            set
            {
                if (Equals(this.konta, value)) return;
                this.konta = value;
                OnPropertyChanged(PropertyChangedArgs.Konta);
            }
        }


        // Funkcje publiczne
        public override List<IKontoDostepowe> GetDaneKonta()
        {
            // Returns a new list holding the same account objects: adding to it or removing from
            // it leaves Konta unchanged, but edits to an account are shared.
            return new List<IKontoDostepowe>(Konta);
        }

        public KontoGlsCz GetKonto(string id)
        {
            // Returns the first account whose Id equals id under ordinal string equality. It
            // returns null when nothing matches and the earliest match when ids repeat.
            return Konta.FirstOrDefault(x => x.Id == id);
        }


        // Stałe publiczne
        public const string NAZWA_PLIKU = "gls_cz_ustawienia.xml";


        // Pola prywatne
        private List<KontoGlsCz> konta;
        /// <summary>
        /// Uses the same lock-free, non-serialized subscriber list as UslugiGlsCz: the loops retry
        /// until CompareExchange confirms that no other thread changed the list in between.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;


        // Zdarzenia
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var previousHandler = propertyChanged;
                PropertyChangedEventHandler newValue;
                do
                {
                    newValue = previousHandler;
                    var newHandler = (PropertyChangedEventHandler)Delegate.Combine(newValue, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newHandler, newValue);
                } while (previousHandler != newValue);
            }

            remove
            {
                var previousHandler = propertyChanged;
                PropertyChangedEventHandler newValue;
                do
                {
                    newValue = previousHandler;
                    var newHandler = (PropertyChangedEventHandler)Delegate.Remove(newValue, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newHandler, newValue);
                } while (previousHandler != newValue);
            }
        }


        // Funcje wewnętrzne
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var evt = propertyChanged;
            evt?.Invoke(this, eventArgs);
        }
    }
}
