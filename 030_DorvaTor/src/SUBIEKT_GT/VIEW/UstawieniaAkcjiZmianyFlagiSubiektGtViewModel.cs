using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Edits the flag-change action of a warehouse status: the flag the document gets, chosen from
    /// the flags of Subiekt GT.
    /// </summary>
    public class UstawieniaAkcjiZmianyFlagiSubiektGtViewModel : INotifyPropertyChanged
    {
        public UstawieniaAkcjiZmianyFlagiSubiektGtViewModel(UstawieniaAkcjiZmianyFlagiSubiektGt ustawienia, List<FlagaSubiektGt> flagi)
        {
            Ustawienia = ustawienia;
            DostepneFlagi = flagi.ToObservableCollection();
            // The saved flag is swapped for the list's own instance with the same Id, so the
            // selector shows it as chosen.
            if (Ustawienia.FlagaDocelowa != null && Ustawienia.FlagaDocelowa.Id > 0)
            {
                Ustawienia.FlagaDocelowa = DostepneFlagi.FirstOrDefault(x => x.Id == Ustawienia.FlagaDocelowa.Id);
            }
        }

        private ObservableCollection<FlagaSubiektGt> _dostepneFlagi;
        public ObservableCollection<FlagaSubiektGt> DostepneFlagi
        {
            get { return _dostepneFlagi; }
            set
            {
                if (object.Equals(_dostepneFlagi, value)) { return; }
                _dostepneFlagi = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneFlagi)));
            }
        }

        private UstawieniaAkcjiZmianyFlagiSubiektGt _ustawienia;
        public UstawieniaAkcjiZmianyFlagiSubiektGt Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (object.Equals(_ustawienia, value)) { return; }
                _ustawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
