using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    /// <summary>
    /// Address and port of the Subiekt GT Sfera server program (DorvaTor.SubiektGt.SferaSerwer),
    /// which issues final documents from orders on request over a socket.
    /// </summary>
    [Serializable]
    public class UstawieniaSerweraSfery : INotifyPropertyChanged
    {
        private string _adresIp;
        private short _port;

        public string AdresIp { get => _adresIp; set { if (_adresIp == value) return; _adresIp = value; OnPropertyChanged(nameof(AdresIp)); } }
        public short Port { get => _port; set { if (_port == value) return; _port = value; OnPropertyChanged(nameof(Port)); } }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
