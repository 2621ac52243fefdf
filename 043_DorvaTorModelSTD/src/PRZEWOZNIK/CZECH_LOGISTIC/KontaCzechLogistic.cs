/*
 * Keeps the Czech Logistic accounts as a list, hands them out as a copied IKontoDostepowe list,
 * and looks one up by Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    [Serializable]
    public class KontaCzechLogistic : KontaDostepoweBase, IKontaDostepowe, INotifyPropertyChanged
    {
        private List<KontoCzechLogistic> konta;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public KontaCzechLogistic()
        {
            Konta = new List<KontoCzechLogistic>();
        }

        public List<KontoCzechLogistic> Konta
        {
            get { return konta; }
            set
            {
                // Equals on two lists compares references, so the event fires only when a
                // different list instance is assigned. Adding or removing items raises nothing.
                if (Equals(konta, value))
                    return;

                konta = value;
                OnPropertyChanged(nameof(Konta));
            }
        }

        public override List<IKontoDostepowe> GetDaneKonta()
        {
            // This is a shallow copy: changing the returned list leaves Konta alone, but the
            // account objects themselves are shared.
            return new List<IKontoDostepowe>(Konta);
        }

        public KontoCzechLogistic GetKonto(string id)
        {
            // Returns the first account whose Id matches by ordinal comparison, or null if none
            // does.
            return Konta.FirstOrDefault(x => x.Id == id);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
