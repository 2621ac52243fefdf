/*
 * Keeps a list of accounts, handing them out as the concrete type or as a fresh list of the shared
 * account interface. The constructor fills the list so lookups do not meet null, and replacing the
 * whole list raises PropertyChanged while adding to it does not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;

namespace DorvaTor.Model.PRZEWOZNIK.POST_INT
{
    [Serializable]
    public class KontaPostInt: KontaDostepoweBase, IKontaDostepowe, INotifyPropertyChanged
    {
        #region Private Fields

        private List<KontoPostInt> konta;
        #endregion Private Fields

        /// <summary>
        /// Copies into a new list, so callers who add or remove items there leave Konta untouched;
        /// the account objects themselves are shared.
        /// </summary>
        public override List<IKontoDostepowe> GetDaneKonta()
        {
            return new List<IKontoDostepowe>(Konta);
        }

        public KontaPostInt()
        {
            Konta = new List<KontoPostInt>();
        }
        #region Public Properties

        public List<KontoPostInt> Konta
        {
            get { return konta; }
            set
            {
                if (Equals(konta, value))
                {
                    return;
                }

                konta = value;
                OnPropertyChanged(jq.Konta);
            }
        }
        #endregion Public Properties
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns the first account whose Id matches exactly, or null when none does; with
        /// duplicate ids the earlier one wins.
        /// </summary>
        public KontoPostInt GetKonto(string id)
        {
            return Konta.FirstOrDefault(x => x.Id == id);
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
