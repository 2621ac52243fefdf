/*
 * Lets the user pick one custom field from a given list by first choosing a document type. The
 * type list holds one string per TabelaPolWlasnych2SubiektNexo value. Choosing a string enables
 * the show command. That command turns the string back into the enum and fills PolaDlaDokumentu
 * with the fields whose NazwaTabeli contains that enum's name. PrzedZapisem then reports whether a
 * field is selected, so a field counts only once the user has run the command and picked from its
 * result.
 */
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class WyborPolaWlasnego2SubiektNexoViewModel : UstawieniaViewModelBase
    {
        public WyborPolaWlasnego2SubiektNexoViewModel(List<PoleWlasne2Nexo> dostepnePola)
        {
            _dostepnePola = dostepnePola;
            // These strings are what GetWartosc later turns back into the enum, so this list and
            // the lookup in WyswietlPolaDlaDokumentuExecute rely on the same text.
            DostepneTypyDokumentow = Enum.GetValues(typeof(TabelaPolWlasnych2SubiektNexo))
                .Cast<TabelaPolWlasnych2SubiektNexo>()
                .Select(x => x.GetOpisAlboWartosc()).ToObservableCollection();
            PolaDlaDokumentu = new ObservableCollection<PoleWlasne2Nexo>();
        }
        /// <summary>
        /// This is the full list from the caller and is only read here; each run of the show
        /// command filters it anew.
        /// </summary>
        private readonly List<PoleWlasne2Nexo> _dostepnePola;
        private ObservableCollection<string> _dostepneTypyDokumentow;
        public ObservableCollection<string> DostepneTypyDokumentow
        {
            get => _dostepneTypyDokumentow;
            set
            {
                if (Equals(_dostepneTypyDokumentow, value))
                {
                    return;
                }

                _dostepneTypyDokumentow = value;
                Notify(nameof(DostepneTypyDokumentow));
            }
        }
        private string _wybranyTypDokumentu;
        public string WybranyTypDokumentu
        {
            get => _wybranyTypDokumentu;
            set
            {
                if (string.Equals(_wybranyTypDokumentu, value))
                {
                    return;
                }

                _wybranyTypDokumentu = value;
                // The command's predicate reads this value, so the command's name is announced
                // too; its getter builds a fresh RelayCommand on each read.
                Notify(nameof(WyswietlPolaDlaDokumentu));
                Notify(nameof(WybranyTypDokumentu));
            }
        }
        private ObservableCollection<PoleWlasne2Nexo> _polaDlaDokumentu;
        public ObservableCollection<PoleWlasne2Nexo> PolaDlaDokumentu
        {
            get => _polaDlaDokumentu;
            set
            {
                if (Equals(_polaDlaDokumentu, value))
                {
                    return;
                }

                _polaDlaDokumentu = value;
                Notify(nameof(WyswietlPolaDlaDokumentu));
                Notify(nameof(PolaDlaDokumentu));
            }
        }
        private PoleWlasne2Nexo _wybranePole;
        public PoleWlasne2Nexo WybranePole
        {
            get => _wybranePole;
            set
            {
                if (Equals(_wybranePole, value))
                {
                    return;
                }

                _wybranePole = value;
                Notify(nameof(WybranePole));
            }
        }
        /// <summary>
        /// Enabled only while a non-blank type is chosen; for example, null or "  " leaves it
        /// disabled.
        /// </summary>
        public ICommand WyswietlPolaDlaDokumentu => new RelayCommand(WyswietlPolaDlaDokumentuExecute, () => !string.IsNullOrWhiteSpace(WybranyTypDokumentu));
        public void WyswietlPolaDlaDokumentuExecute()
        {
            PolaDlaDokumentu.Clear();
            // Clearing the selection makes PrzedZapisem return false until a field from the new
            // list is picked.
            WybranePole = null;

            // The string is read as TabelaPolWlasnych2SubiektNexo, the enum the type list was
            // built from.
            TabelaPolWlasnych2SubiektNexo tabela = WybranyTypDokumentu.GetWartosc<TabelaPolWlasnych2SubiektNexo>();

            // This is a substring match on the enum's name, so any field whose NazwaTabeli
            // contains that name anywhere is included. If nothing matches, the list is left empty.
            PolaDlaDokumentu = _dostepnePola.Where(x => x.NazwaTabeli.Contains(tabela.ToString())).ToObservableCollection();
        }

        /// <summary>
        /// Raises PropertyChanged for the named property (the base's OnPropertyChanged).
        /// </summary>
        private void Notify(string nazwaWlasciwosci)
        {
            OnPropertyChanged(nazwaWlasciwosci);
        }

        public override bool PrzedZapisem()
        {
            // True only when a field is selected.
            return WybranePole != null;
        }
    }
}
