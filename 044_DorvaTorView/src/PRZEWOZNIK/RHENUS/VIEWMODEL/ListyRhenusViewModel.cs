/*
 * View model for the Rhenus order list. It loads orders from history for a date range, saves the
 * ticked ones as a CSV file, imports status XML files into history, deletes the selected order and
 * adds a manual one. The general history is wrapped in HistoriaRhenus, and the commands that need
 * history are enabled only if its connection was valid when the view model was built. Each command
 * property returns a new RelayCommand on every read. Setters raise notifications for those command
 * names so that bindings fetch a fresh command whose can-execute reads the new state.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.RHENUS.VIEWMODEL
{
    public class ListyRhenusViewModel : ModulKurieraViewModelBase
    {
        private HistoriaRhenus _historia;
        private bool _czyJestPolaczenieZHistoria;
        private ObservableCollection<ListRhenus> _wyswietloneListy;
        private ListRhenus _wybranyList;

        public ListyRhenusViewModel()
        {
            // Without a history object the connection flag stays false, so the history-bound
            // commands report disabled.
            Inicjalizacja();
        }

        public ListyRhenusViewModel(Historia historia, FiltryAplikacji filtry)
        {
            Inicjalizacja();
            this._historia = new HistoriaRhenus(historia);
            // The connection state is read once, here, and is not checked again later.
            this.CzyJestPolaczenieZHistoria = _historia.CzyPolaczeniePrawidlowe;
            Filtry = filtry;
            PrzypiszWszystkieFiltryDat();
        }

        private void Inicjalizacja()
        {
            WyswietloneListy = new ObservableCollection<ListRhenus>();
            // The default range is the last 30 days up to today; on 31 March, for example, DataOd
            // is 1 March.
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;
            FiltrPobierania = new ObservableCollection<string>();
        }

        public bool CzyJestPolaczenieZHistoria
        {
            get => _czyJestPolaczenieZHistoria;
            set
            {
                if (_czyJestPolaczenieZHistoria == value) return;
                _czyJestPolaczenieZHistoria = value;
                // Notifying the command names makes bound buttons re-query their can-execute
                // against the new connection state.
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(ImportStatusow));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(CzyJestPolaczenieZHistoria));
            }
        }

        public ObservableCollection<ListRhenus> WyswietloneListy
        {
            get => _wyswietloneListy;
            set
            {
                if (Equals(_wyswietloneListy, value)) return;
                _wyswietloneListy = value;
                OnPropertyChanged(nameof(GenerujPlik));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }

        public ListRhenus WybranyList
        {
            get => _wybranyList;
            set
            {
                if (Equals(_wybranyList, value)) return;
                _wybranyList = value;
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WybranyList));
            }
        }
        #region KOMENDA POBIERZ LISTY

        public ICommand PobierzListy
        {
            get
            {
                return new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);
            }
        }

        public bool CanPobierzListyExecute()
        {
            return CzyJestPolaczenieZHistoria;
        }

        public void PobierzListyExecute()
        {
            // The whole collection is replaced rather than refilled. Its setter therefore also
            // refreshes GenerujPlik and UsunWybrany.
            List<ListRhenus> listy = _historia.GetListy(0, false, true, DataOd, DataDo, string.Empty);
            WyswietloneListy = new ObservableCollection<ListRhenus>(listy);
        }
        #endregion
        #region KOMENDA GENERUJ PLIK

        public ICommand GenerujPlik
        {
            get
            {
                return new RelayCommand(GenerujPlikExecute, CanGenerujPlikExecute);
            }
        }

        public bool CanGenerujPlikExecute()
        {
            return true;
        }

        public void GenerujPlikExecute()
        {
            // Only ticked rows are exported. The CSV text is built before the dialog opens, so
            // cancelling simply discards it.
            string strPlikCsv = EksportRhenusService.PrzygotujPlik(WyswietloneListy.Where(x => x.Zaznaczony).ToList());
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.Filter = "CSV file (*.csv)|*.csv";
            // The hh format is the 12-hour clock, so an export at 14:05 ends the name with _02_05.
            sfd.FileName =
                $"pp_listy_rhenus_{DateTime.Now.ToString("yyyy")}_{DateTime.Now.ToString("MM")}_{DateTime.Now.ToString("dd")}_{DateTime.Now.ToString("hh")}_{DateTime.Now.ToString("mm")}.csv";
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Encoding.UTF8 makes WriteAllText write a byte order mark at the start of the
                // file.
                File.WriteAllText(sfd.FileName, strPlikCsv, Encoding.UTF8);
            }
        }
        #endregion
        #region KOMENDA IMPORT STATUSOW

        public ICommand ImportStatusow
        {
            get
            {
                return new RelayCommand(ImportStatusowExecute, CanImportStatusowExecute);
            }
        }

        public bool CanImportStatusowExecute()
        {
            return CzyJestPolaczenieZHistoria;
        }

        public void ImportStatusowExecute()
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = "XML file (*.xml)|*.xml";
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Results from all selected files are collected for one combined summary.
                List<StanImportuStatusuRhenus> listaStatusow=new List<StanImportuStatusuRhenus>();
                foreach (string plik in openFileDialog.FileNames)
                {
                    var listaStatusowWPliku = ImportStatusuService.OdczytajPlik(plik);
                    // Each file's statuses are written to history before the next file is read.
                    var wynikAktualizacji = ImportStatusuService.ZapiszStatusy(_historia, listaStatusowWPliku);
                    listaStatusow.AddRange(wynikAktualizacji);
                    // The source XML is deleted only when it yielded statuses and every one of
                    // them was updated.
                    if (wynikAktualizacji.Any() && wynikAktualizacji.All(x => x.CzyZaktualizowano))
                    {
                        // A file that yielded no statuses, or one with any status that was not
                        // updated, is kept.
                        File.Delete(plik);
                    }

                }               
                // The summary counts updated statuses across all files, not the number of files.
                int ileZaktualizowanoStatusow = listaStatusow.Count(x => x.CzyZaktualizowano);
                DXMessageBox.Show($"Zaktualizowano: {ileZaktualizowanoStatusow}", "Aktualizacja statusów",
                    MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        #endregion

        #region KOMENDA USUŃ WYBRANY

        public ICommand UsunWybrany
        {
            get
            {
                return new RelayCommand(UsunWybranyExecute, CanUsunWybranyExecute);
            }
        }

        public bool CanUsunWybranyExecute()
        {
            // Deletion also needs a selected row.
            return CzyJestPolaczenieZHistoria && WybranyList != null;
        }

        public void UsunWybranyExecute()
        {
            // The deletion is recorded against the logged-in user's id. The row leaves the grid
            // only if history reports success.
            if (_historia.HistoriaOgolna.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
            {
                WyswietloneListy.Remove(WybranyList);
            }
        }
        #endregion

        #region KOMENDA DODAJ LIST RĘCZNY

        public ICommand DodajListReczny
        {
            get
            {
                return new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);
            }
        }

        public bool CanDodajListRecznyExecute()
        {
            return true;
        }

        public void DodajListRecznyExecute()
        {
            // The permission check runs before any order is built or saved.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RhenusDodanieRecznego);

            DorvaTor.ModelSTD.COMMON.DaneZrodla dockel = DorvaTor.ModelSTD.COMMON.DaneZrodla.Reczne();
            // A manual order has id 0, no account, a delivery date one day after loading and both
            // delivery times at 00:00.
            ListRhenus list = new ListRhenus()
            {
                ID = 0,
                IdPms = dockel.Id,
                Pms = dockel.Rodzaj,
                NumerPms = dockel.Numer,
                NazwaBazy = dockel.NazwaBazy,
                DataZaladunku = DateTime.Today,
                DataDostawy = DateTime.Today.AddDays(1),
                GuidKonta = String.Empty,
                GodzinaDostawyOd = "00:00",
                GodzinaDostawyDo = "00:00",
                MetodaEksportu = MetodaEksportuEnum.Reczny
            };
            // This method does not add the new order to WyswietloneListy, so it shows up only
            // after the list is loaded again.
            EksportRhenusService.ZapiszList(list, _historia.HistoriaOgolna, true);
        }
        #endregion
    }
}
