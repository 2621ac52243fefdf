using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK
{
    /// <summary>
    /// Access account: the login and API key sent to the service, and the sender put on new
    /// shipments. Properties raise PropertyChanged (woven by PropertyChanged.Fody).
    /// </summary>
    [Serializable]
    public class KontoSwiatPrzesylek : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        public KontoSwiatPrzesylek() : base()
        {
            DaneNadawcy = new AdresSwiatPrzesylek();
        }

        public string Login { get; set; }

        public string KluczApi { get; set; }

        public AdresSwiatPrzesylek DaneNadawcy { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
