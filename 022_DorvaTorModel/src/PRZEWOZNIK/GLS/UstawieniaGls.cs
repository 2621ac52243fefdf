/*
 * Holds the list of GLS accounts and exposes them through the KontaDostepoweBase and
 * IKontaDostepowe contract, together with the settings file name NAZWA_PLIKU. The constructor
 * starts with an empty list, so a fresh instance never has a null Konta. GetDaneKonta hands out a
 * new list holding the same account objects, and GetKonto finds an account by Id. Replacing Konta
 * raises PropertyChanged, but adding or removing items inside the list does not.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;


namespace DorvaTor.Model.PRZEWOZNIK.GLS
{
    [System.SerializableAttribute()]
    public class UstawieniaGls : KontaDostepoweBase, IKontaDostepowe, INotifyPropertyChanged
    {

        private System.Collections.Generic.List<KontoGls> konta;
        public const string NAZWA_PLIKU = "gls_ustawienia.xml";


        /// <summary>
        /// Kept out of serialization so subscribers are not stored with the accounts.
        /// </summary>
        [field: System.NonSerializedAttribute()]
        private PropertyChangedEventHandler propertyChanged;

        public UstawieniaGls() : base()
        {
            this.konta = new System.Collections.Generic.List<KontoGls>();
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Compare-and-swap loop: the combined delegate is published only if no other thread
            // changed the field in between, otherwise it retries.
            add
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler assumed;
                do
                {
                    assumed = handler;
                    PropertyChangedEventHandler newHandler = ((PropertyChangedEventHandler)(System.Delegate.Combine(assumed, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, assumed);
                } while ((object)handler != (object)assumed);
            }
            remove
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler assumed;
                do
                {
                    assumed = handler;
                    PropertyChangedEventHandler newHandler = ((PropertyChangedEventHandler)(System.Delegate.Remove(assumed, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, assumed);
                } while ((object)handler != (object)assumed);
            }
        }

        public System.Collections.Generic.List<KontoGls> Konta
        {
            get
            {
                return this.konta;
            }
            set
            {
                UstawieniaGls instance = this;
                // object.Equals on a list compares references, so assigning the same instance
                // raises nothing, while a different list with identical contents still raises the
                // event.
                if (object.Equals(this.konta, value))
                {
                    return;
                }

                this.konta = value;
                instance.RaisePropertyChanged(jq.Konta);
            }
        }




        /// <summary>
        /// The new list is a shallow copy: callers can add or remove entries without touching
        /// Konta, but the KontoGls objects themselves are shared.
        /// </summary>
        public override List<IKontoDostepowe> GetDaneKonta()
        {
            return new List<IKontoDostepowe>(Konta);
        }



        /// <summary>
        /// String == compares ordinally, so Id matching is case-sensitive; returns the first match
        /// or null, so a later account with a duplicate Id is never returned.
        /// </summary>
        public KontoGls GetKonto(string id)
        {
            return Konta.FirstOrDefault(x => x.Id == id);
        }



        /// <summary>
        /// Reads the handler once so a concurrent unsubscribe cannot null it between the check and
        /// the call.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.propertyChanged;
            if ((handler != null))
            {
                handler(this, eventArgs);
            }
        }
    }
}
