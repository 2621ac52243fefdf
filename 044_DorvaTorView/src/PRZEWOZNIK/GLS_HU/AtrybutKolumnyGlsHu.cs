using System.ComponentModel;

namespace DorvaTor.View.PRZEWOZNIK.GLS_HU
{
    /// <summary>
    /// One column of the GLS list grid that the user may show or hide: its header and whether it is shown. The view ties
    /// the column to it both ways.
    /// </summary>
    public class AtrybutKolumnyGlsHu : INotifyPropertyChanged
    {
        private string _header;
        public string Header
        {
            get { return _header; }
            set
            {
                if (string.Equals(_header, value)) return;
                _header = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Header)));
            }
        }

        private bool _widzialny;
        public bool Widzialny
        {
            get { return _widzialny; }
            set
            {
                if (_widzialny == value) return;
                _widzialny = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Widzialny)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
