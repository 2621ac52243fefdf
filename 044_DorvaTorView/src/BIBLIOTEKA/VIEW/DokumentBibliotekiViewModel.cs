/*
 * View model for one library document that holds the document, its active files and the list of
 * document kinds. It exposes commands to add, remove and save out files and to save the document.
 * Preview mode disables every editing command. Each command property builds a new RelayCommand on
 * every read, so the setters raise change notifications for the commands whose can-execute checks
 * read the changed state. A file can be added only after the document is stored, and
 * AktualizujDokumentExecute stores a new document and gives it the ID that this requires.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.BIBLIOTEKA;
using DorvaTor.Model.BIBLIOTEKA.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MessageBox = DevExpress.Xpf.Core.DXMessageBox;

namespace DorvaTor.View.BIBLIOTEKA.VIEW
{
    public class DokumentBibliotekiViewModel : UstawieniaViewModelBase
    {
        #region Inicjalizacja
        /// <summary>
        /// This parameterless constructor leaves _biblioteka unset, preview mode on and both
        /// collections empty.
        /// </summary>
        public DokumentBibliotekiViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// Inicjalizacja runs first so that both collections exist even when pliki is null or
        /// empty. CzyTrybPodgladu is then overwritten with the caller's mode.
        /// </summary>
        public DokumentBibliotekiViewModel(DokumentBiblioteki dokument, List<PlikBiblioteki> pliki, bool czyPodglad, Biblioteka biblioteka)
        {
            Inicjalizacja();
            CzyTrybPodgladu = czyPodglad;

            _biblioteka = biblioteka;
            // Only files whose audit record is active are shown. For example, three files with one
            // inactive give a list of two.
            if (pliki != null && pliki.Any())
                WyswietlonePliki = new ObservableCollection<PlikBiblioteki>(pliki.Where(x=>x.Audyt.CzyAktywny));

            RodzajeDokumentow = new ObservableCollection<WartoscSlownika>(_biblioteka.PobierzRodzajeDokumentow());

            WyswietlonyDokument = dokument;
            // The document's kind is swapped for the instance with the same ID in
            // RodzajeDokumentow, so a selector bound to that list finds it. If no ID matches,
            // Rodzaj becomes null. dokument.Rodzaj must be non-null when this line is read.
            WyswietlonyDokument.Rodzaj = RodzajeDokumentow.FirstOrDefault(x => x.ID == dokument.Rodzaj.ID);
        }

        void Inicjalizacja()
        {
            CzyTrybPodgladu = true;
            WyswietlonePliki = new ObservableCollection<PlikBiblioteki>();
            RodzajeDokumentow = new ObservableCollection<WartoscSlownika>();
        }
        #endregion
        
        #region Pola
        private Biblioteka _biblioteka;

        #endregion
        #region Właściwości

        private ObservableCollection<WartoscSlownika> _rodzajeDokumentow;

        public ObservableCollection<WartoscSlownika> RodzajeDokumentow
        {
            get { return _rodzajeDokumentow; }
            set
            {
                if (Equals(_rodzajeDokumentow, value)) return;
                _rodzajeDokumentow = value;
                OnPropertyChanged(nameof(RodzajeDokumentow));
            }
        }

        private bool _czyTrybPodgladu;

        public bool CzyTrybPodgladu
        {
            get { return _czyTrybPodgladu; }
            set
            {
                if (_czyTrybPodgladu == value) return;
                _czyTrybPodgladu = value;
                // Preview mode feeds the can-execute checks of these three commands.
                OnPropertyChanged(nameof(DodajPlik));
                OnPropertyChanged(nameof(UsunPlik));
                OnPropertyChanged(nameof(AktualizujDokument));
                OnPropertyChanged(nameof(CzyTrybPodgladu));
            }
        }

        private DokumentBiblioteki _wyswietlonyDokument;

        public DokumentBiblioteki WyswietlonyDokument
        {
            get { return _wyswietlonyDokument; }
            set
            {
                if (Equals(_wyswietlonyDokument, value)) return;
                _wyswietlonyDokument = value;
                OnPropertyChanged(nameof(DodajPlik));
                OnPropertyChanged(nameof(AktualizujDokument));
                OnPropertyChanged(nameof(WyswietlonyDokument));
            }
        }

        private ObservableCollection<PlikBiblioteki> _wyswietlonePliki;

        public ObservableCollection<PlikBiblioteki> WyswietlonePliki
        {
            get { return _wyswietlonePliki; }
            set
            {
                if (Equals(_wyswietlonePliki, value)) return;
                _wyswietlonePliki = value;
                OnPropertyChanged(nameof(DodajPlik));
                OnPropertyChanged(nameof(UsunPlik));
                OnPropertyChanged(nameof(WyswietlonePliki));
            }
        }

        private PlikBiblioteki _wybranyPlik;

        public PlikBiblioteki WybranyPlik
        {
            get { return _wybranyPlik; }
            set
            {
                if (Equals(_wybranyPlik, value)) return;
                _wybranyPlik = value;
                OnPropertyChanged(nameof(UsunPlik));
                OnPropertyChanged(nameof(ZapiszPlik));
                OnPropertyChanged(nameof(WybranyPlik));
            }
        }
        #endregion

        #region Komendy

        /// <summary>
        /// Dodawanie pliku do wyświetlonego dokumentu
        /// </summary>
        public ICommand DodajPlik => new RelayCommand(DodajPlikExecute, CanDodajPlikExecute);
        public bool CanDodajPlikExecute()
        {
            return !CzyTrybPodgladu;
        }

        public void DodajPlikExecute()
        {
            // An ID of 0 marks a document that has not been stored yet, so there is no ID to
            // attach the file to.
            if (WyswietlonyDokument.ID == 0)
            {
                MessageBox.Show("Zapisz dokument przed dodaniem pliku", "Dodawanie pliku", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var openFileDialog = new System.Windows.Forms.OpenFileDialog();

            openFileDialog.Multiselect = false;

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var fi = new System.IO.FileInfo(openFileDialog.FileName);

                // The record returned by the service is appended so that the grid shows the new
                // file without a reload.
                var dodanyPlik = _biblioteka.DodajPlik(RodzajObiektu.DokumentBiblioteki, WyswietlonyDokument.ID, fi);

                WyswietlonePliki.Add(dodanyPlik);
            }
        }

        /// <summary>
        /// Usuwanie pliku z dokumentu
        /// </summary>
        public ICommand UsunPlik => new RelayCommand(UsunPlikExecute, CanUsunPlikExecute);

        public bool CanUsunPlikExecute()
        {
            return !CzyTrybPodgladu && WybranyPlik != null;
        }

        public void UsunPlikExecute()
        {
            var result = MessageBox.Show("Czy na pewno chcesz usunąć plik z biblioteki?", "Usuwanie pliku", MessageBoxButton.YesNo, MessageBoxImage.Question);

            if(result == MessageBoxResult.Yes)
            {
                // The removal is recorded with the logged-in user's ID. The row leaves the list
                // only if the service reports success.
                var sukces = _biblioteka.UsunPlik(WybranyPlik, AdminPrefs.Instance.GetIdZalogowanego());

                if (sukces)
                {
                    WyswietlonePliki.Remove(WybranyPlik);
                }
            }

            
        }

        public ICommand AktualizujDokument => new RelayCommand(AktualizujDokumentExecute, CanAktualizujDokumentExecute);

        public bool CanAktualizujDokumentExecute()
        {
            return !CzyTrybPodgladu;
        }

        public void AktualizujDokumentExecute()
        {
            // A new document is inserted and keeps the returned ID. Later runs take the update
            // branch, and DodajPlik stops rejecting the document.
            if (WyswietlonyDokument.ID == 0)
            {
                WyswietlonyDokument.ID = _biblioteka.DodajDokument(WyswietlonyDokument);
                return;
            }

            _biblioteka.AktualizujDokument(WyswietlonyDokument);
        }

        public ICommand ZapiszPlik => new RelayCommand(ZapiszPlikExecute, CanZapiszPlikExecute);

        public bool CanZapiszPlikExecute()
        {
            // Unlike the other commands, this one ignores preview mode, so a file can be saved out
            // while viewing.
            return WybranyPlik != null;
        }

        public void ZapiszPlikExecute()
        {
            // A false result is reported as a file that is neither in the database nor in the
            // archive.
            var ok = _biblioteka.ZapiszZawartoscPliku(WybranyPlik, new OknoZapisuPliku());

            if (!ok)
                MessageBox.Show("Pliku nie ma w bazie danych ani w archiwum", "Zapis pliku", MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        #endregion

        /// <summary>
        /// This returns the same condition the editing commands use: false in preview mode, true
        /// otherwise.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return !CzyTrybPodgladu;
        }
    }
}
