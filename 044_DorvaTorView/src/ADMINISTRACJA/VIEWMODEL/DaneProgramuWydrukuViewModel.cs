/*
 * View model for editing the data of a PDF program. It works on the object returned by Clone of
 * the supplied DaneProgramuPdf and offers every RodzajProgramuPdf value for selection. A file
 * dialog lets the user pick the program's executable path. Saving is allowed only if that path
 * points to an existing file.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYDRUKI.ENUMS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.ADMINISTRACJA.VIEWMODEL
{
    public class DaneProgramuWydrukuViewModel : UstawieniaViewModelBase
    {
        private DaneProgramuPdf _daneProgramu;
        private ObservableCollection<RodzajProgramuPdf> _dostepneRodzajeProgramow;

        /// <summary>
        /// Leaves DaneProgramu null and the type list empty. DaneProgramu must be set before the
        /// command or PrzedZapisem runs, since both read from it.
        /// </summary>
        public DaneProgramuWydrukuViewModel()
        {
            Inicjalizacja();
        }

        public DaneProgramuWydrukuViewModel(DaneProgramuPdf daneProgramu)
        {
            Inicjalizacja();

            // A null argument fails here with NullReferenceException.
            DaneProgramu = (DaneProgramuPdf) daneProgramu.Clone();
            DostepneRodzajeProgramow = Enum.GetValues(typeof (RodzajProgramuPdf)).Cast<RodzajProgramuPdf>().ToList().ToObservableCollection();
        }

        private void Inicjalizacja()
        {
            DostepneRodzajeProgramow = new ObservableCollection<RodzajProgramuPdf>();
        }

        public DaneProgramuPdf DaneProgramu
        {
            get { return _daneProgramu; }
            set
            {
                if (Equals(_daneProgramu, value))
                {
                    return;
                }

                _daneProgramu = value;
                // WybierzPlikExe is raised as well, so bindings read the command again when the
                // data object changes.
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybierzPlikExe)));
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DaneProgramu)));
            }
        }

        public ObservableCollection<RodzajProgramuPdf> DostepneRodzajeProgramow
        {
            get { return _dostepneRodzajeProgramow; }
            set
            {
                if (Equals(_dostepneRodzajeProgramow, value))
                {
                    return;
                }

                _dostepneRodzajeProgramow = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneRodzajeProgramow)));
            }
        }

        public ICommand WybierzPlikExe
        {
            // Each read builds a new RelayCommand, which is always enabled.
            get { return new RelayCommand(WybierzPlikExeExecute, CanWybierzPlikExeExecute); }
        }

        public bool CanWybierzPlikExeExecute()
        {
            return true;
        }

        public void WybierzPlikExeExecute()
        {
            var dialog = new Microsoft.Win32.SaveFileDialog();
            dialog.DefaultExt = ".EXE";
            dialog.Filter = "Pliki EXE (*.EXE)|*.EXE";
            dialog.FileName = string.Empty;

            // ShowDialog returns bool?, so the path is set only on an explicit true; cancelling or
            // closing the dialog leaves it unchanged.
            if (dialog.ShowDialog() == true)
            {
                DaneProgramu.SciezkaDoPlikuExe = dialog.FileName;
            }
        }

        /// <summary>
        /// Never returns false: a missing file throws KomunikatException. File.Exists is false for
        /// a null or empty path, so an unset path also blocks saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (System.IO.File.Exists(DaneProgramu.SciezkaDoPlikuExe))
            {
                return true;
            }
            throw new ModelSTD.WYJATKI.KomunikatException("Wskazany plik nie istnieje");
        }
    }
}
