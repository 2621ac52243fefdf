/*
 * Holds the DHL parcel shop accounts as one settings object that can be saved to a file. It
 * reports replacement of the account list through PropertyChanged and offers lookup of an account
 * by id.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP
{
    [Serializable]
    public class KontaDhlParcelShop : KontaDostepoweBase, IKontaDostepowe, IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        public const string NAZWA_PLIKU = "dhl24_parcelshop_ustawienia.xml";

        List<KontoDhlParcelShop> konta;

        public List<KontoDhlParcelShop> Konta {
            get { return konta; }
            set {
                // List does not override Equals, so only assigning the same list instance is
                // skipped; adding or removing items raises no event.
                if(Equals(konta, value)) {
                    return;
                }

                konta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Konta)));
            }
        }



        /// <summary>
        /// Keeps subscribers out of serialized data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
            // The local copy keeps a handler that unsubscribes mid-call from causing a null
            // invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        public KontaDhlParcelShop() {
            Konta = new List<KontoDhlParcelShop>();
        }

        public override List<IKontoDostepowe> GetDaneKonta() {
            // Returns a new list, so callers changing it leave Konta untouched.
            return new List<IKontoDostepowe>(Konta);
        }

        public string GetNazwaPliku() {
            return NAZWA_PLIKU;
        }

        public KontoDhlParcelShop GetKonto(string id) {
            // Returns null when no id matches, and the first match when ids repeat.
            return Konta.FirstOrDefault(x => x.Id == id);
        }

    }



}
