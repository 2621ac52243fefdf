using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.PEKAES
{
    /// <summary>
    /// Access account of the carrier, chosen by id among the profile's accounts.
    /// </summary>
    [Serializable]
    public class KontoPekaes : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        public KontoPekaes() : base()
        {
        }

        /// <summary>
        /// Sender's data, contact and default location copied into every list sent from this
        /// account; InneDaneNadawcy says the list goes out from another address than the sender's.
        /// </summary>
        public KontrahentPekaes DaneNadawcy { get; set; }

        public DaneKontaktowaPekaes KontaktNadawcy { get; set; }

        public bool InneDaneNadawcy { get; set; }

        public string DomyslnaLokalizacja { get; set; }

        /// <summary>
        /// The sender's id at the carrier, shown as the account's login; PekaesApiService sends it with
        /// every call.
        /// </summary>
        public string IdNadawcy { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
