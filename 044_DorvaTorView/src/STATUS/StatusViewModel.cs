/*
 * Backs the window of one internal status. It exposes the status, the status kinds to pick from
 * and a preview flag, and it records whether the user saved. Both commands close every open
 * application window whose data context is this view model, so CzyZapisane is the result left once
 * the window is gone.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON;

namespace DorvaTor.View.STATUS
{
    /// <summary>
    /// Okno jednego statusu. Zapisz zamyka je z CzyZapisane = true, Anuluj zamyka bez zmiany flagi.
    /// W podglądzie zapis jest wyłączony.
    /// </summary>
    public class StatusViewModel : INotifyPropertyChanged
    {
        public StatusViewModel(StatusWewnetrzny status, bool czyPodglad, ObservableCollection<WartoscSlownika> rodzajeStatusu)
        {
            RodzajeStatusu = rodzajeStatusu;
            WyswietlonyStatus = status;
            // Rodzaj statusu jest podmieniany na egzemplarz z listy (po ID), aby lista wyboru go zaznaczyła.
            if (status.Rodzaj != null)
                status.Rodzaj = rodzajeStatusu.FirstOrDefault(r => r.ID == status.Rodzaj.ID) ?? status.Rodzaj;
            CzyPodglad = czyPodglad;
        }

        public ObservableCollection<WartoscSlownika> RodzajeStatusu { get; }

        public StatusWewnetrzny WyswietlonyStatus { get; }

        public bool CzyPodglad { get; }

        private bool _czyZapisane;
        public bool CzyZapisane
        {
            get => _czyZapisane;
            // Private setter: only the Zapisz command sets it, and nothing shown here sets it back
            // to false.
            private set
            {
                if (_czyZapisane == value)
                    return;
                _czyZapisane = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CzyZapisane)));
            }
        }

        /// <summary>
        /// The flag is set before the window closes, so it is already true when the window goes; in
        /// preview the can-execute check disables the command.
        /// </summary>
        public ICommand Zapisz => new RelayCommand(() => { CzyZapisane = true; ZamknijOkno(); }, () => !CzyPodglad);

        public ICommand Anuluj => new RelayCommand(ZamknijOkno);

        private void ZamknijOkno()
        {
            // Windows are matched by reference on DataContext, so a window showing another
            // StatusViewModel stays open even if that model holds the same status.
            foreach (Window window in Application.Current.Windows)
            {
                if (window.DataContext == this)
                    window.Close();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
